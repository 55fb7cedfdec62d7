/*
 * Nests helper types inside the partial HistoryStore, and only the comparison helper has code.
 */
using System;

namespace History
{
    public partial class HistoryStore : IHistoryStore, IDisposable
    {
        private sealed class ReferenceHolder<T> where T : class, IRankable, new()
        {
        }

        private sealed class ItemCache<T> where T : class, IRankable, new()
        {
        }

        private sealed class ObjectPool<T> where T : class, IRankable, new()
        {
            internal class ComparisonHelper
            {
                /// <summary>
                /// The cast throws InvalidCastException for an argument that is not IRankable and
                /// NullReferenceException for null, before GetRank runs.
                /// </summary>
                internal static int RankOf(object item)
                {
                    return ((IRankable)item).GetRank();
                }
            }
        }
    }
}
