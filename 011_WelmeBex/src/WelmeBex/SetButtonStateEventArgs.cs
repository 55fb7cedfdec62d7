/*
 * Event data carrying one flag that says whether a button should be enabled; it is set once in the
 * constructor and cannot change afterwards.
 */
namespace WelmeBex
{
    using System;

    public class SetButtonStateEventArgs : EventArgs
    {       
        public SetButtonStateEventArgs(bool buttonEnabled)
        {
            buttonEnabled_ = buttonEnabled;
        }

        internal bool ButtonEnabled
        {
            get { return this.buttonEnabled_; }
        }
        bool buttonEnabled_;
    }
}
