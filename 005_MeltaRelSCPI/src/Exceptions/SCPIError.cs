/*
 * Exception recording the numeric SCPI error id and the command that produced it, with the id also
 * written into its message.
 */
namespace MeltaRel.SCPI.Exceptions
{
	public class SCPIError : MeltaRel.Common.Exceptions.RuntimeError
	{
		private int m_ErrorId = 0;
		private string m_SCPICommand = null;

		public SCPIError(int errorId,string scpiCommand)
			: base ("SCPI error: "+System.Convert.ToString(errorId))
		{
			m_ErrorId = errorId;
			// Stored without a check, so it may be null.
			m_SCPICommand = scpiCommand;
		}

		public int ErrorId
		{
			get { return m_ErrorId; }	
		}

		public string SCPICommand
		{
			get { return m_SCPICommand; }	
		}
	}
}
