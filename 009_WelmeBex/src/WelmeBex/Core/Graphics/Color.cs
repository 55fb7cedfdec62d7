/*
 * Immutable 32-bit colour with alpha, red, green and blue channels of one byte each. It is built
 * from range-checked integers or from "#"-prefixed hex strings. Named colours are fully opaque
 * except Transparent, and equality compares all four channels.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using static System.Math;

namespace WelmeBex.Core.Graphics
{
    [DebuggerDisplay("Red={R}, Green={G}, Blue={B}, Alpha={A}")]
    public readonly partial struct Color : IEquatable<Color>
    {
        /// <summary>
        /// First character that both hex parsers require.
        /// </summary>
        private const char HexIndicator = '#';

        /// <summary>
        /// Public readonly fields, so a Color cannot be changed after construction.
        /// </summary>
        public readonly byte A;
        public readonly byte R;
        public readonly byte G;
        public readonly byte B;

        /// <summary>
        /// True only when all four channels are zero, which matches Transparent and default(Color).
        /// Black has alpha 255, so it is not empty.
        /// </summary>
        public bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => A == 0 && R == 0 && G == 0 && B == 0;
        }

        /// <summary>
        /// Opaque constructor: alpha is always 255. Each channel outside 0 to 255 raises
        /// ArgumentException before any field is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color(int red, int green, int blue)
        {
            if (red is < 0 or > 255)
                throw new ArgumentException($"{nameof(red)} must be between 0 and 255");

            if (green is < 0 or > 255)
                throw new ArgumentException($"{nameof(green)} must be between 0 and 255");

            if (blue is < 0 or > 255)
                throw new ArgumentException($"{nameof(blue)} must be between 0 and 255");

            // Setting alpha to 255 is why every named colour except Transparent is fully opaque.
            A = 255;
            R = (byte)red;
            G = (byte)green;
            B = (byte)blue;
        }

        /// <summary>
        /// Alpha comes first in the argument order, matching the #AARRGGBB string layout read by
        /// FromArgbString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color(int alpha, int red, int green, int blue)
        {
            if (alpha is < 0 or > 255)
                throw new ArgumentException($"{nameof(alpha)} must be between 0 and 255");

            if (red is < 0 or > 255)
                throw new ArgumentException($"{nameof(red)} must be between 0 and 255");

            if (green is < 0 or > 255)
                throw new ArgumentException($"{nameof(green)} must be between 0 and 255");

            if (blue is < 0 or > 255)
                throw new ArgumentException($"{nameof(blue)} must be between 0 and 255");

            A = (byte)alpha;
            R = (byte)red;
            G = (byte)green;
            B = (byte)blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color FromRgbString(string rgbString)
        {
            if (rgbString == null)
                throw new ArgumentNullException($"{nameof(rgbString)} cannot be null.");

            // Surrounding whitespace is dropped before the length check, so " #FF8800 " is
            // accepted.
            rgbString = rgbString.Trim();

            // After trimming, the string must be exactly '#' plus six hex digits.
            if (rgbString.Length != 7 || rgbString[0] != HexIndicator)
                throw new ArgumentException($"{nameof(rgbString)} must be in the form of #RRBBGG where RR, BB and GG are hex values.");

            // Digits 1-2 give red, 3-4 give green and 5-6 give blue. Example: "#FF8800" gives 255,
            // 136, 0, the same as Orange. A non-hex character makes Convert.ToByte throw
            // FormatException.
            var r = Convert.ToByte(rgbString[1..3], 16);
            var g = Convert.ToByte(rgbString[3..5], 16);
            var b = Convert.ToByte(rgbString[5..7], 16);

            // Colours parsed from this form always get alpha 255.
            return new Color(r, g, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color FromArgbString(string argbString)
        {
            if (argbString == null)
                throw new ArgumentNullException($"{nameof(argbString)} cannot be null.");

            argbString = argbString.Trim();

            // After trimming, the string must be exactly '#' plus eight hex digits.
            if (argbString.Length != 9 || argbString[0] != HexIndicator)
                throw new ArgumentException($"{nameof(argbString)} must be in the form of #AARRBBGG where AA, RR, BB and GG are hex values.");

            // Alpha comes first. Example: "#80FF0000" gives alpha 128, red 255, green 0 and blue
            // 0, a half-transparent red.
            var a = Convert.ToByte(argbString[1..3], 16);
            var r = Convert.ToByte(argbString[3..5], 16);
            var g = Convert.ToByte(argbString[5..7], 16);
            var b = Convert.ToByte(argbString[7..9], 16);

            return new Color(a, r, g, b);
        }

        /// <summary>
        /// Each named colour is a new value built on every get, using the opaque constructor.
        /// </summary>
        public static Color Red
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(255, 0, 0);
        }

        public static Color Yellow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(255, 255, 0);
        }

        public static Color Black
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(0, 0, 0);
        }

        public static Color White
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(255, 255, 255);
        }

        public static Color WhiteSmoke
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(245, 245, 245);
        }

        public static Color Orange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(255, 136, 0);
        }

        public static Color Gray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(128, 128, 128);
        }

        public static Color Blue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(0, 0, 255);
        }

        public static Color RoyalBlue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(65, 105, 225);
        }

        public static Color Green
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(0, 128, 0);
        }

        public static Color LightGreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(144, 238, 144);
        }

        public static Color Navy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(0, 0, 128);
        }

        public static Color Silver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(192, 192, 192);
        }

        public static Color Crimson
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(220, 20, 60);
        }

        public static Color DodgerBlue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(30, 144, 255);
        }

        public static Color OrangeRed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(255, 69, 0);
        }

        public static Color YellowGreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(154, 205, 50);
        }

        public static Color CornflowerBlue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(100, 149, 237);
        }

        public static Color LimeGreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(50, 205, 50);
        }

        public static Color MediumPurple
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(147, 112, 219);
        }

        /// <summary>
        /// All four channels are zero, so IsEmpty is true and it equals default(Color).
        /// </summary>
        public static Color Transparent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(0, 0, 0, 0);
        }

        /// <summary>
        /// Exact channel-by-channel comparison. Two colours that differ only in alpha are not
        /// equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(Color other) => A == other.A && R == other.R && G == other.G && B == other.B;
    }
}
