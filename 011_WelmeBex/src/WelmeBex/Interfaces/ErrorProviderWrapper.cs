/*
 * Marks invalid controls on a form with one shared ErrorProvider message and tracks which ones are
 * marked, so HasErrors tells whether any remain.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using WelmeBex.Interfaces.Properties;

namespace WelmeBex.Interfaces
{
    public class ErrorProviderWrapper
    {
        #region Private Members

        private ErrorProvider _errorProvider = new ErrorProvider();
        /// <summary>
        /// Mirrors the controls now showing the icon; SetError and ClearError skip controls already
        /// in it or absent from it, so it never holds duplicates.
        /// </summary>
        private List<Control> _shownErrorList = new List<Control>();

        #endregion

        #region public properties

        public bool HasErrors
        {
            get { return _shownErrorList.Count > 0; }
        }

        #endregion

        #region Public Methods

        public void SetError(Control control)
        {
            if (!_shownErrorList.Contains(control))
            {
                _errorProvider.SetError(control, Properties.Resources.InvalidValueText);
                _shownErrorList.Add(control);
            }
        }

        public void ClearError(Control control)
        {
            if (_shownErrorList.Contains(control))
            {
                // An empty message removes the error icon from the control.
                _errorProvider.SetError(control, string.Empty);
                _shownErrorList.Remove(control);
            }
        }

        #endregion
    }
}
