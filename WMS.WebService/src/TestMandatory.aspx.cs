/*
 * Code-behind for a page with one server form and an empty load handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace WMS.WebService
{
    public class TestMandatory : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
