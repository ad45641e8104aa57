using System;
using System.Drawing;
using System.Windows.Forms;

using MeltaRel.RemoteDisplay.GUI.KeyLabelTable;

namespace MeltaRel.RemoteDisplay.GUI
{
  /// <summary>
  /// The instrument's screen, scaled to its area, above a keypad whose keys go to the instrument
  /// through the RemoteDisplayControl.
  /// </summary>
  public class ScreenAndKeyPad : SplitContainer
  {
    const int m_Columns = 6;
    const int m_KeyHeight = 40;
    static readonly Size m_DefaultScreenSize = new Size(640, 480);

    RemoteDisplayControl m_RemoteDisplayControl;
    PictureBox m_Screen;

    public event LayoutEventHandler KeyPadLayout;
    public event LayoutEventHandler ScreenLayout;

    /// <summary>
    /// x and y place the view in its parent. isEthernet tells that the instrument is reached over
    /// the network (ETH); keys and screen travel the same links then, so the view is the same.
    /// </summary>
    public ScreenAndKeyPad(RemoteDisplayControl remoteDisplayControl, IKeyLabelTable keyLabelTable, int x, int y, bool isEthernet)
    {
      m_RemoteDisplayControl = remoteDisplayControl;

      this.Orientation = Orientation.Horizontal;
      this.Location = new Point(x, y);

      m_Screen = new PictureBox();
      m_Screen.Dock = DockStyle.Fill;
      m_Screen.SizeMode = PictureBoxSizeMode.Zoom;
      m_Screen.BackColor = Color.Black;
      this.Panel1.Controls.Add(m_Screen);

      string[] labels = keyLabelTable.Labels;
      TableLayoutPanel keyPad = new TableLayoutPanel();
      keyPad.Dock = DockStyle.Fill;
      keyPad.ColumnCount = m_Columns;
      keyPad.RowCount = (labels.Length + m_Columns - 1) / m_Columns;
      for (int column = 0; column < keyPad.ColumnCount; column++)
        keyPad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / keyPad.ColumnCount));
      for (int row = 0; row < keyPad.RowCount; row++)
        keyPad.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / keyPad.RowCount));
      foreach (string label in labels)
      {
        Button key = new Button();
        key.Text = label;
        key.Dock = DockStyle.Fill;
        key.Click += (sender, e) => m_RemoteDisplayControl.SendKey(label);
        keyPad.Controls.Add(key);
      }
      this.Panel2.Controls.Add(keyPad);

      this.Size = new Size(m_DefaultScreenSize.Width, m_DefaultScreenSize.Height + this.SplitterWidth + keyPad.RowCount * m_KeyHeight);
      this.SplitterDistance = DefaultSplitterDistance;

      this.Panel1.Layout += (sender, e) => { if (ScreenLayout != null) ScreenLayout(sender, e); };
      this.Panel2.Layout += (sender, e) => { if (KeyPadLayout != null) KeyPadLayout(sender, e); };
      m_RemoteDisplayControl.OnScreen += ShowScreen;
    }

    /// <summary>The split that shows the screen at its own size.</summary>
    public int DefaultSplitterDistance
    {
      get { return m_DefaultScreenSize.Height; }
    }

    public Size ScreenSize
    {
      get { return this.Panel1.ClientSize; }
    }

    public Size KeyPadSize
    {
      get { return this.Panel2.ClientSize; }
    }

    /// <summary>Called on the reader's thread: the screen is shown on the UI thread.</summary>
    void ShowScreen(Bitmap screen)
    {
      try
      {
        this.BeginInvoke((MethodInvoker)delegate
        {
          Image old = m_Screen.Image;
          m_Screen.Image = screen;
          if (old != null)
            old.Dispose();
        });
      }
      catch (InvalidOperationException)
      {
        // No window (any more).
        screen.Dispose();
      }
    }
  }
}
