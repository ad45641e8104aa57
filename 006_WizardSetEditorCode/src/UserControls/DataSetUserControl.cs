using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.UserControls.DataSetUserControls;

namespace WizardSetEditor.Code.UserControls
{
    /// <summary>
    /// The lower part of the editor: the dataset files on the PC on the left, the measurements of
    /// the set on the right, and the buttons that move datasets into the set between them.
    /// </summary>
    public partial class DataSetUserControl : UserControl
    {
        private IControllers m_controllers;

        public DataSetUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects the file view to its controller and the measurement table to the set's
        /// measurements.
        /// </summary>
        [Browsable(false)]
        public IControllers IControllers
        {
            get { return m_controllers; }
            set
            {
                m_controllers = value;
                if (m_controllers != null)
                {
                    m_fileViewUserControl.ConnectFileViewController(m_controllers.GetIFileViewController());
                    m_measurementsBindingSource.DataSource = m_controllers.GetIWizardController().MeasurementDataSource;
                    m_controllers.GetIWizardController().FontChangedEvent += new FontChangedDelegate(CustomFontChanged);
                }
            }
        }

        public FileViewUserControl FileView
        {
            get { return m_fileViewUserControl; }
        }

        public MeasSetView MeasSetView
        {
            get { return m_measSetView; }
        }

        private void CustomFontChanged(CustomFont customFont)
        {
            m_measSetView.DefaultCellStyle.Font = customFont.Font;
        }
    }

    /// <summary>
    /// The table of the set's measurements.
    /// </summary>
    public class MeasSetView : DataGridView
    {
        /// <summary>
        /// The cell (X = column, Y = row) that is current and highlighted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point SelectedCell
        {
            get { return CurrentCell == null ? new Point(-1, -1) : new Point(CurrentCell.ColumnIndex, CurrentCell.RowIndex); }
            set
            {
                ClearSelection();
                CurrentCell = this[value.X, value.Y];
                CurrentCell.Selected = true;
            }
        }
    }
}
