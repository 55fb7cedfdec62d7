/*
 * Ties a profile record, by index, to one product version of that profile's package, chosen once
 * in the constructor. It takes the only version when there is exactly one. Otherwise it tries a
 * version matched against a number read from the binding's name, and if none matches it takes the
 * package's first version.
 */
using System;
using System.Linq;

using App.StringDecoding;

namespace App.Telemetry
{
  public partial class ComponentBinding
  {
    private readonly ProductVersion version;
    private readonly int index;
    private readonly ProfileRecord profile;
    private int count;

    internal ComponentBinding(ProfileRecord profile, int index)
    {
      this.profile = profile;
      this.index = index;
      if (profile.Package.Versions.Length == 1)
      {
        version = profile.Package.Versions[0];
        return;
      }
      ParseState state = new ParseState();
      string name = Name;
      // The number is parsed from the fourth character on. If that tail isn't an integer, matching
      // is skipped and the fallback below applies.
      if (name.StartsWith((string) StringDecoder.DecodeAt97772Len6(), StringComparison.OrdinalIgnoreCase) && int.TryParse(name.Substring(3), out state.ParsedNumber))
      {
        version = profile.Package.Versions.FirstOrDefault(state.Matches);
      }
      if (Version == null)
      {
        // First throws when the package has no versions.
        version = profile.Package.Versions.First();
      }
    }

    public override string ToString() => string.Format((string) StringDecoder.DecodeAt97728Len24(), Name, Description);

    private sealed class ParseState
    {
      public int ParsedNumber;
    }
  }
}
