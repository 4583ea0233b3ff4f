/*
 * Checks the ASP.NET page against a site that the Site fixture starts once for the class and stops
 * afterwards. One test reads the served HTML for the colour list. The other loads the page in
 * Chromium through Playwright, puts a recording proxy in place of the plug-in's slChartPage
 * object, and checks which members the page's controls set and in what order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Playwright;
using Xunit;

// Serves the site with the README's start command while the tests of WebPageTests run.
public sealed class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:8090/Default.aspx";
    readonly Process serve;

    public Site()
    {
        // The test binaries run from tests/bin/<configuration>/<framework>/, and four levels up
        // from there is the folder that holds 002_RadChartInASPNETWeb.
        string root = Path.GetFullPath("../../../..", AppContext.BaseDirectory);
        serve = Process.Start(new ProcessStartInfo("bash", "002_RadChartInASPNETWeb/serve 8090") { WorkingDirectory = root });
        using var http = new HttpClient();
        // Polls once a second until the page answers. At the 181st failure the filter turns false
        // and the exception propagates, so the fixture fails instead of waiting forever.
        for (int second = 0; Html == null; second++)
        {
            try { Html = http.GetStringAsync(Url).Result; }
            catch (Exception) when (second < 180) { Thread.Sleep(1000); }
        }
    }

    public string Html { get; }

    /// <summary>
    /// Kill(true) ends the whole process tree, including whatever the bash script started.
    /// </summary>
    public void Dispose() => serve.Kill(true);
}

public class WebPageTests : IClassFixture<Site>
{
    readonly Site site;

    public WebPageTests(Site site) { this.site = site; }

    [Fact]
    public void ColourComboShowsEachSwatchWithItsText()
    {
        // Each match pairs a swatch's background colour with the nearest following span whose text
        // is #FF plus the same six digits, so a swatch labelled with another colour does not
        // match.
        var items = Regex.Matches(site.Html, @"background-color:#(\w{6});.*?<span[^>]*>#FF\1</span>", RegexOptions.Singleline);
        Assert.Equal("1CD64D 46E633 99F839 D7FC3C FCED40 FAC741 FAA03D FD8145 FD583A FF3D28".Split(' '), items.Select(m => m.Groups[1].Value));
    }

    [Fact]
    public async Task ControlsHandTheirValuesToSlChartPage()
    {
        using var playwright = await Playwright.CreateAsync();
        await using var browser = await playwright.Chromium.LaunchAsync(new() { ExecutablePath = "/usr/bin/chromium" });
        IPage page = await browser.NewPageAsync();
        int scriptErrors = 0;
        page.PageError += (_, _) => scriptErrors++;
        await page.GotoAsync(Site.Url);
        // The page's script reaches the plug-in through the element's Content property, so a Proxy
        // stands in for slChartPage and records each assignment as [member, value]. Its set trap
        // returns push's new length, which is truthy, so assignments do not throw in strict-mode
        // script.
        await page.EvaluateAsync("window.calls = []; document.getElementById('Xaml1').Content = { slChartPage: new Proxy({}, { set: (target, member, value) => calls.push([member, value]) }) }");
        // The item's value carries alpha (#FF46E633), but the call expected below is
        // SeriesColor=#46E633.
        await page.ClickAsync("#SeriesColorCombo [data-value='#FF46E633']");
        await page.FillAsync("#AxisXTitleTextBox", "Days");
        await page.FillAsync("#AxisYTitleTextBox", "Revenue");
        await page.ClickAsync("#ShowItemLabels");
        foreach (string box in new[] { "ShowItemTooltips", "ShowXAxis", "ShowYAxis", "ShowXAxisGridlines", "ShowYAxisGridlines", "ShowXAxisStriplines", "ShowYAxisStriplines", "HideElementsOnRotation" })
            await page.ClickAsync("label[for=" + box + "]");
        await page.ClickAsync("#AxisXFormat [data-value=d]");
        await page.ClickAsync("#AxisYFormat [data-value=C0]");
        await page.ClickAsync("#ChartItemFormat [data-value=C0]");
        await page.ClickAsync("#Show3D");
        Assert.Equal(0, scriptErrors);
        // After Show3D=true the test expects ShowItemLabels, ShowItemTooltips,
        // HideElementsOnRotation, ItemsFormat and SeriesColor to be sent again, with the values
        // set earlier.
        Assert.Equal(
            "SeriesColor=#46E633 AxisXTitle=Days AxisYTitle=Revenue ShowItemLabels=false ShowItemTooltips=true ShowXAxis=false ShowYAxis=false "
            + "ShowXAxisGridlines=false ShowYAxisGridlines=false ShowXAxisStriplines=false ShowYAxisStriplines=false HideElementsOnRotation=true "
            + "AxisXFormat=d AxisYFormat=C0 ItemsFormat=C0 Show3D=true ShowItemLabels=false ShowItemTooltips=true HideElementsOnRotation=true ItemsFormat=C0 SeriesColor=#46E633",
            await page.EvaluateAsync<string>("calls.map(call => call.join('=')).join(' ')"));
    }
}
