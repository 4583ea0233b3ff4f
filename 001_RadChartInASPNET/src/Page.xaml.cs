/*
 * Hosts a Telerik RadChart that shows one bar series of random sample data, and exposes
 * setter-only scriptable properties so that browser script can reconfigure it. On Loaded the chart
 * is built as 2D bars, and then the page registers itself with the HTML bridge. Setting Show3D
 * clears and rebuilds the series, camera and X-axis setup, with fresh data each time. Settings
 * made on the series, such as labels, tooltips, format and color, are lost on a rebuild and must
 * be set again. Axis titles, visibility and formats are kept.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;
using System.Globalization;
using System.Windows.Browser;


namespace RadChartInASP.NET
{
    public partial class Page:UserControl
    {
        public Page()
        {
            InitializeComponent();
            // Chart setup and script registration both wait for Loaded, after InitializeComponent
            // has created RadChart1.
            this.Loaded+=this.Page_Loaded;
        }


        [ScriptableMember()]
        public bool Show3D
        {
            set
            {
                // Either branch discards the current series and builds a new one with new random
                // values.
                if ( value == true )
                {
                    Init3DChart();
                }
                else
                {
                    Init2DChart();
                }
            }
        }

        [ScriptableMember()]
        public string AxisXTitle
        {
            set
            {
                // Rebuilds do not touch the title, so it survives a Show3D switch.
                this.RadChart1.DefaultView.ChartArea.AxisX.Title=value;
            }
        }
        [ScriptableMember()]
        public string AxisYTitle
        {
            set
            {
                this.RadChart1.DefaultView.ChartArea.AxisY.Title=value;
            }
        }

        [ScriptableMember()]
        public bool ShowItemLabels
        {
            set
            {
                // Acts on the first series only, which is the one InitChartArea creates; a later
                // Show3D switch replaces it, so this must be sent again.
                this.RadChart1.DefaultView.ChartArea.DataSeries[0].Definition.ShowItemLabels=value;
            }
        }
        [ScriptableMember()]
        public bool ShowItemTooltips
        {
            set
            {
                this.RadChart1.DefaultView.ChartArea.DataSeries[0].Definition.ShowItemToolTips=value;
            }
        }
        [ScriptableMember()]
        public bool HideElementsOnRotation
        {
            set
            {
                // Has an effect only while the 3D camera exists; see SetHideElementsOnRotation.
                this.SetHideElementsOnRotation(value);
            }
        }
        [ScriptableMember()]
        public bool ShowXAxis
        {
            set
            {
                // The bool is turned into a Visibility through the chart library's converter; each
                // Show...Axis, Gridlines and Striplines setter below uses the same pattern.
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisX.Visibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        [ScriptableMember()]
        public bool ShowYAxis
        {
            set
            {
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisY.Visibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);


            }
        }

        [ScriptableMember()]
        public bool ShowXAxisGridlines
        {
            set
            {
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisX.MajorGridLinesVisibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);

            }
        }
        [ScriptableMember()]
        public bool ShowYAxisGridlines
        {
            set
            {
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisY.MajorGridLinesVisibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);

            }
        }
        [ScriptableMember()]
        public bool ShowXAxisStriplines
        {
            set
            {
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisX.StripLinesVisibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);

            }
        }
        [ScriptableMember()]
        public bool ShowYAxisStriplines
        {
            set
            {
                Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter con=new Telerik.Windows.Controls.Charting.BooleanToVisibilityConverter();
                this.RadChart1.DefaultView.ChartArea.AxisY.StripLinesVisibility=(Visibility)con.Convert(value,typeof(Visibility),null,System.Globalization.CultureInfo.CurrentCulture);

            }
        }


        [ScriptableMember()]
        public string AxisXFormat
        {
            set
            {
               
                // Formats the X labels, which are date-time values held as OLE Automation dates.
                this.RadChart1.DefaultView.ChartArea.AxisX.DefaultFormat = value;
            }
        }
        [ScriptableMember()]
        public string AxisYFormat
        {
            set
            {
                this.RadChart1.DefaultView.ChartArea.AxisY.DefaultFormat = value;
            }
        }
        [ScriptableMember()]
        public string ItemsFormat
        {
            set
            {
                // Like ShowItemLabels, this is lost when Show3D rebuilds the series.
                this.RadChart1.DefaultView.ChartArea.DataSeries[0].Definition.DefaultFormat = value;
            }
        }
        [ScriptableMember]
        public string SeriesColor
        {
            set
            {
                // Expects "#RRGGBB": the text after the first '#' is read as three hex pairs. For
                // example, "#1E90FF" gives R=30, G=144 and B=255, with alpha fixed at 255. A value
                // with no '#' or fewer than six hex digits after it throws.
                string color=value.Split('#')[1];
                Color c=Color.FromArgb(255,byte.Parse(color.Substring(0,2),System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(color.Substring(2,2),System.Globalization.NumberStyles.HexNumber),byte.Parse(color.Substring(4,2),System.Globalization.NumberStyles.HexNumber));
                // Stroke and fill get the same color, so each bar is one solid color.
                this.RadChart1.DefaultView.ChartArea.DataSeries[0].Definition.Appearance.Stroke=new SolidColorBrush(c);
                this.RadChart1.DefaultView.ChartArea.DataSeries[0].Definition.Appearance.Fill=new SolidColorBrush(c);
            }

        }

       

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            InitRadChart();
            // Page script reaches these members through this name. Registering after InitRadChart
            // means DataSeries[0] already exists when script can first call.
            HtmlPage.RegisterScriptableObject("slChartPage",this);
        }

        private void InitRadChart()
        {
            Init2DChart();
        }

       
        #region Initialization of charts

        #region Init2DChart
        private void Init2DChart()
        {
            // Both collections are cleared so the 2D chart has one series and no camera left over
            // from 3D.
            this.RadChart1.DefaultView.ChartArea.DataSeries.Clear();
            this.RadChart1.DefaultView.ChartArea.Extensions.Clear();

            this.InitChartArea<Telerik.Windows.Controls.Charting.BarSeriesDefinition>();
        }
        #endregion

        #region Init3DChart
        private void Init3DChart()
        {
            // Clearing first keeps exactly one series, which the DataSeries[0] setters depend on.
            this.RadChart1.DefaultView.ChartArea.DataSeries.Clear();
            // Extensions are cleared here so a repeated switch leaves one camera.
            this.RadChart1.DefaultView.ChartArea.Extensions.Clear();

            this.InitChartArea<Telerik.Windows.Controls.Charting.Bar3DSeriesDefinition>();
            // SetHideElementsOnRotation finds this camera as Extensions[0], which holds because
            // the list was cleared above.
            Telerik.Windows.Controls.Charting.CameraExtension cam=new Telerik.Windows.Controls.Charting.CameraExtension(){ZoomEnabled=true};
            this.RadChart1.DefaultView.ChartArea.Extensions.Add(cam);
        }
        #endregion

        #region InitChartArea
        private void InitChartArea<TSeriesDefinition>()
                where TSeriesDefinition:ISeriesDefinition,new()

        {
            // The type argument chooses 2D or 3D bars; the new() constraint lets the definition be
            // created here.
            DataSeries series1=new DataSeries(){Definition=new TSeriesDefinition()};
            FillWithSampleData(series1, 8);
            this.RadChart1.DefaultView.ChartArea.DataSeries.Add(series1);
            // DataSeries[0] is series1, because the collection was cleared before the Add.
            this.RadChart1.DefaultView.ChartArea.DataSeries[0].LegendLabel="Revenue";
            
            // Setup X Axis
            this.RadChart1.DefaultView.ChartArea.AxisX.IsDateTime=true;
            // IsDateTime and this 30-degree angle are applied again on every rebuild.
            this.RadChart1.DefaultView.ChartArea.AxisX.LabelRotationAngle=30;
        }
        #endregion

        #region Random data
        public static void FillWithSampleData(DataSeries series, int numberOfItems)
        {
            // The seed adds the series hash to the current ticks, and the int cast keeps the low
            // 32 bits, so each rebuild draws different data.
            long seed=series.GetHashCode();
            Random rnd=new Random((int)(seed+DateTime.Now.Ticks));
            for(int i=0;i<numberOfItems;i++)
                             {
                                 // The upper bound is exclusive, so values run from 30 to 99.
                                 int value=rnd.Next(30,100);
                                 // The X value for point i is today plus i days, so 8 points span
                                 // today through today+7.
                                 series.Add(new DataPoint() 
                                 { XValue=DateTime.Today.AddDays(i).ToOADate(), YValue=value });
                             }
        }
        #endregion

        #region Hide visual feed back feature
        private void SetHideElementsOnRotation(bool value)
        {
            // In 2D the extension list is empty and the value is dropped, not stored, so it must
            // be sent again after switching to 3D.
            if(this.RadChart1.DefaultView.ChartArea.Extensions.Count>0)
                (this.RadChart1.DefaultView.ChartArea.Extensions[0] as Telerik.Windows.Controls.Charting.CameraExtension)
                    .HidePlaneElementsDuringRotation=value;
        }
        #endregion

        #endregion
    }
}
