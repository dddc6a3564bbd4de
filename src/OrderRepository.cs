/*
 * Keeps one list of up to 200 orders per session, loaded through NORTHWNDEntities on first use and
 * then edited only in memory. Add, Delete and Update all reach the list through GetAllRecords,
 * which returns the stored session list when it exists. Their changes therefore stay in that list
 * for later calls, and nothing here writes back to the database.
 */
using AspGrid.Model;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace SyncMVC.Models
{
    public static class OrderRepository
    {
        public static IList<MVCSampleBrowser.Models.EditableOrder> GetAllRecords()
        {
            // A missing session entry casts to null, which triggers the one-time load below.
            IList<MVCSampleBrowser.Models.EditableOrder> datasource = (IList<MVCSampleBrowser.Models.EditableOrder>)HttpContext.Current.Session["Orders"];

            if (datasource == null)
            {
                NORTHWNDEntities entity = new NORTHWNDEntities();

                //Retrieving 200 data from the database.
                List<MVCSampleBrowser.Models.EditableOrder> order = entity.Orders.Take(200).Select(ord => new MVCSampleBrowser.Models.EditableOrder()
                {
                    OrderID = ord.OrderID,
                    OrderDate = ord.OrderDate,
                    CustomerID = ord.CustomerID,
                    EmployeeID = ord.EmployeeID,
                    Freight = ord.Freight,
                    ShipAddress = ord.ShipAddress,
                    ShipCity = ord.ShipCity,
                    ShipName = ord.ShipName,
                    ShipPostalCode = ord.ShipPostalCode,
                    ShipRegion = ord.ShipRegion,
                    ShipCountry = ord.ShipCountry
                }).ToList<MVCSampleBrowser.Models.EditableOrder>();

                datasource = order;

                // The session stores the same list object as datasource, so the Verified flags set
                // after this line also appear in the stored list.
                HttpContext.Current.Session["Orders"] = order;

                //Mark orders with a freight above 30 as verified
                foreach (MVCSampleBrowser.Models.EditableOrder o in datasource)
                {
                    // Only freight strictly above 30 is verified, e.g. 30.5 gives true while 30
                    // gives false.
                    if (o.Freight > 30)
                        o.Verified = true;
                    else
                        o.Verified = false;
                }

            }
            return datasource;
        }

        public static void Delete(int OrderID)
        {
            // When no order has this ID, o is null, Remove finds nothing to remove and the list is
            // unchanged; with several matches only the first goes.
            MVCSampleBrowser.Models.EditableOrder o = GetAllRecords().Where(o1 => o1.OrderID == OrderID).FirstOrDefault();
            GetAllRecords().Remove(o);
        }

        public static void Add(MVCSampleBrowser.Models.EditableOrder order)
        {
            // Index 0 puts new orders at the top of the bound list; no existing-ID check is made.
            GetAllRecords().Insert(0,order);
        }

        public static void Update(MVCSampleBrowser.Models.EditableOrder order)
        {
            // Only the first order with a matching ID is changed, and when none matches the call
            // does nothing.
            MVCSampleBrowser.Models.EditableOrder ord = GetAllRecords().Where(o => o.OrderID == order.OrderID).FirstOrDefault();
            if (ord != null)
            {
                ord.OrderID = order.OrderID;
                ord.CustomerID = order.CustomerID;
                ord.EmployeeID = order.EmployeeID;
                ord.OrderDate = order.OrderDate;
                ord.ShipAddress = order.ShipAddress;
                ord.ShipCity = order.ShipCity;
                ord.ShipCountry = order.ShipCountry;
                ord.ShipName = order.ShipName;
                ord.ShipRegion = order.ShipRegion;
                ord.ShipPostalCode = order.ShipPostalCode;
                ord.Freight = order.Freight;
                ord.Verified = order.Verified;
            }
        }
    }
}
