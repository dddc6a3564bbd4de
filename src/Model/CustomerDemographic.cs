/*
 * Describes one customer demographic type and the customer links that refer to it; the constructor
 * starts the link set empty.
 */
using System.Collections.Generic;

namespace AspGrid.Model
{	
	public class CustomerDemographic
	{
		public CustomerDemographic()
		{
			CustomerCustomerDemoes = new HashSet<CustomerCustomerDemo>();
		}
	
		public string CustomerTypeID { get; set; }
		public string CustomerDesc { get; set; }
	
		public virtual ICollection<CustomerCustomerDemo> CustomerCustomerDemoes { get; set; }
	}
}
