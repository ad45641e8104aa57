/*
 * Runs the remote display application's window and control against an Instrument on two free
 * loopback ports, one for SCPI and one for the screen stream. Each test starts a new Instrument in
 * the constructor, and Dispose closes any form and stops the Instrument. The form lives on the
 * test thread, and WaitFor pumps Windows Forms messages while it polls, so updates driven by the
 * links can reach the form. Private fields are read by reflection to check link state.
 * Program.Main is invoked by reflection, with a timer that closes every open form, to check its
 * exit code.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MeltaRel.Common;
using MeltaRel.RemoteDisplay;
using MeltaRel.RemoteDisplay.GUI;
using RemoteDisplayApplication;
using Xunit;

// What RemoteDisplayApplication does, against the stand-in instrument on free ports of this machine.
public class RemoteDisplayTests : IDisposable
{
  /// <summary>
  /// Both ports are picked before the Instrument binds them; each test class instance uses its own
  /// pair.
  /// </summary>
  readonly int m_ScpiPort = FreePort(), m_DisplayPort = FreePort();
  Instrument.Instrument m_Instrument;
  RemoteDisplayForm m_Form;

  public RemoteDisplayTests()
  {
    m_Instrument = new Instrument.Instrument(m_ScpiPort, m_DisplayPort, "ZVH");
    m_Instrument.Start();
  }

  public void Dispose()
  {
    if (m_Form != null && !m_Form.IsDisposed)
      m_Form.Close();
    m_Instrument.Stop();
  }

  static int FreePort()
  {
    TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    listener.Start();
    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
    listener.Stop();
    return port;
  }

  static bool WaitFor(Func<bool> condition)
  {
    // Polls up to 200 times with 50 ms pauses, about 10 s, pumping messages each round; the last
    // check's result is returned, so a condition met late still counts.
    for (int i = 0; i < 200 && !condition(); i++)
    {
      Application.DoEvents();
      Thread.Sleep(50);
    }
    return condition();
  }

  static T Field<T>(object owner, string name)
  {
    // Reads a private instance field by name; if no such field exists, GetField returns null and
    // the call throws NullReferenceException.
    return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
  }

  RemoteDisplayForm ShowForm()
  {
    m_Form = new RemoteDisplayForm(RemoteDisplayControl.InstrumentType.ZVH, "127.0.0.1", m_ScpiPort, m_DisplayPort);
    m_Form.Show();
    // The ScreenAndKeyPad view is added to the form after Show, so ShowForm waits until it is
    // there.
    Assert.True(WaitFor(() => View(m_Form) != null));
    return m_Form;
  }

  static ScreenAndKeyPad View(Form form)
  {
    return form.Controls.OfType<ScreenAndKeyPad>().FirstOrDefault();
  }

  static Image Screen(Form form)
  {
    // The first control in Panel1 is the PictureBox showing the latest screen; its Image is null
    // until a frame arrives.
    return ((PictureBox)View(form).Panel1.Controls[0]).Image;
  }

  static int RunMain(params string[] args)
  {
    // Closes the address prompt (cancelling it) and the message box as they come up.
    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
    closer.Interval = 200;
    // The open forms are copied to an array first, because closing a form changes
    // Application.OpenForms.
    closer.Tick += (sender, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToArray()) open.Close(); };
    closer.Start();
    try
    {
      // Main is static and non-public, so it is found by reflection; its int result is the exit
      // code.
      MethodInfo main = typeof(RemoteDisplayForm).Assembly.GetType("RemoteDisplayApplication.Program")
        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
      return (int)main.Invoke(null, new object[] { args });
    }
    finally
    {
      // Disposed so the timer stops closing the forms of later tests.
      closer.Dispose();
    }
  }

  [Fact]
  public void WindowIsTitledAndItsStatusFollowsTheLinks()
  {
    RemoteDisplayForm form = ShowForm();
    Assert.Equal("ZVH Remote Display @ 127.0.0.1", form.Text);
    ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "statusBarStatusLabel");
    // The status label ends with Connected once the links are up; after the Instrument stops, it
    // goes back to Connecting.
    Assert.True(WaitFor(() => status.Text.EndsWith("Connected")), status.Text);

    m_Instrument.Stop();
    Assert.True(WaitFor(() => status.Text == "Connecting"), status.Text);
  }

  [Fact]
  public void WrongArgumentsOrACancelledPromptEndWithExitCode3()
  {
    // Both calls, one with two arguments and one with a single argument, end with exit code 3.
    Assert.Equal(3, RunMain("zvh", "127.0.0.1"));
    Assert.Equal(3, RunMain("eth"));
  }

  [Fact]
  public void ScreenShowsAndAKeyPadClickReachesTheInstrumentWhoseNextScreenShows()
  {
    RemoteDisplayForm form = ShowForm();
    Assert.True(WaitFor(() => Screen(form) != null));
    Image first = Screen(form);
    // The first screen received is 640 by 480.
    Assert.Equal(new Size(640, 480), first.Size);

    // Panel2 holds the keypad; its button labelled SCALE is clicked.
    View(form).Panel2.Controls[0].Controls.OfType<Button>().First(key => key.Text == "SCALE").PerformClick();

    Assert.True(WaitFor(() => m_Instrument.Keys.Length == 1));
    Assert.Equal("SCALE", m_Instrument.Keys[0]);
    // The next screen arrives as a new Image object, so it is compared by reference with the
    // first.
    Assert.True(WaitFor(() => Screen(form) != first));
  }

  [Fact]
  public void RestoreDefaultLayoutRestoresSizeAndSplit()
  {
    RemoteDisplayForm form = ShowForm();
    Size defaultSize = form.ClientSize;
    form.ClientSize = new Size(900, 900);
    View(form).SplitterDistance = 100;

    // The first context menu item puts back the starting client size and a splitter distance of
    // 480, undoing the 900 by 900 size and the 100 set above.
    form.ContextMenuStrip.Items[0].PerformClick();

    Assert.Equal(defaultSize, form.ClientSize);
    Assert.Equal(480, View(form).SplitterDistance);
  }

  [Fact]
  public void ClosingTheWindowStopsBothLinks()
  {
    RemoteDisplayForm form = ShowForm();
    // The control and its two connections are private, so they are read by reflection.
    RemoteDisplayControl control = Field<RemoteDisplayControl>(form, "m_RemoteDisplayControl");
    Connection scpi = Field<MeltaRel.SCPI.SCPIClient>(control, "m_SCPIClient").Connection;
    Connection display = Field<Connection>(control, "m_RemoteDisplayConnection");
    Assert.True(WaitFor(() => scpi.IsConnected() && display.IsConnected()));

    form.Close();

    // These are checked right after Close without waiting, so closing has already ended both links
    // and released their streams.
    Assert.True(scpi.IsDisconnected() && display.IsDisconnected());
    Assert.Null(scpi.Stream);
    Assert.Null(display.Stream);
  }

  [Fact]
  public void LinksComeBackAfterTheInstrumentRestarts()
  {
    // The control is used without a form; OnScreen is counted with Interlocked because the event
    // may come from a link's thread.
    RemoteDisplayControl control = new RemoteDisplayControl(RemoteDisplayControl.InstrumentType.ZVH, "127.0.0.1", m_ScpiPort, m_DisplayPort);
    int screens = 0;
    control.OnScreen += screen => Interlocked.Increment(ref screens);
    control.Start();
    try
    {
      Assert.True(WaitFor(() => screens == 1));
      m_Instrument.Stop();
      // A new Instrument on the same ports; the control reconnects by itself, and a second screen
      // shows it did.
      m_Instrument = new Instrument.Instrument(m_ScpiPort, m_DisplayPort, "ZVH");
      m_Instrument.Start();
      Assert.True(WaitFor(() => screens == 2));

      // A key sent after the restart must reach the new Instrument over the renewed link.
      control.SendKey("ENTER");
      Assert.True(WaitFor(() => m_Instrument.Keys.Length == 1));
    }
    finally
    {
      // Stopped in finally so the links end even if a wait above fails.
      control.Stop();
    }
  }

  [Fact]
  public void ReadScreenReadsOneFrameAndRefusesBrokenOnes()
  {
    MemoryStream png = new MemoryStream();
    new Bitmap(64, 48).Save(png, ImageFormat.Png);
    // A frame is a 4-byte length in network byte order followed by that many PNG bytes; here the
    // length is that of the 64 by 48 image.
    byte[] length = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)png.Length));
    byte[] frame = length.Concat(png.ToArray()).ToArray();

    using (Bitmap screen = RemoteDisplayControl.ReadScreen(new MemoryStream(frame)))
      Assert.Equal(new Size(64, 48), screen.Size);
    // One byte short gives IOException, and so does a frame whose length field is zero.
    Assert.Throws<IOException>(() => RemoteDisplayControl.ReadScreen(new MemoryStream(frame, 0, frame.Length - 1)));
    Assert.Throws<IOException>(() => RemoteDisplayControl.ReadScreen(new MemoryStream(new byte[] { 0, 0, 0, 0 })));
  }
}
