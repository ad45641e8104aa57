namespace WizardSetEditor.Code.UserControls
{
    partial class DataSetUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_fileViewUserControl = new WizardSetEditor.Code.UserControls.DataSetUserControls.FileViewUserControl();
            this.m_addButton = new System.Windows.Forms.Button();
            this.m_removeButton = new System.Windows.Forms.Button();
            this.m_editButton = new System.Windows.Forms.Button();
            this.m_moveUpButton = new System.Windows.Forms.Button();
            this.m_moveDownButton = new System.Windows.Forms.Button();
            this.m_previewDataSetButton = new System.Windows.Forms.Button();
            this.m_previewMeasurementButton = new System.Windows.Forms.Button();
            this.m_measurementsGroupBox = new System.Windows.Forms.GroupBox();
            this.m_measSetView = new WizardSetEditor.Code.UserControls.MeasSetView();
            this.datasetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.instructionsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.biasTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calibrationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_measurementsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_measurementsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_measSetView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_measurementsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_fileViewUserControl
            // 
            this.m_fileViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.m_fileViewUserControl.Name = "m_fileViewUserControl";
            this.m_fileViewUserControl.Size = new System.Drawing.Size(385, 388);
            this.m_fileViewUserControl.TabIndex = 0;
            // 
            // m_addButton
            // 
            this.m_addButton.Image = global::WizardSetEditor.Properties.Resources.ds_open;
            this.m_addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_addButton.Location = new System.Drawing.Point(391, 60);
            this.m_addButton.Name = "m_addButton";
            this.m_addButton.Size = new System.Drawing.Size(84, 26);
            this.m_addButton.TabIndex = 1;
            this.m_addButton.Text = "Add >>";
            this.m_addButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_addButton.Click += new System.EventHandler(this.m_addButton_Click);
            this.m_toolTip.SetToolTip(this.m_addButton, "Add the selected dataset as a measurement");
            // 
            // m_removeButton
            // 
            this.m_removeButton.Image = global::WizardSetEditor.Properties.Resources.ds_delete;
            this.m_removeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_removeButton.Location = new System.Drawing.Point(391, 92);
            this.m_removeButton.Name = "m_removeButton";
            this.m_removeButton.Size = new System.Drawing.Size(84, 26);
            this.m_removeButton.TabIndex = 2;
            this.m_removeButton.Text = "Remove";
            this.m_removeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_removeButton.Click += new System.EventHandler(this.m_removeButton_Click);
            this.m_toolTip.SetToolTip(this.m_removeButton, "Remove the selected measurement");
            // 
            // m_editButton
            // 
            this.m_editButton.Image = global::WizardSetEditor.Properties.Resources.ds_rename;
            this.m_editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_editButton.Location = new System.Drawing.Point(391, 124);
            this.m_editButton.Name = "m_editButton";
            this.m_editButton.Size = new System.Drawing.Size(84, 26);
            this.m_editButton.TabIndex = 3;
            this.m_editButton.Text = "Edit";
            this.m_editButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_editButton.Click += new System.EventHandler(this.m_editButton_Click);
            this.m_toolTip.SetToolTip(this.m_editButton, "Edit the selected measurement");
            // 
            // m_moveUpButton
            // 
            this.m_moveUpButton.Image = global::WizardSetEditor.Properties.Resources.MoveUp;
            this.m_moveUpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_moveUpButton.Location = new System.Drawing.Point(391, 170);
            this.m_moveUpButton.Name = "m_moveUpButton";
            this.m_moveUpButton.Size = new System.Drawing.Size(84, 26);
            this.m_moveUpButton.TabIndex = 4;
            this.m_moveUpButton.Text = "Up";
            this.m_moveUpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_moveUpButton.Click += new System.EventHandler(this.m_moveUpButton_Click);
            this.m_toolTip.SetToolTip(this.m_moveUpButton, "Move the selected measurement up");
            // 
            // m_moveDownButton
            // 
            this.m_moveDownButton.Image = global::WizardSetEditor.Properties.Resources.MoveDown;
            this.m_moveDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_moveDownButton.Location = new System.Drawing.Point(391, 202);
            this.m_moveDownButton.Name = "m_moveDownButton";
            this.m_moveDownButton.Size = new System.Drawing.Size(84, 26);
            this.m_moveDownButton.TabIndex = 5;
            this.m_moveDownButton.Text = "Down";
            this.m_moveDownButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_moveDownButton.Click += new System.EventHandler(this.m_moveDownButton_Click);
            this.m_toolTip.SetToolTip(this.m_moveDownButton, "Move the selected measurement down");
            // 
            // m_previewDataSetButton
            // 
            this.m_previewDataSetButton.Image = global::WizardSetEditor.Properties.Resources.ds_preview;
            this.m_previewDataSetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_previewDataSetButton.Location = new System.Drawing.Point(391, 248);
            this.m_previewDataSetButton.Name = "m_previewDataSetButton";
            this.m_previewDataSetButton.Size = new System.Drawing.Size(84, 26);
            this.m_previewDataSetButton.TabIndex = 6;
            this.m_previewDataSetButton.Text = "< Preview";
            this.m_previewDataSetButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_previewDataSetButton.Click += new System.EventHandler(this.m_previewDataSetButton_Click);
            this.m_toolTip.SetToolTip(this.m_previewDataSetButton, "Preview the screenshot of the selected dataset file");
            // 
            // m_previewMeasurementButton
            // 
            this.m_previewMeasurementButton.Image = global::WizardSetEditor.Properties.Resources.ds_preview;
            this.m_previewMeasurementButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_previewMeasurementButton.Location = new System.Drawing.Point(391, 280);
            this.m_previewMeasurementButton.Name = "m_previewMeasurementButton";
            this.m_previewMeasurementButton.Size = new System.Drawing.Size(84, 26);
            this.m_previewMeasurementButton.TabIndex = 7;
            this.m_previewMeasurementButton.Text = "Preview >";
            this.m_previewMeasurementButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_previewMeasurementButton.Click += new System.EventHandler(this.m_previewMeasurementButton_Click);
            this.m_toolTip.SetToolTip(this.m_previewMeasurementButton, "Preview the screenshot of the selected measurement");
            // 
            // m_measurementsGroupBox
            // 
            this.m_measurementsGroupBox.Controls.Add(this.m_measSetView);
            this.m_measurementsGroupBox.Location = new System.Drawing.Point(481, 3);
            this.m_measurementsGroupBox.Name = "m_measurementsGroupBox";
            this.m_measurementsGroupBox.Size = new System.Drawing.Size(471, 382);
            this.m_measurementsGroupBox.TabIndex = 8;
            this.m_measurementsGroupBox.TabStop = false;
            this.m_measurementsGroupBox.Text = "Measurements";
            // 
            // m_measSetView
            // 
            this.m_measSetView.AllowUserToAddRows = false;
            this.m_measSetView.AllowUserToDeleteRows = false;
            this.m_measSetView.AllowUserToResizeRows = false;
            this.m_measSetView.AutoGenerateColumns = false;
            this.m_measSetView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_measSetView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datasetColumn,
            this.nameColumn,
            this.instructionsColumn,
            this.biasTColumn,
            this.calibrationColumn});
            this.m_measSetView.DataSource = this.m_measurementsBindingSource;
            this.m_measSetView.Location = new System.Drawing.Point(8, 19);
            this.m_measSetView.MultiSelect = false;
            this.m_measSetView.Name = "m_measSetView";
            this.m_measSetView.ReadOnly = true;
            this.m_measSetView.RowHeadersVisible = false;
            this.m_measSetView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_measSetView.Size = new System.Drawing.Size(455, 353);
            this.m_measSetView.TabIndex = 0;
            this.m_measSetView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_measSetView_CellDoubleClick);
            // 
            // datasetColumn
            // 
            this.datasetColumn.DataPropertyName = "Dataset";
            this.datasetColumn.HeaderText = "Dataset";
            this.datasetColumn.Name = "datasetColumn";
            this.datasetColumn.ReadOnly = true;
            this.datasetColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datasetColumn.Width = 100;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nameColumn.Width = 100;
            // 
            // instructionsColumn
            // 
            this.instructionsColumn.DataPropertyName = "Instructions";
            this.instructionsColumn.HeaderText = "Instructions";
            this.instructionsColumn.Name = "instructionsColumn";
            this.instructionsColumn.ReadOnly = true;
            this.instructionsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.instructionsColumn.Width = 120;
            // 
            // biasTColumn
            // 
            this.biasTColumn.DataPropertyName = "BiasTInfoString";
            this.biasTColumn.HeaderText = "BNC / Bias";
            this.biasTColumn.Name = "biasTColumn";
            this.biasTColumn.ReadOnly = true;
            this.biasTColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.biasTColumn.Width = 200;
            // 
            // calibrationColumn
            // 
            this.calibrationColumn.DataPropertyName = "CalibrationType";
            this.calibrationColumn.HeaderText = "Calibration";
            this.calibrationColumn.Name = "calibrationColumn";
            this.calibrationColumn.ReadOnly = true;
            this.calibrationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.calibrationColumn.Width = 120;
            // 
            // DataSetUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_measurementsGroupBox);
            this.Controls.Add(this.m_previewMeasurementButton);
            this.Controls.Add(this.m_previewDataSetButton);
            this.Controls.Add(this.m_moveDownButton);
            this.Controls.Add(this.m_moveUpButton);
            this.Controls.Add(this.m_editButton);
            this.Controls.Add(this.m_removeButton);
            this.Controls.Add(this.m_addButton);
            this.Controls.Add(this.m_fileViewUserControl);
            this.Name = "DataSetUserControl";
            this.Size = new System.Drawing.Size(955, 395);
            this.m_measurementsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_measSetView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_measurementsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private WizardSetEditor.Code.UserControls.DataSetUserControls.FileViewUserControl m_fileViewUserControl;
        private System.Windows.Forms.Button m_addButton;
        private System.Windows.Forms.Button m_removeButton;
        private System.Windows.Forms.Button m_editButton;
        private System.Windows.Forms.Button m_moveUpButton;
        private System.Windows.Forms.Button m_moveDownButton;
        private System.Windows.Forms.Button m_previewDataSetButton;
        private System.Windows.Forms.Button m_previewMeasurementButton;
        private System.Windows.Forms.GroupBox m_measurementsGroupBox;
        private WizardSetEditor.Code.UserControls.MeasSetView m_measSetView;
        private System.Windows.Forms.DataGridViewTextBoxColumn datasetColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn instructionsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn biasTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn calibrationColumn;
        private System.Windows.Forms.BindingSource m_measurementsBindingSource;
        private System.Windows.Forms.ToolTip m_toolTip;
    }
}
