/*
 * Shows the remote screen and keypad of one instrument. The constructor only stores the connection
 * settings. The first Shown event runs Initialize, which asks for an address if none was given,
 * then builds a RemoteDisplayControl and a GUI.ScreenAndKeyPad for the instrument type and sizes
 * the form to fit them. After that it starts the connection. Connection callbacks write to a
 * single status label through SetStatusText, which moves the update onto the UI thread when
 * needed. Layout handlers keep the screen and keypad filling the area above the status bar and
 * show the current sizes. Closing the form stops the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeltaRel.RemoteDisplay;
using GUI = MeltaRel.RemoteDisplay.GUI;
using Common = MeltaRel.Common;


namespace RemoteDisplayApplication
{
  public class RemoteDisplayForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Connection settings from the constructor; Initialize replaces m_IP when it is "".
    /// </summary>
    private RemoteDisplayControl.InstrumentType m_InstrumentType;
    private string m_IP;
    private int m_ScpiPort;
    private int m_RemoteDisplayPort;

    public RemoteDisplayForm(RemoteDisplayControl.InstrumentType instrumentType,
                             string ip,
                             int scpiPort,
                             int remoteDisplayPort)
    {
      InitializeComponent();

      // To prevent flickering
      this.DoubleBuffered = true;

      m_InstrumentType = instrumentType;
      m_IP = ip;
      m_ScpiPort = scpiPort;
      m_RemoteDisplayPort = remoteDisplayPort;

      // Initialize centres the form using this outer size before fitting the client area to
      // ScreenAndKeyPad.
      this.Size = new Size(652, 770);
    }

    /// <summary>
    /// components owns the context menu, so disposing components releases it as well.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    #region Resources

    private System.ComponentModel.IContainer components;
    private StatusStrip statusBar;
    private ToolStripStatusLabel statusBarStatusLabel;
    private ToolStripStatusLabel emptyStatusText;
    private ToolStripStatusLabel statusScreenSizeLabel;
    private ToolStripStatusLabel statusKeyBoardSizeLabel;
    private ToolStripStatusLabel statusFormSizeLabel;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem restoreDefaultSizeToolStripMenuItem;

    #endregion

    #region class RemoteDisplayForm

    /// <summary>
    /// Builds a status bar: a status label starting at "Booting", a spring filler that pushes the
    /// three size labels ("---" until the first layout) to the right, and a Restore Default Layout
    /// context menu. It also wires Shown and FormClosing, which start and stop the connection.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDisplayForm));
      this.statusBar = new System.Windows.Forms.StatusStrip();
      this.statusBarStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.emptyStatusText = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusScreenSizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusKeyBoardSizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusFormSizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.restoreDefaultSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.statusBar.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar
      // 
      this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarStatusLabel,
            this.emptyStatusText,
            this.statusScreenSizeLabel,
            this.statusKeyBoardSizeLabel,
            this.statusFormSizeLabel});
      this.statusBar.Location = new System.Drawing.Point(0, 244);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(292, 22);
      this.statusBar.TabIndex = 1;
      this.statusBar.Text = "statusBar";
      // 
      // statusBarStatusLabel
      // 
      this.statusBarStatusLabel.Name = "statusBarStatusLabel";
      this.statusBarStatusLabel.Size = new System.Drawing.Size(43, 17);
      this.statusBarStatusLabel.Text = "Booting";
      // 
      // emptyStatusText
      // 
      this.emptyStatusText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.emptyStatusText.Name = "emptyStatusText";
      this.emptyStatusText.Size = new System.Drawing.Size(177, 17);
      this.emptyStatusText.Spring = true;
      // 
      // statusScreenSizeLabel
      // 
      this.statusScreenSizeLabel.Name = "statusScreenSizeLabel";
      this.statusScreenSizeLabel.Size = new System.Drawing.Size(19, 17);
      this.statusScreenSizeLabel.Text = "---";
      // 
      // statusKeyBoardSizeLabel
      // 
      this.statusKeyBoardSizeLabel.Name = "statusKeyBoardSizeLabel";
      this.statusKeyBoardSizeLabel.Size = new System.Drawing.Size(19, 17);
      this.statusKeyBoardSizeLabel.Text = "---";
      // 
      // statusFormSizeLabel
      // 
      this.statusFormSizeLabel.Name = "statusFormSizeLabel";
      this.statusFormSizeLabel.Size = new System.Drawing.Size(19, 17);
      this.statusFormSizeLabel.Text = "---";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreDefaultSizeToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(187, 26);
      // 
      // restoreDefaultSizeToolStripMenuItem
      // 
      this.restoreDefaultSizeToolStripMenuItem.Name = "restoreDefaultSizeToolStripMenuItem";
      this.restoreDefaultSizeToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
      this.restoreDefaultSizeToolStripMenuItem.Text = "Restore Default Layout";
      this.restoreDefaultSizeToolStripMenuItem.Click += new System.EventHandler(this.restoreDefaultSizeToolStripMenuItem_Click);
      // 
      // RemoteDisplayForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.ContextMenuStrip = this.contextMenuStrip1;
      this.Controls.Add(this.statusBar);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "RemoteDisplayForm";
      this.Text = "Remote Display";
      this.Shown += new System.EventHandler(this.RemoteDisplayForm_Shown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoteDisplayForm_FormClosing);
      this.statusBar.ResumeLayout(false);
      this.statusBar.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Runs once from RemoteDisplayForm_Shown. Returns false only when the address dialog is
    /// cancelled, and throws RuntimeError for an Unknown instrument type.
    /// </summary>
    private bool Initialize()
    {
      Size formSize = this.Size;
      int thisFormWidth = formSize.Width;
      int thisFormHeight = formSize.Height;
      int screenWidth = Screen.PrimaryScreen.WorkingArea.Size.Width;
      int screenHeight = Screen.PrimaryScreen.WorkingArea.Size.Height;
      // For a 1920x1040 working area and a 652x770 form this gives (634, 135); a form larger than
      // the working area gets a negative coordinate.
      int x = (screenWidth - thisFormWidth) / 2;
      int y = (screenHeight - thisFormHeight) / 2;

      this.Location = new Point(x, y);

      // If ip==="" then show the EnterIPAddressForm.

      if (m_IP == "")
      {
        EnterIPAddressForm enterIPAddressForm = new EnterIPAddressForm();

        Size enterIPFormSize = enterIPAddressForm.Size;
        int enterIPFormWidth = enterIPFormSize.Width;
        int enterIPFormHeight = enterIPFormSize.Height;

        // Centres the dialog over this form rather than the screen; for example, a 300-wide dialog
        // at x=634 with form width 652 gets 634+176=810.
        int enterIPx = x + (thisFormWidth - enterIPFormWidth)/2;
        int enterIPy = y + (thisFormHeight - enterIPFormHeight)/2;

        enterIPAddressForm.StartPosition = FormStartPosition.Manual;
        enterIPAddressForm.Location = new Point(enterIPx, enterIPy);

        enterIPAddressForm.ShowDialog(this);
        
        // A false return makes RemoteDisplayForm_Shown close the form before any
        // RemoteDisplayControl exists.
        if (enterIPAddressForm.Cancelled == true)
        {
          enterIPAddressForm.Dispose();
          return false;
        }

        this.m_IP = enterIPAddressForm.IP;

        enterIPAddressForm.Dispose();
      }


      // All callbacks are attached before Start is called in RemoteDisplayForm_Shown, so status changes from
      // the first connection attempt reach the status bar.
      m_RemoteDisplayControl = new RemoteDisplayControl(m_InstrumentType, m_IP, m_ScpiPort, m_RemoteDisplayPort);

      m_RemoteDisplayControl.OnRemoteDisplayConnected = OnRemoteDisplayConnected;
      m_RemoteDisplayControl.OnRemoteDisplayDisconnected = OnRemoteDisplayDisconnected;
      m_RemoteDisplayControl.OnRemoteDisplayConnecting= OnRemoteDisplayConnecting;

      m_RemoteDisplayControl.OnSCPIConnected = OnSCPIConnected;
      m_RemoteDisplayControl.OnSCPIDisconnected = OnSCPIDisconnected;
      m_RemoteDisplayControl.OnSCPIConnecting = OnSCPIConnecting;

      GUI.KeyLabelTable.IKeyLabelTable keyLabelTable;
      switch (m_InstrumentType)
      {
        case RemoteDisplayControl.InstrumentType.FSC:
        case RemoteDisplayControl.InstrumentType.ETH:
          keyLabelTable = new GUI.KeyLabelTable.FshKeyLabelTable();
          break;

        case RemoteDisplayControl.InstrumentType.ZVH:
          keyLabelTable = new GUI.KeyLabelTable.ZvhKeyLabelTable();
          break;

        default:
          keyLabelTable = null;
          throw new Common.Exceptions.RuntimeError("Unknown instrument type");
      }

      bool isEthernet = (m_InstrumentType == RemoteDisplayControl.InstrumentType.ETH);

      m_ScreenAndKeyPad = new GUI.ScreenAndKeyPad(m_RemoteDisplayControl, keyLabelTable, 0, 0, isEthernet);
      m_ScreenAndKeyPad.KeyPadLayout += new System.Windows.Forms.LayoutEventHandler(this.KeyPad_Layout);
      m_ScreenAndKeyPad.ScreenLayout += new System.Windows.Forms.LayoutEventHandler(this.Screen_Layout);

      // AutoSize is switched off so the explicit ClientSize holds. The height is the
      // ScreenAndKeyPad height plus the status bar, e.g. 600+22=622, and is saved as
      // m_DefaultClientSize for Restore Default Layout.
      this.AutoSize = false;
      this.ClientSize = new System.Drawing.Size(m_ScreenAndKeyPad.Size.Width, m_ScreenAndKeyPad.Size.Height + this.statusBar.Size.Height);
      m_DefaultClientSize = this.ClientSize;

      this.Controls.Add(m_ScreenAndKeyPad);

      string mainTitle = null;
      switch (m_InstrumentType)
      {
        case RemoteDisplayControl.InstrumentType.FSC:
          mainTitle = "FSC";
          break;

        case RemoteDisplayControl.InstrumentType.ZVH:
          mainTitle = "ZVH";
          break;

        case RemoteDisplayControl.InstrumentType.ETH:
          mainTitle = "ETH";
          break;

        default:
          keyLabelTable = null;
          throw new MeltaRel.Common.Exceptions.RuntimeError("Unknown instrument type");
      }

      this.Text = mainTitle + " Remote Display @ " + m_IP;
      // Attached only after m_ScreenAndKeyPad exists, so later resizes stretch it; Shown also
      // calls the handler once directly for the first size.
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.RemoteDisplayForm_Layout);

      return true;
    }

    private GUI.ScreenAndKeyPad m_ScreenAndKeyPad;
    private RemoteDisplayControl m_RemoteDisplayControl;
    private Size m_DefaultClientSize;

    /// <summary>
    /// Returns the window to the normal state first, so the new size applies to the visible window
    /// rather than a maximized or minimized one.
    /// </summary>
    public void SetClientSize(Size size)
    {
      this.WindowState = FormWindowState.Normal;
      this.ClientSize = size;
    }

    /// <summary>
    /// All six connection handlers go through SetStatusText, which is safe to call off the UI
    /// thread. SCPI states carry an "SCPI:" prefix because both channels share one label, and the
    /// latest event overwrites the earlier text.
    /// </summary>
    private void OnSCPIConnecting(Common.Connection connection)
    {
      this.SetStatusText("SCPI: Connecting");
    }

    private void OnSCPIConnected(Common.Connection connection)
    {
      this.SetStatusText("SCPI: Connected");
    }

    private void OnSCPIDisconnected(Common.Connection connection)
    {
      this.SetStatusText("SCPI: Disconnected");
    }

    private void OnRemoteDisplayConnected(Common.Connection connection)
    {
      this.SetStatusText("Connected");
    }

    private void OnRemoteDisplayDisconnected(Common.Connection connection)
    {
      this.SetStatusText("Disconnected");
    }

    private void OnRemoteDisplayConnecting(Common.Connection connection)
    {
      this.SetStatusText("Connecting");
    }

    /// <summary>
    /// The three layout handlers run once with null arguments to size the screen and keypad and
    /// fill the size labels before Start begins connecting.
    /// </summary>
    private void RemoteDisplayForm_Shown(object sender, EventArgs e)
    {
      if (this.Initialize())
      {
        RemoteDisplayForm_Layout(null, null);
        KeyPad_Layout(null, null);
        Screen_Layout(null, null);          
        
        m_RemoteDisplayControl.Start();
      }
      else
      {
        // After a cancel, FormClosing finds m_RemoteDisplayControl null and skips Stop.
        this.Close();
      }

    }

    /// <summary>
    /// Stop is called only when Initialize got far enough to create the control.
    /// </summary>
    private void RemoteDisplayForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_RemoteDisplayControl != null)
        m_RemoteDisplayControl.Stop();
    }

    #region Layout elements

    private void RemoteDisplayForm_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      if (m_ScreenAndKeyPad != null)
      {
        // The screen and keypad fill the client area minus the status bar, e.g. 652x700 with a
        // 22-high bar gives 652x678.
        m_ScreenAndKeyPad.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - this.statusBar.Height);
      }

      // Shows the outer window size including borders, not ClientSize.
      this.statusFormSizeLabel.Text = "(" + this.Size.Width + ", " + this.Size.Height + ")";
    }



    private void KeyPad_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      // This handler and Screen_Layout read m_ScreenAndKeyPad without a null check; they are only
      // attached or called after Initialize has created it.
      this.statusKeyBoardSizeLabel.Text = "(" + m_ScreenAndKeyPad.KeyPadSize.Width + ", " + m_ScreenAndKeyPad.KeyPadSize.Height + ")";
    }

    private void Screen_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      this.statusScreenSizeLabel.Text = "(" + m_ScreenAndKeyPad.ScreenSize.Width + ", " + m_ScreenAndKeyPad.ScreenSize.Height + ")";
    }

    #endregion




    #region Status 

    private delegate void SetStatusTextDelegate(string text);

    /// <summary>
    /// Off the UI thread it re-posts itself with BeginInvoke and returns without waiting; that
    /// second call runs on the UI thread and sets the label.
    /// </summary>
    private void SetStatusText(string text)
    {
      if (statusBar.InvokeRequired)
      {
        SetStatusTextDelegate d = new SetStatusTextDelegate(SetStatusText);
        this.BeginInvoke(d, new object[] { text });
      }
      else
      {
        this.statusBarStatusLabel.Text = text;
      }
    }

    #endregion





    #endregion

    /// <summary>
    /// Restores the client size computed in Initialize and returns the screen/keypad splitter to
    /// its default position.
    /// </summary>
    private void restoreDefaultSizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.SetClientSize(m_DefaultClientSize);
      m_ScreenAndKeyPad.SplitterDistance = m_ScreenAndKeyPad.DefaultSplitterDistance;

    }




  }
}
