// Stand-in for Silverlight's XAML reader: builds a view from the XAML embedded in the app.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // An address is /Assembly;component/path, or /path in the app's own assembly.
        internal static Stream Open(Uri address)
        {
            string path = Uri.UnescapeDataString(address.OriginalString).TrimStart('/');
            int component = path.IndexOf(";component/", StringComparison.Ordinal);
            if (component < 0)
            {
                return Application.Current.GetType().Assembly.GetManifestResourceStream(path);
            }
            return Assembly.Load(path.Substring(0, component)).GetManifestResourceStream(path.Substring(component + ";component/".Length));
        }

        internal static XElement Read(Uri address)
        {
            using (Stream stream = Open(address))
            {
                return stream == null ? null : XElement.Load(stream);
            }
        }

        // Default namespace: the System.Windows types; clr-namespace: that namespace, in the app or the stand-in.
        internal static Type Resolve(XName name)
        {
            // Any namespace that is not clr-namespace, whatever its URI, resolves to the first
            // public type of that local name under System.Windows in the stub's assembly.
            // Silverlight maps each XML namespace URI to its own set of types.
            if (!name.NamespaceName.StartsWith("clr-namespace:"))
            {
                return typeof(Application).Assembly.GetTypes().First(t => t.IsPublic && t.Name == name.LocalName && t.Namespace.StartsWith("System.Windows"));
            }
            string fullName = name.NamespaceName.Substring("clr-namespace:".Length).Split(';')[0] + "." + name.LocalName;
            return Application.Current.GetType().Assembly.GetType(fullName) ?? Type.GetType(fullName);
        }

        // Sets the element's attributes on target and puts its children in; handlers and names go to component.
        internal static void Build(object target, XElement element, object component)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != X + "Class"))
            {
                EventInfo handled = type.GetEvent(attribute.Name.LocalName);
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                }
                else if (handled != null)
                {
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                }
                else
                {
                    PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                    // Attribute text goes through Convert as written, so markup extensions such as
                    // {Binding} or {StaticResource} are not evaluated, unlike Silverlight's XAML
                    // parser.
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }

            // Only child elements are read. Text written directly inside an element, such as
            // <TextBlock>Hi</TextBlock>, is dropped, whereas Silverlight puts it into the
            // element's content.
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                PropertyInfo property = dot < 0 ? ContentProperty(type) : type.GetProperty(child.Name.LocalName.Substring(dot + 1));
                foreach (XElement item in dot < 0 ? new[] { child } : child.Elements())
                {
                    object value = Create(item, component);
                    IList list = property.GetValue(target) as IList;
                    if (list != null)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        property.SetValue(target, value);
                    }
                }
            }
        }

        // Raises Loaded on the element and every element under it.
        internal static void RaiseLoaded(object element)
        {
            FrameworkElement framework = element as FrameworkElement;
            if (framework == null)
            {
                return;
            }
            framework.RaiseLoaded();
            PropertyInfo property = ContentProperty(element.GetType());
            object content = property == null ? null : property.GetValue(element);
            foreach (object child in content as IList ?? new[] { content })
            {
                RaiseLoaded(child);
            }
        }

        private static object Create(XElement element, object component)
        {
            Type type = Resolve(element.Name);
            if (type == typeof(string))
            {
                return element.Value;
            }
            object instance = Activator.CreateInstance(type);
            Build(instance, element, component);
            return instance;
        }

        private static PropertyInfo ContentProperty(Type type)
        {
            ContentPropertyAttribute content = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            return content == null ? null : type.GetProperty(content.Name);
        }

        // Text stays text; numbers and enums are parsed; a brush is a colour name of Colors or #AARRGGBB.
        private static object Convert(string text, Type type)
        {
            if (type == typeof(Brush))
            {
                if (!text.StartsWith("#"))
                {
                    return new SolidColorBrush((Color)typeof(Colors).GetProperty(text).GetValue(null));
                }
                uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber);
                return new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            return type == typeof(object) ? text : System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
