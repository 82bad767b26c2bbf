<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.UsviewContent" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsAnswer" Src="inc/UsAnswer.ascx" %>
<script>function inputValue(){var v=prompt('增加悬赏分','10');if(v==null)return false;document.getElementById('<%= Hidden2.ClientID %>').value=v;return true;}</script>
<div><%= showNav() %></div>
<h2><asp:Label ID="txtTitle" runat="server" /></h2>
<div><asp:Label ID="txtState" runat="server" /> <asp:Image ID="Imgmooding" runat="server" />
悬赏分: <asp:Label ID="txtAskIntegral" runat="server" /> 提问者: <asp:Label ID="txtUserName" runat="server" />
时间: <asp:Label ID="txtAskTime" runat="server" /> 浏览: <asp:Label ID="txtViewCount" runat="server" />
回答数: <asp:Label ID="txtReplay" runat="server" /> <asp:Label ID="txtTimer" runat="server" /></div>
<div><asp:Label ID="txtAskContent" runat="server" /></div>
<div><asp:HyperLink ID="HyperLink2" runat="server" Target="_blank" rel="opener">补充问题</asp:HyperLink>
<asp:LinkButton ID="btnaddpoint" runat="server" CausesValidation="false">提高悬赏</asp:LinkButton>
<asp:LinkButton ID="LinkButton2" runat="server" CausesValidation="false">取消提问</asp:LinkButton>
<asp:LinkButton ID="LinkButton3" runat="server" CausesValidation="false">无满意答案,结束提问</asp:LinkButton>
<input type="hidden" id="Hidden1" runat="server" /><input type="hidden" id="Hidden2" runat="server" /></div>
<h3><asp:Label ID="bestAnswer" runat="server" /></h3>
<table id="bestAnswerTitle" runat="server"><tr><td>
<h3>最佳答案</h3>
<table id="bestContentTable" runat="server"><tr><td>
<asp:Label ID="bestAnswerContent" runat="server" />
<div>参考资料: <asp:Label ID="bestrefURL" runat="server" /></div>
<div>回答者: <asp:HyperLink ID="bestAnswerUser" runat="server" /> <asp:Label ID="bestAnswerUserTitle" runat="server" /> <asp:Label ID="bestAnswerDate" runat="server" /></div>
<div>提问者评价: <asp:Label ID="bestComment" runat="server" /></div>
<table><tr><td><table id="bestVotes" runat="server"><tr><td></td></tr></table></td>
<td>票数: <asp:Label ID="bestVotesNum" runat="server" /> <asp:Label ID="bestRowID" runat="server" Visible="false" />
<asp:Button ID="bestVote" runat="server" Text="投票" CausesValidation="false" /></td></tr></table>
</td></tr></table>
</td></tr></table>
<h3><asp:Label ID="otherAnswer" runat="server" Text="回答" /></h3>
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate>
<asp:Label ID="Label7" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "RowID") %>' />
<asp:Label ID="Label8" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "AlloVote") %>' />
<div>回答者: <a href="userInfo.aspx?userid=<%# DataBinder.Eval(Container.DataItem, "AnswerUser") %>"><%# DataBinder.Eval(Container.DataItem, "Username") %></a>
<%# getUserTitleName(DataBinder.Eval(Container.DataItem, "AnswerUser")) %> <%# DataBinder.Eval(Container.DataItem, "AnserDate") %></div>
<div><%# DataBinder.Eval(Container.DataItem, "AnswerContent") %></div>
<div>参考资料: <%# DataBinder.Eval(Container.DataItem, "RefURL") %></div>
<table id="TABLE9" runat="server"><tr><td><table id="TABLE10" runat="server"><tr><td></td></tr></table></td>
<td>票数: <asp:Label ID="Label6" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "VotesNum") %>' />
<asp:Button ID="Button1" runat="server" Text="投票" CommandName="Votethis" CausesValidation="false" /></td></tr></table>
<asp:LinkButton ID="LinkButton1" runat="server" CommandName="allowvote" CausesValidation="false">列入投票</asp:LinkButton>
<a href="ApplyAnswer.aspx?answerid=<%# DataBinder.Eval(Container.DataItem, "RowID") %>" target="_blank" rel="opener">采纳为最佳答案</a>
<a href="ModifyMyAnswer.aspx?qid=<%# DataBinder.Eval(Container.DataItem, "RowID") %>" target="_blank" rel="opener">修改我的回答</a>
</ItemTemplate>
</asp:DataList>
<div><asp:Label ID="State" runat="server" /></div>
<uc:UsAnswer ID="UsAnswer1" runat="server" />
<asp:DataList ID="adList" runat="server">
<ItemTemplate><%# getLink(DataBinder.Eval(Container.DataItem, "AdID")) %></ItemTemplate>
</asp:DataList>
<uc:bottom runat="server" />
