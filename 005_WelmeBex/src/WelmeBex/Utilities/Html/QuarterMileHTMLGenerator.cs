/*
 * Declares a static class whose body holds no members.
 */
using System.Xml.XPath;
using WelmeBex.Resources;

namespace WelmeBex.Utilities.Html
{
	public static class QuarterMileHTMLGenerator
	{
	}
}
