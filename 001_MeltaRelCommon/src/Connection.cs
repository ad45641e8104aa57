/*
 * Keeps a TCP connection to one host and port on a background worker thread, and exposes its state
 * through three manual-reset wait handles for disconnected, connecting and connected. Connect
 * leaves the disconnected state and starts a ConnectionThread, which calls back into Run on the
 * worker. The connecting phase retries TcpClient connects, each limited to three seconds, until
 * one succeeds or a stop is requested; the connected phase then sleeps until it is stopped. The
 * On* events report these transitions on the worker thread, and Disconnect requests the stop,
 * waits up to its timeout and then closes the stream and client.
 */
using System;
using MeltaRel.Common.Exceptions;
using System.Threading;
using System.Net.Sockets;

namespace MeltaRel.Common
{
	public class Connection
	{
        public delegate void OnConnectedEvent(Connection connection);

        public delegate void OnDisconnectedEvent(Connection connection);

		public delegate void OnConnectingEvent(Connection connection);
		public delegate void OnAboutToConnectEvent(Connection connection);

		/// <summary>
		/// Milliseconds between stop checks in the connected phase, so a Disconnect is noticed
		/// within about one second.
		/// </summary>
		static int m_ThreadSleepTime = 1000;

	        byte[] m_PollBuffer = new byte[1];

                string m_ip;
                int m_port;
                NetworkStream m_Stream;
                TcpClient m_tcpClient;

                /// <summary>
                /// Manual-reset, so each state stays signalled until the worker changes it; after
                /// every complete transition exactly one of the three is set.
                /// </summary>
                EventWaitHandle m_IsDisconnectedEvent;
                EventWaitHandle m_IsConnectedEvent;
       		EventWaitHandle m_IsConnectingEvent;

       public event OnConnectedEvent OnConnected;
        public event OnDisconnectedEvent OnDisconnected;
		public event OnConnectingEvent OnConnecting;
		public event OnAboutToConnectEvent OnAboutToConnect;


		/// <summary>
		/// Runs Connection.Run on a StoppableThread; as a background thread it does not keep the
		/// process alive.
		/// </summary>
		class ConnectionThread : StoppableThread
		{
			Connection m_Connection;

			public ConnectionThread(Connection connection)
			{
                    IsBackground = true;
                    m_Connection = connection;
			}

			protected override void Run()
			{
				m_Connection.Run();
			}

		}

	ConnectionThread m_Thread;

        public Connection(string ip, int port)
        {

            m_ip = ip;
            m_port = port;
            m_Stream = null;
            m_tcpClient = null;

            m_IsDisconnectedEvent = new EventWaitHandle(true, EventResetMode.ManualReset);
            m_IsConnectedEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_IsConnectingEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

            m_Thread = null;
        }

        public string IP
        {
            get { return m_ip; }
        }

        public int Port
        {
            get { return m_port; }
        }

        public NetworkStream Stream
        {
            get { return m_Stream; }
        }

        public EventWaitHandle DisconnectedEvent
        {
            get { return m_IsDisconnectedEvent; }
        }

        public EventWaitHandle ConnectedEvent
        {
            get { return m_IsConnectedEvent; }
        }

       public EventWaitHandle ConnectingEvent
        {
            get { return m_IsConnectingEvent; }
        }

	/// <summary>
	/// A zero timeout makes WaitOne a non-blocking test of the handle, as in the two checks below.
	/// </summary>
	public bool IsConnecting()
		{
			return ConnectingEvent.WaitOne(0, false);
		}

	public bool IsConnected()
	{
            return ConnectedEvent.WaitOne(0, false);
	}

	public bool IsDisconnected()
	{
            return m_IsDisconnectedEvent.WaitOne(0, false);
	}

	public void Connect()
	{
		if (IsDisconnected())
		{
                    // Leave the disconnected state before the thread runs, so a second Connect
                    // during connecting is refused.
                    ConnectingEvent.Set();
                    DisconnectedEvent.Reset();
                    // A new thread object is made for each Connect, since a .NET Thread can be
                    // started only once.
                    m_Thread = new ConnectionThread(this);
                    m_Thread.Start();
		}
		else
		{
			throw new RuntimeError("Can only connect when disconnected");
		}
	}

	/// <summary>
	/// The timeout is in milliseconds, and -1 waits without limit; Close runs even when the wait
	/// times out, which can end a connect attempt still in progress on the worker.
	/// </summary>
	public void Disconnect(int timeOut)
	{
		try
		{
			if (m_Thread != null)
			{
				m_Thread.Stop();
				m_Thread.WaitForStopped(timeOut);
			}
		}
		finally
		{
			Close();
		}
	}

	~Connection()
	{
		Disconnect(100);
	}

	void Close()
	{
		if (Stream != null)
		{
                    Stream.Close();
                    m_Stream = null;
		}

		if (m_tcpClient != null)
		{
			m_tcpClient.Close();
			m_tcpClient = null;
		}
	}

	void Run()
	{
		ConnectingPhase();
		if (IsConnected())
		{
			ConnectedPhase();
		}
	}

	/// <summary>
	/// Does no I/O and only polls the stop flag; the finally closes the socket before
	/// DisconnectedEvent is set, so waiters woken by it find the resources released.
	/// </summary>
	void ConnectedPhase()
	{
		try
		{
				while(!m_Thread.IsStopping())
				{
						Thread.Sleep(m_ThreadSleepTime);
				}
		}
		finally
		{
                    ConnectedEvent.Reset();
                    ConnectingEvent.Reset();
                    Close();
                    DisconnectedEvent.Set();
                    if (OnDisconnected != null)
                    {
                        OnDisconnected(this);
                    }
		}
	}

	void ConnectingPhase()
	{
            ConnectingEvent.Set();
		if (OnConnecting != null)
		{
			OnConnecting(this);
		}

		bool isConnected = false;

		try
		{
			while (!m_Thread.IsStopping() && !isConnected)
			{
			try
			{
                                m_tcpClient = new TcpClient();
                                IAsyncResult result = m_tcpClient.BeginConnect(m_ip, m_port, null, null);
				WaitHandle waitHandle = result.AsyncWaitHandle;
				try
				{
					// An unreachable host costs up to three seconds per attempt; the client is
					// then closed, and continue re-checks the stop flag before the next try.
					if (!waitHandle.WaitOne(TimeSpan.FromSeconds(3), false))
					{
                                                try
						{
                                                    m_tcpClient.Close();
						}
						catch(Exception)
						{
							isConnected = false;
						}
						continue;
					}
                                        // EndConnect rethrows a failed connect, such as a refused
                                        // one, and the outer catch turns it into another attempt.
                                        m_tcpClient.EndConnect(result);
                                        m_Stream = m_tcpClient.GetStream();
					isConnected = true;
				}
				finally
				{
					waitHandle.Close();
				}
			}
			// Not only refused attempts: Disconnect may close and clear the client while an attempt waits.
			catch(Exception)
			{
				try
				{
                                        m_tcpClient.Close();
				}
				catch(Exception)
				{
					isConnected = false;
				}
				isConnected = false;
			}
			}
		}
		finally
		{
			if (isConnected)
			{
				// Runs while still in the connecting state and with Stream already set, before
				// ConnectedEvent is signalled and OnConnected is raised.
				if (OnAboutToConnect != null)
				{
					OnAboutToConnect(this);
				}
                                ConnectingEvent.Reset();
				ConnectedEvent.Set();
				DisconnectedEvent.Reset();
				if (OnConnected != null)
				{
					OnConnected(this);
				}
			}
			else
			{
                                // Stopped before any attempt succeeded: the state goes back to
                                // disconnected, and Run then skips the connected phase.
                                ConnectingEvent.Reset();
                                ConnectedEvent.Reset();
                                DisconnectedEvent.Set();
                                if (OnDisconnected != null)
                                {
                                    OnDisconnected(this);
                                }

			}
		}
	}

	bool ConnectionOk()
	{
		return true;
	}

}
}
