/*
 * Converts colours to and from text for storage and tests integer parity. ColorToString strips
 * Color's ToString output down to either "A=.., R=.., G=.., B=.." or a bare name such as "Blue",
 * and StringToColor accepts both forms, so the pair round-trips.
 */
namespace WelmeBex.Interfaces
{
    using System;
    using System.Drawing;

    public static class Utility
    {
        // from "A=255, R=0, G=128, B=255" => Color.FromArgb(255, 0, 128, 255), otherwise by color name
        public static System.Drawing.Color StringToColor(string colorString)
        {
            Color color = Color.Blue;
            string[] strArray = colorString.Split(new char[] { ',' });

            // Exactly four comma-separated parts selects the ARGB form; any other count is treated
            // as a colour name.
            if ((strArray != null) && (strArray.Length == 4))
            {
                for (int i = 0; i < 4; i++)
                {
                    strArray[i] = strArray[i].Trim();
                    // Trimming first lets each part drop its two-character prefix; e.g. " G=128"
                    // becomes "G=128" and then "128".
                    strArray[i] = strArray[i].Remove(0, 2); // remove 'A=', 'R=', 'G=', 'B='
                }

                int alpha = Convert.ToInt32(strArray[0]);
                int red = Convert.ToInt32(strArray[1]);
                int green = Convert.ToInt32(strArray[2]);
                int blue = Convert.ToInt32(strArray[3]);

                // Color.FromArgb throws ArgumentException when any component is outside 0 to 255.
                color = Color.FromArgb(alpha, red, green, blue);
            }
            else
            {
                color = Color.FromName(colorString);
            }
            return color;
        }

        // (e.g., save in the settings file)
        // from Color.FromArgb(0, 128, 255) => "A=255, R=0, G=128, B=255"
        public static string ColorToString(Color color)
        {
            string s = color.ToString();
            s = s.Replace("Color", null);
            s = s.Replace("[", null);
            s = s.Replace("]", null);
            return s.Trim();
        }

        // ------------------------------------------------------------------------------------

        public static bool IsEven(int value)
        {
            // Tests the lowest bit, which also works for negatives in two's complement: -3 & 1 is
            // 1, so -3 counts as odd.
            return (value & 1) == 0;
        }

        // ------------------------------------------------------------------------------------

        public static bool IsOdd(int value)
        {
            return !IsEven(value);
        }
    }
}
