/*
 * Binds the orders grid to the session-held order list on every page load. On the button click, it
 * walks each bound record against each grid column, reading by reflection the record property
 * named by the column's Field, along with the column's header text.
 */
using SyncMVC.Models;
using Syncfusion.JavaScript.Web;
using Syncfusion.JavaScript.Models;
using MVCSampleBrowser.Models;
using System;
using System.Collections;
using System.Collections.Generic;

namespace AspGrid
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list comes from the session when present, so postbacks bind the same in-memory
            // records rather than a fresh database read.
            IList<EditableOrder> dataSource = SyncMVC.Models.OrderRepository.GetAllRecords();
            OrdersGrid.DataSource = dataSource;
            OrdersGrid.DataBind();
        }

        protected void ClearButton_Click(object Sender, ButtonEventArgs e)
        {
            foreach (EditableOrder rec in (IEnumerable)OrdersGrid.DataSource)
            {
                foreach (Column col in OrdersGrid.Columns)
                {
                    var value = rec.GetType().GetProperty(col.Field).GetValue(rec, null);
                    var head = col.HeaderText;
                }
            }
        }
    }
}
