/*
 * Runs delegates either on the thread that owns a control or on a thread pool thread. The two Sync
 * methods differ only in waiting: from another thread SyncExecute queues the call with BeginInvoke
 * and returns at once, while SyncExecuteInvoke blocks until the owning thread has run it. Both run
 * the delegate inline when already on the owning thread.
 */
namespace WelmeBex.Common
{
    using System;
    using System.Windows.Forms;

    // used to update the user interface from other threads
    // ex: ThreadHelper.SyncExecute(this, delegate() { this.treeData.SelectedNode = null; this.comboBoxPID.Items.Clear(); });
    // or: ThreadHelper.AsyncExecute(delegate() { this.textBoxScriptConsole.AppendText(console); });
    // note: cross-thread operations are not supported and you can't access some Control.xyz properties/methods (e.g., this.Invoke) from a spawned thread

    public static class ThreadHelper
    {
        // if the 'control' doesn't require cross-thread access, then invoke directly
        // otherwise use BeginInvoke to queue the method on the thread in charge of this 'control'
        public static void SyncExecute(Control control, MethodInvoker del)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(del);
            }
            else
            {
                del();
            }
        }

        // synchronous operation on the thread in charge of 'control'
        // if 'control' doesn't require cross-thread access, then invoke directly
        // otherwise use Invoke to call the method on the thread in charge of this 'control'
        public static void SyncExecuteInvoke(Control control, MethodInvoker del)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(del);
            }
            else
            {
                del();
            }
        }

        // runs the method on a thread pool thread after setting the culture
        public static void AsyncExecute(MethodInvoker del)
        {
            BeginExecute(
                delegate() 
                {
                    // Sets the culture on the pool thread before the work runs, so the work uses
                    // the culture Localization.SetCulture chooses rather than whatever the pool
                    // thread already had.
                    Localization.SetCulture();
                    del();
                });
        }

        private static void BeginExecute(MethodInvoker del)
        {
            // Delegate BeginInvoke runs the wrapper on a thread pool thread; the completion
            // callback calls EndInvoke so every BeginInvoke is paired with its EndInvoke.
            del.BeginInvoke(delegate(IAsyncResult ar) { del.EndInvoke(ar); }, null);
        }
    }
}
