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
        public bool Succeeded()
        {
            return succeeded;
        }

        /// <summary>
        ///     Why the write failed, or null.
        /// </summary>
        public string GetErrorMessage()
        {
            return error;
        }
    }
}
