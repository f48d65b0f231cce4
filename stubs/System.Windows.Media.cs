// Stand-in for Windows Phone / Silverlight: colours, brushes and images as values; nothing is drawn.
namespace System.Windows.Media
{
    public readonly record struct Color(byte A, byte R, byte G, byte B)
    {
        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color(a, r, g, b);
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Purple { get { return Color.FromArgb(255, 128, 0, 128); } }
        public static Color Gray { get { return Color.FromArgb(255, 128, 128, 128); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
    }

    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            this.UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Empty here: unlike Silverlight's Storyboard, it has no Begin, Stop or children, so nothing
    /// animates.
    /// </summary>
    public class Storyboard
    {
    }
}
