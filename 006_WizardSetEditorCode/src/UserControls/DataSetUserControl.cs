using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.UserControls.DataSetUserControls;
using WizardSetEditor.Code.View.Forms;

namespace WizardSetEditor.Code.UserControls
{
    /// <summary>
    /// The lower part of the editor: the dataset files on the PC on the left, the measurements of
    /// the set on the right, and the buttons that move datasets into the set between them.
    /// </summary>
    public partial class DataSetUserControl : UserControl
    {
        private IControllers m_controllers;
        private CustomFont m_customFont = CustomFont.SANSSERIF_FONT;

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
            m_customFont = customFont;
            m_measSetView.DefaultCellStyle.Font = customFont.Font;
            // Rows do not grow with a larger font by themselves (Mono draws no text then).
            m_measSetView.RowTemplate.Height = customFont.Font.Height + 6;
            foreach (DataGridViewRow row in m_measSetView.Rows)
            {
                row.Height = m_measSetView.RowTemplate.Height;
            }
        }

        /// <summary>
        /// The row of the measurement table's current cell, -1 when there is none.
        /// </summary>
        private int SelectedMeasurementRow
        {
            get { return m_measSetView.SelectedCell.Y; }
        }

        private void SelectMeasurementRow(int row)
        {
            int column = m_measSetView.SelectedCell.X;
            m_measSetView.SelectedCell = new Point(column < 0 ? 1 : column, row);
        }

        /// <summary>
        /// The selected dataset file becomes a measurement after the selected row.
        /// </summary>
        private void m_addButton_Click(object sender, EventArgs e)
        {
            MeasurementDataSource measurements = m_controllers.GetIWizardController().MeasurementDataSource;
            int row = SelectedMeasurementRow;
            int count = measurements.Count;
            if (m_controllers.GetIWizardController().AddMeasurement(m_fileViewUserControl.CurrentFullFolder,
                m_fileViewUserControl.SelectedFileIndex, row))
            {
                // Where AddMeasurement inserts it: after the row, at 0 in an empty table.
                row = Math.Max(row, 0);
                SelectMeasurementRow(row < count ? row + 1 : row);
            }
        }

        /// <summary>
        /// The controller only detaches the measurement from its dataset; the row is removed here.
        /// </summary>
        private void m_removeButton_Click(object sender, EventArgs e)
        {
            int row = SelectedMeasurementRow;
            if (row >= 0)
            {
                m_controllers.GetIWizardController().RemoveMeasurement(row);
                m_controllers.GetIWizardController().MeasurementDataSource.RemoveAt(row);
            }
        }

        private void m_moveUpButton_Click(object sender, EventArgs e)
        {
            MoveMeasurement(-1);
        }

        private void m_moveDownButton_Click(object sender, EventArgs e)
        {
            MoveMeasurement(1);
        }

        /// <summary>
        /// Dataset ids are given at save, so reordering the rows is all a move needs.
        /// </summary>
        private void MoveMeasurement(int offset)
        {
            MeasurementDataSource measurements = m_controllers.GetIWizardController().MeasurementDataSource;
            int row = SelectedMeasurementRow;
            int target = row + offset;
            if (row >= 0 && target >= 0 && target < measurements.Count)
            {
                IMeasurement meas = measurements[row];
                measurements.RemoveAt(row);
                measurements.Insert(target, meas);
                Core.Instance().DataChanged = true;
                SelectMeasurementRow(target);
            }
        }

        private void m_editButton_Click(object sender, EventArgs e)
        {
            EditMeasurement(MeasurementForm.SelectedMeasColumn.MeasurementName);
        }

        private void m_measSetView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            MeasurementForm.SelectedMeasColumn column = MeasurementForm.SelectedMeasColumn.MeasurementName;
            if (e.ColumnIndex == instructionsColumn.Index)
            {
                column = MeasurementForm.SelectedMeasColumn.MeasurementInstruction;
            }
            else if (e.ColumnIndex == biasTColumn.Index)
            {
                column = MeasurementForm.SelectedMeasColumn.MeasurementBiasTDefault;
            }

            EditMeasurement(column);
        }

        /// <summary>
        /// Opens the edit dialog on the selected row; OK there stores the values into that row.
        /// </summary>
        private void EditMeasurement(MeasurementForm.SelectedMeasColumn column)
        {
            int row = SelectedMeasurementRow;
            if (row < 0)
            {
                return;
            }

            m_measurementsBindingSource.Position = row;
            using (MeasurementForm form = new MeasurementForm(m_measurementsBindingSource, m_customFont.PrepareMeasurementFont))
            {
                form.BiasTController = m_controllers.GetIBiasTController();
                form.SelectedRow = row;
                form.SetHandlers();
                form.SetNameInstructionFont(m_customFont);
                form.SelectedMeasurementColumn = column;
                form.ShowDialog(this);
                if (form.MeasFormClosingState == MeasurementForm.ClosingState.confirmed)
                {
                    m_measurementsBindingSource.ResetItem(row);
                }
            }
        }

        private void m_previewDataSetButton_Click(object sender, EventArgs e)
        {
            int file = m_fileViewUserControl.SelectedFileIndex;
            if (file >= 0)
            {
                ShowScreenShot("Preview Dataset", delegate
                {
                    return m_controllers.GetIWizardController().ExtractScreenShotFromDataSet(
                        m_fileViewUserControl.CurrentFullFolder, file);
                });
            }
        }

        private void m_previewMeasurementButton_Click(object sender, EventArgs e)
        {
            int row = SelectedMeasurementRow;
            if (row >= 0)
            {
                ShowScreenShot("Preview Measurement", delegate
                {
                    return m_controllers.GetIWizardController().ExtractScreenShotFromMeasSet(row);
                });
            }
        }

        /// <summary>
        /// Shows the screenshot of a dataset that extract loads, then releases the dataset.
        /// </summary>
        private void ShowScreenShot(string title, Func<byte[]> extract)
        {
            try
            {
                using (PreviewImageForm preview = new PreviewImageForm(title))
                {
                    preview.PreviewImage = new Bitmap(new MemoryStream(extract()));
                    preview.ShowDialog(this);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                m_controllers.GetIWizardController().CleanUpScreenShotMemory();
            }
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
