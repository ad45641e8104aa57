namespace Report.Code.ModelViewController.View.UserControls.DataSetUserControls
{
    partial class FileViewUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileViewUserControl));
            this.m_pcDatasetsgroupBox = new System.Windows.Forms.GroupBox();
            this.m_filesDataGridView = new System.Windows.Forms.DataGridView();
            this.imageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_fileEntriesDataSourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_folderDescLabel = new System.Windows.Forms.Label();
            this.m_curFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_folderUpButton = new System.Windows.Forms.Button();
            this.m_openFolderBrowserButton = new System.Windows.Forms.Button();
            this.m_folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_pcDatasetsgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_filesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_fileEntriesDataSourceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pcDatasetsgroupBox
            // 
            this.m_pcDatasetsgroupBox.Controls.Add(this.m_filesDataGridView);
            this.m_pcDatasetsgroupBox.Controls.Add(this.m_folderDescLabel);
            this.m_pcDatasetsgroupBox.Controls.Add(this.m_curFolderTextBox);
            this.m_pcDatasetsgroupBox.Controls.Add(this.m_folderUpButton);
            this.m_pcDatasetsgroupBox.Controls.Add(this.m_openFolderBrowserButton);
            this.m_pcDatasetsgroupBox.Location = new System.Drawing.Point(1, 5);
            this.m_pcDatasetsgroupBox.Name = "m_pcDatasetsgroupBox";
            this.m_pcDatasetsgroupBox.Size = new System.Drawing.Size(382, 590);
            this.m_pcDatasetsgroupBox.TabIndex = 3;
            this.m_pcDatasetsgroupBox.TabStop = false;
            this.m_pcDatasetsgroupBox.Text = "Datasets on PC";
            // 
            // m_filesDataGridView
            // 
            this.m_filesDataGridView.AllowUserToAddRows = false;
            this.m_filesDataGridView.AllowUserToDeleteRows = false;
            this.m_filesDataGridView.AllowUserToOrderColumns = true;
            this.m_filesDataGridView.AllowUserToResizeRows = false;
            this.m_filesDataGridView.AutoGenerateColumns = false;
            this.m_filesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_filesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imageDataGridViewImageColumn,
            this.nameDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn});
            this.m_filesDataGridView.DataSource = this.m_fileEntriesDataSourceBindingSource;
            this.m_filesDataGridView.Location = new System.Drawing.Point(8, 45);
            this.m_filesDataGridView.Name = "m_filesDataGridView";
            this.m_filesDataGridView.ReadOnly = true;
            this.m_filesDataGridView.RowHeadersVisible = false;
            this.m_filesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_filesDataGridView.Size = new System.Drawing.Size(364, 539);
            this.m_filesDataGridView.TabIndex = 4;
            this.m_filesDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_filesDataGridView_CellContentDoubleClick);
            this.m_filesDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_filesDataGridView_KeyDown);
            // 
            // imageDataGridViewImageColumn
            // 
            this.imageDataGridViewImageColumn.DataPropertyName = "image";
            this.imageDataGridViewImageColumn.FillWeight = 20F;
            this.imageDataGridViewImageColumn.HeaderText = "";
            this.imageDataGridViewImageColumn.Name = "imageDataGridViewImageColumn";
            this.imageDataGridViewImageColumn.ReadOnly = true;
            this.imageDataGridViewImageColumn.Width = 20;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 50F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.FillWeight = 20F;
            this.sizeDataGridViewTextBoxColumn.HeaderText = "Size";
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "Time";
            this.timeDataGridViewTextBoxColumn.FillWeight = 30F;
            this.timeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // m_fileEntriesDataSourceBindingSource
            // 
            this.m_fileEntriesDataSourceBindingSource.AllowNew = false;
            // 
            // m_folderDescLabel
            // 
            this.m_folderDescLabel.AutoSize = true;
            this.m_folderDescLabel.Location = new System.Drawing.Point(11, 22);
            this.m_folderDescLabel.Name = "m_folderDescLabel";
            this.m_folderDescLabel.Size = new System.Drawing.Size(73, 13);
            this.m_folderDescLabel.TabIndex = 4;
            this.m_folderDescLabel.Text = "Current Folder";
            // 
            // m_curFolderTextBox
            // 
            this.m_curFolderTextBox.Location = new System.Drawing.Point(90, 19);
            this.m_curFolderTextBox.Name = "m_curFolderTextBox";
           
            this.m_curFolderTextBox.ReadOnly = true;
            this.m_curFolderTextBox.Size = new System.Drawing.Size(219, 20);
            this.m_curFolderTextBox.TabIndex = 1;
            this.m_curFolderTextBox.Tag = "";
            // 
            // m_folderUpButton
            // 
            this.m_folderUpButton.Image = ((System.Drawing.Image)(resources.GetObject("m_folderUpButton.Image")));
            this.m_folderUpButton.Location = new System.Drawing.Point(345, 19);
            this.m_folderUpButton.Name = "m_folderUpButton";
            this.m_folderUpButton.Size = new System.Drawing.Size(27, 20);
            this.m_folderUpButton.TabIndex = 3;
            this.m_folderUpButton.UseVisualStyleBackColor = true;
            this.m_folderUpButton.Click += new System.EventHandler(this.m_folderUpButton_Click);
            // 
            // m_openFolderBrowserButton
            // 
            this.m_openFolderBrowserButton.Image = ((System.Drawing.Image)(resources.GetObject("m_openFolderBrowserButton.Image")));
            this.m_openFolderBrowserButton.Location = new System.Drawing.Point(315, 19);
            this.m_openFolderBrowserButton.Name = "m_openFolderBrowserButton";
            this.m_openFolderBrowserButton.Size = new System.Drawing.Size(24, 20);
            this.m_openFolderBrowserButton.TabIndex = 2;
            this.m_openFolderBrowserButton.UseVisualStyleBackColor = true;
            this.m_openFolderBrowserButton.Click += new System.EventHandler(this.m_openFolderBrowserButton_Click);
            // 
            // m_toolTip
            // 
            this.m_toolTip.IsBalloon = true;
            // 
            // FileViewUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_pcDatasetsgroupBox);
            this.Name = "FileViewUserControl";
            this.Size = new System.Drawing.Size(591, 658);
            this.m_pcDatasetsgroupBox.ResumeLayout(false);
            this.m_pcDatasetsgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_filesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_fileEntriesDataSourceBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox m_pcDatasetsgroupBox;
        private System.Windows.Forms.DataGridView m_filesDataGridView;
        private System.Windows.Forms.BindingSource m_fileEntriesDataSourceBindingSource;
        private System.Windows.Forms.Label m_folderDescLabel;
        private System.Windows.Forms.TextBox m_curFolderTextBox;
        private System.Windows.Forms.Button m_folderUpButton;
        private System.Windows.Forms.Button m_openFolderBrowserButton;
        private System.Windows.Forms.FolderBrowserDialog m_folderBrowserDialog;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.DataGridViewImageColumn imageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;

    }
}
