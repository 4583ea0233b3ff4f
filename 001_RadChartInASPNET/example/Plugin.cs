// Plays the part of the browser plug-in that hosts a Silverlight app, which cannot be had here: it
// starts App, raises Loaded on its root visual, hands each "Member=value" argument to the object
// registered as "slChartPage" as page script would, and prints the chart's text.
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using Telerik.Windows.Controls;

namespace RadChartInASP.NET.Example
{
    public static class Plugin
    {
        public static App Start()
        {
            var app = new App();
            Run(() =>
            {
                app.RaiseStartup();
                ((FrameworkElement)app.RootVisual).RaiseLoaded();
            });
            return app;
        }

        /// <summary>A property set from page script: only on [ScriptableMember] members, the value converted to the property's type.</summary>
        public static void Set(string member, string value)
        {
            object target = HtmlPage.ScriptableObjects["slChartPage"];
            PropertyInfo property = target.GetType().GetProperty(member);
            if (property?.GetCustomAttribute<ScriptableMemberAttribute>() == null)
                throw new MissingMemberException("slChartPage", member);
            object converted = Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture);
            Run(() => property.SetValue(target, converted));
        }

        public static RadChart Chart(App app) => (RadChart)((FrameworkElement)app.RootVisual).FindName("RadChart1");

        // An exception that the app's code throws goes to Application.UnhandledException, as the
        // plug-in's would; then what is queued on the dispatcher runs.
        static void Run(Action call)
        {
            try { call(); }
            catch (Exception ex) when (Application.Current.RaiseUnhandledException(ex is TargetInvocationException ? ex.InnerException : ex)) { }
            Deployment.Current.Dispatcher.RunQueued();
        }

        public static void Main(string[] args)
        {
            App app = Start();
            Console.WriteLine(Chart(app));
            foreach (string arg in args)
            {
                string[] pair = arg.Split('=', 2);
                Set(pair[0], pair[1]);
            }
            Console.WriteLine(Chart(app));
        }
    }
}
