/*
 * Serves as the navigation hub. Button handlers, an application-bar item, a menu item and a list
 * box each send the user to a separate page through the page's NavigationService, using a relative
 * XAML URI. The list box handler maps the selected position to the 3-, 4-, 5- or 6-band page and
 * then clears the selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Resistor_Rx
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        private void button4Band_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resistor4BandPage.xaml", UriKind.Relative));
        }

        private void button6Band_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resistor6BandPage.xaml", UriKind.Relative));
        }

        private void button5Band_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resistor5BandPage.xaml", UriKind.Relative));
        }

        private void button3Band_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resistor3BandPage.xaml", UriKind.Relative));
        }

        private void appbar_about_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Despite its name, this opens the resistor search page.
        /// </summary>
        private void menuItemTest_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/ResistorSearchPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Indexes 0 through 3 map in order to the 3-, 4-, 5- and 6-band pages; any other index
        /// navigates nowhere.
        /// </summary>
        private void ResistorMenuListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox list = sender as ListBox;
            if (list.SelectedItem != null)
            {
                if (list.SelectedIndex == 0)
                {
                    NavigationService.Navigate(new Uri("/Resistor3BandPage.xaml", UriKind.Relative));
                }

                if (list.SelectedIndex == 1)
                {
                    NavigationService.Navigate(new Uri("/Resistor4BandPage.xaml", UriKind.Relative));
                }

                if (list.SelectedIndex == 2)
                {
                    NavigationService.Navigate(new Uri("/Resistor5BandPage.xaml", UriKind.Relative));
                }

                if (list.SelectedIndex == 3)
                {
                    NavigationService.Navigate(new Uri("/Resistor6BandPage.xaml", UriKind.Relative));
                }
            }
            // Clearing the selection lets the same entry be tapped again after returning. The
            // SelectionChanged call this triggers finds SelectedItem null and skips navigation.
            list.SelectedItem = null;
        }
    }
}
