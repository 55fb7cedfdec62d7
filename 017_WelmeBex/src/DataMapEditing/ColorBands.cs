using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using App.Text;


namespace DataMapEditing
{
	/// <summary>
	/// Represents a set of values where the color changes and a color associated with
	/// each of those values.
	/// </summary>
	public class ColorBands
	{
		/// <summary>
		/// Initializes the ColorBands class instance and sets its boundaries and associated colors.
		/// </summary>
		/// <param name="dataBoundaries">Data value boundaries. Boundaries must be in increasing order.</param>
		/// <param name="colorArray">Colors associated with each boundary value. There must be as many colors as boundary values.</param>
		/// <exception cref="ArgumentException">Either array is null or too short, the lengths differ, or boundary values aren't specified in increasing order.</exception>
		public ColorBands(double[] dataBoundaries, Color[] colorArray)
		{
			if ((dataBoundaries == null) || (dataBoundaries.Length < 2))
			{
				throw new ArgumentException((string)StringDecoder.DecodeAt54800Len22());
			}

			if ((colorArray == null) || (colorArray.Length < 2))
			{
				throw new ArgumentException((string)StringDecoder.DecodeAt29502Len12());
			}

			if (colorArray.Length != dataBoundaries.Length)
			{
				throw new ArgumentException((string)StringDecoder.DecodeAt21496Len106());
			}

			for (int i = 1; i < dataBoundaries.Length; ++i)
			{
				if (dataBoundaries[i] <= dataBoundaries[i - 1])
				{
					throw new ArgumentException((string)StringDecoder.DecodeAt51896Len88());
				}
			}
			// The arrays are stored as given, not copied, so later changes by the caller show
			// through here.
			_valueBoundaries = dataBoundaries;
			_colors = colorArray;
		}

		/// <summary>
		/// Gets a new instance of a ColorBands class initialized with default properties.
		/// </summary>
		public static ColorBands Default
		{
			get
			{
				return new ColorBands(new double[] { 0.0, 10.0, 20.0, 30.0 }, new Color[] { Color.LightGreen, Color.Yellow, Color.Orange, Color.Red });
			}
		}
		private readonly double[] _valueBoundaries;
		/// <summary>
		/// Gets the value boundaries.
		/// </summary>
		public double[] ThresholdValues { get { return _valueBoundaries; } }

		private readonly Color[] _colors;
		public Color[] Colors { get { return _colors; } }

		/// <summary>
		/// Sets the new color at the specified index and keeps other colors and boundaries the same.
		/// </summary>
		/// <param name="index">Color index to set.</param>
		/// <param name="color">Color to set.</param>
		/// <exception cref="ArgumentException">Index value was out of range.</exception>
		public void SetColor(int index, Color color)
		{
			if ((index < 0) || (index >= _colors.Length))
			{
				throw new ArgumentException((string)StringDecoder.DecodeAt49614Len10());
			}

			_colors[index] = color;
		}

		/// <summary>
		/// Sets the new color and boundary at the specified index.
		/// </summary>
		/// <param name="index">Index to set.</param>
		/// <param name="value">New boundary value to set at the specified index.</param>
		/// <param name="color">New color to set at the specified index.</param>
		/// <exception cref="ArgumentException">The value was outside of its allowed value range, or the index was out of bounds.</exception>
		public void SetThresholdAndColor(int index, double value, Color color)
		{
			// The threshold is checked and set before the color, so a rejected value leaves the
			// color unchanged as well.
			SetThreshold(index, value);
			_colors[index] = color;
		}

		/// <summary>
		/// Sets the boundary at the specified index to the specified value.
		/// </summary>
		/// <param name="index">Boundary index to set.</param>
		/// <exception cref="ArgumentException">The value was outside of its allowed value range, or the index was out of bounds.</exception>
		public void SetThreshold(int index, double value)
		{
			if ((index < 0) || (index >= _valueBoundaries.Length))
			{
				throw new ArgumentException((string)StringDecoder.DecodeAt49614Len10());
			}

			if (index == 0)
			{
				if (value >= _valueBoundaries[1])
				{
					throw new ArgumentException(WelmeBex.Resources.General.Strings.InvalidValueText);
				}
			}
			else if (index == (_valueBoundaries.Length - 1))
			{
				if (value <= _valueBoundaries[index - 1])
				{
					throw new ArgumentException(WelmeBex.Resources.General.Strings.InvalidValueText);
				}
			}
			else
			{
				if ((value >= _valueBoundaries[index + 1]) || (value <= _valueBoundaries[index - 1]))
				{
					throw new ArgumentException(WelmeBex.Resources.General.Strings.InvalidValueText);
				}
			}

			_valueBoundaries[index] = value;
		}

		/// <summary>
		/// Gets the color associated with the specified data value.
		/// </summary>
		/// <param name="dataValue">Data value.</param>
		/// <returns>Color associated with the specified value based on ThresholdValues property.</returns>
		public Color GetColor(double dataValue)
		{
			for (int i = 0; i < _valueBoundaries.Length; i++)
			{
				if (dataValue <= _valueBoundaries[i])
				{
					return _colors[i];
				}
			}
			return _colors[_colors.Length - 1];
		}

		/// <summary>
		/// Writes the properties of the current instance to the specified XML writer.
		/// </summary>
		/// <param name="writer">XmlWriter to use to write to a file.</param>
		public void WriteXml(XmlWriter writer, CultureInfo c)
		{
			writer.WriteStartElement((string)StringDecoder.DecodeAt21516Len22());
			foreach (double boundary in _valueBoundaries)
			{
				writer.WriteStartElement((string)StringDecoder.DecodeAt48912Len10());
				writer.WriteString(boundary.ToString(c));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.DecodeColorsElementName());
			foreach (Color color in _colors)
			{
				writer.WriteStartElement((string)StringDecoder.DecodeAt27850Len10());
				writer.WriteString(WelmeBex.Interfaces.Utility.ColorToString(color));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads a specified XmlNode to initialize a new ColorBands instance.
		/// </summary>
		/// <param name="colorRange">Xml node to read.</param>
		/// <returns>Instance of a ColorBands class initialized from the values read from a file.</returns>
		public static ColorBands FromXml(System.Xml.XmlNode colorRange,CultureInfo c)
		{
			List<double> boundaries = new List<double>();

			XmlNodeList boundNodes = colorRange[(string)StringDecoder.DecodeAt21516Len22()].SelectNodes((string)StringDecoder.DecodeAt48912Len10());

			foreach (XmlNode bound in boundNodes)
			{
				boundaries.Add(double.Parse(bound.InnerText, c));
			}

			List<Color> colors = new List<Color>();

			XmlNodeList colorNodes = colorRange[(string)StringDecoder.DecodeColorsElementName()].SelectNodes((string)StringDecoder.DecodeAt27850Len10());

			foreach (XmlNode color in colorNodes)
			{
				colors.Add(WelmeBex.Interfaces.Utility.StringToColor(color.InnerText));
			}

			// Lists of unequal length, or a list with fewer than two entries, make the constructor
			// throw; the whole profile load then fails.
			return new ColorBands(boundaries.ToArray(), colors.ToArray());
		}

		/// <summary>
		/// Makes a deep in-value copy of the current class instance.
		/// </summary>
		/// <returns>A deep in-value copy instance of the current class instance.</returns>
		public ColorBands Clone()
		{
			double[] dataBounds = new double[_valueBoundaries.Length];
			System.Array.Copy(_valueBoundaries, dataBounds, _valueBoundaries.Length);

			Color[] color = new Color[_colors.Length];
			System.Array.Copy(_colors, color, _colors.Length);

			return new ColorBands(dataBounds, color);
		}
	}
}
