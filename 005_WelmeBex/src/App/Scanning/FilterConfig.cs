namespace App.Scanning
{
	/// <summary>
	/// Holds the query result it was created with.
	/// </summary>
	public  class FilterConfig
	{
        /// <summary>
        /// Set once by the constructor and never replaced afterwards.
        /// </summary>
        private readonly App.Resources.QueryResult mQueryResult;
		/// <summary>
		/// creates a new instance of the filter configuration
		/// </summary>
        public FilterConfig(App.Resources.QueryResult e) => mQueryResult = e;

	}
}
