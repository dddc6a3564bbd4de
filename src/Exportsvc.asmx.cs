/*
 * Serves paged order rows through a script-callable web service. GetData loads the fixed order
 * list from OrderDataTable and counts it. It then applies the client's Skip and Take, and returns
 * that page together with the unpaged total so a grid can size its pager. ConvertGridObject turns
 * a JSON grid description into a GridProperties object.
 */
using AspGrid.Model;
using Syncfusion.JavaScript;
using Syncfusion.JavaScript.Models;
using MVCSampleBrowser.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Web.Services;


namespace AspGrid
{

    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[WebService(Namespace = "http://tempuri.org/")]
	[System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Exportsvc : WebService
    {
        [WebMethod]
        public object GetData(DataManager value)
        {
            List<EditableOrder> DataSource = OrderDataTable.GetDataTable();
            // Count is taken before paging: with five rows, Skip 2 and Take 2 return orders 103
            // and 104 while count stays 5.
            int count = DataSource.Count;
            DataSource = DataSource.Skip(value.Skip).Take(value.Take).ToList();
            return new { result = DataSource, count = count };
        }

        /// <summary>
        /// Copies each top-level JSON key onto the public instance property of the same name,
        /// ignoring case; keys with no matching property are skipped.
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
                    // Each value is serialized again and then deserialized against the target
                    // property's type, so nested objects and arrays become typed values instead of
                    // dictionaries.
                    string serializedValue = serializer.Serialize(entry.Value);
                    var value = serializer.Deserialize(serializedValue, propertyType);
                    PropInfo.SetValue(GridModel, value, null);
                }
            }
            return GridModel;
        }
    }


}
