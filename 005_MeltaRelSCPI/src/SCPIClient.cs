using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using MeltaRel.Common;
using MeltaRel.Common.Exceptions;
using MeltaRel.SCPI.Exceptions;

namespace MeltaRel.SCPI
{
	/// <summary>
	/// Helper class for SCPI calls on a server - handles
	/// adding the proper characters to the end of the command.
	/// </summary>
	public class SCPIClient
	{
		private const int m_ReadBufferSize = 1024;
		public const int E_SCPI_EXECUTION_ERROR = -200;

		private Connection m_Connection = null;

		public SCPIClient(Connection connection)
		{
			m_Connection = connection;
		}

		public SCPIClient(string ip,int port)
		{
			m_Connection = new Connection(ip,port);
		}

		public Connection Connection
		{
			get { return m_Connection; }
		}

		#region Commands

		/// <summary>
		/// Send an SCPI command to the meter, but does not return
		/// the response, except for the error code.
		/// 
		/// No need to include delimiters in command.
		/// 
		/// </summary>
		/// <param name="command">SCPI Command to send.</param>
		/// <param name="timeOut">How long to wait for response.</param>
		/// <exception cref="SCPIError">If an SCPI or communication error occurs.</exception>
		/// <exception cref="System.IO.IOException">If there was an internal system or network problem</exception>
		/// <exception cref="Exception">If any other exception occurs.</exception>
		public void SendCommand(string command, int timeOut)
		{
			int errorId = E_SCPI_EXECUTION_ERROR;

			// Appends a wait and an error-code query so every reply ends with ";" then the code,
			// e.g. "1.23;0".
			string commandWithErrorQuery = command + ";*WAI;:SYST:ERR:CODE?";

			try
			{
				Write(commandWithErrorQuery);
				string response = "";
				if (Read(ref response, timeOut))
				{
					// The code follows the last ";", so a response containing semicolons still
					// parses; a non-numeric tail falls to the generic catch.
					string code = response.Substring(response.LastIndexOf(";") + 1);
					errorId = System.Convert.ToInt32(code);
				}
			}
			catch (System.IO.IOException) //allow System.IO exceptions out, fatal
			{
				// Network failures propagate unchanged so callers can tell a dead link from a
				// meter error.
				throw;
			}
			catch(System.Exception) //everything else is an SCPI error
			{
				// Parse or other failures are reported as an execution error, the same as a
				// missing reply.
				errorId = E_SCPI_EXECUTION_ERROR;
			}

			if (errorId != 0)
			{
				throw new SCPIError(errorId, command);
			}
		}

		/// <summary>
		/// Send an SCPI query to the meter, returning the resulting
		/// value.
		/// 
		/// No need to include delimiters in query.
		/// 
		/// </summary>
		/// <param name="query">SCPI query.</param>
		/// <param name="timeOut">How long to wait for response.</param>
		/// <returns>response from SCPI query.</returns>
		/// <exception cref="SCPIError">If an SCPI or communication error occurs.</exception>
		/// <exception cref="System.IO.IOException">If there was an internal system or network problem</exception>
		/// <exception cref="Exception">If any other exception occurs.</exception>
		public string SendSCPIQuery(string query, int timeOut)
		{
			int errorId = E_SCPI_EXECUTION_ERROR;
			string response = "";

			string queryWithErrorQuery = query + ";*WAI;:SYST:ERR:CODE?";

			try
			{
				Write(queryWithErrorQuery);
				if (Read(ref response, timeOut))
				{
					string code = response.Substring(response.LastIndexOf(";") + 1);
					errorId = System.Convert.ToInt32(code);
				}
			}
			catch (System.IO.IOException) //allow System.IO exceptions out, fatal
			{
				throw;
			}
			catch(System.Exception) //everything else is an SCPI error
			{
				errorId = E_SCPI_EXECUTION_ERROR;
			}

			if (errorId != 0)
			{
				throw new SCPIError(errorId,query);
			}
			else
			{
				// Drops the trailing ";code" part, leaving only the query's own reply.
				response = response.Substring(0,response.LastIndexOf(';'));
				return response;
			}
		}

		/// <summary>
		/// Test the communications by asking the unit for its ID.
		/// </summary>
		/// <param name="timeOut">How long to wait for response.</param>
		/// <returns>True if responded.</returns>
		/// <exception cref="System.IO.IOException">If there was an internal system or network problem</exception>
		/// <exception cref="Exception">If any other exception occurs.</exception>
		public bool WaitForSCPI(int timeOut)
		{
			bool isUp = false;

			Connection.Connect();

			if (Connection.ConnectedEvent.WaitOne(timeOut, false))
			{
				try
				{
					// Allow time for meter to be up and ready
					Thread.Sleep(2000);

					bool done = false;
					// Up to ten attempts; only IO errors are retried here, an SCPIError ends the
					// loop and propagates.
					for (int i = 0; i < 10 && !done; i++)
					{
						try
						{
							string response = SendSCPIQuery("*IDN?", 3000);

							done = (response != "");
							
						}
						catch (System.IO.IOException)
						{
							Thread.Sleep(1000);
						}
					}

					if (done)
					{
						isUp = true;
					}

					else
					{
						// Reports ten seconds rather than the actual time spent retrying.
						throw new TimeoutError(10000);
					}
				}
				finally
				{
					// Disconnects even on success, so callers must reconnect before sending
					// commands.
					Connection.Disconnect(3000);
				}
			}
			else
			{
				throw new TimeoutError(timeOut);
			}

			return isUp;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Read the response from the SCPI query/command on the stream.  
		/// </summary>
		private bool Read(ref string message, int timeOut)
		{
			bool success = false;
			NetworkStream stream = m_Connection.Stream;

			StringBuilder messageBuffer = new StringBuilder();
			bool endOfMessage = false;


			if (stream.CanRead)
			{
				do
				{
					// the scpi command and error this sends back should be small
					byte[] buffer = new byte[m_ReadBufferSize];
					stream.ReadTimeout = timeOut;

					// Read the stream.
					int bytesRead = 0;
					
					// Drains whatever has already arrived; the outer loop keeps reading until a
					// newline shows up.
					do
					{
						bytesRead = stream.Read(buffer, 0, buffer.Length);

						if (bytesRead == 0)
						{
							// A zero-byte read means the peer closed the socket, so this is
							// treated as fatal, not as an empty reply.
							throw new System.IO.IOException("Connection closed by remote host.");
						}

						messageBuffer.Append(Encoding.ASCII.GetString(buffer,
                                 0,bytesRead)); 
						
					}while(stream.DataAvailable);

					// Check if the end of message has been reached
					message = messageBuffer.ToString();
					int endIndex = message.IndexOf('\n');

					// if not there, wait for other half of message, so do not send response
					endOfMessage = (endIndex != -1);

					// strip of the character if useful response.
					if(endOfMessage)
					{	
						// Keeps text before the first newline only; anything after it in the
						// buffer is discarded.
						message = message.Remove(endIndex);
					}

				} while (!endOfMessage);

				success = true;

			}

			// False only when the stream is not readable; callers then keep the default execution
			// error.
			return success;
		}


		private void Write (string message)
		{
			// Adds the line terminator; callers must not include their own.
			message += "\r\n";
			

			// Get a client stream for writing
			NetworkStream stream = m_Connection.Stream;
			
			// Convert message to byte array and send
			stream.Write(Encoding.ASCII.GetBytes (message), 0, message.Length);	
		}

		#endregion

	}
}
