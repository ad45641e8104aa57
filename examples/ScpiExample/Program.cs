/*
 * Waits for an instrument, connects to it, sends one SCPI query and one command, and prints the
 * results. Exit code 1 means too few arguments, 0 means success, and 2 means a SCPI error or a
 * timeout. Once past the argument check, the connection is disconnected on every way out.
 */
using System;
using MeltaRel.Common.Exceptions;
using MeltaRel.SCPI;
using MeltaRel.SCPI.Exceptions;

namespace ScpiExample
{
    /// <summary>
    /// Example of the two libraries: ScpiExample address port [query] [command]. Waits for the
    /// instrument, connects, sends one query and one command, and prints the answers or the SCPI error.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: ScpiExample address port [query] [command]");
                return 1;
            }
            string query = args.Length > 2 ? args[2] : "*IDN?";
            string command = args.Length > 3 ? args[3] : "*WAI";
            SCPIClient client = new SCPIClient(args[0], Convert.ToInt32(args[1]));
            try
            {
                Console.WriteLine("Instrument up: " + client.WaitForSCPI(10000));

                client.Connection.Connect();
                // The connection counts as up only once ConnectedEvent is set. If that takes
                // longer than 10000 ms, TimeoutError sends the run to the handler below and to
                // exit code 2.
                if (!client.Connection.ConnectedEvent.WaitOne(10000, false))
                {
                    throw new TimeoutError(10000);
                }
                Console.WriteLine(query + " -> " + client.SendSCPIQuery(query, 3000));
                client.SendCommand(command, 3000);
                Console.WriteLine(command + " -> OK");
                return 0;
            }
            catch (SCPIError error)
            {
                Console.WriteLine(error.Message + " (" + error.SCPICommand + ")");
                return 2;
            }
            catch (TimeoutError error)
            {
                Console.WriteLine("Timeout after " + error.GetTimeoutValue() + " ms");
                return 2;
            }
            finally
            {
                // This runs after every outcome of the try, including exceptions not caught above,
                // which still propagate after the disconnect.
                client.Connection.Disconnect(3000);
            }
        }
    }
}
