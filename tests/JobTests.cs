/*
 * Drives the app through its UI the way a user would: each test builds a fresh App, navigates to
 * the main page, finds named controls with FindName, taps buttons and menu items, and checks what
 * the pages and the resistor control show. Start, Find and Buttons are shared by all tests, and
 * Reading turns a Resistor into the joined text of its visible text blocks, which the band-page
 * and search tests compare against. OpenSearch must run before Search, because Search looks for
 * controls inside the opened OhmSearchControl. Culture and Console.Out are process-wide, so the
 * tests that change them restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Resistor_Rx;
using Xunit;

// The tests share Application.Current.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Resistor_Rx.Tests
{
    // Each job from the start, as the example and the phone start the app.
    public class JobTests
    {
        /// <summary>
        /// Every test starts its own App, so a page left open or a control changed by one test is
        /// not seen by the next.
        /// </summary>
        private static App Start()
        {
            App app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return app;
        }

        /// <summary>
        /// Takes object because RootFrame.Content and UserControl.Content are typed as object; a
        /// name that is not found gives null, which surfaces at the caller's next use.
        /// </summary>
        private static T Find<T>(object element, string name)
        {
            return (T)((FrameworkElement)element).FindName(name);
        }

        private static IEnumerable<Button> Buttons(object panel)
        {
            // Only Button children count; any other children of the panel are skipped.
            return ((Panel)panel).Children.OfType<Button>();
        }

        // The texts that the resistor shows.
        private static string Reading(Resistor resistor)
        {
            // Keeps the order ohms, tolerance, temperature and drops collapsed blocks, so a 4-band
            // resistor reads "4.7 k 5.00 %" with no temperature; the ohms text itself can hold a
            // space before its unit.
            return string.Join(" ", new[] { "resistorOhmsTextBlock", "resistorToleranceTextBlock", "resistorTemperatureTextBlock" }
                .Select(name => Find<TextBlock>(resistor, name))
                .Where(text => text.Visibility == Visibility.Visible)
                .Select(text => text.Text));
        }

        [Fact]
        public void StartOpensTheMainPage()
        {
            App app = Start();

            Assert.IsType<MainPage>(app.RootFrame.Content);
            Assert.Same(app.RootFrame, app.RootVisual);
        }

        [Fact]
        public void MainMenuOpensEachBandPage()
        {
            for (int bands = 3; bands <= 6; bands++)
            {
                App app = Start();
                ListBox menu = Find<ListBox>(app.RootFrame.Content, "ResistorMenuListBox");
                // Index 0 to 3 stands for 3 to 6 bands; setting it navigates at once, and the
                // menu's selection is cleared afterwards.
                menu.SelectedIndex = bands - 3;
                Assert.Equal("Resistor" + bands + "BandPage", app.RootFrame.Content.GetType().Name);
                Assert.Null(menu.SelectedItem);

                // A fresh app is needed because the frame now shows the band page, not the main
                // page with its buttons.
                app = Start();
                Find<Button>(app.RootFrame.Content, "button" + bands + "Band").Tap();
                Assert.Equal("Resistor" + bands + "BandPage", app.RootFrame.Content.GetType().Name);
            }
        }

        // Taps, on the page that the main page's button opens, each band's colour in turn.
        [Theory]
        [InlineData("button3Band", "significantBand1 棕 significantBand2 黑 multiplierBand 橙", "10.0 k")]
        [InlineData("button4Band", "significantBand1 黄 significantBand2 紫 multiplierBand 红 toleranceBand 金", "4.7 k 5.00 %")]
        [InlineData("button5Band", "significantBand1 棕 significantBand2 黑 significantBand3 黑 multiplierBand 棕 toleranceBand 棕", "1.0 k 1.00 %")]
        [InlineData("button6Band", "significantBand1 红 significantBand2 红 significantBand3 黑 multiplierBand 黑 toleranceBand 金 temperatureBand 红", "220.00 5.00 % 50")]
        public void BandPageReadsTheTappedColours(string button, string taps, string reading)
        {
            App app = Start();
            Find<Button>(app.RootFrame.Content, button).Tap();
            object page = app.RootFrame.Content;

            List<Button> tapped = new List<Button>();
            string[] words = taps.Split(' ');
            // Words come in pairs, a band control's name then the content of the button to tap in
            // it, so i steps by two.
            for (int i = 0; i < words.Length; i += 2)
            {
                // Single fails if no button, or more than one, carries that content.
                tapped.Add(Buttons(Find<UserControl>(page, words[i]).Content).Single(b => (string)b.Content == words[i + 1]));
                tapped.Last().Tap();
            }

            Resistor resistor = Find<Resistor>(page, "resistor");
            Assert.Equal(reading, Reading(resistor));
            // Only visible band rectangles are compared, in order 1 to 6; Assert.Equal on the
            // sequences also checks their counts, so a 3-band page must show exactly three bands,
            // each filled with the colour of the button tapped for it.
            IEnumerable<Rectangle> shown = Enumerable.Range(1, 6)
                .Select(band => Find<Rectangle>(resistor, "resistorBand" + band + "Rect"))
                .Where(rect => rect.Visibility == Visibility.Visible);
            Assert.Equal(tapped.Select(b => ((SolidColorBrush)b.Background).Color), shown.Select(rect => ((SolidColorBrush)rect.Fill).Color));
        }

        [Fact]
        public void AboutShowsTheLogoFromTheAppsResources()
        {
            App app = Start();
            ((PhoneApplicationPage)app.RootFrame.Content).ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().Single().Tap();

            // After the app bar's only icon button is tapped, the page's content must be an
            // AboutControl.
            AboutControl about = Assert.IsType<AboutControl>(((PhoneApplicationPage)app.RootFrame.Content).Content);
            BitmapImage logo = (BitmapImage)Find<Image>(about, "imageLogo").Source;
            // Resolving the logo's UriSource through the app's resources and reading a first byte
            // of 0x89 shows the image resource is present and not empty.
            Assert.Equal(0x89, Application.GetResourceStream(logo.UriSource).Stream.ReadByte());
        }

        private static OhmSearchControl OpenSearch()
        {
            App app = Start();
            ((PhoneApplicationPage)app.RootFrame.Content).ApplicationBar.MenuItems.OfType<ApplicationBarMenuItem>().Single().Tap();
            // Tapping the only menu item must leave an OhmSearchControl as the page's content.
            return Assert.IsType<OhmSearchControl>(((PhoneApplicationPage)app.RootFrame.Content).Content);
        }

        private static void Search(OhmSearchControl search, string ohms, string tolerance, string temperature)
        {
            Find<TextBox>(search, "ohmsTextBox").Text = ohms;
            // The pickers hold plain strings, so their items are chosen by the text as written,
            // not by index.
            Find<ListPicker>(search, "toleranceListPicker").SelectedItem = tolerance;
            Find<ListPicker>(search, "temperatureListPicker").SelectedItem = temperature;
            // The search panel has exactly one button, which starts the search with the values set
            // above.
            Buttons(Find<Panel>(search, "searchPanel")).Single().Tap();
        }

        [Theory]
        [InlineData("220", "无", "无", "Band3 220.00")]
        [InlineData("5", "无", "无", "Band3 5.00")]
        [InlineData("0.47", "无", "无", "Band3 0.47")]
        [InlineData("220", "5%", "无", "Band5 220.00 5.00 %, Band4 220.00 5.00 %")]
        [InlineData("472", "1%", "无", "Band5 472.00 1.00 %")]
        [InlineData("220", "5%", "50", "Band6 220.00 5.00 % 50")]
        public void SearchListsTheResistorsThatCarryTheValue(string ohms, string tolerance, string temperature, string listed)
        {
            OhmSearchControl search = OpenSearch();
            Search(search, ohms, tolerance, temperature);

            IEnumerable<Resistor> results = Find<ListBox>(search, "resistorResults").ItemsSource.Cast<Resistor>();
            // Each result is written as its type then its reading; with a 5% tolerance, 220 is
            // listed as five-band before four-band, without tolerance only the three-band form
            // fits, with a temperature only the six-band form, and 472, needing three significant
            // digits, gets no four-band entry.
            Assert.Equal(listed, string.Join(", ", results.Select(r => r.ResistorType + " " + Reading(r))));

            // The result panel's one button goes back, showing the search panel and collapsing the
            // results.
            Buttons(Find<Panel>(search, "resultPanel")).Single().Tap();
            Assert.Equal(Visibility.Visible, Find<Panel>(search, "searchPanel").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<Panel>(search, "resultPanel").Visibility);
        }

        // A phone whose culture writes 4,7 for 4.7 still reads the views' tags and picker items as written.
        [Fact]
        public void BandAndSearchPagesReadDecimalsInACommaCulture()
        {
            // The current culture is saved and restored in finally, since later tests would
            // otherwise read and write with commas.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // A clone of the invariant culture with swapped separators makes 4.7 print as 4,7
            // without depending on any installed culture.
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            comma.NumberFormat.PercentDecimalSeparator = ",";
            CultureInfo.CurrentCulture = comma;
            try
            {
                BandPageReadsTheTappedColours("button4Band", "significantBand1 黄 significantBand2 紫 multiplierBand 金 toleranceBand 银", "4,70 10,00 %");
                // The reading and the typed search value use the comma, while the tolerance picker
                // item 0.5% keeps its point, since picker items are matched as written.
                SearchListsTheResistorsThatCarryTheValue("47,5", "0.5%", "无", "Band5 47,50 0,50 %");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SearchRefusesWhatItCannotRead()
        {
            OhmSearchControl search = OpenSearch();
            // Refusals are written to Console.Out, so each case swaps in a fresh StringWriter to
            // capture only its own message.
            TextWriter console = Console.Out;
            try
            {
                // The inputs are empty, not a number, four significant digits, and a value under a
                // hundredth; each is matched on the start of its message only.
                foreach (string[] refused in new[]
                {
                    new[] { "", "请输入欧姆值" },
                    new[] { "abc", "欧姆值无效" },
                    new[] { "4721", "仅允许三个有效位" },
                    new[] { "0.001", "数值必须介于 0.01 和 1000000000 之间" },
                })
                {
                    StringWriter shown = new StringWriter();
                    Console.SetOut(shown);
                    Search(search, refused[0], "无", "无");
                    Assert.StartsWith(refused[1], shown.ToString());
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            // After four refused searches no results were ever set, and the result panel stays
            // collapsed.
            Assert.Null(Find<ListBox>(search, "resistorResults").ItemsSource);
            Assert.Equal(Visibility.Collapsed, Find<Panel>(search, "resultPanel").Visibility);
        }
    }
}
