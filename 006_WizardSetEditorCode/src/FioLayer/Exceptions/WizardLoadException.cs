/*
 * Exception that carries only a message, for reporting wizard load failures.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class WizardLoadException : Exception
    {
        public WizardLoadException(String message)
            : base(message)
        {
        }
    }
}
