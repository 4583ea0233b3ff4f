using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Browser;

namespace RadChartInASP.NET
{
    public partial class App:Application
    {

        public App()
        {
            this.Startup+=this.Application_Startup;
            this.Exit+=this.Application_Exit;
            this.UnhandledException+=this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
           this.RootVisual=new Page();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism. On IE this will display it a yellow alert 
            // icon in the status bar and Firefox will display a script error.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled=true;
                // Reporting is queued on the dispatcher and runs after this handler has returned.
                Deployment.Current.Dispatcher.BeginInvoke(delegate
                {
                    ReportErrorToDOM(e);
                });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            
            // Any failure while building or throwing the script error is swallowed, so reporting
            // can never raise a second unhandled exception.
            try
            {
                string errorMsg = e.ExceptionObject.Message+e.ExceptionObject.StackTrace;
                // Backslashes are doubled first so that the "\\n" escapes added afterwards stay
                // single. Double quotes become single quotes because the text goes inside a
                // double-quoted script literal. "\r\n" is replaced before "\n" and "\r" so a CRLF
                // pair yields one "\n" rather than two.
                errorMsg=errorMsg.Replace("\\","\\\\").Replace('"','\'').Replace("\r\n","\\n").Replace("\n","\\n").Replace("\r","\\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application "+errorMsg+"\");");
            }
            catch(Exception)
            {
            }
        }
    }
}
