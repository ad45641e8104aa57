/*
 * Runtime error that also carries the timeout value that expired; without a message argument its
 * message is "Timeout".
 */
namespace MeltaRel.Common.Exceptions
{
	public class TimeoutError : RuntimeError
	{
		int m_TimeoutValue;
		public TimeoutError(int timeOutValue) : base("Timeout")
		{
			m_TimeoutValue = timeOutValue;
		}

		public TimeoutError(int timeOutValue, string message) : base(message)
		{
			m_TimeoutValue = timeOutValue;
		}

		public int GetTimeoutValue()
		{
			return m_TimeoutValue;
		}
	}
}
