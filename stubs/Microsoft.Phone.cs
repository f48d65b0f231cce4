// Stand-in for Windows Phone: the frame, the page, the app bar and the toolkit's ListPicker.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Shows the page whose XAML the address names: its x:Class, or else the page the XAML builds.
        public bool Navigate(Uri source)
        {
            // Unlike the phone's frame, where Navigate only starts a navigation and the page
            // arrives later, this stub runs the whole navigation before returning. It builds the
            // page, sets Content, and raises Navigated and then Loaded. When no XAML is found, it
            // raises NavigationFailed at once.
            XElement root = Xaml.Read(source);
            if (root == null)
            {
                if (this.NavigationFailed != null)
                {
                    this.NavigationFailed(this, new NavigationFailedEventArgs());
                }
                return false;
            }

            XAttribute className = root.Attribute(Xaml.X + "Class");
            Type type = className != null ? Application.Current.GetType().Assembly.GetType(className.Value) : Xaml.Resolve(root.Name);
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(type);
            if (className == null)
            {
                Xaml.Build(page, root, page);
            }

            page.NavigationService = new NavigationService(this);
            this.Content = page;
            if (this.Navigated != null)
            {
                this.Navigated(this, new NavigationEventArgs());
            }
            Xaml.RaiseLoaded(page);
            return true;
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }
    }

    // Its first item stays selected until another is chosen.
    public class ListPicker : ListBox
    {
        public ListPicker()
        {
            this.SelectedIndex = 0;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    [ContentProperty("Buttons")]
    public class ApplicationBar
    {
        public List<object> Buttons { get; } = new List<object>();

        public List<object> MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        // A finger on the item.
        public void Tap()
        {
            if (this.Click != null)
            {
                this.Click(this, EventArgs.Empty);
            }
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
