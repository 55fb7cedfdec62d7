namespace App.Options
{
    using System;
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// The prompts shown at start and on a device's request: the disclaimer versions accepted and
    /// whether to show it always, and the anonymous usage question and its answer.
    /// </summary>
    public class DisplayOptions
    {
        /// <summary>Initializes a new instance of the <see cref="DisplayOptions"/> class.</summary>
        internal DisplayOptions()
        {
            AcceptedDisclaimerVersion = string.Empty;
            // Consent stands until the start-up question is answered; the question is asked only
            // while it does.
            UsageConsent = true;
        }

        /// <summary>The start-up disclaimer version last accepted; 0 before the first.</summary>
        public int DisclaimerVersion { get; set; }

        /// <summary>The device disclaimer version last accepted, empty before the first.</summary>
        public string AcceptedDisclaimerVersion { get; set; }

        public bool AlwaysShowDisclaimer { get; set; }

        /// <summary>True once the anonymous usage question has been asked.</summary>
        public bool UsageAsked { get; set; }

        public bool UsageConsent { get; set; }

        public bool AnalyticsEnabled { get; set; }

        /// <summary>Serialize data for saving to XML file.</summary>
        public void WriteXml(XmlWriter xw, CultureInfo fmi)
        {
            xw.WriteElementString(nameof(DisclaimerVersion), DisclaimerVersion.ToString(fmi));
            xw.WriteElementString(nameof(AcceptedDisclaimerVersion), AcceptedDisclaimerVersion ?? string.Empty);
            xw.WriteElementString(nameof(AlwaysShowDisclaimer), AlwaysShowDisclaimer.ToString(fmi));
            xw.WriteElementString(nameof(UsageAsked), UsageAsked.ToString(fmi));
            xw.WriteElementString(nameof(UsageConsent), UsageConsent.ToString(fmi));
            xw.WriteElementString(nameof(AnalyticsEnabled), AnalyticsEnabled.ToString(fmi));
        }

        /// <summary>
        /// Elements that are missing or don't parse keep their defaults.
        /// </summary>
        public static DisplayOptions ReadXml(XmlNode x, CultureInfo fmi)
        {
            DisplayOptions instance = new DisplayOptions();
            foreach (XmlNode xn in x.ChildNodes)
            {
                bool flag;
                int number;
                switch (xn.Name)
                {
                    case nameof(DisclaimerVersion):
                        if (int.TryParse(xn.InnerText, NumberStyles.Integer, fmi, out number))
                            instance.DisclaimerVersion = number;
                        break;
                    case nameof(AcceptedDisclaimerVersion):
                        instance.AcceptedDisclaimerVersion = xn.InnerText;
                        break;
                    case nameof(AlwaysShowDisclaimer):
                        if (bool.TryParse(xn.InnerText, out flag))
                            instance.AlwaysShowDisclaimer = flag;
                        break;
                    case nameof(UsageAsked):
                        if (bool.TryParse(xn.InnerText, out flag))
                            instance.UsageAsked = flag;
                        break;
                    case nameof(UsageConsent):
                        if (bool.TryParse(xn.InnerText, out flag))
                            instance.UsageConsent = flag;
                        break;
                    case nameof(AnalyticsEnabled):
                        if (bool.TryParse(xn.InnerText, out flag))
                            instance.AnalyticsEnabled = flag;
                        break;
                }
            }
            return instance;
        }
    }
}
