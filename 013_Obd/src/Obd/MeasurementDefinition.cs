/*
 * Base for measurement kinds: it fixes a key, a fuel parameter source and a display name, and
 * leaves titles, texts, availability and XML detail output to subclasses. ToString joins the
 * display name, the source and one of two texts chosen by IsWithinLimits.
 */
using System.Globalization;
using System.Xml;

using App.StringDecoding;
using WelmeBex.Resources.General;
using Units;

namespace Obd
{
    public abstract partial class MeasurementDefinition
    {
        #region constructor

        internal MeasurementDefinition(string key, FuelParameter source) : this(key, source, false) { }

        internal MeasurementDefinition(string key, FuelParameter source, bool manufacturerDefinedSegment)
        {
            this.key	= key;
            Source		= source;

            // Manufacturer-defined segments all share one resource text, while others are named by
            // parsing the source parameter.
            displayName = manufacturerDefinedSegment ? Strings.ManufacturerDefinedText : ParseSegmentName(source);
        }
        #endregion

        #region public methods

        public override string ToString()
        {
            return string.Format((string)StringDecoder.algx(), DisplayName, Source, IsWithinLimits ? StringDecoder.algz() : StringDecoder.algy());
        }
        #endregion

        #region protected methods

        protected abstract string GetTitle();
        protected abstract string GetSubtitle();
        protected abstract string GetHeaderText();
        protected abstract string GetValueText();
        protected abstract bool IsAvailable();

        public abstract void WriteDetailXml(XmlWriter writer, CultureInfo ci);
        #endregion

        #region Fields
        private static readonly int typeCount = 4;
        /// <summary>
        /// A shared slack of 1e-7 that range checks in derived and related types add to each bound.
        /// </summary>
        internal static readonly double Tolerance = 0.0000001d;

        private readonly string displayName;
        private readonly string key;
        protected FuelParameter Source;
        private UnitOptions unitOptions;
        #endregion
    }
}
