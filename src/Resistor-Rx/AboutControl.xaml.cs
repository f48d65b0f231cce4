/*
 * Builds the control's UI, then loads a PNG logo from the assembly's resources through a relative
 * component URI and sets it as the source of imageLogo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Resistor_Rx
{
    public partial class AboutControl : UserControl
    {
        public AboutControl()
        {
            InitializeComponent();

            System.Uri logoUri = new System.Uri("/Resistor%20Rx;component/Logo.White.TransparentBkgnd.128x128.png", System.UriKind.Relative);
            var logo = new System.Windows.Media.Imaging.BitmapImage(logoUri);
            this.imageLogo.Source = logo;
        }

    }
}
