<%@ Page Language="C#" AutoEventWireup="false" Inherits="counter.xgcounter" %>
<html><head><title>计数器设置</title></head><body>
<form id="Form1" runat="server">
<asp:DataList ID="counterinfo" runat="server" OnItemDataBound="DataList_ItemDataBound" OnEditCommand="DataList_EditCommand" OnCancelCommand="DataList_CancelCommand" OnUpdateCommand="DataList_UpdateCommand">
<ItemTemplate>
programname: <%# DataBinder.Eval(Container.DataItem, "programname") %><br />
yesleft: <%# DataBinder.Eval(Container.DataItem, "yesleft") %><br />
yestop: <%# DataBinder.Eval(Container.DataItem, "yestop") %><br />
yesto: <%# DataBinder.Eval(Container.DataItem, "yesto") %><br />
whatcan: <%# DataBinder.Eval(Container.DataItem, "whatcan") %><br />
CookieExpires: <%# DataBinder.Eval(Container.DataItem, "CookieExpires") %><br />
adjtime: <%# DataBinder.Eval(Container.DataItem, "adjtime") %><br />
old_count: <%# DataBinder.Eval(Container.DataItem, "old_count") %><br />
is_ipcheck: <%# DataBinder.Eval(Container.DataItem, "is_ipcheck") %><br />
is_online: <%# DataBinder.Eval(Container.DataItem, "is_online") %><br />
onlythesite1: <%# DataBinder.Eval(Container.DataItem, "onlythesite1") %><br />
onlythesite2: <%# DataBinder.Eval(Container.DataItem, "onlythesite2") %><br />
FlashWidth: <%# DataBinder.Eval(Container.DataItem, "FlashWidth") %><br />
FlashHeight: <%# DataBinder.Eval(Container.DataItem, "FlashHeight") %><br />
mPageSize: <%# DataBinder.Eval(Container.DataItem, "mPageSize") %><br />
mPrecision: <%# DataBinder.Eval(Container.DataItem, "mPrecision") %><br />
myURL: <%# DataBinder.Eval(Container.DataItem, "myURL") %><br />
myName: <%# DataBinder.Eval(Container.DataItem, "myName") %><br />
myNameEn: <%# DataBinder.Eval(Container.DataItem, "myNameEn") %><br />
adminName: <%# DataBinder.Eval(Container.DataItem, "adminName") %><br />
adminPass: <%# DataBinder.Eval(Container.DataItem, "adminPass") %><br />
masterEmail: <%# DataBinder.Eval(Container.DataItem, "masterEmail") %><br />
SiteBrief: <%# DataBinder.Eval(Container.DataItem, "SiteBrief") %><br />
copyright: <%# DataBinder.Eval(Container.DataItem, "copyright") %><br />
<asp:LinkButton ID="btnEdit" runat="server" CommandName="Edit">修改</asp:LinkButton>
</ItemTemplate>
<EditItemTemplate>
programname: <asp:TextBox ID="tbprogramname" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "programname") %>' /><br />
yesleft: <asp:DropDownList ID="dlyesleft" runat="server"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList><br />
yestop: <asp:DropDownList ID="dlyestop" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem></asp:DropDownList><br />
yesto: <asp:DropDownList ID="dlyesto" runat="server"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList><br />
whatcan: <asp:TextBox ID="tbwhatcan" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "whatcan") %>' /><br />
CookieExpires: <asp:TextBox ID="tbCookieExpires" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "CookieExpires") %>' /><br />
adjtime: <asp:TextBox ID="tbadjtime" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "adjtime") %>' /><br />
old_count: <asp:TextBox ID="tbold_count" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "old_count") %>' /><br />
is_ipcheck: <asp:DropDownList ID="dlis_ipcheck" runat="server"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList><br />
is_online: <asp:DropDownList ID="dlis_online" runat="server"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList><br />
onlythesite1: <asp:TextBox ID="tbonlythesite1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "onlythesite1") %>' /><br />
onlythesite2: <asp:TextBox ID="tbonlythesite2" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "onlythesite2") %>' /><br />
FlashWidth: <asp:TextBox ID="tbFlashWidth" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "FlashWidth") %>' /><br />
FlashHeight: <asp:TextBox ID="tbFlashHeight" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "FlashHeight") %>' /><br />
mPageSize: <asp:TextBox ID="tbmPageSize" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "mPageSize") %>' /><br />
mPrecision: <asp:TextBox ID="tbmPrecision" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "mPrecision") %>' /><br />
myURL: <asp:TextBox ID="tbmyURL" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "myURL") %>' /><br />
myName: <asp:TextBox ID="tbmyName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "myName") %>' /><br />
myNameEn: <asp:TextBox ID="tbmyNameEn" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "myNameEn") %>' /><br />
adminName: <asp:TextBox ID="tbadminName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "adminName") %>' /><br />
adminPass: <asp:TextBox ID="tbadminPass" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "adminPass") %>' /><br />
masterEmail: <asp:TextBox ID="tbmasterEmail" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "masterEmail") %>' /><br />
SiteBrief: <asp:TextBox ID="tbSiteBrief" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "SiteBrief") %>' /><br />
copyright: <asp:TextBox ID="tbcopyright" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "copyright") %>' /><br />
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update">保存</asp:LinkButton>
<asp:LinkButton ID="btnCancel" runat="server" CommandName="Cancel">取消</asp:LinkButton>
</EditItemTemplate>
</asp:DataList>
</form>
</body></html>
