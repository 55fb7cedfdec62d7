/*
 * Wraps a DigitalDisplay so a property grid can read and change it. Each public property forwards
 * its get and set straight to the display held in m_ParentDigitalDisplay, and the attribute keys
 * on each property give its grid name, description and category. Font changes repaint the display
 * at once. The numeric setters check the value first and throw before touching the display, so a
 * rejected entry leaves it unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using WelmeBex.Controls;
using WelmeBex.OBD2.Applications.Properties;

namespace WelmeBex.OBD2.Applications
{
  public class CustomDigitalDisplayPropertyList : LoggableItemPropertyList
  {
    private App.Options.ReadoutPanel m_ParentDigitalDisplay;

    /// <summary>
    /// The same display goes to the base constructor and is also kept here under its concrete type,
    /// which every property below reads and writes.
    /// </summary>
    internal CustomDigitalDisplayPropertyList(App.Options.ReadoutPanel ParentDigitalDisplay) : base(ParentDigitalDisplay)
    {
      m_ParentDigitalDisplay = ParentDigitalDisplay;
    }

    #region Appearance

    [LocalizedDisplayName("DisplayName_DisplayName")]
    [LocalizedDescription("Description_DisplayName")]
    [LocalizedCategory("Category_Appearance")]
    public string DisplayName
    {
      get
      {
        return m_ParentDigitalDisplay.Name;
      }
      // Writes the control's Name, so the grid's display name and the display's Name are one
      // value.
      set
      {
        m_ParentDigitalDisplay.Name = value;
      }
    }

    [LocalizedDisplayName("DisplayName_Font")]
    [LocalizedDescription("Description_Font")]
    [LocalizedCategory("Category_Appearance")]
    public Font Font
    {
      get
      {
        return m_ParentDigitalDisplay.Font;
      }
      set
      {
        m_ParentDigitalDisplay.Font = value;
        m_ParentDigitalDisplay.Invalidate();
      }
    }

    [LocalizedDisplayName("DisplayName_TitleFont")]
    [LocalizedDescription("Description_Font")]
    [LocalizedCategory("Category_Appearance")]
    public Font TitleFont
    {
      get
      {
        return m_ParentDigitalDisplay.TitleFont;
      }
      set
      {
        m_ParentDigitalDisplay.TitleFont = value;
        m_ParentDigitalDisplay.Invalidate();
      }
    }

    [LocalizedDisplayName("DisplayName_BorderWidth")]
    [LocalizedDescription("Description_BorderWidth")]
    [LocalizedCategory("Category_Appearance")]
    public int BorderWidth
    {
      get
      {
        return m_ParentDigitalDisplay.BorderWidth;
      }
      set
      {
        // Zero is accepted; only negatives such as -1 throw.
        if (value < 0)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
        }
        m_ParentDigitalDisplay.BorderWidth = value;
      }
    }
    #endregion

    #region Data
    [LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay")]
    [LocalizedDescription("Description_NumberOfDecimalsDisplay")]
    [LocalizedCategory("Category_Data")]
    public int NumberOfDecimalsDisplay
    {
      get
      {
        return m_ParentDigitalDisplay.DecimalPlaces;
      }
      set
      {
        // 0 passes and -1 throws before the display is changed.
        if (value < 0)
        {
          throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
        }
        m_ParentDigitalDisplay.DecimalPlaces = value;
      }
    }
    #endregion

  }
}
