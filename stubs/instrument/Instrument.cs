// Stand-in for the instrument (device) that MeltaRel.SCPI (005) and RemoteDisplayApplication (004)
// connect to; the real device cannot be had here. Written from those callers:
// - SCPI port: one request per line ("\n", a trailing "\r" dropped), commands and queries separated by
//   ";" (a leading ":" ignored). "*WAI" does nothing, "*IDN?" answers the identification,
//   "SYST:ERR:CODE?" the code of the first failed command of the line (0 when none), and
//   "SYST:KEY <key>" (the key command that RemoteDisplayControl sends) records the key. Anything else
//   fails with -113. The reply is the line's query answers joined by ";", then "\n", in one write.
// - Display port: on connect and after every key, a frame: a 4-byte big-endian length, then a PNG of
//   a 640 x 480 screen drawn from the stand-in's state (model, keys received so far).
// Usage: Instrument.exe [scpiPort [displayPort [model]]], defaults 5555, 6666 and FSH; listens on
// 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Instrument
{
  public class Instrument
  {
    const int E_UNDEFINED_HEADER = -113;

    string m_Model;
    TcpListener m_ScpiListener;
    TcpListener m_DisplayListener;
    List<TcpClient> m_Clients = new List<TcpClient>();
    List<NetworkStream> m_DisplayClients = new List<NetworkStream>();
    List<string> m_Keys = new List<string>();

    public Instrument(int scpiPort, int displayPort, string model)
    {
      m_Model = model;
      m_ScpiListener = new TcpListener(IPAddress.Loopback, scpiPort);
      m_DisplayListener = new TcpListener(IPAddress.Loopback, displayPort);
    }

    /// <summary>The keys received so far, oldest first.</summary>
    public string[] Keys
    {
      get { lock (m_Keys) return m_Keys.ToArray(); }
    }

    public void Start()
    {
      m_ScpiListener.Start();
      m_DisplayListener.Start();
      StartThread(() => Accept(m_ScpiListener, ServeScpi));
      StartThread(() => Accept(m_DisplayListener, AddDisplayClient));
    }

    public void Stop()
    {
      m_ScpiListener.Stop();
      m_DisplayListener.Stop();
      lock (m_Clients)
      {
        foreach (TcpClient client in m_Clients)
          client.Close();
      }
    }

    static void StartThread(ThreadStart start)
    {
      Thread thread = new Thread(start);
      thread.IsBackground = true;
      thread.Start();
    }

    void Accept(TcpListener listener, Action<TcpClient> serve)
    {
      try
      {
        while (true)
        {
          TcpClient client = listener.AcceptTcpClient();
          lock (m_Clients)
            m_Clients.Add(client);
          StartThread(() => serve(client));
        }
      }
      catch (Exception)
      {
        // The listener was stopped.
      }
    }

    void ServeScpi(TcpClient client)
    {
      using (client)
      {
        try
        {
          NetworkStream stream = client.GetStream();
          StreamReader reader = new StreamReader(stream, Encoding.ASCII);
          string line;
          while ((line = reader.ReadLine()) != null)
          {
            byte[] reply = Encoding.ASCII.GetBytes(Execute(line) + "\n");
            stream.Write(reply, 0, reply.Length);
          }
        }
        catch (IOException)
        {
          // The client went away.
        }
      }
    }

    /// <summary>Runs one request line and returns its reply, without the line end.</summary>
    string Execute(string line)
    {
      List<string> answers = new List<string>();
      int errorCode = 0;
      foreach (string part in line.TrimEnd('\r').Split(';'))
      {
        string command = part.Trim().TrimStart(':');
        string header = command.Split(' ')[0].ToUpperInvariant();
        if (header == "*WAI")
          continue;
        else if (header == "*IDN?")
          answers.Add("Stand-in instrument," + m_Model + ",0,1.0");
        else if (header == "SYST:ERR:CODE?")
          answers.Add(errorCode.ToString());
        else if (header == "SYST:KEY" && command.Length > header.Length + 1)
          PressKey(command.Substring(header.Length + 1).Trim());
        else if (errorCode == 0)
          errorCode = E_UNDEFINED_HEADER;
      }
      return String.Join(";", answers);
    }

    void PressKey(string key)
    {
      Console.WriteLine("key: " + key);
      lock (m_Keys)
        m_Keys.Add(key);
      byte[] frame = Frame();
      lock (m_DisplayClients)
      {
        foreach (NetworkStream stream in m_DisplayClients.ToArray())
        {
          if (!Send(stream, frame))
            m_DisplayClients.Remove(stream);
        }
      }
    }

    void AddDisplayClient(TcpClient client)
    {
      NetworkStream stream = client.GetStream();
      lock (m_DisplayClients)
      {
        if (Send(stream, Frame()))
          m_DisplayClients.Add(stream);
      }
    }

    static bool Send(NetworkStream stream, byte[] frame)
    {
      try
      {
        stream.Write(frame, 0, frame.Length);
        return true;
      }
      catch (Exception)
      {
        stream.Close();
        return false;
      }
    }

    /// <summary>The screen as one frame: the PNG's length (4 bytes, big-endian), then the PNG.</summary>
    byte[] Frame()
    {
      string[] keys = Keys;
      using (Bitmap screen = new Bitmap(640, 480))
      using (Graphics g = Graphics.FromImage(screen))
      using (Font font = new Font(FontFamily.GenericSansSerif, 16))
      using (Font bigFont = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold))
      using (MemoryStream png = new MemoryStream())
      {
        g.Clear(Color.FromArgb(0, 0, 64));
        g.FillRectangle(Brushes.SteelBlue, 0, 0, 640, 40);
        g.DrawString(m_Model + "  (stand-in instrument)", font, Brushes.White, 10, 8);
        g.DrawString("Keys received: " + keys.Length, font, Brushes.White, 10, 60);
        if (keys.Length > 0)
          g.DrawString("Last key: " + keys[keys.Length - 1], bigFont, Brushes.Yellow, 10, 100);
        int first = Math.Max(0, keys.Length - 10);
        g.DrawString(String.Join("  ", keys, first, keys.Length - first), font, Brushes.LightGray, 10, 200);
        screen.Save(png, ImageFormat.Png);

        byte[] frame = new byte[4 + png.Length];
        int length = (int)png.Length;
        for (int i = 0; i < 4; i++)
          frame[i] = (byte)(length >> (24 - 8 * i));
        png.ToArray().CopyTo(frame, 4);
        return frame;
      }
    }

    static int Main(string[] args)
    {
      int scpiPort = args.Length > 0 ? Int32.Parse(args[0]) : 5555;
      int displayPort = args.Length > 1 ? Int32.Parse(args[1]) : 6666;
      string model = args.Length > 2 ? args[2] : "FSH";

      new Instrument(scpiPort, displayPort, model).Start();
      Console.WriteLine("Stand-in instrument " + model + ": SCPI on 127.0.0.1:" + scpiPort +
                        ", display on 127.0.0.1:" + displayPort);
      Thread.Sleep(Timeout.Infinite);
      return 0;
    }
  }
}
