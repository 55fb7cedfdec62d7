/*
 * Maps a measured value to a colour by finding the first of several strictly increasing break
 * points that the value does not exceed, then returning the colour at the same index. The
 * constructor checks the arrays, and the SetValue overloads keep the same rules when single
 * entries change. ToXml and FromXml write and read matching BreakPoints and Colors elements using
 * a culture the caller chooses. Clone copies both arrays, so an edited copy leaves the original
 * untouched.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using WelmeBex.Interfaces;
using System.Globalization;

namespace WelmeBex.OBD2.Applications.Logs
{
    using WelmeBex.OBD2.Applications.Properties;
    public class ColorMap
    {
        double[] _breakPoints = null;
        Color[] _colors = null;
        public ColorMap(double[] breakPoints, Color[] colors)
        {
            if (breakPoints == null || breakPoints.Length < 2)
            {
                throw new ArgumentException(Resources.InvalidMinimumArguementCountText);
            }

            if (colors == null || colors.Length < 2)
            {
                throw new ArgumentException(Resources.InvalidMinimumColorMapArguementCountText);
            }

            if (colors.Length != breakPoints.Length)
            {
                throw new ArgumentException(Resources.UnMatchedArrayLengthsText);
            }

            for (int i = 1; i < breakPoints.Length; i++)
            {
                if (breakPoints[i] <= breakPoints[i - 1])
                {
                    throw new ArgumentException(Resources.BreakPointsMustBeInIncreasingOrderText);
                }
            }

            // The caller's arrays are stored, not copied, so later writes through them or through
            // BreakPoints and Colors bypass these checks.
            _breakPoints = breakPoints;
            _colors = colors;
        }

        public static ColorMap Default
        {
            get
            {
                return new ColorMap(new double[] { 0.0,0.1, 25.0, 50.0 },
                    new Color[] {Color.LightGreen,Color.Yellow, Color.Orange, Color.Red });
            }
        }

        public double[] BreakPoints
        {
            get
            {
                return _breakPoints;
            }
        }

        public Color[] Colors
        {
            get
            {
                return _colors;
            }
        }

        public void SetValue(int index, Color color)
        {
            if (index < 0 || index >= _colors.Length)
                throw new ArgumentException(Resources.InvalidArguementRange);
            _colors[index] = color;
        }

        public void SetValue(int index, double breakPoint, Color color)
        {
            // The break point is checked and stored first, so if it is rejected the colour stays
            // unchanged too.
            this.SetValue(index, breakPoint);             
            _colors[index] = color;
        }

        public void SetValue(int index, double breakPoint)
        {
            if (index < 0 || index >= _breakPoints.Length)
                throw new ArgumentException(Resources.InvalidArguementRange);
            // A new value must lie strictly between its neighbours to keep the order strictly
            // increasing, and the first and last entries have only one neighbour to check. With
            // break points {0, 10, 50}, index 1 accepts 5 or 30 but rejects 0 or 50.
            if (index == 0)
            {
                if (breakPoint >= _breakPoints[1])
                    throw new ArgumentException(Resources.InvalidValueText);
            }
            else if (index == _breakPoints.Length - 1)
            {
                if (breakPoint <= _breakPoints[index - 1])
                    throw new ArgumentException(Resources.InvalidValueText);
            }
            else
            {
                if (breakPoint >= _breakPoints[index + 1] || breakPoint <= _breakPoints[index - 1])
                    throw new ArgumentException(Resources.InvalidValueText);
            }
            _breakPoints[index] = breakPoint;            
        }

        public Color GetColor(double value)
        {
            // With break points {0, 10, 50} and colours {A, B, C}, the value 5 gives B and exactly
            // 10 also gives B. A value above the last break point falls through to the last
            // colour.
            for (int i = 0; i < _breakPoints.Length; i++)
            {
                if (value <= _breakPoints[i])
                    return _colors[i];
            }
            return _colors[_colors.Length - 1];
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Writes two sibling elements into the writer's current element, so the caller opens
            // and closes the enclosing element. FromXml must be given the same culture to parse
            // the numbers back.
            writer.WriteStartElement("BreakPoints");
            foreach (double val in _breakPoints)
            {
                writer.WriteStartElement("BreakPoint");
                writer.WriteString(val.ToString(cultureInfo));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Colors");
            foreach (Color c in _colors)
            {
                writer.WriteStartElement("Color");
                writer.WriteString(Utility.ColorToString(c));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Any list that is too short, unequal in length or out of order is rejected by the
        /// constructor.
        /// </summary>
        public static ColorMap FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            List<double> list = new List<double>();
            foreach (XmlNode child in node["BreakPoints"].SelectNodes("BreakPoint"))
            {
                list.Add(double.Parse(child.InnerText, cultureInfo));
            }

            List<Color> list1 = new List<Color>();
            foreach (XmlNode child in node["Colors"].SelectNodes("Color"))
            {
                list1.Add(Utility.StringToColor(child.InnerText));
            }

            return new ColorMap(list.ToArray(), list1.ToArray());
        }

        public ColorMap Clone()
        {
            // Fresh arrays keep edits on the copy from reaching this map.
            double[] breaks = new double[_breakPoints.Length];
            Array.Copy(_breakPoints, breaks, _breakPoints.Length);
            Color[] cols = new Color[_colors.Length];
            Array.Copy(_colors, cols, _colors.Length);
            return new ColorMap(breaks, cols);
        }
    }
}
