/*
 * Code-behind for a page whose load handler does nothing.
 */
using System;

namespace Logistica
{
    public partial class Info : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
