/*
 * On a page's first load, copies four values from the signed-in user's forms-authentication ticket
 * data into hidden fields on the master page, or sends users who are not signed in to the
 * executive login page. Any exception on the way also ends at that login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class CreatePatch : System.Web.UI.Page
{    
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Skipped on postbacks, so the hidden fields are filled once and not reset on later
            // posts.
            if (!IsPostBack)
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    // set values for hidden fields
                    FormsIdentity id = (FormsIdentity)User.Identity;
                    FormsAuthenticationTicket ticket = id.Ticket;
                    string userData = ticket.UserData;

                    URLMessage message = new URLMessage(userData);

                    // FindControl returns null when the master has no control with that ID, so the
                    // assignment below throws and falls to the catch.
                    HiddenField hdfExecutive_id = (HiddenField)Page.Master.FindControl("hdfExecutive_id");
                    HiddenField hdfTokenRights = (HiddenField)Page.Master.FindControl("TokenRights");
                    HiddenField hdfAppMode = (HiddenField)Page.Master.FindControl("hdfAppMode");
                    HiddenField hdfUserName = (HiddenField)Page.Master.FindControl("hdfUserName");

                    hdfUserName.Value = message.GetParam("ExecutiveUserName", "");
                    hdfExecutive_id.Value = message.GetParam("ExecutiveUserID", "");
                    hdfTokenRights.Value = message.GetParam("TokenRights", "");
                    hdfAppMode.Value = message.GetParam("AppMode", "");
                }
                else
                {
                    // Passing false sets the redirect without ending the response through a
                    // ThreadAbortException, so the page lifecycle keeps running.
                    HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
                }

            }
        }
        catch (Exception)
        {
            // Catches failures such as the cast to FormsIdentity failing or a missing master
            // control, and handles them like a user who is not signed in.
            HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
        }
    }
}
