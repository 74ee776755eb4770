/*
 * Loads customers from the data service into a list box and submits edits back. The context is
 * created in Loaded, so neither button works until the control has loaded. The list is bound to
 * the context's customer set before the load starts and fills as entities arrive.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SLBestPractices.Web;

namespace StylesAndResources.Views
{
    public partial class _02_UserControlResources : UserControl
    {
        public WCFRiaServiceDS context;

        public _02_UserControlResources()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(_02_UserControlResources_Loaded);
        }

        void _02_UserControlResources_Loaded(object sender, RoutedEventArgs e)
        {
            context = new WCFRiaServiceDS();
        }

        private void xLoadDataButton_Click(object sender, RoutedEventArgs e)
        {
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
                    // Marking the error as handled stops the library from throwing it after this
                    // callback returns.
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
