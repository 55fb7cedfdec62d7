using System.Text;
using App.Text;

namespace a
{
	/// <summary>
	/// Texts of the OBD2 application screens (control and resource names), hidden like the
	/// program's other texts. Each accessor decodes its fixed slice of one byte table anew on every
	/// call and returns it typed as object, so callers cast it to string. The table did not come
	/// with the program, so it holds the StandInTable letters.
	/// </summary>
	internal sealed class gd
	{
		private static readonly object textData = StandInTable.Create(660);

		private static readonly Encoding textEncoding = Encoding.Unicode;

		internal static object ejw()
		{
			return textEncoding.GetString((byte[])textData, 0, 20);
		}

		internal static object ejx()
		{
			return textEncoding.GetString((byte[])textData, 20, 20);
		}

		internal static object ekj()
		{
			return textEncoding.GetString((byte[])textData, 40, 20);
		}

		internal static object ekk()
		{
			return textEncoding.GetString((byte[])textData, 60, 20);
		}

		internal static object ekm()
		{
			return textEncoding.GetString((byte[])textData, 80, 20);
		}

		internal static object eko()
		{
			return textEncoding.GetString((byte[])textData, 100, 20);
		}

		internal static object eku()
		{
			return textEncoding.GetString((byte[])textData, 120, 20);
		}

		internal static object epu()
		{
			return textEncoding.GetString((byte[])textData, 140, 20);
		}

		internal static object eqo()
		{
			return textEncoding.GetString((byte[])textData, 160, 20);
		}

		internal static object eqy()
		{
			return textEncoding.GetString((byte[])textData, 180, 20);
		}

		internal static object erx()
		{
			return textEncoding.GetString((byte[])textData, 200, 20);
		}

		internal static object esr()
		{
			return textEncoding.GetString((byte[])textData, 220, 20);
		}

		internal static object ess()
		{
			return textEncoding.GetString((byte[])textData, 240, 20);
		}

		internal static object est()
		{
			return textEncoding.GetString((byte[])textData, 260, 20);
		}

		internal static object esu()
		{
			return textEncoding.GetString((byte[])textData, 280, 20);
		}

		internal static object esv()
		{
			return textEncoding.GetString((byte[])textData, 300, 20);
		}

		internal static object esw()
		{
			return textEncoding.GetString((byte[])textData, 320, 20);
		}

		internal static object esx()
		{
			return textEncoding.GetString((byte[])textData, 340, 20);
		}

		internal static object esy()
		{
			return textEncoding.GetString((byte[])textData, 360, 20);
		}

		internal static object esz()
		{
			return textEncoding.GetString((byte[])textData, 380, 20);
		}

		internal static object eta()
		{
			return textEncoding.GetString((byte[])textData, 400, 20);
		}

		internal static object etb()
		{
			return textEncoding.GetString((byte[])textData, 420, 20);
		}

		internal static object etc()
		{
			return textEncoding.GetString((byte[])textData, 440, 20);
		}

		internal static object etd()
		{
			return textEncoding.GetString((byte[])textData, 460, 20);
		}

		internal static object ete()
		{
			return textEncoding.GetString((byte[])textData, 480, 20);
		}

		internal static object etf()
		{
			return textEncoding.GetString((byte[])textData, 500, 20);
		}

		internal static object etg()
		{
			return textEncoding.GetString((byte[])textData, 520, 20);
		}

		internal static object eth()
		{
			return textEncoding.GetString((byte[])textData, 540, 20);
		}

		internal static object eti()
		{
			return textEncoding.GetString((byte[])textData, 560, 20);
		}

		internal static object etj()
		{
			return textEncoding.GetString((byte[])textData, 580, 20);
		}

		internal static object etk()
		{
			return textEncoding.GetString((byte[])textData, 600, 20);
		}

		internal static object etl()
		{
			return textEncoding.GetString((byte[])textData, 620, 20);
		}

		internal static object etm()
		{
			return textEncoding.GetString((byte[])textData, 640, 20);
		}
	}
}
