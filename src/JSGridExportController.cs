/*
 * Web API controller that turns a grid layout, posted from the browser, into an Excel download.
 * ExcelExport reads the GridModel request parameter and rebuilds a GridProperties object from its
 * JSON through ConvertGridObject. It hands that model, with a fixed five-row Customer list, to
 * Syncfusion's ExcelExport, which writes Export.xlsx. Get only returns two constant strings.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Syncfusion.JavaScript;
using Syncfusion.EJ.Export;
using System.Collections;
using Syncfusion.JavaScript.Models;
using System.Web.Http;

namespace AspGrid
{
    public class JSGridExportController : ApiController
    {
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        /// <summary>
        /// Only POST reaches this action; the grid layout arrives through Request.Params rather
        /// than as a bound parameter.
        /// </summary>
        [ActionName("ExcelExport"), AcceptVerbs("POST")]
        public void ExcelExport()
        {
            List<Customer> DataSource = new List<Customer>(){
                new Customer{ OrderID="111", CustomerID="222", EmployeeID="333", Freight="444"},
                new Customer{ OrderID="324", CustomerID="222", EmployeeID="333", Freight="444"},
                new Customer{ OrderID="546", CustomerID="546", EmployeeID="333", Freight="444"},
                new Customer{ OrderID="435", CustomerID="222", EmployeeID="333", Freight="444"},
                new Customer{ OrderID="453", CustomerID="546", EmployeeID="343", Freight="444"},
            };
            var value = HttpContext.Current.Request.Params["GridModel"];
            var GridModel = ConvertGridObject(value);
            ExcelExport Excel = new ExcelExport();
            // Writes an Excel 2013 workbook named Export.xlsx styled with the flat-saffron theme;
            // data rows come from DataSource, column layout from GridModel.
            Excel.Export(GridModel, DataSource, "Export.xlsx", Syncfusion.XlsIO.ExcelVersion.Excel2013, false, false, "flat-saffron");
        }

        /// <summary>
        /// Each JSON key sets the matching property case-insensitively and unknown keys are
        /// dropped. Values get their types through a serialize and deserialize round trip.
        /// </summary>
        private GridProperties ConvertGridObject(string gridProperty)
        {
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            IEnumerable items = (IEnumerable)serializer.Deserialize(gridProperty, typeof(IEnumerable));
            GridProperties GridModel = new GridProperties();
            foreach (KeyValuePair<string, object> entry in items)
            {
                System.Reflection.PropertyInfo PropInfo = GridModel.GetType().GetProperty(entry.Key, System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (PropInfo != null)
                {
                    Type propertyType = PropInfo.PropertyType;
                    string serializedValue = serializer.Serialize(entry.Value);
                    var value = serializer.Deserialize(serializedValue, propertyType);
                    PropInfo.SetValue(GridModel, value, null);
                }
            }
            return GridModel;
        }

        /// <summary>
        /// Row type for the export; every field is held as a string.
        /// </summary>
        public class Customer
        {
            public string OrderID { get; set; }
            public string CustomerID { get; set; }
            public string EmployeeID { get; set; }
            public string Freight { get; set; }
        }

    }
}
