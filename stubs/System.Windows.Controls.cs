// Stand-in for Windows Phone / Silverlight: the controls and shapes that Resistor Rx's views hold.
// No drawing, no layout: each keeps the values that the app sets and reads.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public Brush Background { get; set; }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        // A finger on the button.
        public void Tap()
        {
            if (this.Click != null)
            {
                this.Click(this, new RoutedEventArgs());
            }
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    // Typing is setting Text.
    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        public Brush Background { get; set; }

        public UIElement Child { get; set; }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class StackPanel : Panel
    {
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public List<object> Items { get; } = new List<object>();

        /// <summary>
        /// Setting ItemsSource only stores the value here, so Items, SelectedIndex and SelectedItem
        /// ignore it. In Silverlight, ItemsSource generates the control's items.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }
    }

    // Choosing an item is setting SelectedIndex or SelectedItem; a change raises SelectionChanged.
    public class ListBox : ItemsControl
    {
        private int selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex < this.Items.Count ? this.selectedIndex : -1;
            }
            set
            {
                if (value != this.selectedIndex)
                {
                    this.selectedIndex = value;
                    if (this.SelectionChanged != null)
                    {
                        this.SelectionChanged(this, new SelectionChangedEventArgs());
                    }
                }
            }
        }

        public object SelectedItem
        {
            get
            {
                return this.SelectedIndex < 0 ? null : this.Items[this.SelectedIndex];
            }
            set
            {
                this.SelectedIndex = this.Items.IndexOf(value);
            }
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// Empty in this stub, unlike Silverlight, whose arguments carry AddedItems and RemovedItems.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
    }

    public class Rectangle : Shape
    {
    }
}
