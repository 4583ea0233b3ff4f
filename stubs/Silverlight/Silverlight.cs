// Stand-in for the Silverlight 2 runtime, which cannot be had here: only the types and members that
// the app's files call, and internal hooks through which the example program plays the browser
// plug-in's part. LoadComponent builds the element tree from the XAML that the app embeds.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }
        public bool Handled { get; set; }
    }

    public class UIElement { }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new();
        public event RoutedEventHandler Loaded;
        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class Application
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void RaiseStartup() => Startup?.Invoke(this, new StartupEventArgs());

        internal bool RaiseUnhandledException(Exception ex)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        // "/Assembly;component/File.xaml" is embedded in the component's assembly as "File.xaml".
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string name = resourceLocator.OriginalString.Split(";component/")[1];
            using var xaml = component.GetType().Assembly.GetManifestResourceStream(name);
            Build(XElement.Load(xaml), component, component as FrameworkElement);
        }

        /// <summary>
        /// Only x:Name is read from each element. All other attributes and all property elements
        /// are skipped, so no property or event handler written in the XAML is applied, unlike
        /// Silverlight's LoadComponent.
        /// </summary>
        static void Build(XElement xml, object element, FrameworkElement scope)
        {
            if (xml.Attribute(X + "Name") is XAttribute name)
                scope.Names[name.Value] = element;
            // Property elements such as <Application.Resources> are empty in this app's XAML.
            foreach (var child in xml.Elements())
                if (!child.Name.LocalName.Contains('.'))
                {
                    var created = (UIElement)Activator.CreateInstance(TypeOf(child.Name));
                    Build(child, created, scope);
                    if (element is Panel panel) panel.Children.Add(created);
                    else ((UserControl)element).Content = created;
                }
        }

        // "clr-namespace:N;assembly=A" names a type N.Element in A; the presentation namespace, this assembly's controls.
        static Type TypeOf(XName element)
        {
            string ns = element.NamespaceName;
            if (!ns.StartsWith("clr-namespace:"))
                return typeof(Panel).Assembly.GetType("System.Windows.Controls." + element.LocalName, true);
            string[] parts = ns.Substring(14).Split(";assembly=");
            return Type.GetType($"{parts[0]}.{element.LocalName}, {parts[1]}", true);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { public UIElement Content { get; set; } }
    public class Panel : FrameworkElement { public List<UIElement> Children { get; } = new(); }
    public class Grid : Panel { }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
        public override string ToString() => Color.ToString();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> queued = new();
        /// <summary>
        /// Silverlight runs the action on the UI thread soon after the current work and returns a
        /// DispatcherOperation. Here nothing is returned, and the action waits until the host calls
        /// RunQueued.
        /// </summary>
        public void BeginInvoke(Action action) => queued.Enqueue(action);
        internal void RunQueued() { while (queued.TryDequeue(out var action)) action(); }
    }
}

namespace System.Windows.Browser
{
    /// <summary>
    /// Only properties can carry this attribute here. Silverlight's ScriptableMemberAttribute also
    /// applies to methods and events.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ScriptableMemberAttribute : Attribute { }

    public class HtmlWindow
    {
        // There is no script engine here: the script goes to standard error.
        public object Eval(string code) { Console.Error.WriteLine(code); return null; }
    }

    public static class HtmlPage
    {
        internal static readonly Dictionary<string, object> ScriptableObjects = new();
        public static HtmlWindow Window { get; } = new();
        public static void RegisterScriptableObject(string scriptKey, object instance) => ScriptableObjects[scriptKey] = instance;
    }
}
