using System;
using System.Windows.Forms;

using GeoTagMapping.Code.Controller;
using GeoTagMapping.Code.Model;

namespace GeoTagMapping.Code.View
{
    /// <summary>
    /// Shown modally while KmzCore writes the map.
    /// </summary>
    public partial class ProgressView : Form
    {
        private KmzController mControl;

        public ProgressView()
        {
            InitializeComponent();
        }

        public void SetController(KmzController control)
        {
            mControl = control;
        }

        /// <summary>
        /// Polls from each showing on; the form is reused for every save.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if(Visible)
            {
                pbProgress.Value = 0;
                btCancel.Enabled = true;
                lbStatus.Text = "Writing the map...";
                tmPoll.Start();
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Closes only on an end state (negative); ShouldAbort is still running.
        /// </summary>
        private void tmPoll_Tick(object sender, EventArgs e)
        {
            KmzThreadStateType.Enum state = mControl.QueryState();
            pbProgress.Value = Math.Max(0, Math.Min(100, mControl.QueryProgress()));

            if(state < KmzThreadStateType.Enum.ShouldAbort)
            {
                tmPoll.Stop();
                DialogResult = state == KmzThreadStateType.Enum.Finished ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            btCancel.Enabled = false;
            lbStatus.Text = "Cancelling...";
            mControl.Abort();
        }
    }
}
