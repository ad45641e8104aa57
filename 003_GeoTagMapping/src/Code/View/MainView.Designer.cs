namespace GeoTagMapping.Code.View
{
    partial class MainView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.btSaveAsKmz = new System.Windows.Forms.Button();
            this.ofdAddFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btAddGpx = new System.Windows.Forms.Button();
            this.btRemoveGpx = new System.Windows.Forms.Button();
            this.listGpxFiles = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgGpsPositions = new System.Windows.Forms.DataGridView();
            this.btSettings = new System.Windows.Forms.Button();
            this.sfdSaveKmz = new System.Windows.Forms.SaveFileDialog();
            this.btClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGpsPositions)).BeginInit();
            this.SuspendLayout();
            // 
            // btSaveAsKmz
            // 
            this.btSaveAsKmz.Location = new System.Drawing.Point(733, 363);
            this.btSaveAsKmz.Name = "btSaveAsKmz";
            this.btSaveAsKmz.Size = new System.Drawing.Size(117, 28);
            this.btSaveAsKmz.TabIndex = 5;
            this.btSaveAsKmz.Text = "Save as KMZ";
            this.btSaveAsKmz.UseVisualStyleBackColor = true;
            this.btSaveAsKmz.Click += new System.EventHandler(this.btSaveAsKmz_Click);
            // 
            // ofdAddFile
            // 
            this.ofdAddFile.Filter = "Gpx files|*.gpx";
            this.ofdAddFile.Multiselect = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btAddGpx);
            this.groupBox1.Controls.Add(this.btRemoveGpx);
            this.groupBox1.Controls.Add(this.listGpxFiles);
            this.groupBox1.Location = new System.Drawing.Point(12, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 309);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gpx Files";
            // 
            // btAddGpx
            // 
            this.btAddGpx.Location = new System.Drawing.Point(6, 26);
            this.btAddGpx.Name = "btAddGpx";
            this.btAddGpx.Size = new System.Drawing.Size(83, 23);
            this.btAddGpx.TabIndex = 7;
            this.btAddGpx.Text = "Add";
            this.btAddGpx.UseVisualStyleBackColor = true;
            this.btAddGpx.Click += new System.EventHandler(this.btAddGpx_Click);
            // 
            // btRemoveGpx
            // 
            this.btRemoveGpx.Location = new System.Drawing.Point(95, 26);
            this.btRemoveGpx.Name = "btRemoveGpx";
            this.btRemoveGpx.Size = new System.Drawing.Size(83, 23);
            this.btRemoveGpx.TabIndex = 6;
            this.btRemoveGpx.Text = "Remove";
            this.btRemoveGpx.UseVisualStyleBackColor = true;
            this.btRemoveGpx.Click += new System.EventHandler(this.btRemoveGpx_Click);
            // 
            // listGpxFiles
            // 
            this.listGpxFiles.FormattingEnabled = true;
            this.listGpxFiles.HorizontalScrollbar = true;
            this.listGpxFiles.Location = new System.Drawing.Point(6, 65);
            this.listGpxFiles.Name = "listGpxFiles";
            this.listGpxFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listGpxFiles.Size = new System.Drawing.Size(266, 238);
            this.listGpxFiles.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgGpsPositions);
            this.groupBox2.Location = new System.Drawing.Point(317, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(665, 310);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "GPS Positions";
            // 
            // dgGpsPositions
            // 
            this.dgGpsPositions.AllowUserToAddRows = false;
            this.dgGpsPositions.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGpsPositions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGpsPositions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGpsPositions.Location = new System.Drawing.Point(6, 29);
            this.dgGpsPositions.Name = "dgGpsPositions";
            this.dgGpsPositions.RowHeadersWidth = 40;
            this.dgGpsPositions.Size = new System.Drawing.Size(650, 275);
            this.dgGpsPositions.TabIndex = 8;
            // 
            // btSettings
            // 
            this.btSettings.Location = new System.Drawing.Point(610, 363);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(117, 28);
            this.btSettings.TabIndex = 10;
            this.btSettings.Text = "Settings";
            this.btSettings.UseVisualStyleBackColor = true;
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // sfdSaveKmz
            // 
            this.sfdSaveKmz.Filter = "Kmz File|*.kmz";
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(856, 363);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(117, 28);
            this.btClose.TabIndex = 11;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 412);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSettings);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btSaveAsKmz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainView";
            this.Text = "Geotag Mapping";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGpsPositions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btSaveAsKmz;
        private System.Windows.Forms.OpenFileDialog ofdAddFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btAddGpx;
        private System.Windows.Forms.Button btRemoveGpx;
        private System.Windows.Forms.ListBox listGpxFiles;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgGpsPositions;
        private System.Windows.Forms.Button btSettings;
        private System.Windows.Forms.SaveFileDialog sfdSaveKmz;
        private System.Windows.Forms.Button btClose;
    }
}
