/*
 * A user control that shows one owner's first and last name, home and mobile phone numbers and
 * address in text boxes. Each text box is bound to the matching property of an OwnerInformation.
 * Initialize must be called after construction to set up the bindings and the error sink. Calling
 * it a second time would bind each Text property twice, which Windows Forms rejects with an
 * exception.
 */
using System;
using System.Windows.Forms;

using WelmeBex.Common;
using WelmeBex.OBD2;

using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces.OBD2
{
    public partial class OwnerInformationEditor : UserControl
    {
        #region Member Data
        private IErrorDisplay m_ErrorDisplay;
        private OwnerInformation m_OwnerInformation;
        #endregion
    
        public OwnerInformationEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes control for error display and data editing
        /// </summary>
        /// <param name="errorDisplay">error display form or tab page</param>
        /// <param name="ownerInformation">owner information to be edited</param>
        public void Initialize(IErrorDisplay errorDisplay, OwnerInformation ownerInformation)
        {
            m_ErrorDisplay = errorDisplay;
            m_OwnerInformation = ownerInformation;
            // Binding by property name means the OwnerInformation must expose these exact property
            // names, or adding the binding fails. Text typed into a box is written back to the
            // bound object.
            firstNameTextBox.DataBindings.Add("Text", ownerInformation, "FirstName");
            lastNameTextBox.DataBindings.Add("Text", ownerInformation, "LastName");
            homePhoneTextBox.DataBindings.Add("Text", ownerInformation, "HomePhoneNumber");
            mobilePhoneTextBox.DataBindings.Add("Text", ownerInformation, "MobilePhoneNumber");
            addressTextBox.DataBindings.Add("Text", ownerInformation, "Address");
        }

        private void DisplayError(Exception err)
        {
            // Forwards to the sink passed to Initialize, so this can only be used after Initialize
            // has run.
            m_ErrorDisplay.DisplayError(err);
        }
    }
}
