/*
 * Provides a panel of New, Open, Save and Close buttons for measurement set definitions. The first
 * three buttons only raise a parameterless event and leave the actual work to whoever subscribes.
 * Close needs no subscriber, because it closes the form that hosts the control.
 */
using System;
using System.Windows.Forms;

namespace WizardSetEditor.Code.UserControls
{
    public partial class MeasSetButtonsUserControl : UserControl
    {
        #region Events

        public event NewMeasSetDefEventHandler NewMeasSetDef;
        public event OpenMeasSetDefEventHandler OpenMeasSetDef;
        public event SaveMeasSetDefEventHandler SaveMeasSetDef;

        #endregion Events

        public MeasSetButtonsUserControl()
        {
            InitializeComponent();
        }

        private void m_newButton_Click(object sender, EventArgs e)
        {
            // Raising an event that has no subscribers would throw NullReferenceException, so each
            // handler checks for subscribers first.
            if (NewMeasSetDef != null)
            {
                NewMeasSetDef();
            }
        }

        private void m_buttonOpen_Click(object sender, EventArgs e)
        {
            if (OpenMeasSetDef != null)
            {
                OpenMeasSetDef();
            }
        }

        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            if (SaveMeasSetDef != null)
            {
                SaveMeasSetDef();
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Closes the hosting form directly instead of raising an event, so listeners are not
            // notified through this control.
            FindForm().Close();
        }
    }
}
