/*
 * Code-behind for a page whose load handler does nothing.
 */
using System;

namespace AspGrid
{
    public class About : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
