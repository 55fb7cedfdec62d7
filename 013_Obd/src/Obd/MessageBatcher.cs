/*
 * Handles batching of frame messages for a session and subscribes to the session's disconnects.
 * Items are split into consecutive batches, each capped by a count and by the total header size of
 * its messages. A batch stops at the first item that would exceed the size cap, so item order is
 * preserved and nothing is skipped. An item too large to fit even on its own aborts enumeration
 * with an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obd
{
    public partial class MessageBatcher : HostWrapper, Requests.IProtocolCapabilities
    {
        private System.Collections.Generic.Dictionary<App.Caching.ModelElement, byte> elementIndexes;
        internal App.Caching.ItemMap batchBuffer = new App.Caching.ItemMap();
        private int batchCount;
        /// <summary>
        /// Item-count cap for a single batch.
        /// </summary>
        internal const int MaxBatchSize = 5;
        private int workerCount;
        private bool busy;
        private readonly Commands.ConfigurationHolder configuration = new Commands.ConfigurationHolder();

        internal MessageBatcher(ChatSession session) : base(session)
        {
            session.Disconnected += new System.EventHandler(OnDisconnected);
        }

        /// <summary>
        /// Groups frame counters into three lists plus per-address lists, keeping the references it
        /// is given.
        /// </summary>
        private struct BatchBuckets
        {
            private readonly System.Collections.Generic.List<FrameCounter> primary;
            private readonly System.Collections.Generic.List<FrameCounter> secondary;
            private readonly System.Collections.Generic.List<FrameCounter> tertiary;
            private readonly System.Collections.Generic.Dictionary<EcuAddress, System.Collections.Generic.List<FrameCounter>> byAddress;

            internal BatchBuckets(System.Collections.Generic.List<FrameCounter> primary, System.Collections.Generic.List<FrameCounter> secondary, System.Collections.Generic.List<FrameCounter> tertiary, System.Collections.Generic.Dictionary<EcuAddress, System.Collections.Generic.List<FrameCounter>> byAddress)
            {
                this.primary = primary;
                this.secondary = secondary;
                this.byAddress = byAddress;
                this.tertiary = tertiary;
            }
        }

        internal class BatchState
        {
            private App.Caching.ItemMap items;
            private System.Collections.Generic.List<EcuAddress> addresses;
            private bool complete;
        }

        /// <summary>
        /// Lazy iterator, so its checks and exceptions run only during enumeration and an empty
        /// list yields nothing. With a size limit of 5, a weight cap of 8 and header sizes 3, 4, 2,
        /// 6, the result is a first batch of 3 and 4, because adding 2 would reach 9, and then a
        /// second batch of 2 and 6, whose total of exactly 8 is allowed.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Collections.Generic.List<FrameCounter>> SplitIntoBatches(int sizeLimit, System.Collections.Generic.List<FrameCounter> items, int maxWeight)
        {
            int offset = 0;
            while (offset < items.Count)
            {
                int count = System.Math.Min(sizeLimit, items.Count - offset);
                System.Collections.Generic.List<FrameCounter> batch = new System.Collections.Generic.List<FrameCounter>(count);
                int weight = 0;
                for (int i = 0; i < count; i++)
                {
                    FrameCounter item = items[i + offset];
                    int size = item.Message.Header.Size;
                    if (size + weight > maxWeight)
                    {
                        break;
                    }
                    weight += size;
                    batch.Add(item);
                }
                if (batch.Count == 0)
                {
                    // Reached only when the next item alone exceeds maxWeight. Without this check
                    // the offset would never advance and the loop would not end.
                    throw new System.InvalidOperationException(string.Format((string)App.StringDecoding.StringDecoder.DecodeBatchTooLargeFormat(), maxWeight));
                }
                offset += batch.Count;
                yield return batch;
            }
        }
    }
}
