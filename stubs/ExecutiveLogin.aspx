<%-- Stand-in for the executives' sign-in: it checks nothing and signs in whoever posts. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod == "POST")
        {
            // The posted ticket data becomes the user data that createpatch.aspx reads.
            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, Request.Form["name"],
                DateTime.Now, DateTime.Now.AddHours(1), false, Request.Form["data"]);
            Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
            Response.Redirect("createpatch.aspx", false);
        }
    }
</script>
<form method="post">
Name <input name="name" /> Ticket data <input name="data" /> <input type="submit" />
</form>
