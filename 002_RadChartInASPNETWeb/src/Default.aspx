<%@ Page Language="C#" AutoEventWireup="true" Inherits="RadChartInASP.NET.Web._Default" %>
<%@ Register Assembly="System.Web.Silverlight" Namespace="System.Web.UI.SilverlightControls" TagPrefix="asp" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>RadChart in ASP.NET</title>
    <script type="text/javascript">
        var sent = {};
        function chart() { return document.getElementById('Xaml1').Content.slChartPage; }
        function send(member, value) { sent[member] = value; chart()[member] = value; }
        // The combo's values are "#AARRGGBB"; SeriesColor reads "#RRGGBB".
        function itemValue(eventArgs) { return eventArgs.get_item().get_value(); }
        function SeriesColorChanged(sender, eventArgs) { send('SeriesColor', '#' + itemValue(eventArgs).substring(3)); }
        function AxisXFormatChanged(sender, eventArgs) { send('AxisXFormat', itemValue(eventArgs)); }
        function AxisYFormatChanged(sender, eventArgs) { send('AxisYFormat', itemValue(eventArgs)); }
        function ItemsFormatChanged(sender, eventArgs) { send('ItemsFormat', itemValue(eventArgs)); }
        function AxisXTitleChanged(sender, eventArgs) { send('AxisXTitle', eventArgs.get_newValue()); }
        function AxisYTitleChanged(sender, eventArgs) { send('AxisYTitle', eventArgs.get_newValue()); }
        // A switch loses labels, tooltips, item format, colour and the camera's flag: they are sent again.
        function Show3DClicked(box) {
            chart().Show3D = box.checked;
            ['ShowItemLabels', 'ShowItemTooltips', 'HideElementsOnRotation'].forEach(function (id) { send(id, document.getElementById(id).checked); });
            ['ItemsFormat', 'SeriesColor'].forEach(function (member) { if (member in sent) send(member, sent[member]); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Silverlight ID="Xaml1" runat="server" Source="~/ClientBin/RadChartInASP.NET.xap" Width="600px" Height="400px" />
        <div>Series colour:
            <telerik:RadComboBox ID="SeriesColorCombo" runat="server" OnClientSelectedIndexChanged="SeriesColorChanged">
                <ItemTemplate>
                    <asp:Panel ID="Panel1" runat="server" Width="16px" Height="16px" style="display: inline-block" />
                    <asp:Label ID="Label1" runat="server" />
                </ItemTemplate>
            </telerik:RadComboBox>
        </div>
        <p>X axis title: <telerik:RadTextBox ID="AxisXTitleTextBox" runat="server" ClientEvents-OnValueChanged="AxisXTitleChanged" /></p>
        <p>Y axis title: <telerik:RadTextBox ID="AxisYTitleTextBox" runat="server" ClientEvents-OnValueChanged="AxisYTitleChanged" /></p>
        <p onclick="if (event.target.type == 'checkbox' &amp;&amp; event.target.id != 'Show3D') send(event.target.id, event.target.checked)">
            <input type="checkbox" id="Show3D" onclick="Show3DClicked(this)" /><label for="Show3D">3D</label>
            <input type="checkbox" id="HideElementsOnRotation" /><label for="HideElementsOnRotation">Hide elements on rotation</label>
            <asp:CheckBox ID="ShowItemLabels" runat="server" Checked="true" Text="Item labels" />
            <asp:CheckBox ID="ShowItemTooltips" runat="server" Text="Item tooltips" />
            <asp:CheckBox ID="ShowXAxis" runat="server" Checked="true" Text="X axis" />
            <asp:CheckBox ID="ShowYAxis" runat="server" Checked="true" Text="Y axis" />
            <asp:CheckBox ID="ShowXAxisGridlines" runat="server" Checked="true" Text="X grid lines" />
            <asp:CheckBox ID="ShowYAxisGridlines" runat="server" Checked="true" Text="Y grid lines" />
            <asp:CheckBox ID="ShowXAxisStriplines" runat="server" Checked="true" Text="X strip lines" />
            <asp:CheckBox ID="ShowYAxisStriplines" runat="server" Checked="true" Text="Y strip lines" />
        </p>
        <div>X axis format:
            <telerik:RadComboBox ID="AxisXFormat" runat="server" OnClientSelectedIndexChanged="AxisXFormatChanged">
                <Items><telerik:RadComboBoxItem Text="dd MMM" Value="dd MMM" /><telerik:RadComboBoxItem Text="d" Value="d" /></Items>
            </telerik:RadComboBox>
        </div>
        <div>Y axis format:
            <telerik:RadComboBox ID="AxisYFormat" runat="server" OnClientSelectedIndexChanged="AxisYFormatChanged">
                <Items><telerik:RadComboBoxItem Text="N0" Value="N0" /><telerik:RadComboBoxItem Text="C0" Value="C0" /></Items>
            </telerik:RadComboBox>
        </div>
        <div>Item format:
            <telerik:RadComboBox ID="ChartItemFormat" runat="server" OnClientSelectedIndexChanged="ItemsFormatChanged">
                <Items><telerik:RadComboBoxItem Text="0.0" Value="0.0" /><telerik:RadComboBoxItem Text="C0" Value="C0" /></Items>
            </telerik:RadComboBox>
        </div>
    </form>
</body>
</html>
