/*
 * Message-only exception whose single constructor forwards its text to System.Exception.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class WizardClearException : System.Exception
    {
        public WizardClearException(string message)
            : base(message)
        { }
    }
}
