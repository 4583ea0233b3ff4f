/*
 * Drives the app through Plugin the way page script would. Each test starts a fresh App and reads
 * the chart area it builds. It then sets scriptable members by name with Plugin.Set and checks
 * what reaches the series, the axes and the extensions. The last test follows the error path: an
 * exception inside the app is reported as a script error on standard error, and later calls still
 * work.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using RadChartInASP.NET.Example;
using Telerik.Windows.Controls.Charting;
using Xunit;

public class ChartTests
{
    /// <summary>
    /// xUnit creates a new instance for each test method, so every test starts its own App, and
    /// Application.Current and the chart area belong to that App.
    /// </summary>
    readonly ChartArea area = Plugin.Chart(Plugin.Start()).DefaultView.ChartArea;

    [Fact]
    public void StartDrawsRevenueBarsAndRegistersPage()
    {
        DataSeries series = Assert.Single(area.DataSeries);
        Assert.Equal("Revenue", series.LegendLabel);
        Assert.IsType<BarSeriesDefinition>(series.Definition);
        // The eight X values must be today through seven days ahead, as OLE Automation dates,
        // which fits AxisX.IsDateTime being true.
        Assert.Equal(Enumerable.Range(0, 8).Select(i => DateTime.Today.AddDays(i).ToOADate()), series.Select(p => p.XValue));
        // Each Y value must lie between 30 and 99 inclusive.
        Assert.All(series, p => Assert.InRange(p.YValue, 30, 99));
        Assert.True(area.AxisX.IsDateTime);
        Assert.Equal(30, area.AxisX.LabelRotationAngle);
        Plugin.Set("AxisXTitle", "Days");
        Assert.Equal("Days", area.AxisX.Title);
    }

    [Fact]
    public void Show3DSwitchesBarsAndCamera()
    {
        // Setting Show3D to true twice must still leave exactly one camera extension, so repeating
        // the call must not add a second one.
        Plugin.Set("Show3D", "true");
        Plugin.Set("Show3D", "true");
        Assert.IsType<Bar3DSeriesDefinition>(Assert.Single(area.DataSeries).Definition);
        Assert.True(Assert.IsType<CameraExtension>(Assert.Single(area.Extensions)).ZoomEnabled);
        Plugin.Set("Show3D", "false");
        Assert.IsType<BarSeriesDefinition>(Assert.Single(area.DataSeries).Definition);
        Assert.Empty(area.Extensions);
    }

    [Fact]
    public void TitlesLabelsTooltipsAndFormatsReachTheChart()
    {
        Plugin.Set("AxisYTitle", "Revenue");
        Plugin.Set("ShowItemLabels", "false");
        Plugin.Set("ShowItemTooltips", "true");
        Plugin.Set("AxisXFormat", "dd/MM");
        Plugin.Set("AxisYFormat", "0.0");
        Plugin.Set("ItemsFormat", "C0");
        ISeriesDefinition definition = area.DataSeries[0].Definition;
        Assert.Equal(("Revenue", false, true, "C0"), (area.AxisY.Title, definition.ShowItemLabels, definition.ShowItemToolTips, definition.DefaultFormat));
        Assert.Equal(("dd/MM", "0.0"), (area.AxisX.DefaultFormat, area.AxisY.DefaultFormat));
    }

    [Fact]
    public void HideElementsOnRotationIsDroppedIn2DAndSetsTheCameraIn3D()
    {
        // While the chart is 2D the flag adds nothing. It is set again after Show3D, so this test
        // does not depend on the 2D call being remembered.
        Plugin.Set("HideElementsOnRotation", "true");
        Assert.Empty(area.Extensions);
        Plugin.Set("Show3D", "true");
        Plugin.Set("HideElementsOnRotation", "true");
        Assert.True(((CameraExtension)area.Extensions[0]).HidePlaneElementsDuringRotation);
    }

    [Fact]
    public void VisibilityFlagsCollapseAxesGridLinesAndStripLines()
    {
        foreach (string member in new[] { "ShowXAxis", "ShowYAxis", "ShowXAxisGridlines", "ShowYAxisGridlines", "ShowXAxisStriplines", "ShowYAxisStriplines" })
            Plugin.Set(member, "false");
        foreach (Axis axis in new[] { area.AxisX, area.AxisY })
            Assert.Equal((Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed), (axis.Visibility, axis.MajorGridLinesVisibility, axis.StripLinesVisibility));
    }

    [Fact]
    public void SeriesColorSetsStrokeAndFill()
    {
        // A six-digit colour gains full alpha: "#FF8000" prints as "#FFFF8000" for both stroke and
        // fill, through Color.ToString as A, R, G, B in hex.
        Plugin.Set("SeriesColor", "#FF8000");
        SeriesAppearance appearance = area.DataSeries[0].Definition.Appearance;
        Assert.Equal(("#FFFF8000", "#FFFF8000"), (appearance.Stroke.ToString(), appearance.Fill.ToString()));
    }

    [Fact]
    public void UnhandledErrorIsReportedAsEscapedScriptErrorAndTheAppGoesOn()
    {
        var script = new StringWriter();
        // Standard error is where HtmlWindow.Eval writes script, so capturing it captures the
        // error reports.
        Console.SetError(script);
        // Without the leading "#" the call fails with the message of an IndexOutOfRangeException.
        // Plugin.Run passes that exception to UnhandledException instead of letting it escape.
        Plugin.Set("SeriesColor", "FF8000");
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application Index was outside the bounds of the array.", script.ToString());
        Application.Current.RaiseUnhandledException(new Exception("a \"b\" c\\d\r\ne\nf"));
        // Plugin.Run drains the dispatcher after a raise, but this direct raise skips Plugin.Run,
        // so the queue is drained here before the captured text is read.
        Deployment.Current.Dispatcher.RunQueued();
        // Escaping example: a "b" c\d CRLF e LF f comes out as a 'b' c\\d\ne\nf. Double quotes
        // become single, a backslash is doubled, and both CRLF and LF become \n.
        Assert.EndsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application a 'b' c\\\\d\\ne\\nf\");" + Environment.NewLine, script.ToString());
        // A member set after the two errors still reaches the chart, so the app keeps running.
        Plugin.Set("AxisXTitle", "Days");
        Assert.Equal("Days", area.AxisX.Title);
    }
}
