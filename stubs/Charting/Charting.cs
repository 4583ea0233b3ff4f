// Stand-in for the chart control, which cannot be had here: only what the app calls. It draws
// nothing; it keeps what is set and describes as text (RadChart.ToString) what the chart would draw.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        public ChartDefaultView DefaultView { get; } = new();
        public override string ToString() => DefaultView.ChartArea.ToString();
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new();
    }

    public class ChartArea
    {
        public Collection<DataSeries> DataSeries { get; } = new();
        public Collection<ChartExtension> Extensions { get; } = new();
        public Axis AxisX { get; } = new();
        public Axis AxisY { get; } = new();

        /// <summary>
        /// AxisX, AxisY and each extension print through the ToString that C# generates for
        /// records, which lists every property. The Telerik classes are not records, so this text
        /// exists only in this stub.
        /// </summary>
        public override string ToString() =>
            string.Concat(DataSeries.Select(s => $"{s.LegendLabel}: {s.Definition}\n" + string.Concat(s.Select(p =>
                $"  {(AxisX.IsDateTime ? DateTime.FromOADate(p.XValue).ToString(AxisX.DefaultFormat) : p.XValue.ToString(AxisX.DefaultFormat))}: {p.YValue.ToString(AxisY.DefaultFormat)}"
                + (s.Definition.ShowItemLabels ? $" (label {p.YValue.ToString(s.Definition.DefaultFormat)})" : "") + "\n"))))
            + $"AxisX: {AxisX}\nAxisY: {AxisY}\n" + string.Concat(Extensions.Select(e => e + "\n"));
    }

    public record Axis
    {
        public string Title { get; set; }
        public Visibility Visibility { get; set; }
        public Visibility MajorGridLinesVisibility { get; set; }
        public Visibility StripLinesVisibility { get; set; }
        public string DefaultFormat { get; set; }
        public bool IsDateTime { get; set; }
        public double LabelRotationAngle { get; set; }
    }

    public class DataSeries : Collection<DataPoint>
    {
        public ISeriesDefinition Definition { get; set; }
        public string LegendLabel { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public interface ISeriesDefinition
    {
        bool ShowItemLabels { get; set; }
        bool ShowItemToolTips { get; set; }
        string DefaultFormat { get; set; }
        SeriesAppearance Appearance { get; }
    }

    public record SeriesAppearance
    {
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
    }

    public record BarSeriesDefinition : ISeriesDefinition
    {
        public bool ShowItemLabels { get; set; } = true;
        public bool ShowItemToolTips { get; set; }
        public string DefaultFormat { get; set; }
        public SeriesAppearance Appearance { get; } = new();
    }

    public record Bar3DSeriesDefinition : BarSeriesDefinition { }

    public abstract record ChartExtension { }

    public record CameraExtension : ChartExtension
    {
        public bool ZoomEnabled { get; set; }
        public bool HidePlaneElementsDuringRotation { get; set; }
    }

    public class BooleanToVisibilityConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (bool)value ? Visibility.Visible : Visibility.Collapsed;
    }
}
