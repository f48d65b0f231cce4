/*
 * Checks a typed ohm value and the optional tolerance and temperature-coefficient picks, splits
 * the value into significant digits and a multiplier through ResistorUtil, and builds matching
 * band resistors. A positive coefficient yields one 6-band resistor. Otherwise a nonzero tolerance
 * yields a 5-band resistor, plus a 4-band one for values of at most two digits; with neither, a
 * 3-band resistor is built for such values. The result panel then replaces the search panel until
 * the back button swaps them again.
 */
using Microsoft.Phone.Controls;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Resistor_Rx
{
    public partial class OhmSearchControl : UserControl
    {
        public OhmSearchControl()
        {
            InitializeComponent();
            // Starts with only the search panel showing; the click handler reveals the results.
            resultPanel.Visibility = Visibility.Collapsed;
        }

        private void searchButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(ohmsTextBox.Text.Trim()))
            {
                MessageBox.Show("请输入欧姆值          ");
                return;
            }

            double ohms;
            if (!double.TryParse(ohmsTextBox.Text, out ohms))
            {
                MessageBox.Show("欧姆值无效. 请检查以确保输入的数值里没有包含符号或字符.                                                  ");
                return;
            }

            double tolerance = 0.0;
            if (toleranceListPicker.SelectedItem != null)
            {
                // Strips the percent sign before parsing, so "5%" becomes 5 and then 0.05; a
                // failed parse leaves the tolerance at 0, which later selects the 3-band path.
                double.TryParse(toleranceListPicker.SelectedItem.ToString().Replace("%", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out tolerance);
                tolerance = tolerance / 100.0;
            }

            int temperatureCoefficient = 0;
            if (temperatureListPicker.SelectedItem != null)
            {
                // A failed parse leaves 0, which means no 6-band resistor is built.
                int.TryParse(temperatureListPicker.SelectedItem.ToString(), out temperatureCoefficient);
            }

            List<Resistor> resistors = new List<Resistor>();

            double digits;
            int numberOfDigits;
            double multiplier;

            ResistorUtil.GetSignificantDigitsAndMultiplier(ohms, out digits, out numberOfDigits, out multiplier);
            // The range check comes before the digit-count check, so an out-of-range value reports
            // the range error even when it also has too many digits.
            if (multiplier < 0.01 || multiplier > 1000000000)
            {
                MessageBox.Show("数值必须介于 0.01 和 1000000000 之间                          ");
                return;
            }

            if (numberOfDigits > 3)
            {
                MessageBox.Show("仅允许三个有效位                                 ");
                return;
            }

            double realMultiplier = multiplier;
            // The 5- and 6-band controls read three digits, so the multiplier drops one decade per
            // missing digit: two digits with multiplier 1000 give 100, and one digit gives 10; two
            // digits with a multiplier from 0.01 up to 0.1 keep it unchanged.
            if (temperatureCoefficient > 0)
            {
                if (numberOfDigits == 2 && multiplier >= 0.01 && multiplier < 0.1)
                {
                    realMultiplier = multiplier;
                }
                else if (numberOfDigits == 2)
                {
                    realMultiplier = multiplier / 10;
                }
                else if (numberOfDigits == 3)
                {
                    realMultiplier = multiplier;
                }
                else
                {
                    realMultiplier = multiplier / 100;
                }
                Resistor r6 = ResistorUtil.CreateResistor6Band(digits, realMultiplier, tolerance, temperatureCoefficient);
                resistors.Add(r6);
            }
            else if (tolerance != 0.0)
            {
                if (numberOfDigits == 2 && multiplier >= 0.01 && multiplier < 0.1)
                {
                    realMultiplier = multiplier;
                }
                else if (numberOfDigits == 2)
                {
                    realMultiplier = multiplier / 10;
                }
                else if (numberOfDigits == 3)
                {
                    realMultiplier = multiplier;
                }
                else
                {
                    realMultiplier = multiplier / 100;
                }
                Resistor r5 = ResistorUtil.CreateResistor5Band(digits, realMultiplier, tolerance);
                resistors.Add(r5);

                // The 4-band resistor reads two digits, so here only a value with fewer than two
                // digits is lowered a decade; for example, multiplier 100 becomes 10.
                if (numberOfDigits <= 2)
                {
                    if (numberOfDigits == 2 && multiplier >= 0.01 && multiplier < 0.1)
                    {
                        realMultiplier = multiplier;
                    }
                    else if (numberOfDigits == 2)
                    {
                        realMultiplier = multiplier;
                    }
                    else
                    {
                        realMultiplier = multiplier / 10;
                    }
                    Resistor r4 = ResistorUtil.CreateResistor4Band(digits, realMultiplier, tolerance);
                    resistors.Add(r4);
                }
            }
            else
            {
                // Without tolerance or temperature coefficient, a three-digit value builds
                // nothing, and the result panel shows an empty list.
                if (numberOfDigits <= 2)
                {
                    // The nested tests amount to dividing by 10 whenever numberOfDigits is not 2,
                    // changing multiplier itself.
                    if (numberOfDigits != 2 || multiplier < 0.01 || multiplier >= 0.1)
                    {
                        if (numberOfDigits != 2)
                        {
                            multiplier = multiplier / 10;
                        }
                    }
                    Resistor r3 = ResistorUtil.CreateResistor3Band(digits, multiplier);
                    resistors.Add(r3);
                }
            }

            searchPanel.Visibility = Visibility.Collapsed;
            resultPanel.Visibility = Visibility.Visible;
            resistorResults.ItemsSource = null;
            resistorResults.ItemsSource = resistors;
        }

        private void backToSearch_Click(object sender, RoutedEventArgs e)
        {
            searchPanel.Visibility = Visibility.Visible;
            resultPanel.Visibility = Visibility.Collapsed;
        }
    }
}
