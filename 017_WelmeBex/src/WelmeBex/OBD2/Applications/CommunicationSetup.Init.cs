/*
 * Creates the four extra controls before Init sets them up. An Initialize call is then needed to
 * attach the context, subscribe to its dispatcher messages and build the baud-rate panel, and the
 * one-argument overload uses the class's default rate list.
 */
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	partial class CommunicationSetup
	{
		public CommunicationSetup()
		{
			this._AutoPortConfigurationCheckBox = new CheckBox();
			this._LowLatencyPortRadioButton = new RadioButton();
			this._otherLatencyTextBox = new TextBox();
			this._decreasePortLatencyButton = new Button();
			
			this.Init();
		}
		
		public void Initialize(IContext context, int[] baudRates)
		{
			this.mContext = context;
			this.mContext.MessageDispatcher.MessageReceived += MessageDispatcher_MessageReceived;
			this.mBaudRates = baudRates;
			this._InitBaudRatePanel();
		}

		public void Initialize(IContext context)
		{
			this.Initialize(context, defaultRate);
		}
	}
}
