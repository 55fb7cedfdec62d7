/*
 * Lets a property grid edit a LabelControl's text, font, alignment and colour, forwarding each
 * property to the label held in m_ParentLabel.
 */
using System.Drawing;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
  public class CustomLabelPropertyList : PropertyList
  {
    private LabelControl m_ParentLabel;

    internal CustomLabelPropertyList(LabelControl ParentLabel) : base(ParentLabel)
    {
      m_ParentLabel = ParentLabel;
    }

    #region Appearance

    [LocalizedDisplayName("DisplayName_Text")]
    [LocalizedDescription("Description_Text")]
    [LocalizedCategory("Category_Appearance")]
    public string Text
    {
      get
      {
        return m_ParentLabel.Text;
      }
      set
      {
        // Text is set through the label's SetText, while the getter reads Text directly.
        m_ParentLabel.SetText(value);
      }
    }

    [LocalizedDisplayName("DisplayName_Font")]
    [LocalizedDescription("Description_Font")]
    [LocalizedCategory("Category_Appearance")]
    public Font Font
    {
      get
      {
        return m_ParentLabel.Font;
      }
      set
      {
        // The location is captured before the font changes and written back afterwards. Any move
        // the font change causes is undone, so the label stays where it was on the dashboard.
        Point Loc = m_ParentLabel.Location;
        m_ParentLabel.Font = value;
        m_ParentLabel.Location = Loc;
        m_ParentLabel.Invalidate();
      }
    }

    [LocalizedDisplayName("DisplayName_TextAlign")]
    [LocalizedDescription("Description_TextAlign")]
    [LocalizedCategory("Category_Appearance")]
    public ContentAlignment TextAlign
    {
      get
      {
        return m_ParentLabel.TextAlign;
      }
      set
      {
        m_ParentLabel.TextAlign = value;
      }
    }

    [LocalizedDisplayName("DisplayName_TextColor")]
    [LocalizedDescription("Description_TextColor")]
    [LocalizedCategory("Category_Appearance")]
    public Color TextColor
    {
      get
      {
        // The grid's TextColor is the label's ForeColor; the setter redraws the label after
        // assigning it.
        return m_ParentLabel.ForeColor;
      }
      set
      {
        m_ParentLabel.ForeColor = value;
        m_ParentLabel.Invalidate();
      }
    }
    #endregion

  }
}
