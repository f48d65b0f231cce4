/*
 * Holds static helpers that turn resistance values into resistor color bands.
 * GetSignificantDigitsAndMultiplier splits an ohm value into a digit run, its length and a
 * power-of-ten multiplier. Those outputs match the inputs of the CreateResistor3Band to
 * CreateResistor6Band factories, which set the type, multiplier, and where present the tolerance
 * and temperature coefficient, then write one digit per significant band. The Get...Brush methods
 * map single band values to BandColors, falling back to black for anything they do not list, and
 * GetFormattedOhms produces the display text.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Resources;

namespace Resistor_Rx
{
    public class ResistorUtil
    {
        /// <summary>
        /// Picks the largest unit the value reaches (M, k or plain ohms) and scales the value to
        /// it; for example, 4700 becomes 4.7 k, 1500000 becomes 1.5 M and 47 becomes 47.00. Scaled
        /// values keep one decimal, so 1234567 shows as 1.2 M; plain ohms keep two. string.Format
        /// applies the current culture's separators.
        /// </summary>
        public static string GetFormattedOhms(double ohms)
        {
            if (ohms >= 1000000)
            {
                return string.Format("{0:###,###,###,##0.0} M", ohms / 1000000);
            }
            else if (ohms >= 1000)
            {
                return string.Format("{0:###,###,###,##0.0} k", ohms / 1000);
            }
            else
            {
                return string.Format("{0:###,###,###,##0.00}", ohms);
            }
        }


        /// <summary>
        /// Maps 0 to 9 to the standard digit colors; any other value, including negatives, falls
        /// through the switch and stays black.
        /// </summary>
        public static System.Windows.Media.Brush GetSignificantDigitBrush(int significantDigit)
        {
            Color color = BandColors.Black;
            switch (significantDigit)
            {
                case 0:
                    color = BandColors.Black;
                    break;
                case 1:
                    color = BandColors.Brown;
                    break;
                case 2:
                    color = BandColors.Red;
                    break;
                case 3:
                    color = BandColors.Orange;
                    break;
                case 4:
                    color = BandColors.Yellow;
                    break;
                case 5:
                    color = BandColors.Green;
                    break;
                case 6:
                    color = BandColors.Blue;
                    break;
                case 7:
                    color = BandColors.Purple;
                    break;
                case 8:
                    color = BandColors.Gray;
                    break;
                case 9:
                    color = BandColors.White;
                    break;
            }

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// The two fractional bands are matched by range, so a multiplier carrying floating-point
        /// error, as Math.Pow(0.1, n) can produce, still maps to silver or gold. Powers of ten from
        /// 1 up to 1000000000 must match exactly. Anything else, such as 0.005 or 50, stays black.
        /// </summary>
        public static System.Windows.Media.Brush GetMultiplierBrush(double multiplier)
        {
            Color color = BandColors.Black;
            if (multiplier >= 0.01 && multiplier < 0.1)
            {
                color = BandColors.Silver;
            }
            else if (multiplier >= 0.1 && multiplier < 1)
            {
                color = BandColors.Gold;
            }
            else if (multiplier == 1)
            {
                color = BandColors.Black;
            }
            else if (multiplier == 10)
            {
                color = BandColors.Brown;
            }
            else if (multiplier == 100)
            {
                color = BandColors.Red;
            }
            else if (multiplier == 1000)
            {
                color = BandColors.Orange;
            }
            else if (multiplier == 10000)
            {
                color = BandColors.Yellow;
            }
            else if (multiplier == 100000)
            {
                color = BandColors.Green;
            }
            else if (multiplier == 1000000)
            {
                color = BandColors.Blue;
            }
            else if (multiplier == 10000000)
            {
                color = BandColors.Purple;
            }
            else if (multiplier == 100000000)
            {
                color = BandColors.Gray;
            }
            else if (multiplier == 1000000000)
            {
                color = BandColors.White;
            }

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// Tolerance is a fraction (0.05 is 5%), and each color needs an exact double match; an
        /// unlisted value such as 0.03 stays black.
        /// </summary>
        public static System.Windows.Media.Brush GetToleranceBrush(double tolerance)
        {
            Color color = BandColors.Black;
            if (tolerance == 0.1)
            {
                color = BandColors.Silver;
            }
            else if (tolerance == 0.05)
            {
                color = BandColors.Gold;
            }
            else if (tolerance == 0.01)
            {
                color = BandColors.Brown;
            }
            else if (tolerance == 0.02)
            {
                color = BandColors.Red;
            }
            else if (tolerance == 0.005)
            {
                color = BandColors.Green;
            }
            else if (tolerance == 0.0025)
            {
                color = BandColors.Blue;
            }
            else if (tolerance == 0.001)
            {
                color = BandColors.Purple;
            }

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// Only 100, 50, 15 and 25 get a color; any other value, including 0, falls through to
        /// black.
        /// </summary>
        public static System.Windows.Media.Brush GetTemperatureCoefficientBrush(int temperatureCoefficient)
        {
            Color color = BandColors.Black;
            switch (temperatureCoefficient)
            {
                case 100:
                    color = BandColors.Brown;
                    break;
                case 50:
                    color = BandColors.Red;
                    break;
                case 15:
                    color = BandColors.Orange;
                    break;
                case 25:
                    color = BandColors.Yellow;
                    break;
            }

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// Looks for '.' in the current-culture text: 4.7 gives true, while 47 and 47.0, which both
        /// print as 47, give false.
        /// </summary>
        public static bool HasDecimal(double value)
        {
            return value.ToString().IndexOf('.') >= 0;
        }

        /// <summary>
        /// Splits ohms into its significant digits, how many there are, and a multiplier such that
        /// digits times multiplier gives back the input. An input of zero returns all three outputs
        /// as 0.
        /// </summary>
        public static void GetSignificantDigitsAndMultiplier(double ohms, out double digits, out int count, out double multiplier)
        {
            digits = 0;
            count = 0;
            multiplier = 0;

            if (ohms == 0)
            {
                return;
            }

            // The invariant culture guarantees that '.' is the separator searched for next.
            string ohmsString = ohms.ToString(CultureInfo.InvariantCulture);
            int indexDecimal = ohmsString.IndexOf('.');
            string digitsString = "";

            if (indexDecimal >= 0)
            {
                // we know this contains at least one decimal place
                multiplier = Math.Pow(0.1, (ohmsString.Length - (indexDecimal + 1)));
                // The multiplier exponent is the count of characters after the point. Removing the
                // point and passing the result through Int32 drops leading zeros. So 4.7 gives
                // multiplier 0.1 and digits "47", while 0.47 gives exponent 2 (multiplier 0.01)
                // and "047" becomes "47".
                digitsString = Convert.ToInt32(ohmsString.Replace(".", "")).ToString();
            }
            else
            {
                // no decimal: count the trailing zeroes into the multiplier
                bool hasSkippedZeroes = false;
                // Scanning right to left, each trailing zero raises the multiplier tenfold until
                // the first nonzero digit. From then on every character, zeros included, is
                // prepended to the digits. So 4700 gives 47 with multiplier 100, and 1005 gives
                // 1005 with multiplier 1.
                for (int x = ohmsString.Length - 1; x >= 0; x--)
                {
                    if (!hasSkippedZeroes && ohmsString[x] == '0')
                    {
                        if (multiplier == 0)
                        {
                            multiplier = 10;
                        }
                        else
                        {
                            multiplier = multiplier * 10;
                        }
                    }
                    else
                    {
                        hasSkippedZeroes = true;
                        digitsString = digitsString.Insert(0, ohmsString[x].ToString());
                    }
                }
            }

            // if 'multiplier' is at zero, keep the value at 1
            if (multiplier == 0)
            {
                // This is reached when a whole number has no trailing zeros, as with 47.
                multiplier = 1;
            }

            // set the digits and multiplier
            if (!string.IsNullOrEmpty(digitsString))
            {
                digits = Convert.ToDouble(digitsString);
            }

            // count is the number of digit characters: 2 for 4700 or 0.47, and 4 for 1005.
            count = digitsString.Replace(".", "").Length;           
        }

        /// <summary>
        /// significantDigits is read from its current-culture text, one character per digit band,
        /// so it is expected as a whole number such as the digits output of
        /// GetSignificantDigitsAndMultiplier. Three digits fill all three digit bands. Two digits
        /// with a multiplier in [0.01, 0.1) are shifted behind a leading 0, so 0.47 ohms as 47 ×
        /// 0.01 becomes bands 0, 4 and 7. Otherwise two digits or one fill from the first band, and
        /// the later digit bands are left unset.
        /// </summary>
        public static Resistor CreateResistor6Band(double significantDigits, double multiplier, double tolerance, int temperatureCoefficient)
        {
            int numDigits = (significantDigits).ToString().Replace(".", "").Length;

            Resistor resistor = new Resistor();
            resistor.ResistorType = ResistorType.Band6;
            resistor.SetBand(BandType.TemperatureCoefficient, temperatureCoefficient);
            resistor.SetBand(BandType.Tolerance, tolerance);
            resistor.SetBand(BandType.Multiplier, multiplier);

            // The limit is checked only after the type, temperature coefficient, tolerance and
            // multiplier are set, but the partly built resistor is not returned when this throws.
            if (numDigits > 3)
            {
                throw new ArgumentOutOfRangeException("6 色环电阻仅支持 3 个或更少的有效位" + 
                                                      @"                                       ");
            }
            else if (numDigits == 3)
            {
                // Each character of the digits text is converted back to an int for one band; 470
                // gives 4, 7 and 0.
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
                resistor.SetBand(BandType.SignificantDigit3, Convert.ToInt32(significantDigits.ToString()[2].ToString()));
            }
            else if (numDigits == 2 && multiplier >= 0.01 && multiplier < 0.1)
            {
                resistor.SetBand(BandType.SignificantDigit1, 0);
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit3, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 2)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 1)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
            }

            return resistor;
        }

        /// <summary>
        /// Uses the same digit placement as the 6-band factory, minus the temperature coefficient
        /// band: up to three digits, with the leading-zero shift for two digits and a multiplier in
        /// [0.01, 0.1).
        /// </summary>
        public static Resistor CreateResistor5Band(double significantDigits, double multiplier, double tolerance)
        {
            int numDigits = (significantDigits).ToString().Replace(".", "").Length;

            Resistor resistor = new Resistor();
            resistor.ResistorType = ResistorType.Band5;
            resistor.SetBand(BandType.Tolerance, tolerance);
            resistor.SetBand(BandType.Multiplier, multiplier);

            if (numDigits > 3)
            {
                throw new ArgumentOutOfRangeException("5 色环电阻仅支持 3 个或更少的有效位" + 
                                                      @"                                       ");
            }
            else if (numDigits == 3)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
                resistor.SetBand(BandType.SignificantDigit3, Convert.ToInt32(significantDigits.ToString()[2].ToString()));
            }
            else if (numDigits == 2 && multiplier >= 0.01 && multiplier < 0.1)
            {
                resistor.SetBand(BandType.SignificantDigit1, 0);
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit3, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 2)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 1)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
            }

            return resistor;
        }

        /// <summary>
        /// Allows at most two digits and has no leading-zero shift. So 47 with multiplier 100 gives
        /// bands 4 and 7, and a single digit such as 5 fills only the first digit band.
        /// </summary>
        public static Resistor CreateResistor4Band(double significantDigits, double multiplier, double tolerance)
        {
            int numDigits = (significantDigits).ToString().Replace(".", "").Length;

            Resistor resistor = new Resistor();
            resistor.ResistorType = ResistorType.Band4;
            resistor.SetBand(BandType.Tolerance, tolerance);
            resistor.SetBand(BandType.Multiplier, multiplier);

            if (numDigits > 2)
            {
                throw new ArgumentOutOfRangeException("4 色环电阻仅支持 2 个或更少的有效位" +
                                                      @"                                       ");
            }
            else if (numDigits == 2)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 1)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
            }

            return resistor;
        }

        /// <summary>
        /// Works like the 4-band factory but sets no tolerance band; only the multiplier and up to
        /// two digit bands are written.
        /// </summary>
        public static Resistor CreateResistor3Band(double significantDigits, double multiplier)
        {
            int numDigits = (significantDigits).ToString().Replace(".", "").Length;

            Resistor resistor = new Resistor();
            resistor.ResistorType = ResistorType.Band3;
            resistor.SetBand(BandType.Multiplier, multiplier);

            if (numDigits > 2)
            {
                throw new ArgumentOutOfRangeException("3 色环电阻仅支持 2 个或更少的有效位" +
                                                      @"                                       ");
            }
            else if (numDigits == 2)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
                resistor.SetBand(BandType.SignificantDigit2, Convert.ToInt32(significantDigits.ToString()[1].ToString()));
            }
            else if (numDigits == 1)
            {
                resistor.SetBand(BandType.SignificantDigit1, Convert.ToInt32(significantDigits.ToString()[0].ToString()));
            }

            return resistor;
        }
    }
}
