/*
 * Plain exception that carries only a caller-supplied message and no extra data.
 */
using System;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
  class RegisterDataSetFailedException : System.Exception
  {
    public RegisterDataSetFailedException(String message) : base(message)
    {
    }
  }
}
