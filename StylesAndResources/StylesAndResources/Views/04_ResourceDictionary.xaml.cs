/*
 * Loads customer entities into xCustomerListBox through a WCFRiaServiceDS context and submits any
 * pending changes back to the service. The context is assigned in the Loaded handler, so the load
 * and submit buttons rely on that event having run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SLBestPractices.Web;

namespace StylesAndResources.Views
{
    public partial class _04_ResourceDictionary : UserControl
    {
        public WCFRiaServiceDS context;

        public _04_ResourceDictionary()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(_04_ResourceDictionary_Loaded);
        }

        void _04_ResourceDictionary_Loaded(object sender, RoutedEventArgs e)
        {
            // Creating the context here rather than in the constructor leaves it null until the
            // control has loaded.
            context = new WCFRiaServiceDS();
        }

        private void xLoadDataButton_Click(object sender, RoutedEventArgs e)
        {
            // Binding comes first so that the list box watches the same Customers set that the
            // asynchronous load fills.
            xCustomerListBox.ItemsSource = context.Customers;
            context.Load(context.GetCustomersQuery());
        }

        private void xSubmitEditButton_Click(object sender, RoutedEventArgs e)
        {
            context.SubmitChanges(s =>
                {
                    if (s.Error != null)
                    {
                        MessageBox.Show(s.Error.Message);
                        // The error is flagged as handled so that the context does not rethrow it
                        // after the message is shown.
                        s.MarkErrorAsHandled();
                    }
                    else if (s.IsComplete)
                    {
                        MessageBox.Show("Success!!!!!!!!!!!");
                    }
                }, null);
        }
    }
}
