// Stand-in for Windows Phone / Silverlight: System.Windows, only what Resistor Rx and its views call.
using System.Collections.Generic;
using System.IO;
using System.Windows.Resources;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Nothing in this stub raises this event, unlike Silverlight, which raises it when an
        /// exception goes unhandled.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Builds the XAML that the address names onto the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Xaml.Build(component, Xaml.Read(resourceLocator), component);
        }

        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            Stream stream = Xaml.Open(uriResource);
            return stream == null ? null : new StreamResourceInfo(stream);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        // The x:Name of each element that this element's XAML holds.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        public object Tag { get; set; }

        /// <summary>
        /// Only finds names that Xaml.Build registered with this element as the component, so any
        /// other element returns null. Silverlight searches the element's whole namescope.
        /// </summary>
        public object FindName(string name)
        {
            object element;
            return this.Names.TryGetValue(name, out element) ? element : null;
        }

        internal void RaiseLoaded()
        {
            if (this.Loaded != null)
            {
                this.Loaded(this, new RoutedEventArgs());
            }
        }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    // The phone shows a dialog; here the text goes to standard output.
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            this.Stream = stream;
        }

        public Stream Stream { get; private set; }
    }
}

namespace System.Windows.Markup
{
    // Names the property that an element's child elements go into.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return this.frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}
