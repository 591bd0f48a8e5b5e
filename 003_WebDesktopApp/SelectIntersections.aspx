<%@ Page Language="C#" AutoEventWireup="true" Inherits="SelectIntersections" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="_selectedId" runat="server" />
        <asp:Button ID="_bntAutoUpdate" runat="server" style="display:none" OnClick="_btnUpdate_Click" />
        <asp:DataGrid ID="_dgIntersections" runat="server" AutoGenerateColumns="false" OnItemCommand="_dgIntersections_ItemCommand">
            <Columns>
                <asp:ButtonColumn DataTextField="IntersectionId" CommandName="SelectItem" ButtonType="LinkButton" />
                <asp:BoundColumn DataField="Description" />
                <asp:BoundColumn DataField="ControllerId" />
                <asp:BoundColumn DataField="ControllerDescription" />
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
