/*
 * Wraps PID responses and PID selections as list items that can be written to XML and read back.
 * PidResultElement holds a response and reports its value, units and module from it; it writes an
 * element-node section for plugin PIDs, then a response section, and FromXml reads them in that
 * same order. PluginNode and ElementNode each pair their element name with a FromXmlNode factory
 * through Descriptor, and that factory returns null when nothing can be rebuilt. NamedValue passes
 * a PID-derived key and a string to its base.
 */
using System;
using System.Globalization;
using System.Xml;

namespace App.Options
{
	internal class PidResultElement : PidEntry
	{
		/// <summary>
		/// Set by the constructor and replaced through the PIDResponse setter; Value, Units,
		/// Module, FormatValue and WriteXmlBody all read it, so they always reflect the latest
		/// response.
		/// </summary>
		private __na28b7067b65d4c2e73b8f18c.ChangeInfo response;

		/// <summary>
		/// The base receives the display name and a second value, both taken from the PID of the
		/// same response, before the response is stored.
		/// </summary>
		public PidResultElement(__na28b7067b65d4c2e73b8f18c.ChangeInfo info)
			: base(GetDisplayName(info.__nac099fb446c1fc257278798f()), info.__nac099fb446c1fc257278798f().__n1a42e6f9d7a71f60602814e6())
		{
			response = info;
		}

		public __na28b7067b65d4c2e73b8f18c.ChangeInfo PIDResponse
		{
			get
			{
				return response;
			}
			internal set
			{
				response = value;
				iw(value.__n51c86e0c61c6f676dc2d2fb2());
			}
		}

		public override string Value => Changes.__n084fed08b978af4d7d196a74.__n1c330a92a73af6049e8bff39(response, false, default(__n67586e98fad27da0b9968bc0.__n8f11b05da785e43e713d0377));

		public override string Units => response.__nf3df2f716cab25f204f1edc8();

		public override string Module => ((SelectionResults.IListItem)new SelectionResults.PidItem(response.__nac099fb446c1fc257278798f())).__n5d01e879bb6e41e3ced056ae();

		/// <summary>
		/// Converts the raw number through the response, which also supplies the second argument,
		/// then rounds to a digit count taken from the response's PID; for example, a converted
		/// 12.3456 with a count of 2 gives "12.35". ToString uses the current culture.
		/// </summary>
		protected override string FormatValue(double value)
		{
			return Math.Round(response.__n74df49befd073cdfa0a2657f(value, response.__na5a9a326b1e1226ea2f0248b()), response.__nac099fb446c1fc257278798f().__nc8c31671bde0207ab96cf84a()).ToString();
		}

		/// <summary>
		/// Plugin-type PIDs get a name built from the plugin text resource and the PID; any other
		/// PID supplies the name itself.
		/// </summary>
		internal static string GetDisplayName(PidModel.EditablePid pid)
		{
			if (pid is PidModel.__na28b7067b65d4c2e73b8f18c)
			{
				return __n9385514d971afeefb74d9e1a.__ne52d9c508c502347344d8c07.__n90239d21e5b24b2101ba0e01(WelmeBex.Resources.General.Strings.PluginText, pid);
			}
			return pid.__n4bcdb75553f459390ef8599e();
		}

		protected override void WriteXmlBody(XmlWriter writer, CultureInfo culture)
		{
			// Only plugin PIDs get the leading element-node section, so that FromXml can rebuild
			// the PID before it parses the response. The response section is written in every
			// case.
			if (response.__nac099fb446c1fc257278798f() is PidModel.__na28b7067b65d4c2e73b8f18c pluginPid)
			{
				ElementNode elementNode = new ElementNode(global::F.A.ADc(pluginPid));
				writer.WriteStartElement((string)global::App.Text.StringDecoder.elo());
				SelectionResults.IListItem.__n8eca73d9d0767430a92af7ef(elementNode, writer, culture);
				writer.WriteEndElement();
			}
			writer.WriteStartElement((string)global::App.Text.StringDecoder.epu());
			response.__nafd335e41d3bbca938bfd9e1(writer, culture);
			writer.WriteEndElement();
		}

		internal static PidResultElement FromXml(XmlNode node, CultureInfo culture, Changes.IScanToolDevice device)
		{
			// Checks for the element-node section first, mirroring the order WriteXmlBody uses.
			XmlElement xmlElement = node[(string)global::App.Text.StringDecoder.elo()];
			if (xmlElement != null)
			{
				ElementNode elementNode = SelectionResults.IListItem.__n1ee526ad4086cd8c312cc788(xmlElement, culture) as ElementNode;
				// If the section is present but does not yield a plugin PID, the method returns
				// null rather than falling back to the plain response path below.
				if (elementNode != null && elementNode.__nac099fb446c1fc257278798f() is PidModel.__na28b7067b65d4c2e73b8f18c)
				{
					// The response is parsed with a value obtained from the device and with the
					// restored PID, so plugin responses are bound to their definition.
					return new PidResultElement(__na28b7067b65d4c2e73b8f18c.__ndbc1b4c900ffe48d575b5da5.__n4a64a107f0cb32536e5bce6c(node[(string)global::App.Text.StringDecoder.epu()], culture, device.__n33a3348c740d6defe767734a().__n582e23a2b12d15539e705886(), (PidModel.EditablePid)elementNode.__nac099fb446c1fc257278798f()));
				}
				return null;
			}
			XmlElement xmlElement2 = node[(string)global::App.Text.StringDecoder.epu()];
			if (xmlElement2 != null)
			{
				__na28b7067b65d4c2e73b8f18c.ChangeInfo info = __na28b7067b65d4c2e73b8f18c.ChangeInfo.__n4a64a107f0cb32536e5bce6c(xmlElement2, culture, device.__n33a3348c740d6defe767734a().__n582e23a2b12d15539e705886());
				// A response that fails to parse gives null, as does a node with neither section.
				if (info != null)
				{
					return new PidResultElement(info);
				}
			}
			return null;
		}
	}
	public class PluginNode : SelectionResults.PidItem
	{
		/// <summary>
		/// Assigned once in the static constructor. It is used both as Identifier and as the
		/// descriptor key, so writing and reading agree on the element name.
		/// </summary>
		private static readonly string ElementName;

		static PluginNode()
		{
			ElementName = (string)global::App.Text.StringDecoder.elp();
		}

		public override string Identifier => ElementName;

		public static SelectionResults.__ne52d9c508c502347344d8c07 Descriptor
		{
			get
			{
				// Builds a new descriptor on each access; it pairs the element name with
				// FromXmlNode so a reader can dispatch on the element.
				return new SelectionResults.__ne52d9c508c502347344d8c07(ElementName, new Func<XmlNode, CultureInfo, SelectionResults.IListItem>(FromXmlNode));
			}
		}

		public PluginNode(PidModel.PidRecord record)
			: base(record)
		{
		}

		protected override void WriteXmlBody(XmlWriter writer, CultureInfo culture)
		{
			writer.WriteStartElement((string)global::App.Text.StringDecoder.DecodeText111());
			base.__nac099fb446c1fc257278798f().__nafd335e41d3bbca938bfd9e1(writer, culture, false);
			writer.WriteEndElement();
		}

		public static PluginNode FromXmlNode(XmlNode node, CultureInfo culture)
		{
			PidModel.PidRecord record;
			// A text child is preferred and parsed by the helper; otherwise the full PID element
			// is read and passed through another helper. Either path can yield null, which gives a
			// null node.
			if (node[(string)global::App.Text.StringDecoder.elq()] != null)
			{
				record = PidModel.PidHelper.__nf15cece2f22b2edbd25b49c6(node[(string)global::App.Text.StringDecoder.elq()].InnerText);
			}
			else
			{
				record = PidModel.PidHelper.__ne29f54351c2807f0b4d21f07((PidModel.PidRecord)PidModel.EditablePid.__n4a64a107f0cb32536e5bce6c(node[(string)global::App.Text.StringDecoder.DecodeText111()], culture));
			}
			if (record == null)
			{
				return null;
			}
			return new PluginNode(record);
		}

		public override SelectionResults.IListItem Clone()
		{
			// The clone wraps the same record reference as this node.
			return new PluginNode((PidModel.PidRecord)base.__nac099fb446c1fc257278798f());
		}

		public override PidModel.EditablePid[] GetChildren()
		{
			PidModel.PidRecord record = (PidModel.PidRecord)base.__nac099fb446c1fc257278798f();
			// Only records of this subtype list themselves as their single child; every other
			// record reports no children.
			if (record is PidModel.__n452ba1ddef80246c48be7690)
			{
				return new PidModel.EditablePid[1] { record };
			}
			return new PidModel.EditablePid[0];
		}
	}
	public class ElementNode : SelectionResults.PidItem
	{
		private static readonly string ElementName;

		/// <summary>
		/// Stays null when the parameterless constructor is used; WriteXmlBody, GetLabel and Clone
		/// all pass it on.
		/// </summary>
		private global::F.b source;

		static ElementNode()
		{
			ElementName = (string)global::App.Text.StringDecoder.elo();
		}

		internal global::F.b Source => source;

		public override string DisplayName => ElementName;

		public static SelectionResults.__ne52d9c508c502347344d8c07 Descriptor
		{
			get
			{
				return new SelectionResults.__ne52d9c508c502347344d8c07(ElementName, new Func<XmlNode, CultureInfo, SelectionResults.IListItem>(FromXmlNode));
			}
		}

		public ElementNode()
			: base((PidModel.EditablePid)PidModel.EditablePid.__n3202807fd634ca9d5214ea93().__n6b80940134feac882f8e6779)
		{
		}

		internal ElementNode(global::F.b source)
			: base((PidModel.EditablePid)source.cZa)
		{
			this.source = source;
		}

		protected override void WriteXmlBody(XmlWriter writer, CultureInfo culture)
		{
			global::F.A.ADb(source, writer, culture);
		}

		/// <summary>
		/// Returns null when no source can be read from the node, so callers must handle a missing
		/// item.
		/// </summary>
		public static ElementNode FromXmlNode(XmlNode node, CultureInfo culture)
		{
			global::F.b elementSource = global::F.A.ADB(node, culture);
			if (elementSource == null)
			{
				return null;
			}
			return new ElementNode(elementSource);
		}

		public override SelectionResults.IListItem Clone()
		{
			return new ElementNode(source);
		}

		public override string GetLabel(ResourceKeys.SettingsStore settings)
		{
			return source.ADD(settings);
		}

		public override PidModel.EditablePid[] GetChildren()
		{
			return new PidModel.EditablePid[0];
		}
	}
	internal class NamedValue : PropertyBase
	{
		public NamedValue(PidModel.EditablePid pid, string value)
			: base(pid.__n1a42e6f9d7a71f60602814e6(), value)
		{
		}
	}
}
