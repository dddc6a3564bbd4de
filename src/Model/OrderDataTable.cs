/*
 * Builds a small in-memory order list by filling an untyped DataTable and converting each row to
 * an EditableOrder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MVCSampleBrowser.Models;

namespace AspGrid.Model
{
	public class OrderDataTable
	{
		public static List<EditableOrder> GetDataTable()
		{
			DataTable dt = new DataTable();
			// Columns are created without a type, so they hold strings; 101 is stored as "101" and
			// parsed back by Convert.ToInt32 below.
			DataColumn dc=new DataColumn("OrderID");
			dt.Columns.Add(dc);
			dc = new DataColumn("EmployeeID");
			dt.Columns.Add(dc);
			dc = new DataColumn("CustomerID");
			dt.Columns.Add(dc);
			dc = new DataColumn("Freight");
			dt.Columns.Add(dc);


			dt.Rows.Add(new object[] { 101, 2,"ALFKI", 32.09 });
			// The null customer of order 102 is stored as DBNull, whose ToString yields an empty
			// string.
			dt.Rows.Add(new object[] { 102,  3,null,15.20 });
			dt.Rows.Add(new object[] { 103, 5,"VINET", 56.89 });
			dt.Rows.Add(new object[] { 104, 7,"ANATOR", 23.20 });
			

			List<EditableOrder> DataList = dt.AsEnumerable().Select(row => new EditableOrder
			{
				OrderID = Convert.ToInt32(row["OrderID"]),
				CustomerID = row["CustomerID"].ToString(),
				EmployeeID = Convert.ToInt32(row["EmployeeID"]),
				Freight = Convert.ToDecimal(row["Freight"])
			}).ToList<EditableOrder>();

			// A default-constructed order is appended, so callers get five entries, the last with
			// default values.
			DataList.Add(new EditableOrder());

			return DataList;
		}
	}
}
