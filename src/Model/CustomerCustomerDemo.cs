/*
 * Links a customer ID to a demographic type ID and that type's record.
 */
namespace AspGrid.Model
{
	public class CustomerCustomerDemo
	{
		public string CustomerID { get; set; }
		public string CustomerTypeID { get; set; }
		public virtual CustomerDemographic CustomerDemographic { get; set; }
	}
}
