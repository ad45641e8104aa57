/*
 * Public exception that carries only a message, for reporting wizard save failures.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    public class WizardSaveException : Exception
    {
        public WizardSaveException(String message)
            : base(message)
        {
        }
    }
}
