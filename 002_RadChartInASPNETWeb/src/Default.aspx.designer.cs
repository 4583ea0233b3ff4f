namespace RadChartInASP.NET.Web
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.SilverlightControls.Silverlight Xaml1;

        protected global::Telerik.Web.UI.RadComboBox SeriesColorCombo;

        protected global::Telerik.Web.UI.RadTextBox AxisXTitleTextBox;

        protected global::Telerik.Web.UI.RadTextBox AxisYTitleTextBox;

        protected global::System.Web.UI.WebControls.CheckBox ShowItemLabels;

        protected global::System.Web.UI.WebControls.CheckBox ShowItemTooltips;

        protected global::System.Web.UI.WebControls.CheckBox ShowXAxis;

        protected global::System.Web.UI.WebControls.CheckBox ShowYAxis;

        protected global::System.Web.UI.WebControls.CheckBox ShowXAxisGridlines;

        protected global::System.Web.UI.WebControls.CheckBox ShowYAxisGridlines;

        protected global::System.Web.UI.WebControls.CheckBox ShowXAxisStriplines;

        protected global::System.Web.UI.WebControls.CheckBox ShowYAxisStriplines;

        protected global::Telerik.Web.UI.RadComboBox AxisXFormat;

        protected global::Telerik.Web.UI.RadComboBox AxisYFormat;

        protected global::Telerik.Web.UI.RadComboBox ChartItemFormat;
    }
}
