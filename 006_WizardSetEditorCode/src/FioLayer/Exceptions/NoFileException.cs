/*
 * Defines an exception type whose only constructor forwards a message to Exception.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class NoFileException:Exception
    {
        public NoFileException(string message)
            :base(message)
        {
        }
    }
}
