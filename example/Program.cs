using System;
using System.Windows;
using System.Windows.Controls;
using Resistor_Rx;

namespace Example
{
    // Does the phone's part: starts the app on its first page and prints what the frame shows.
    public static class Program
    {
        public static void Main()
        {
            App app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

            FrameworkElement page = (FrameworkElement)app.RootFrame.Content;
            Console.WriteLine(page.GetType().Name);
            foreach (TextBlock entry in ((ListBox)page.FindName("ResistorMenuListBox")).Items)
            {
                Console.WriteLine("  " + entry.Text);
            }
        }
    }
}
