/*
 * Contract for showing an exception as an error and clearing it again.
 */
using System;

namespace WelmeBex.Interfaces
{
    public interface IErrorDisplay
    {
        void DisplayError(Exception ex);

        void ClearError();
    }
}
