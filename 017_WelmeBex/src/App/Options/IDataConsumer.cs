/*
 * Anything given the host context through Consume to read services.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace App.Options
{
	public interface IDataConsumer
	{
		void Consume(IHostContext host);
	}
}
