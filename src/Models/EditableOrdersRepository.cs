/*
 * Keeps an editable copy of orders for each user session. GetAllRecords loads up to 200 orders
 * from NORTHWNDEntities on first call and stores the list in Session["Orders"]. Later calls return
 * that same list. Add, Delete and Update all go through it and change it in place, so edits last
 * for the session and are not written back to the database.
 */
using AspGrid.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MVCSampleBrowser.Models {
	public static class OrderRepository {
		public static IList<EditableOrder> GetAllRecords() {
			IList<EditableOrder> EditableOrdersView = (IList<EditableOrder>)HttpContext.Current.Session["Orders"];
			// A missing entry, as on a new session, triggers the database load.
			if (EditableOrdersView == null) {
				HttpContext.Current.Session["Orders"] = EditableOrdersView = (from ord in (new NORTHWNDEntities()).Orders.Take(200)
																			  select
				 new EditableOrder {
					 OrderID = ord.OrderID,
					 OrderDate = ord.OrderDate,
					 CustomerID = ord.CustomerID,
					 EmployeeID = Convert.ToInt32(ord.EmployeeID),
					 Freight = ord.Freight,
					 ShipAddress = ord.ShipAddress,
					 ShipCity = ord.ShipCity,
					 ShipName = ord.ShipName,
					 ShipPostalCode = ord.ShipPostalCode,
					 ShipRegion = ord.ShipRegion,
					 ShipCountry = ord.ShipCountry

				 }).ToList();
			}
			return EditableOrdersView;
		}

		public static void Add(EditableOrder order) {
			// New orders go to the front of the list.
			GetAllRecords().Insert(0, order);
		}

		/// <summary>
		/// Each order is inserted at index 0 in turn, so a batch [A, B] ends up as B, A ahead of
		/// older rows.
		/// </summary>
		public static void Add(List<EditableOrder> order) {
			foreach (var o in order)
				GetAllRecords().Insert(0, o);
		}

		/// <summary>
		/// For each given order, removes the first cached order with the same OrderID; with
		/// duplicate IDs only one entry goes per request item.
		/// </summary>
		public static void Delete(List<EditableOrder> order) {
			foreach (var temp in order) {
				// Get a requerd item for deletion
				var r = GetAllRecords().Where(o => o.OrderID == temp.OrderID).FirstOrDefault();

				// remove the requerd item
				GetAllRecords().Remove(r);
			}
		}

		public static void Update(EditableOrder order) {
			// Copies every field onto the first cached order with the same OrderID; an order with
			// no match is ignored.
			EditableOrder ord = GetAllRecords().Where(o => o.OrderID == order.OrderID).FirstOrDefault();
			if (ord != null) {
				ord.OrderID = order.OrderID;
				ord.OrderDate = order.OrderDate;
				ord.CustomerID = order.CustomerID;
				ord.EmployeeID = order.EmployeeID;
				ord.Freight = order.Freight;
				ord.ShipAddress = order.ShipAddress;
				ord.ShipCity = order.ShipCity;
				ord.ShipName = order.ShipName;
				ord.ShipPostalCode = order.ShipPostalCode;
				ord.ShipRegion = order.ShipRegion;
				ord.ShipCountry = order.ShipCountry;
				ord.Verified = order.Verified;
			}
		}
		/// <summary>
		/// Batch form of Update, applying the same match-and-copy to each item.
		/// </summary>
		public static void Update(List<EditableOrder> order) {
			foreach (var temp in order) {
				EditableOrder ord = GetAllRecords().Where(o => o.OrderID == temp.OrderID).FirstOrDefault();
				if (ord != null) {
					ord.OrderID = temp.OrderID;
					ord.OrderDate = temp.OrderDate;
					ord.CustomerID = temp.CustomerID;
					ord.EmployeeID = temp.EmployeeID;
					ord.Freight = temp.Freight;
					ord.ShipAddress = temp.ShipAddress;
					ord.ShipCity = temp.ShipCity;
					ord.ShipName = temp.ShipName;
					ord.ShipPostalCode = temp.ShipPostalCode;
					ord.ShipRegion = temp.ShipRegion;
					ord.ShipCountry = temp.ShipCountry;
					ord.Verified = temp.Verified;
				}
			}
		}
	}
}
