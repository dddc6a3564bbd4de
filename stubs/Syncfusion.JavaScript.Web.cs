// Stand-in for Syncfusion Essential JS 1's server controls and models (Syncfusion.EJ.Web, the maker's,
// licensed, not fetched): only what the site calls. The Grid renders its bound rows for its columns
// as a plain HTML table; the Button posts the form back and raises its server Click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.JavaScript.Models;

namespace Syncfusion.JavaScript
{
	public class DataManager
	{
		public int Skip { get; set; }
		public int Take { get; set; }
	}
}

namespace Syncfusion.JavaScript.Models
{
	public class Column
	{
		public string Field { get; set; }
		public string HeaderText { get; set; }
	}

	public class GridProperties
	{
		public List<Column> Columns { get; set; }
	}
}

namespace Syncfusion.JavaScript.Web
{
	public class Grid : WebControl
	{
		private IEnumerable boundRows;

		public object DataSource { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public List<Column> Columns { get; } = new List<Column>();

		/// <summary>
		/// Renders as a plain HTML table with a header row and one row per bound item, unlike
		/// Syncfusion's Grid, which emits a client-side script widget.
		/// </summary>
		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Table;

		public override void DataBind()
		{
			base.DataBind();
			boundRows = (IEnumerable)DataSource;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach (Column column in Columns)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Th);
				writer.WriteEncodedText(column.HeaderText ?? column.Field);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			foreach (object row in boundRows ?? new object[0])
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				foreach (Column column in Columns)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.WriteEncodedText(Convert.ToString(row.GetType().GetProperty(column.Field).GetValue(row, null)));
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
		}
	}

	public class ButtonEventArgs : EventArgs
	{
	}

	public class Button : WebControl, IPostBackEventHandler
	{
		public string Text { get; set; }

		public event EventHandler<ButtonEventArgs> Click;

		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Input;

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
			base.AddAttributesToRender(writer);
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			Click?.Invoke(this, new ButtonEventArgs());
		}
	}
}
