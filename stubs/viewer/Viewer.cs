// Stand-in for the viewer program ("OrionView") that 002's ReportController drives by window
// messages; the real one cannot be had here. A WinForms program that shows no window. Its window,
// titled "OrionView", receives WM_COPYDATA messages through the user32 stand-in (stubs/user32):
// it listens on the local socket $TMPDIR/user32-OrionView.sock, reads one message per connection
// (message number, cbData, dwData, then the UTF-16 command text) and answers an 8-byte LRESULT,
// 1 when the command was done, 0 when not. Commands (fields separated by tabs):
//   Connect                    -> 1
//   Password <pwd>             -> keeps the password for the next dataset, 1
//   DsToBmp <dataset> <bmp>    -> opens the dataset through the safio stand-in with that password
//                                 (which safio checks for a protected one), writes its screenshot to
//                                 <bmp> as a BMP and keeps its settings line; 0 when any of that fails
//   DsInfo                     -> puts the settings line of the last dataset on the clipboard; 0 when
//                                 no dataset is open
// Start: MONO_IOMAP=all mono bin/Viewer.exe (under the same X display as the report program, since
// the clipboard is shared through it).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Viewer
{
    internal static class Program
    {
        public const string WindowTitle = "OrionView";

        [STAThread]
        static void Main()
        {
            var window = new ViewerWindow();
            window.Text = WindowTitle;
            // The handle is made without showing the window, so Invoke works while nothing shows.
            IntPtr handle = window.Handle;
            string path = Path.Combine(Path.GetTempPath(), "user32-" + WindowTitle + ".sock");
            File.Delete(path);
            var listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
            listener.Bind(new UnixEndPoint(path));
            listener.Listen(5);
            var thread = new Thread(() => Serve(listener, window));
            thread.IsBackground = true;
            thread.Start();
            Console.WriteLine("Viewer stand-in: window \"" + WindowTitle + "\" listens on " + path);
            Application.Run();
            File.Delete(path);
        }

        // One message per connection; the window handles it on its own thread, like a window procedure.
        private static void Serve(Socket listener, ViewerWindow window)
        {
            while (true)
            {
                using (Socket client = listener.Accept())
                {
                    try
                    {
                        byte[] header = Receive(client, 16);
                        if (header == null)
                        {
                            continue;
                        }
                        uint message = BitConverter.ToUInt32(header, 0);
                        byte[] data = Receive(client, BitConverter.ToInt32(header, 4));
                        string text = Encoding.Unicode.GetString(data).TrimEnd('\0');
                        long result = 0;
                        if (message == ViewerWindow.WM_COPYDATA)
                        {
                            result = (long)window.Invoke(new Func<string, long>(window.OnCopyData), text);
                        }
                        client.Send(BitConverter.GetBytes(result));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Viewer stand-in: " + e.Message);
                    }
                }
            }
        }

        private static byte[] Receive(Socket socket, int size)
        {
            var buffer = new byte[size];
            int got = 0;
            while (got < size)
            {
                int n = socket.Receive(buffer, got, size - got, SocketFlags.None);
                if (n == 0)
                {
                    return null;
                }
                got += n;
            }
            return buffer;
        }
    }

    internal class ViewerWindow : Form
    {
        public const uint WM_COPYDATA = 0x004A;
        private string m_password = "";
        private string m_settings;

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        public long OnCopyData(string command)
        {
            string[] args = command.Split('\t');
            Console.WriteLine("Viewer stand-in: " + args[0]);
            switch (args[0])
            {
                case "Connect":
                    return 1;
                case "Password":
                    m_password = args.Length > 1 ? args[1] : "";
                    return 1;
                case "DsToBmp":
                    m_settings = null;
                    return args.Length == 3 && OpenDataset(args[1], args[2]) ? 1 : 0;
                case "DsInfo":
                    if (string.IsNullOrEmpty(m_settings))
                    {
                        return 0;
                    }
                    Clipboard.SetText(m_settings);
                    // The clipboard is claimed at the X display before the answer goes back, so
                    // the sender finds the text when it reads the clipboard.
                    Application.DoEvents();
                    return 1;
                default:
                    return 0;
            }
        }

        // A backslash in a path is a folder separator, as the sender is a Windows program.
        private bool OpenDataset(string dataset, string bitmapFile)
        {
            if (Safio.DatasetXmlLoadEncryptedFile(dataset, m_password) != 0)
            {
                Console.WriteLine("Viewer stand-in: cannot open " + dataset);
                return false;
            }
            try
            {
                uint size = 0;
                IntPtr data = Safio.DatasetGetScreenShotData(ref size);
                var bytes = new byte[size];
                Marshal.Copy(data, bytes, 0, (int)size);
                using (var image = new Bitmap(new MemoryStream(bytes)))
                {
                    image.Save(bitmapFile.Replace('\\', '/'), ImageFormat.Bmp);
                }
                m_settings = Marshal.PtrToStringUni(Safio.DatasetXmlGetViewerSettings());
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Viewer stand-in: " + dataset + ": " + e.Message);
                return false;
            }
            finally
            {
                Safio.DatasetUnloadFile();
            }
        }
    }

    /// <summary>The safio stand-in's functions that the viewer uses (stubs/safio).</summary>
    internal static class Safio
    {
        [DllImport("safio.dll")]
        public static extern short DatasetXmlLoadEncryptedFile([MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport("safio.dll")]
        public static extern void DatasetUnloadFile();

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetGetScreenShotData(ref uint size);

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetViewerSettings();
    }

    /// <summary>A local (Unix domain) socket address, for the user32 stand-in's windows.</summary>
    internal class UnixEndPoint : EndPoint
    {
        private readonly string m_path;

        public UnixEndPoint(string path)
        {
            m_path = path;
        }

        public override AddressFamily AddressFamily
        {
            get { return AddressFamily.Unix; }
        }

        public override SocketAddress Serialize()
        {
            byte[] path = Encoding.UTF8.GetBytes(m_path);
            var address = new SocketAddress(AddressFamily.Unix, 2 + path.Length + 1);
            for (int i = 0; i < path.Length; i++)
            {
                address[2 + i] = path[i];
            }
            return address;
        }

        public override EndPoint Create(SocketAddress address)
        {
            var path = new byte[Math.Max(0, address.Size - 2)];
            for (int i = 0; i < path.Length; i++)
            {
                path[i] = address[2 + i];
            }
            return new UnixEndPoint(Encoding.UTF8.GetString(path).TrimEnd('\0'));
        }
    }
}
