/*
 * Exposes a Gauge to a property grid: every property forwards to the gauge in m_ParentGauge, and
 * the Category_ keys group the properties in the grid. Setters that check their input throw before
 * assigning, so a rejected value never reaches the gauge. Some grid names map to differently named
 * gauge members: ShowUnits maps to ShowName, DisplayName to BottomLabel, DisplayMultiplier to
 * DigitalDisplayMultiplier, ShowDigitalDisplay to ShowValue and BackgroundImageManager to Zones;
 * a chosen Preset file is applied through LoadPreset. Only the font setters repaint explicitly,
 * and only the multiplier setter follows up with RefreshDisplay.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using WelmeBex.Controls;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
  using WelmeBex.OBD2.Applications.Properties;
  public class CustomGaugePropertyList : LoggableItemPropertyList
  {
    private App.Options.GaugePanel m_ParentGauge;
    /// <summary>
    /// The gauge keeps no preset of its own: the file last applied through LoadPreset.
    /// </summary>
    private EditableFileInfo m_Preset;

    /// <summary>
    /// The same gauge goes to the base constructor and is also kept here under its concrete type,
    /// which every property below reads and writes.
    /// </summary>
    internal CustomGaugePropertyList(App.Options.GaugePanel ParentGauge) : base(ParentGauge)
    {
      m_ParentGauge = ParentGauge;
    }

    #region Data Category

    [LocalizedDisplayName("DisplayName_Min")]
    [LocalizedDescription("Description_Min")]
    [LocalizedCategory("Category_Data")]
    public int Min
    {
      get
      {
        return m_ParentGauge.MinValue;
      }
      set
      {
        // Min is checked against the current Max, so equal bounds pass: with Max 100, Min 100 is
        // stored and Min 101 throws. Moving a range of 0 to 100 up to 200 to 300 therefore needs
        // Max set to 300 before Min is set to 200.
        if (value > m_ParentGauge.MaxValue)
        {
          throw new Exception(ResourcesCustomDashboard.Error_MinMustBeLessThanMax);
        }
        m_ParentGauge.MinValue = value;
      }
    }

    [LocalizedDisplayName("DisplayName_Max")]
    [LocalizedDescription("Description_Max")]
    [LocalizedCategory("Category_Data")]
    public int Max
    {
      get
      {
        return m_ParentGauge.MaxValue;
      }
      set
      {
        // Mirrors the Min check: with Min 20, Max 20 passes and 19 throws. Moving the range down
        // needs Min lowered first.
        if (value < m_ParentGauge.MinValue)
        {
          throw new Exception(ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);
        }
        m_ParentGauge.MaxValue = value;
      }
    }

    [LocalizedDisplayName("DisplayName_RedLineStartValue")]
    [LocalizedDescription("Description_RedLineStartValue")]
    [DefaultValue(0)]
    [LocalizedCategory("Category_Data")]
    public float RedLineStartValue
    {
      get
      {
        return m_ParentGauge.RedLineStartValue;
      }
      set
      {
        // Not checked against Min or Max, so a value outside the range is stored as given.
        m_ParentGauge.RedLineStartValue = value;
      }
    }

    [LocalizedDisplayName("DisplayName_DisplayMultiplier")]
    [LocalizedDescription("Description_DisplayMultiplier")]
    [LocalizedCategory("Category_Data")]
    public double DisplayMultiplier
    {
      get
      {
        return m_ParentGauge.DigitalDisplayMultiplier;
      }
      set
      {
        // Only exactly zero is refused; negatives and small values such as 0.001 are stored.
        if (value == 0)
        {
          throw new Exception(ResourcesCustomDashboard.Error_CannotBeZero);
        }
        m_ParentGauge.DigitalDisplayMultiplier = value;
        // Runs after the new multiplier is stored, so RefreshDisplay works with the new value.
        m_ParentGauge.RefreshDisplay();
      }
    }

    [LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay")]
    [LocalizedDescription("Description_NumberOfDecimalsDisplay")]
    [LocalizedCategory("Category_Data")]
    public int NumberOfDecimalsDisplay
    {
      get
      {
        return m_ParentGauge.NumberOfDecimalsDisplay;
      }
      set
      {
        // 0 is the lowest accepted decimal count; -1 throws.
        if (value < 0)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
        }
        m_ParentGauge.NumberOfDecimalsDisplay = value;
      }
    }

    [LocalizedDisplayName("DisplayName_ShowValue")]
    [LocalizedDescription("Description_ShowValue")]
    [DefaultValue(true), LocalizedCategory("Category_Data")]
    public bool ShowValue
    {
      get
      {
        return m_ParentGauge.ShowValue;
      }
      set
      {
        m_ParentGauge.ShowValue = value;
      }
    }

    [LocalizedDisplayName("DisplayName_ShowUnits")]
    [LocalizedDescription("Description_ShowUnits")]
    [DefaultValue(false), LocalizedCategory("Category_Data")]
    public bool ShowUnits
    {
      get
      {
        // The ShowUnits entry reads and writes the gauge's ShowName; this list has no separate
        // units flag.
        return m_ParentGauge.ShowName;
      }
      set
      {
        m_ParentGauge.ShowName = value;
      }
    }

    #endregion

    #region TickMarks Category

    [LocalizedDisplayName("DisplayName_NumberOfMajorTicks")]
    [LocalizedDescription("Description_NumberOfMajorTicks")]
    [LocalizedCategory("Category_TickMarks")]
    public int NumberOfMajorTicks
    {
      get { return m_ParentGauge.NumberOfTicks; }
      set 
      {
        // Four major ticks is the minimum: 4 is stored and 3 throws.
        if (value < 4)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanThree);
        }

        m_ParentGauge.NumberOfTicks = value; 
      }
    }

    [LocalizedDisplayName("DisplayName_NumberOfMinorTicks")]
    [LocalizedDescription("Description_NumberOfMinorTicks")]
    [LocalizedCategory("Category_TickMarks")]
    public int NumberOfMinorTicks
    {
      get { return m_ParentGauge.NumberOfMinorTicks; }
      set
      {
        // At least one minor tick is required; 0 throws.
        if (value < 1)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);
        }
        m_ParentGauge.NumberOfMinorTicks = value; 
      }
    }

    [LocalizedDisplayName("DisplayName_TickLength")]
    [LocalizedDescription("Description_TickLength")]
    [LocalizedCategory("Category_TickMarks")]
    public int TickLength
    {
      get { return m_ParentGauge.TickLength; }
      set
      {
        // Tick length must be 1 or more; 0 throws.
        if (value < 1)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);
        }
        m_ParentGauge.TickLength = value; 
      }
    }
    #endregion

    #region Appearance

    [LocalizedDisplayName("DisplayName_Font")]
    [LocalizedDescription("Description_Font")]
    [LocalizedCategory("Category_Appearance")]
    public Font Font
    {
      get
      {
        return m_ParentGauge.Font;
      }
      set
      {
        // Invalidate queues a repaint, so the gauge is redrawn with the new font.
        m_ParentGauge.Font = value;
        m_ParentGauge.Invalidate();
      }
    }

    [LocalizedDisplayName("DisplayName_NumberFont")]
    [LocalizedDescription("Description_Font")]
    [LocalizedCategory("Category_Appearance")]
    public Font NumberFont
    {
      get
      {
        return m_ParentGauge.NumberFont;
      }
      set
      {
        // Same repaint as for Font, here for the number font.
        m_ParentGauge.NumberFont = value;
        m_ParentGauge.Invalidate();
      }
    }

    /// <summary>
    /// SweepAngle and StartAngle are grouped under Category_Needle, although they are declared
    /// inside the Appearance region. Both accept any float without a check.
    /// </summary>
    [LocalizedDisplayName("DisplayName_SweepAngle")]
    [LocalizedDescription("Description_SweepAngle")]
    [LocalizedCategory("Category_Needle")]
    public float SweepAngle
    {
      get
      {
        return m_ParentGauge.SweepAngle;
      }
      set
      {
        m_ParentGauge.SweepAngle = value;
      }
    }

    [LocalizedDisplayName("DisplayName_StartAngle")]
    [LocalizedDescription("Description_StartAngle")]
    [LocalizedCategory("Category_Needle")]
    public float StartAngle
    {
      get
      {
        return m_ParentGauge.StartAngle;
      }
      set
      {
        m_ParentGauge.StartAngle = value;
      }
    }

    [LocalizedDisplayName("DisplayName_DisplayName")]
    [LocalizedDescription("Description_DisplayName")]
    [LocalizedCategory("Category_Appearance")]
    public string DisplayName
    {
      get
      {
        // Reads the gauge's BottomLabel, not a control Name as the digital display list does.
        return m_ParentGauge.BottomLabel;
      }
      set
      {
        m_ParentGauge.BottomLabel = value;
      }
    }

    [LocalizedDisplayName("DisplayName_Preset")]
    [LocalizedDescription("Description_Preset")]
    [FileFilter("Gauge Preset Files (*.rgp)|*.rgp")]
    [LocalizedCategory("Category_Appearance")]
    public EditableFileInfo Preset
    {
      get
      {
        return m_Preset;
      }
      set
      {
        using (Stream stream = File.OpenRead(value.FullName))
        {
          m_ParentGauge.LoadPreset(stream);
        }
        m_Preset = value;
      }
    }

    [LocalizedDisplayName("DisplayName_ShowDigitalDisplay")]
    [LocalizedDescription("Description_ShowDigitalDisplay")]
    [DefaultValue(true), LocalizedCategory("Category_Appearance")]
    public bool ShowDigitalDisplay
    {
      get { return m_ParentGauge.ShowValue; }
      set
      {
        m_ParentGauge.ShowValue = value;
      }
    }

    [LocalizedDisplayName("DisplayName_RefreshInterval")]
    [LocalizedDescription("Description_RefreshInterval")]
    [DefaultValue(150)]
    [LocalizedCategory("Category_Appearance")]
    public int RefreshInterval
    {
      get { return m_ParentGauge.RefreshInterval; }
      set
      {
        // 0 is accepted and only negatives throw. The message comes from the general
        // Resources.InvalidValueText rather than from the dashboard error set.
        if (value < 0)
        {
          throw new Exception(Resources.InvalidValueText);
        }
        m_ParentGauge.RefreshInterval = value;
      }
    }

    [LocalizedDisplayName("DisplayName_BorderWidth")]
    [LocalizedDescription("Description_BorderWidth")]
    [LocalizedCategory("Category_Appearance")]
    public int BorderWidth
    {
      get
      {
        return m_ParentGauge.BorderWidth;
      }
      set
      {
        // Unlike the digital display's border, a gauge border must be at least 1: 1 passes and 0
        // throws.
        if (value < 1)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);
        }
        m_ParentGauge.BorderWidth = value;
      }
    }

    /// <summary>
    /// Getter only: the grid cannot replace the ImageManager, so any edit made through
    /// ImageSetupEditor has to change the returned instance in place.
    /// </summary>
    [LocalizedDisplayName("DisplayName_BackgroundImage")]
    [LocalizedDescription("Description_Image")]
    [System.ComponentModel.DisplayName("Background Image")]
    [LocalizedCategory("Category_Image")]
    [TypeConverter(typeof(App.Options.ImageManagerConverter))]
    [Editor(typeof(ImageSetupEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public ImageManager BackgroundImageManager
    {
      get
      {
        return m_ParentGauge.Zones; ;
      }
    }

    [LocalizedDisplayName("DisplayName_ShowTicks")]
    [LocalizedDescription("Description_ShowTicks")]
    [DefaultValue(true), LocalizedCategory("Category_TickMarks")]
    public bool ShowTicks
    {
      get { return m_ParentGauge.ShowTicks; }
      set
      {
        m_ParentGauge.ShowTicks = value;
      }
    }


    [LocalizedDisplayName("DisplayName_Square")]
    [LocalizedDescription("Description_Square")]
    [DefaultValue(true), LocalizedCategory("Category_Appearance")]
    public bool Square
    {
      get { return m_ParentGauge.Square; }
      set
      {
        m_ParentGauge.Square = value;
      }
    }
    #endregion

  }
}
