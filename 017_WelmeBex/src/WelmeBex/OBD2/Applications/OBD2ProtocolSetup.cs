/*
 * Fills a drop-down list with a description of every CommunicationProtocol value and keeps a
 * parallel list, so a selected index maps back to its enum value. Once Initialize supplies a
 * context, the saved default protocol is selected. Each later change of selection is written back
 * to the preferences, and any exception from that write goes to the context's status display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// A control that handles setup of OBD2 communication parameters
    /// </summary>
    public partial class OBD2ProtocolSetup : UserControl
    {
        public OBD2ProtocolSetup()
        {
            InitializeComponent();

            // Item i in the combo box describes protocols[i]; the Protocol getter and setter
            // depend on this matching order.
            protocols = new List<CommunicationProtocol>((CommunicationProtocol[])Enum.GetValues(typeof(CommunicationProtocol)));
            foreach (CommunicationProtocol protocol in protocols)
            {
                ProtocolComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(protocol));
            }
            // This runs before Initialize, so context is still null and the SelectedIndexChanged
            // it raises saves nothing.
            ProtocolComboBox.SelectedIndex = 0;
        }

        private IContext context;
        private List<CommunicationProtocol> protocols;

        /// <summary>
        /// Gets or sets the OBD2 Communication protocol.
        /// </summary>
        /// <value>The protocol.</value>
        public CommunicationProtocol Protocol
        {
            get
            {
                return protocols[ProtocolComboBox.SelectedIndex];
            }
            set
            {
                ProtocolComboBox.SelectedIndex = protocols.IndexOf(value);
                if (context != null)
                {
                    context.Preferences.Communications.DefaultProtocol = value;
                }
            }
        }

        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        public void Initialize(IContext context)
        {
            this.context = context;
            // Selecting the saved protocol also stores it again, both here and through
            // SelectedIndexChanged if the index moves.
            this.Protocol = context.Preferences.Communications.DefaultProtocol;
        }

        private void DisplayError(Exception e)
        {
            context.StatusDisplay.DisplayError(e);
        }

        private void ProtocolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning the current selection to itself reuses the setter, which saves it as
                // the default.
                this.Protocol = this.Protocol;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
