/*
 * Works out from a copy of the given bindings whether the candidates share names or point at the
 * same target. It sets two flags once, in the constructor. With zero or one candidate, both flags
 * stay false. Otherwise, SelectionState holds the first candidate so the rest can be compared to
 * it, and PredicateCache keeps shared delegates in static fields so each is built once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using App.Telemetry;

namespace Selection
{
  public partial class CandidateSelector
  {
    private readonly List<ComponentBinding> candidates;
    private readonly bool namesMatch;
    private readonly bool sameTarget;
    private string selectedName;

    internal CandidateSelector(IEnumerable<ComponentBinding> bindings)
    {
      candidates = new List<ComponentBinding>(bindings);
      if (candidates.Count > 1)
      {
        SelectionState state = new SelectionState();
        state.FirstCandidate = candidates[0];
        int matchCount = CandidateNames.Count(PredicateCache.StringPredicate ?? (PredicateCache.StringPredicate = PredicateCache.Instance.IsMatchingName));
        // This test allows one name that doesn't match. With four candidates, three matches gives
        // 3 >= 3 and sets the flag, but two matches does not.
        namesMatch = matchCount >= candidates.Count - 1;
        if (CompareByName && CandidateNames.Skip(1).All(state.HasSameName))
        {
          // Identical names count as one target rather than as matching names, and the version
          // checks below are skipped.
          namesMatch = false;
          sameTarget = true;
          return;
        }
        if (!CompareByName)
        {
          sameTarget = candidates.Skip(1).All(state.MatchesFirst);
          if (!IgnoreVersions)
          {
            // This step can only raise sameTarget to true and never clears it. Every candidate
            // must have a version before the versions are compared.
            if (candidates.All(PredicateCache.VersionPredicate ?? (PredicateCache.VersionPredicate = PredicateCache.Instance.HasVersion)) && candidates.Skip(1).All(state.HasSameVersion))
            {
              sameTarget = true;
            }
          }
        }
      }
    }

    [Serializable]
    private sealed class PredicateCache
    {
      public static Func<string, bool> StringPredicate;
      public static Func<ComponentBinding, bool> VersionPredicate;
      public static Func<ComponentBinding, string> NameSelector;
      public static readonly PredicateCache Instance = new PredicateCache();
    }

    private sealed class SelectionState
    {
      public ComponentBinding FirstCandidate;
    }
  }
}
