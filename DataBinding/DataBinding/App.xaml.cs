/*
 * Sets up the Silverlight application. The constructor wires the startup, exit and
 * unhandled-exception handlers, and startup shows MainPage as the root visual. Outside a debugger,
 * uncaught errors are marked handled and passed to the host page as a JavaScript error.
 */
namespace DataBinding {
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public partial class App : System.Windows.Application {
        public App() {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            this.InitializeComponent();
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, System.EventArgs e) {
        }

        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            // With a debugger attached, the exception is left unhandled so that it surfaces there.
            if (!System.Diagnostics.Debugger.IsAttached) {
                e.Handled = true;
                // The page report is queued on the dispatcher rather than run inside the handler.
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            try {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and each CRLF becomes a literal \n, so the
                // message fits inside the double-quoted JavaScript string built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            } catch (System.Exception) {
            }
        }
    }
}
