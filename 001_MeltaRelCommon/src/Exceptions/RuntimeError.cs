/*
 * Base exception for this library's runtime failures, with or without a message.
 */
using System;

namespace MeltaRel.Common.Exceptions
{
	public class RuntimeError : ApplicationException
	{
		public RuntimeError()
		{
		}
		public RuntimeError(string message) : base(message)
		{
		}
	}
}
