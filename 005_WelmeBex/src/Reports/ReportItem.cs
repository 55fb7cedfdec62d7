using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using App.Timing;

namespace Reports {
	/// <summary>
	/// Base class for report items.
	/// </summary>
	public abstract partial class ReportItem {
		/// <summary>
		/// Write item content as XML.
		/// </summary>
		protected abstract void WriteXmlContent(XmlWriter writer, CultureInfo cultureInfo);

		/// <summary>
		/// Make copy of this object.
		/// </summary>
		public abstract ReportItem Copy();
		/// <summary>
		/// Compare this report item with another for equality.
		/// </summary>
		/// <param name="other">Another report item.</param>
		public abstract bool IsSameAs(ReportItem other);

		/// <summary>
		/// Item title.
		/// </summary>
		public abstract string Title {
			// Derived types supply the title; the base type stores no value for it.
			get;
		}
		/// <summary>
		/// Item description.
		/// </summary>
		public abstract string Description {
			get;
		}

		/// <summary>
		/// Create report item.
		/// </summary>
		/// <param name="textId">Text display id.</param>
		protected ReportItem(string textId) {
			// No check is made here, so a null id is stored as given.
			TextId = textId;
		}

		/// <summary>
		/// <inheritdoc cref="object.ToString"/>
		/// </summary>
		public override string ToString() {
			// The text id is returned unchanged, so a null id yields a null string.
			return TextId;
		}

		private string m_targetDisplay;
		/// <summary>
		/// This map is static, so every report item shares one set of parser descriptors.
		/// </summary>
		private static readonly Dictionary<string, ParserDescriptor> s_parserDescriptors = new Dictionary<string, ParserDescriptor>();
		private CacheMode m_cacheMode;
		private string m_textId;
	}
}
