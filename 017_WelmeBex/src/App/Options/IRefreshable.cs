/*
 * Refreshable object exposing whether it is ready, alongside Refresh.
 */
using System.Xml.Serialization;

namespace App.Options
{
	internal interface IRefreshable
	{
		void Refresh();

		bool IsReady { get; }
	}
}
