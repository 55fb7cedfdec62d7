/*
 * Holds an operation's success flag, cancel flag, error and described target.
 */
using System;
using Communication;

namespace Obd
{
    public class OperationResult
    {
        private bool _Success;
        private Exception _Error;
        private bool _Canceled;
        private DescribedTarget _Target;
    }
}
