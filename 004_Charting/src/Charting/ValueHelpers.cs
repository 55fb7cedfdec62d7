/*
 * Wrappers in a nested internal class each pass one call straight to the .NET base library: string
 * tests and edits, integer parsing and conversion, the invariant culture, and building a Color.
 * None of them keep state, so they can be called in any order. Together they let text be trimmed,
 * split or shortened, parsed to an int with a chosen number style and culture, and that int turned
 * into a Color. The helpers that take an object cast it to string first, so callers must pass a
 * string or get an InvalidCastException.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Charting
{
    /// <summary>
    /// Defines the <see langword="class"/> <see cref="ValueHelpers"/>
    /// </summary>
    public static class ValueHelpers
    {
        /// <summary>
        /// Defines the <see langword="class"/> <see cref="Private"/> exposes static fields and methods used internally
        /// </summary>
        internal class Private
        {
            /// <summary>
            /// The IsNullOrWhiteSpace
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <returns>The <see cref="bool"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static bool IsNullOrWhiteSpace(string value)
            {

                // True for null, for an empty string and for a string of only whitespace such as "
                // \t", so callers can skip all three with one test.
                return string.IsNullOrWhiteSpace(value);
            }

            /// <summary>
            /// The TryParse
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <param name="style">The style<see cref="NumberStyles"/></param>
            /// <param name="provider">The provider<see cref="IFormatProvider"/></param>
            /// <param name="result">The result<see cref="int"/></param>
            /// <returns>The <see cref="bool"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static bool TryParse(string value,
                       NumberStyles style,
                       IFormatProvider provider,
                       out int result)
            {

                // Never throws on bad input: on failure it returns false and sets result to 0, and
                // that includes values outside the int range. With NumberStyles.HexNumber, "FF"
                // gives 255.
                return int.TryParse(value, style, provider, out result);
            }

            /// <summary>
            /// The FromArgb
            /// </summary>
            /// <param name="argb">The argb<see cref="int"/></param>
            /// <returns>The <see cref="Color"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static Color FromArgb(int argb)
            {

                // The int packs alpha in the top byte, then red, green and blue. For example, the
                // bytes FF,00,00,FF give an opaque pure blue. The result is not a named color,
                // even when its channels match one.
                return Color.FromArgb(argb);
            }

            /// <summary>
            /// The Split
            /// </summary>
            /// <param name="obj">The obj<see cref="object"/></param>
            /// <param name="c">The c<see cref="char[]"/></param>
            /// <returns>The <see cref="string[]"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]

            internal static string[] Split(object obj, char[] c)
            {
                // A null obj passes the cast and then throws NullReferenceException. Neighbouring
                // separators give empty entries: "1,,2" split on ',' yields "1", "", "2". An empty
                // array splits on whitespace.
                return ((string)obj).Split(c);
            }

            /// <summary>
            /// The Trim
            /// </summary>
            /// <param name="obj">The obj<see cref="object"/></param>
            /// <returns>The <see cref="string"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static string Trim(object obj)
            {
                // Strips only leading and trailing whitespace. Inner spaces stay, so " 1 2 "
                // becomes "1 2".
                return ((string)obj).Trim();
            }

            /// <summary>
            /// The Remove
            /// </summary>
            /// <param name="obj">The obj<see cref="object"/></param>
            /// <param name="startIndex">The startIndex<see cref="int"/></param>
            /// <param name="count">The count<see cref="int"/></param>
            /// <returns>The <see cref="string"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static string Remove(object obj, int startIndex, int count)
            {
                // Throws ArgumentOutOfRangeException when startIndex or count is negative or their
                // sum passes the length. For example, "#FF00" with (0, 1) gives "FF00".
                return ((string)obj).Remove(startIndex, count);
            }

            /// <summary>
            /// The ConvertStringToInt
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <returns>The <see cref="int"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static int ConvertStringToInt(string value)
            {
                // Null gives 0, text is read with the current culture, non-numeric text throws
                // FormatException, and values outside the int range throw OverflowException.
                return Convert.ToInt32(value);
            }

            /// <summary>
            /// The ConvertTextToInt
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <returns>The <see cref="int"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static int ConvertTextToInt(string value)
            {
                // Behaves exactly like ConvertStringToInt, including 0 for null and the same
                // exceptions.
                return Convert.ToInt32(value);
            }

            /// <summary>
            /// The ConvertValueToInt
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <returns>The <see cref="int"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static int ConvertValueToInt(string value)
            {
                // Same conversion and the same exceptions as ConvertStringToInt.
                return Convert.ToInt32(value);
            }

            /// <summary>
            /// The ConvertNumberToInt
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <returns>The <see cref="int"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static int ConvertNumberToInt(string value)
            {
                // Same conversion as the other Convert helpers, so "42" gives 42 and "4.2" throws
                // FormatException.
                return Convert.ToInt32(value);
            }

            /// <summary>
            /// The InvariantCulture
            /// </summary>
            /// <returns>The <see cref="CultureInfo"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static CultureInfo InvariantCulture()
            {
                // Passing this as the provider makes parsing independent of the machine's regional
                // settings, so digit grouping and signs are read the same everywhere.
                return CultureInfo.InvariantCulture;
            }

            /// <summary>
            /// The TryParseIntWithStyles
            /// </summary>
            /// <param name="value">The value<see cref="string"/></param>
            /// <param name="style">The style<see cref="NumberStyles"/></param>
            /// <param name="provider">The provider<see cref="IFormatProvider"/></param>
            /// <param name="result">The result<see cref="int"/></param>
            /// <returns>The <see cref="bool"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static bool TryParseIntWithStyles(string value,
                       NumberStyles style,
                       IFormatProvider provider,
                       out int result)
            {
                // Same behaviour as TryParse above: false and a result of 0 on any failure, with
                // no exception thrown.
                return int.TryParse(value, style, provider, out result);
            }

            /// <summary>
            /// The ColorFromArgbValue
            /// </summary>
            /// <param name="argb">The argb<see cref="int"/></param>
            /// <returns>The <see cref="Color"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static Color ColorFromArgbValue(int argb)
            {

                // Same packed-int layout as FromArgb(int). Alpha 0 makes the color fully
                // transparent whatever the other bytes are.
                return Color.FromArgb(argb);
            }

            /// <summary>
            /// The TransparentColor
            /// </summary>
            /// <returns>The <see cref="Color"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static Color TransparentColor()
            {

                // A named color with alpha 0 over white channels, so drawing with it leaves the
                // background unchanged.
                return Color.Transparent;
            }

            /// <summary>
            /// The FromArgb
            /// </summary>
            /// <param name="alpha">The alpha<see cref="int"/></param>
            /// <param name="red">The red<see cref="int"/></param>
            /// <param name="green">The green<see cref="int"/></param>
            /// <param name="blue">The blue<see cref="int"/></param>
            /// <returns>The <see cref="Color"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static Color FromArgb(int alpha, int red, int green, int blue)
            {

                // Each component must lie in 0–255, otherwise ArgumentException is thrown. For
                // example, (128, 255, 0, 0) is a half-transparent red.
                return Color.FromArgb(alpha, red, green, blue);
            }

            /// <summary>
            /// The ColorFromName
            /// </summary>
            /// <param name="name">The name<see cref="string"/></param>
            /// <returns>The <see cref="Color"/></returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal static Color ColorFromName(string name)
            {
                // Does not throw for an unknown name: it returns a color with all channels 0 and
                // IsKnownColor false, which draws as fully transparent.
                return Color.FromName(name);
            }
        }
    }
}
