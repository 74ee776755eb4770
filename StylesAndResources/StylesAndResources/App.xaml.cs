/*
 * Starts the Silverlight application; the Startup handler is hooked before InitializeComponent
 * loads the XAML, and it shows MainPage.
 */
namespace StylesAndResources {
    public partial class App : System.Windows.Application {
        public App() {
            this.Startup += this.Application_Startup;
            this.InitializeComponent();
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            this.RootVisual = new MainPage();
        }
    }
}
