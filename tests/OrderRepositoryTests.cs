/*
 * Tests two order repositories that keep their orders in the HTTP session under the key Orders.
 * Each part seeds a list there, calls the repository's add, update and delete methods, and then
 * reads the same list object back. A pass shows that the repositories change the seeded list in
 * place, put added orders at the front, and ignore updates and deletes for unknown IDs. The tests
 * run one at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using MVCSampleBrowser.Models;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AspGrid.Tests
{
    public class OrderRepositoryTests
    {
        /// <summary>
        /// Builds a bare HttpContext with a new in-process session and makes it current, so code
        /// that reads HttpContext.Current.Session finds it. It then stores orders with the given
        /// IDs and freight 10 there and returns that same stored list.
        /// </summary>
        private static IList<EditableOrder> SessionOrders(params int[] ids)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            IList<EditableOrder> orders = ids.Select(id => new EditableOrder { OrderID = id, Freight = 10 }).ToList();
            context.Session["Orders"] = orders;
            return orders;
        }

        private static IEnumerable<string> Describe(IList<EditableOrder> orders)
        {
            // Formats each order as ID:freight:verified; a null freight prints as nothing, so an
            // order without freight reads 6::False.
            return orders.Select(o => o.OrderID + ":" + o.Freight + ":" + o.Verified);
        }

        [Fact]
        public void EditCallsOfBothRepositoriesChangeTheSessionOrders()
        {
            // Trace: 1,2,3 gain 4 at the front and 2 becomes 50 and verified. Updating and
            // deleting 9 change nothing, and deleting 1 leaves 4,2,3.
            IList<EditableOrder> orders = SessionOrders(1, 2, 3);
            SyncMVC.Models.OrderRepository.Add(new EditableOrder { OrderID = 4, Freight = 40, Verified = true });
            SyncMVC.Models.OrderRepository.Update(new EditableOrder { OrderID = 2, Freight = 50, Verified = true });
            SyncMVC.Models.OrderRepository.Update(new EditableOrder { OrderID = 9, Freight = 90 });
            SyncMVC.Models.OrderRepository.Delete(1);
            SyncMVC.Models.OrderRepository.Delete(9);
            Assert.Equal(new[] { "4:40:True", "2:50:True", "3:10:False" }, Describe(orders));

            orders = SessionOrders(1, 2, 3);
            // Trace: adding 4, then 5 and 6 one at a time to the front, gives 6,5,4,1,2,3. Order 1
            // becomes 11 and verified, 2 becomes 22, and 9 is skipped. Deleting 3 and 5 leaves
            // 6,4,1,2.
            OrderRepository.Add(new EditableOrder { OrderID = 4, Freight = 40 });
            OrderRepository.Add(new List<EditableOrder> { new EditableOrder { OrderID = 5 }, new EditableOrder { OrderID = 6 } });
            OrderRepository.Update(new EditableOrder { OrderID = 1, Freight = 11, Verified = true });
            OrderRepository.Update(new List<EditableOrder> { new EditableOrder { OrderID = 2, Freight = 22 }, new EditableOrder { OrderID = 9 } });
            OrderRepository.Delete(new List<EditableOrder> { new EditableOrder { OrderID = 3 }, new EditableOrder { OrderID = 5 } });
            Assert.Equal(new[] { "6::False", "4:40:False", "1:11:True", "2:22:False" }, Describe(orders));
        }
    }
}
