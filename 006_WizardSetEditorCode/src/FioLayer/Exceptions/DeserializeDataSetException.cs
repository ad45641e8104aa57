/*
 * Defines an exception type that adds nothing to Exception beyond a constructor taking only a
 * message.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class DeserializeDataSetException:Exception
    {
        public DeserializeDataSetException(String message)
            :base(message)
        {
        }
    }
}
