/*
 * Outcome of writing one setting to a vehicle module: whether it succeeded and, if not, why.
 */
namespace Customizations
{
    public class StatusUpdate
    {
        private readonly bool succeeded;
        private readonly string error;

        public StatusUpdate(bool succeeded, string error)
        {
            this.succeeded = succeeded;
            this.error = error;
        }

        /// <summary>
        ///     Whether the setting was written.
        /// </summary>
        public bool __n3637c4e41f92194b90b55167()
        {
            return succeeded;
        }

        /// <summary>
        ///     Why the write failed, or null.
        /// </summary>
        public string __nf9eb3181262795616ce6f4fa()
        {
            return error;
        }
    }
}
