/*
 * Each click handler builds a new view and makes it the single child of xContentBorder, replacing
 * whatever view was shown there before. The page holds no other state, so the border's child is
 * the only thing the four handlers share.
 */
using System.Windows;
using System.Windows.Controls;
using StylesAndResources.Views;

namespace StylesAndResources
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void xAllInOneButton_Click(object sender, RoutedEventArgs e)
        {
            // A fresh instance is created on every click, so clicking the same button again
            // discards the old view and any data it had loaded.
            xContentBorder.Child = new _01_AllStylesInOne();
        }

        private void xUserControlResourcesButton_Click(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new _02_UserControlResources();
        }

        private void xAppXamlResources_Click(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new _03_AppXamlResources();
        }

        private void xResourceDictionaryButton_Click(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new _04_ResourceDictionary();
        }
    }
}
