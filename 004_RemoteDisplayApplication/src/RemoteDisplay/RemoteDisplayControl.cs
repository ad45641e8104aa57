using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

using MeltaRel.Common;
using MeltaRel.Common.Exceptions;
using MeltaRel.SCPI;
using MeltaRel.SCPI.Exceptions;

namespace MeltaRel.RemoteDisplay
{
  /// <summary>
  /// The two links to one instrument: SCPI on scpiPort, which carries the keys, and the remote display
  /// on remoteDisplayPort, which carries the screen as frames (a 4-byte big-endian length, then a PNG).
  /// Each link's state reaches the matching callback, on the link's own thread.
  /// </summary>
  public class RemoteDisplayControl
  {
    public enum InstrumentType
    {
      Unknown,
      ZVH,
      FSC,
      ETH
    }

    public delegate void OnScreenEvent(Bitmap screen);

    public Connection.OnConnectedEvent OnRemoteDisplayConnected;
    public Connection.OnDisconnectedEvent OnRemoteDisplayDisconnected;
    public Connection.OnConnectingEvent OnRemoteDisplayConnecting;

    public Connection.OnConnectedEvent OnSCPIConnected;
    public Connection.OnDisconnectedEvent OnSCPIDisconnected;
    public Connection.OnConnectingEvent OnSCPIConnecting;

    /// <summary>A new screen, raised on the reader's thread.</summary>
    public event OnScreenEvent OnScreen;

    const int m_TimeOut = 3000;
    const int m_MaxFrameLength = 16 * 1024 * 1024;

    SCPIClient m_SCPIClient;
    Connection m_RemoteDisplayConnection;
    ScreenReader m_ScreenReader;
    Queue<string> m_Keys = new Queue<string>();
    bool m_Sending;
    volatile bool m_Stopped;

    /// <summary>
    /// Connects nothing yet. The links are the same for every instrument type; the type chooses only
    /// the window's keypad and title.
    /// </summary>
    public RemoteDisplayControl(InstrumentType instrumentType, string ip, int scpiPort, int remoteDisplayPort)
    {
      m_SCPIClient = new SCPIClient(ip, scpiPort);
      m_RemoteDisplayConnection = new Connection(ip, remoteDisplayPort);

      // The callbacks are assigned after construction, so they are looked up at each call.
      m_SCPIClient.Connection.OnConnecting += c => { if (OnSCPIConnecting != null) OnSCPIConnecting(c); };
      m_SCPIClient.Connection.OnConnected += c => { if (OnSCPIConnected != null) OnSCPIConnected(c); };
      m_SCPIClient.Connection.OnDisconnected += c => { if (OnSCPIDisconnected != null) OnSCPIDisconnected(c); };
      m_RemoteDisplayConnection.OnConnecting += c => { if (OnRemoteDisplayConnecting != null) OnRemoteDisplayConnecting(c); };
      m_RemoteDisplayConnection.OnConnected += c => { if (OnRemoteDisplayConnected != null) OnRemoteDisplayConnected(c); };
      m_RemoteDisplayConnection.OnDisconnected += c => { if (OnRemoteDisplayDisconnected != null) OnRemoteDisplayDisconnected(c); };
    }

    /// <summary>Connects both links and starts reading the screen; returns at once.</summary>
    public void Start()
    {
      m_Stopped = false;
      Reconnect(m_SCPIClient.Connection);
      Reconnect(m_RemoteDisplayConnection);
      m_ScreenReader = new ScreenReader(this);
      m_ScreenReader.Start();
    }

    /// <summary>Stops the reader and disconnects both links; safe when Start was never called.</summary>
    public void Stop()
    {
      m_Stopped = true;
      if (m_ScreenReader != null)
        m_ScreenReader.Stop();
      m_SCPIClient.Connection.Disconnect(m_TimeOut);
      m_RemoteDisplayConnection.Disconnect(m_TimeOut);
      if (m_ScreenReader != null)
        m_ScreenReader.WaitForStopped(m_TimeOut);
    }

    /// <summary>
    /// Sends a key to the instrument as the SCPI command "SYST:KEY key", off the caller's thread;
    /// keys are sent one after the other in the order given.
    /// </summary>
    public void SendKey(string key)
    {
      lock (m_Keys)
      {
        m_Keys.Enqueue(key);
        if (m_Sending)
          return;
        m_Sending = true;
      }
      ThreadPool.QueueUserWorkItem(SendKeys);
    }

    void SendKeys(object state)
    {
      while (true)
      {
        string key;
        lock (m_Keys)
        {
          if (m_Keys.Count == 0 || m_Stopped)
          {
            m_Keys.Clear();
            m_Sending = false;
            return;
          }
          key = m_Keys.Dequeue();
        }

        for (int attempt = 0; attempt < 2; attempt++)
        {
          try
          {
            m_SCPIClient.SendCommand("SYST:KEY " + key, m_TimeOut);
            break;
          }
          catch (SCPIError)
          {
            // Refused by the instrument, or the link is not up: the key is dropped.
            break;
          }
          catch (IOException)
          {
            // The link is dead (the Connection does not notice that by itself): connect again and
            // send the key once more.
            m_SCPIClient.Connection.Disconnect(m_TimeOut);
            Reconnect(m_SCPIClient.Connection);
            m_SCPIClient.Connection.ConnectedEvent.WaitOne(m_TimeOut, false);
          }
        }
      }
    }

    void Reconnect(Connection connection)
    {
      try
      {
        if (!m_Stopped && connection.IsDisconnected())
          connection.Connect();
      }
      catch (RuntimeError)
      {
        // Connected or connecting meanwhile.
      }
    }

    /// <summary>Reads one frame: a 4-byte big-endian length, then that many bytes of an image.</summary>
    /// <exception cref="IOException">The stream ended, or the length is not that of a frame.</exception>
    public static Bitmap ReadScreen(Stream stream)
    {
      byte[] header = ReadBytes(stream, 4);
      int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
      if (length <= 0 || length > m_MaxFrameLength)
        throw new IOException("Invalid frame length " + length + ".");

      using (MemoryStream image = new MemoryStream(ReadBytes(stream, length)))
      using (Image decoded = Image.FromStream(image))
      {
        return new Bitmap(decoded);
      }
    }

    static byte[] ReadBytes(Stream stream, int count)
    {
      byte[] buffer = new byte[count];
      for (int read = 0; read < count; )
      {
        int bytesRead = stream.Read(buffer, read, count - read);
        if (bytesRead == 0)
          throw new IOException("Connection closed by remote host.");
        read += bytesRead;
      }
      return buffer;
    }

    /// <summary>
    /// Reads the frames of the remote-display link and hands them on; connects the link again when
    /// reading fails, until stopped.
    /// </summary>
    class ScreenReader : StoppableThread
    {
      RemoteDisplayControl m_Control;

      public ScreenReader(RemoteDisplayControl control)
      {
        IsBackground = true;
        m_Control = control;
      }

      protected override void Run()
      {
        Connection connection = m_Control.m_RemoteDisplayConnection;
        while (!IsStopping())
        {
          if (!connection.ConnectedEvent.WaitOne(500, false))
            continue;

          try
          {
            Bitmap screen = ReadScreen(connection.Stream);
            if (m_Control.OnScreen != null)
              m_Control.OnScreen(screen);
          }
          catch (Exception)
          {
            if (IsStopping())
              break;
            connection.Disconnect(m_TimeOut);
            StopSignalled.WaitOne(1000, false);
            m_Control.Reconnect(connection);
          }
        }
      }
    }
  }
}
