// Stand-in for Syncfusion's grid export (Syncfusion.EJ.Export and Syncfusion.XlsIO, the maker's,
// licensed, not fetched): Export writes the grid's columns and rows as an xlsx workbook with ClosedXML
// and sends it as an attachment. The Excel version, the two flags and the theme are left unused.
using System.Collections;
using System.IO;
using System.Web;
using ClosedXML.Excel;
using Syncfusion.JavaScript.Models;
using Syncfusion.XlsIO;

namespace Syncfusion.XlsIO
{
	public enum ExcelVersion
	{
		Excel2013
	}
}

namespace Syncfusion.EJ.Export
{
	public class ExcelExport
	{
		public void Export(GridProperties gridModel, IEnumerable dataSource, string fileName, ExcelVersion excelVersion, bool isHideColumnIncluded, bool isTemplateColumnIncluded, string theme)
		{
			using (XLWorkbook workbook = new XLWorkbook())
			using (MemoryStream stream = new MemoryStream())
			{
				IXLWorksheet sheet = workbook.AddWorksheet("Sheet1");
				for (int c = 0; c < gridModel.Columns.Count; c++)
					sheet.Cell(1, c + 1).Value = gridModel.Columns[c].HeaderText;
				int r = 2;
				foreach (object row in dataSource)
				{
					for (int c = 0; c < gridModel.Columns.Count; c++)
						sheet.Cell(r, c + 1).Value = row.GetType().GetProperty(gridModel.Columns[c].Field).GetValue(row, null);
					r++;
				}
				workbook.SaveAs(stream);

				HttpResponse response = HttpContext.Current.Response;
				response.Clear();
				response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
				response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
				response.BinaryWrite(stream.ToArray());
				response.Flush();
				response.End();
			}
		}
	}
}
