using AspGrid.Model;
using Syncfusion.JavaScript;
using Syncfusion.JavaScript.Models;
using MVCSampleBrowser.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


namespace AspGrid
{

    [global::System.Web.Services.WebServiceBindingAttribute(ConformsTo = global::System.Web.Services.WsiProfiles.BasicProfile1_1)]
	[global::System.Web.Services.WebServiceAttribute(Namespace = "http://tempuri.org/")]
	[global::System.ComponentModel.ToolboxItemAttribute(false)]
    [global::System.Web.Script.Services.ScriptServiceAttribute]
    public class Exportsvc : global::System.Web.Services.WebService
    {
        [global::System.Web.Services.WebMethodAttribute]
        public object GetData(DataManager value)
        {
            List<EditableOrder> DataSource = OrderDataTable.GetDataTable();
            int count = DataSource.Count;
            DataSource = DataSource.Skip(value.Skip).Take(value.Take).ToList();
            return new { result = DataSource, count = count };
        }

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
    }


}
