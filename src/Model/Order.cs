/*
 * Entity for one order row: an int key, an optional employee, date and freight, and the customer
 * and shipping text fields that the Orders set maps.
 */
using System;

namespace AspGrid.Model
{
	public class Order
	{
		public int OrderID { get; set; }
		public string CustomerID { get; set; }
		public int? EmployeeID { get; set; }
		public DateTime? OrderDate { get; set; }
		public decimal? Freight { get; set; }
		public string ShipName { get; set; }
		public string ShipAddress { get; set; }
		public string ShipCity { get; set; }
		public string ShipRegion { get; set; }
		public string ShipPostalCode { get; set; }
		public string ShipCountry { get; set; }
	}
}
