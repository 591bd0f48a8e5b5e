<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_ListUserView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:Label ID="_viewLabel" runat="server" />
        <asp:DataGrid ID="_dgViews" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn>
                    <ItemTemplate><%# Eval("Description") %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn>
                    <ItemTemplate>
                        <asp:ImageButton ID="_ibDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("ViewID") %>' OnCommand="ImageButton_Command" />
                    </ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
