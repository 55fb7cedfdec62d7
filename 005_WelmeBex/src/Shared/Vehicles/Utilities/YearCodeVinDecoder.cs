/*
 * Maps a single VIN year character to a model year, such as "A" to 2010 and "L" to 1990. The 30
 * entries cover 1990 through 2019 once each; the capacity of 40 only presizes the dictionary.
 */
using System.Collections.Generic;
using NineRays.Obfuscator;

namespace Shared.Vehicles.Utilities
{
	static class YearCodeVinDecoder
	{
		private static Dictionary<string, int> yearLookup = new Dictionary<string, int>(40)
			{
				{"Y", 2000},
				{"1", 2001},
				{"2", 2002},
				{"3", 2003},
				{"4", 2004},
				{"5", 2005},
				{"6", 2006},
				{"7", 2007},
				{"8", 2008},
				{"9", 2009},
				{"A", 2010},
				{"B", 2011},
				{"C", 2012},
				{"D", 2013},
				{"E", 2014},
				{"F", 2015},
				{"G", 2016},
				{"H", 2017},
				{"J", 2018},
				{"K", 2019},
				{"L", 1990},
				{"M", 1991},
				{"N", 1992},
				{"P", 1993},
				{"R", 1994},
				{"S", 1995},
				{"T", 1996},
				{"V", 1997},
				{"W", 1998},
				{"X", 1999}
			};
	}
}
