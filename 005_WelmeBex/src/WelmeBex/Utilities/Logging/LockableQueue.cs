/*
 * Queue that carries its own lock object so code sharing it across threads can lock on SyncLock
 * around each access, because Queue<T> methods do no locking of their own.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    public class LockableQueue<T> : Queue<T>
    {
        private object syncLock = new object();

        public object SyncLock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return syncLock; }
        }

        /// <summary>
        /// Only the setter exists, so the value can be stored but not read.
        /// </summary>
        private int id;

        internal int Id
        {
            set { this.id = value; }
        }
    }
}
