<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Counsellor_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Batches</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" EnablePageMethods="true" />
Start date <asp:TextBox ID="txtsdate" runat="server" /><br />
Technology <asp:DropDownList ID="drpTech" runat="server" /><br />
Faculty <asp:DropDownList ID="drpFac" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpFac_SelectedIndexChanged" /><br />
Batch name <asp:TextBox ID="txtbatchname" runat="server" /><br />
Days <asp:CheckBoxList ID="chkDays" runat="server">
<asp:ListItem>Mon</asp:ListItem><asp:ListItem>Tue</asp:ListItem><asp:ListItem>Wed</asp:ListItem><asp:ListItem>Thu</asp:ListItem><asp:ListItem>Fri</asp:ListItem><asp:ListItem>Sat</asp:ListItem><asp:ListItem>Sun</asp:ListItem>
</asp:CheckBoxList>
Status <asp:DropDownList ID="drpStatus" runat="server">
<asp:ListItem>Select Status</asp:ListItem><asp:ListItem>Upcoming</asp:ListItem><asp:ListItem>Running</asp:ListItem><asp:ListItem>Completed</asp:ListItem>
</asp:DropDownList><br />
<asp:Button ID="btnAdd" runat="server" Text="Add Batch" OnClick="btnAdd_Click" />
<asp:Label ID="Label1" runat="server" Visible="false" />
<asp:GridView ID="GridView1" runat="server" />
</form>
</body>
</html>
