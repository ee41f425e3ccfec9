/*
 * Code-behind for a page whose load handler does nothing.
 */
namespace Logistica
{
    using System;

    public partial class testcolli : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
