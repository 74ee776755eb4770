/*
 * Binds the page to one FakeItem instance and copies the event-driven text box's text into a text
 * block when the button is clicked.
 */
namespace DataBinding {
    public partial class MainPage : System.Windows.Controls.UserControl {
        public MainPage() {
            InitializeComponent();
            this.DataContext = MyFakeItem;
        }
        public FakeItem MyFakeItem = new FakeItem();

        private void CopyTextButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.TextBlockForCopy.Text = this.EventingTextBox.Text;
        }
    }
}
