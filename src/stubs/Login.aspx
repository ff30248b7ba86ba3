<%-- Stand-in for the centre's sign-in, not part of this code: keeps the query's centerid in the session. --%>
<%@ Page Language="C#" %>
<% Session["centerid"] = Request.QueryString["centerid"]; Response.Redirect("../Default.aspx"); %>
