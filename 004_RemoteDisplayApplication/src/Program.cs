/*
 * Starts the remote display program. It reads an instrument keyword and connection settings from
 * the command line, or asks for an address when ETH is the only argument. It then runs one
 * RemoteDisplayForm and returns an ExitCode as the process exit code. A global named mutex, built
 * from this program's class GUID and the IP address, stops a second instance for the same address.
 */
using System;
using System.Windows.Forms;
using MeltaRel.RemoteDisplay;


namespace RemoteDisplayApplication
{
  static class Program
  {
    /// <summary>
    /// Values that Main casts to int and returns as the process exit code.
    /// </summary>
    enum ExitCode
    {
      Success = 0,
      Error = 1,
      AlreadyRunning = 2,
      ParameterError = 3
    }


    /// <summary>
    /// Shows the address dialog modally and returns the entered IP, or "" when the user cancels,
    /// which Main treats as a parameter error.
    /// </summary>
    static string EnterIP()
    {
      RemoteDisplayApplication.EnterIPAddressForm enterIPForm = new RemoteDisplayApplication.EnterIPAddressForm();
      enterIPForm.StartPosition = FormStartPosition.CenterScreen;
      enterIPForm.ShowDialog();

      string str = (enterIPForm.Cancelled == false) ? enterIPForm.IP : "";
      
      // ShowDialog does not dispose the form on close, so it is disposed here once IP and
      // Cancelled have been read.
      enterIPForm.Dispose();

      return str;
    }

    [STAThread]
    static int Main(string[] args)
    {
      ExitCode exitCode = ExitCode.Success;

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);


      // 
      // Parse command line
      // 

      // Default values

      RemoteDisplayControl.InstrumentType instrumentType = RemoteDisplayControl.InstrumentType.Unknown;
      // Both accepted argument shapes overwrite this value, so this default never reaches
      // RemoteDisplayForm.
      string ip = "0.0.0.0";

      int scpiPort = 0;
      int remoteDisplayPort = 0;

      // Stays false unless one of the two argument shapes below matches; 0, 2, 3 or 5+ arguments
      // end in ParameterError.
      bool parameterOK = false;

      if (args.Length > 0)
      {
        // %InstrumentType% [%ip%] [%scpiport%] [%remoteDisplayPort%]

        string instrument = args[0];
        // Matching is case-insensitive, so "ZVH" and "zvh" both select ZVH; any other keyword
        // leaves the type Unknown.
        string lowerInstrument = instrument.ToLower();

        if (lowerInstrument == "zvh")
        {
          instrumentType = RemoteDisplayControl.InstrumentType.ZVH;
        }
        else if (lowerInstrument == "fsh")
        {
          instrumentType = RemoteDisplayControl.InstrumentType.FSC;
        }
        else if (lowerInstrument == "eth")
        {
          instrumentType = RemoteDisplayControl.InstrumentType.ETH;
        }
      }


      // The keyword is not checked on this path, so an Unknown type is only rejected later by the
      // default case in RemoteDisplayForm.Initialize.
      if (args.Length == 4)
      {
        ip = args[1];
        // A port that is not a number is a parameter error.
        parameterOK = Int32.TryParse(args[2], out scpiPort) && Int32.TryParse(args[3], out remoteDisplayPort);
      }
      else if (args.Length == 1 && instrumentType == RemoteDisplayControl.InstrumentType.ETH)
      {
        scpiPort = 5555;
        remoteDisplayPort = 6666;

        ip = EnterIP();
        // A cancelled dialog returns "", which fails this test.
        parameterOK = (ip != "");
      }


      if (parameterOK == true)
      {
        try
        {

          // http://stackoverflow.com/questions/184084/how-to-force-c-sharp-net-app-to-run-only-one-instance-in-windows
          System.Reflection.Assembly thisAssem = System.Reflection.Assembly.GetExecutingAssembly();
          // The GUID of this program's own class; thisAssem.GetType() would be the runtime's
          // assembly class, the same for every program.
          System.Guid guid = thisAssem.EntryPoint.DeclaringType.GUID;
          string guidStr = guid.ToString();
          string mutexId = String.Format("Global\\{0}.{{{1}}}", guidStr, ip);

          using (var mutex = new System.Threading.Mutex(false, mutexId))
          {
            // A zero timeout tests for ownership without blocking. The mutex stays held until the
            // using block ends, which is after Application.Run returns, so it covers the form's
            // whole lifetime.
            if (!mutex.WaitOne(0, false))
            {
              MessageBox.Show("Application already running.");
              exitCode = ExitCode.AlreadyRunning;
            }
            else
            {
              GC.Collect();


              RemoteDisplayApplication.RemoteDisplayForm remoteDisplayForm = new RemoteDisplayApplication.RemoteDisplayForm(instrumentType, ip, scpiPort, remoteDisplayPort);
              Application.Run(remoteDisplayForm);
            }
          }
        }
        catch (Exception)
        {
          // Any exception that reaches here ends the process with exit code Error.
          exitCode = ExitCode.Error;
          MessageBox.Show("An unexpected internal error has occured.");
        }
      }
      else
      {
        MessageBox.Show("Application can not be started.");
        exitCode = ExitCode.ParameterError;
      }

      return (int)exitCode;
    }
  }
}
