/*
 * Supplies the fixed colors for resistor color-code bands as static read-only properties, each
 * getter returning a fresh Color value on every call.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Resistor_Rx
{
    public static class BandColors
    {
        public static Color Black { get { return Colors.Black; } }
        /// <summary>
        /// Brown, Silver and Gold are built from explicit fully opaque ARGB values; the other bands
        /// pass the framework's named Colors through unchanged.
        /// </summary>
        public static Color Brown { get { return Color.FromArgb(255, 145, 121, 0); } }
        public static Color Red { get { return Colors.Red; } }
        public static Color Orange { get { return Colors.Orange; } }
        public static Color Yellow { get { return Colors.Yellow; } }
        public static Color Green { get { return Colors.Green; } }
        public static Color Blue { get { return Colors.Blue; } }
        public static Color Purple { get { return Colors.Purple; } }
        public static Color Gray { get { return Colors.Gray; } }
        public static Color White { get { return Colors.White; } }
        public static Color Silver { get { return Color.FromArgb(255, 230, 232, 250); } }
        public static Color Gold { get { return Color.FromArgb(255, 255, 216, 50); } }
    }
}
