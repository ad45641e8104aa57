/*
 * Exception that carries only a message, which its constructor passes unchanged to
 * System.Exception.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class MediatingEnvironmentException : System.Exception
    {
        public MediatingEnvironmentException(string message)
            : base(message)
        { }
    }
}
