<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<script runat="server">
// An example of the FireControl library: a date and time picker that posts back, and a tree
// built from a DataTable of ID, NAME and parent MID.
static string Icon(string sign)
{
	return "data:image/svg+xml,%3Csvg xmlns=%22http://www.w3.org/2000/svg%22 width=%2212%22 height=%2212%22%3E%3Ctext x=%222%22 y=%2210%22%3E" + sign + "%3C/text%3E%3C/svg%3E";
}

protected override void OnLoad(EventArgs e)
{
	base.OnLoad(e);
	System.Data.DataTable dt = new System.Data.DataTable();
	dt.Columns.Add("ID");
	dt.Columns.Add("NAME");
	dt.Columns.Add("MID");
	dt.Rows.Add("1", "Science", "0");
	dt.Rows.Add("2", "Physics", "1");
	dt.Rows.Add("3", "Optics", "2");
	dt.Rows.Add("4", "Chemistry", "1");
	dt.Rows.Add("5", "Sports", "0");
	Tree.DataSouse = dt;
	Tree.sImageClose = Icon("%2B");
	Tree.sImageOpen = Icon("-");
	Tree.sImageNode = Icon("%C2%B7");
	if (IsPostBack)
		Chosen.Text = Picker.SelectedDateTime.ToString("yyyy-MM-dd HH:mm:ss");
}
</script>
<html><head><meta charset="utf-8" /><title>FireControl example</title></head><body>
<form runat="server">
<p>DateTimePicker: <fc:DateTimePicker ID="Picker" runat="server" ShowTime="true" AutoFillNow="true" />
<asp:Button ID="Send" runat="server" Text="Send" /> <asp:Label ID="Chosen" runat="server" /></p>
<p>TreeCatalog:</p>
<fc:TreeCatalog ID="Tree" runat="server" sNodeID="ID" sNodeText="NAME" sMotherFiledName="MID" sMotherID="0" />
</form>
</body></html>
