/*
 * Serializable reading defined by a command, mode and PID, a formula, header and filter,
 * descriptors and a minimum–maximum range. The constructor requires descriptors and builds the
 * unit catalog and the scale from the labels and the range.
 */
using System;
using System.Collections.Generic;
using App.StringDecoding;
using Obd;
using Packets;
using Units;

namespace App.Caching
{
  public partial class MeasuredValue : XmlSerializableElement
  {
    /// <summary>
    /// Priorities run from DefaultPriority 0 up to MaxPriority 6.
    /// </summary>
    public const int DefaultPriority = 0;
    public const int MaxPriority = 6;

    private string title;
    private string command;
    private byte mode;
    private uint pid;
    private string formula;
    private string header;
    private string filter;
    private DescriptorStack descriptors;
    private double minimum;
    private double maximum;
    private bool isPacketValid;
    private Packet packet;
    /// <summary>
    /// Filled once by the static constructor with two decoded keys, each mapped to a function that
    /// produces a default string.
    /// </summary>
    private static readonly Dictionary<string, Func<string>> defaultsByKey;
    private int decimals = 2;
    private readonly NameList firstNames = new NameList();
    private readonly NameList secondNames = new NameList();

    /// <summary>
    /// Parameterless path with an empty name and key, number 0, Unknown quality and no identifier;
    /// it skips the descriptor check.
    /// </summary>
    private MeasuredValue() : base(string.Empty, string.Empty, 0, FuelQuality.Unknown, null)
    {
    }

    public MeasuredValue(string name, string key, string title, string command, int number, LabelPair labels, ValueRange range,
      double minimum, double maximum, string formula, string header, string filter, DescriptorStack descriptors, string note,
      UniqueId uniqueId, FuelQuality quality, int decimals = 2)
      : base(name, key, number, quality, uniqueId)
    {
      // Checked before any assignment, so a null descriptor stack throws ArgumentException before
      // any field is touched.
      if (descriptors == null)
        throw new ArgumentException((string)StringDecoder.akto());

      acjw = title;
      acgb = command;
      acgj = minimum;
      acgk = maximum;
      acgc = formula;
      acgf = header;
      acgi = descriptors;
      acgg = filter;
      acgh = note;
      this.decimals = decimals;
      acif = lok(labels);
      // The scale pairs the given range with a UnitConverter delegate built from lom.
      acig = new Scale(range, new UnitConverter(lom));
    }

    static MeasuredValue()
    {
      defaultsByKey = new Dictionary<string, Func<string>>
      {
        { (string)StringDecoder.akfq(), FirstDefault },
        { (string)StringDecoder.akne(), SecondDefault },
      };
    }

    /// <summary>
    /// Tracks an active flag, a count and seventeen index slots, each of which starts at -1.
    /// </summary>
    private class StateTracker
    {
      private bool isActive;
      private int count;
      private int index1 = -1;
      private int index2 = -1;
      private int index3 = -1;
      private int index4 = -1;
      private int index5 = -1;
      private int index6 = -1;
      private int index7 = -1;
      private int index8 = -1;
      private int index9 = -1;
      private int index10 = -1;
      private int index11 = -1;
      private int index12 = -1;
      private int index13 = -1;
      private int index14 = -1;
      private int index15 = -1;
      private int index16 = -1;
      private int index17 = -1;

      public StateTracker()
      {
      }
    }
  }
}
