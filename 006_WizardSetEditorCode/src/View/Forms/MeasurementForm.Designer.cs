namespace WizardSetEditor.Code.View.Forms
{
    partial class MeasurementForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementForm));
            this.m_measurementLabel = new System.Windows.Forms.Label();
            this.m_measurementNameLabel = new System.Windows.Forms.Label();
            this.m_InstructionsLabel = new System.Windows.Forms.Label();
            this.m_MeasurementTextBox = new System.Windows.Forms.TextBox();
            this.m_measurementNametextBox = new System.Windows.Forms.TextBox();
            this.m_measurementInstrTextBox = new System.Windows.Forms.TextBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_instructionsLostLabel = new System.Windows.Forms.Label();
            this.m_bnc1Label = new System.Windows.Forms.Label();
            this.m_bnc2Label = new System.Windows.Forms.Label();
            this.m_intDCBiasLabel = new System.Windows.Forms.Label();
            this.m_intDCBiasLvlVoltlabel = new System.Windows.Forms.Label();
            this.m_bnc1ComboBox = new System.Windows.Forms.ComboBox();
            this.m_bnc2ComboBox = new System.Windows.Forms.ComboBox();
            this.m_intDCBiasComboBox = new System.Windows.Forms.ComboBox();
            this.m_intDCBiasLvlComboBox = new System.Windows.Forms.ComboBox();
            this.m_defaultBncValuesbutton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_instrPictureLabel = new System.Windows.Forms.Label();
            this.m_instrPictureTextBox = new System.Windows.Forms.TextBox();
            this.m_selectPictButton = new System.Windows.Forms.Button();
            this.m_clearPictButton = new System.Windows.Forms.Button();
            this.m_openInstrPictureFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_previewPictButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_specificCalComboBox = new System.Windows.Forms.ComboBox();
            this.m_specificCalLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_measurementLabel
            // 
            this.m_measurementLabel.AutoSize = true;
            this.m_measurementLabel.Location = new System.Drawing.Point(23, 32);
            this.m_measurementLabel.Name = "m_measurementLabel";
            this.m_measurementLabel.Size = new System.Drawing.Size(71, 13);
            this.m_measurementLabel.TabIndex = 0;
            this.m_measurementLabel.Text = "Measurement";
            // 
            // m_measurementNameLabel
            // 
            this.m_measurementNameLabel.AutoSize = true;
            this.m_measurementNameLabel.Location = new System.Drawing.Point(23, 71);
            this.m_measurementNameLabel.Name = "m_measurementNameLabel";
            this.m_measurementNameLabel.Size = new System.Drawing.Size(102, 13);
            this.m_measurementNameLabel.TabIndex = 1;
            this.m_measurementNameLabel.Text = "Measurement Name";
            // 
            // m_InstructionsLabel
            // 
            this.m_InstructionsLabel.AutoSize = true;
            this.m_InstructionsLabel.Location = new System.Drawing.Point(23, 108);
            this.m_InstructionsLabel.Name = "m_InstructionsLabel";
            this.m_InstructionsLabel.Size = new System.Drawing.Size(61, 13);
            this.m_InstructionsLabel.TabIndex = 2;
            this.m_InstructionsLabel.Text = "Instructions";
            // 
            // m_MeasurementTextBox
            // 
            this.m_MeasurementTextBox.Location = new System.Drawing.Point(175, 25);
            this.m_MeasurementTextBox.Name = "m_MeasurementTextBox";
            this.m_MeasurementTextBox.ReadOnly = true;
            this.m_MeasurementTextBox.Size = new System.Drawing.Size(430, 20);
            this.m_MeasurementTextBox.TabIndex = 3;
            this.m_MeasurementTextBox.TabStop = false;
            // 
            // m_measurementNametextBox
            // 
            this.m_measurementNametextBox.Location = new System.Drawing.Point(175, 64);
            this.m_measurementNametextBox.MaxLength = 30;
            this.m_measurementNametextBox.Name = "m_measurementNametextBox";
            this.m_measurementNametextBox.Size = new System.Drawing.Size(210, 20);
            this.m_measurementNametextBox.TabIndex = 4;
            // 
            // m_measurementInstrTextBox
            // 
            this.m_measurementInstrTextBox.Location = new System.Drawing.Point(175, 105);
            this.m_measurementInstrTextBox.MaxLength = 128;
            this.m_measurementInstrTextBox.Multiline = true;
            this.m_measurementInstrTextBox.Name = "m_measurementInstrTextBox";
            this.m_measurementInstrTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_measurementInstrTextBox.Size = new System.Drawing.Size(430, 73);
            this.m_measurementInstrTextBox.TabIndex = 5;
            this.m_measurementInstrTextBox.TextChanged += new System.EventHandler(this.m_measurementInstrTextBox_TextChanged);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(455, 487);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 6;
            this.m_okButton.Text = "Ok";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(536, 487);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.TabIndex = 7;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_instructionsLostLabel
            // 
            this.m_instructionsLostLabel.AutoSize = true;
            this.m_instructionsLostLabel.ForeColor = System.Drawing.Color.Red;
            this.m_instructionsLostLabel.Location = new System.Drawing.Point(125, 17);
            this.m_instructionsLostLabel.Name = "m_instructionsLostLabel";
            this.m_instructionsLostLabel.Size = new System.Drawing.Size(0, 13);
            this.m_instructionsLostLabel.TabIndex = 8;
            // 
            // m_bnc1Label
            // 
            this.m_bnc1Label.AutoSize = true;
            this.m_bnc1Label.Location = new System.Drawing.Point(6, 25);
            this.m_bnc1Label.Name = "m_bnc1Label";
            this.m_bnc1Label.Size = new System.Drawing.Size(38, 13);
            this.m_bnc1Label.TabIndex = 9;
            this.m_bnc1Label.Text = "BNC 1";
            // 
            // m_bnc2Label
            // 
            this.m_bnc2Label.AutoSize = true;
            this.m_bnc2Label.Location = new System.Drawing.Point(6, 52);
            this.m_bnc2Label.Name = "m_bnc2Label";
            this.m_bnc2Label.Size = new System.Drawing.Size(38, 13);
            this.m_bnc2Label.TabIndex = 10;
            this.m_bnc2Label.Text = "BNC 2";
            // 
            // m_intDCBiasLabel
            // 
            this.m_intDCBiasLabel.AutoSize = true;
            this.m_intDCBiasLabel.Location = new System.Drawing.Point(6, 78);
            this.m_intDCBiasLabel.Name = "m_intDCBiasLabel";
            this.m_intDCBiasLabel.Size = new System.Drawing.Size(83, 13);
            this.m_intDCBiasLabel.TabIndex = 11;
            this.m_intDCBiasLabel.Text = "Internal DC Bias";
            // 
            // m_intDCBiasLvlVoltlabel
            // 
            this.m_intDCBiasLvlVoltlabel.AutoSize = true;
            this.m_intDCBiasLvlVoltlabel.Location = new System.Drawing.Point(6, 105);
            this.m_intDCBiasLvlVoltlabel.Name = "m_intDCBiasLvlVoltlabel";
            this.m_intDCBiasLvlVoltlabel.Size = new System.Drawing.Size(139, 13);
            this.m_intDCBiasLvlVoltlabel.TabIndex = 12;
            this.m_intDCBiasLvlVoltlabel.Text = "Internal DC Bias Level (Volt)";
            // 
            // m_bnc1ComboBox
            // 
            this.m_bnc1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_bnc1ComboBox.FormattingEnabled = true;
            this.m_bnc1ComboBox.Location = new System.Drawing.Point(158, 22);
            this.m_bnc1ComboBox.Name = "m_bnc1ComboBox";
            this.m_bnc1ComboBox.Size = new System.Drawing.Size(210, 21);
            this.m_bnc1ComboBox.TabIndex = 13;
            this.m_bnc1ComboBox.SelectedIndexChanged += new System.EventHandler(this.m_bnc1ComboBox_SelectedIndexChanged);
            // 
            // m_bnc2ComboBox
            // 
            this.m_bnc2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_bnc2ComboBox.FormattingEnabled = true;
            this.m_bnc2ComboBox.Location = new System.Drawing.Point(158, 49);
            this.m_bnc2ComboBox.Name = "m_bnc2ComboBox";
            this.m_bnc2ComboBox.Size = new System.Drawing.Size(210, 21);
            this.m_bnc2ComboBox.TabIndex = 14;
            this.m_bnc2ComboBox.SelectedIndexChanged += new System.EventHandler(this.m_bnc2ComboBox_SelectedIndexChanged);
            // 
            // m_intDCBiasComboBox
            // 
            this.m_intDCBiasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_intDCBiasComboBox.FormattingEnabled = true;
            this.m_intDCBiasComboBox.Location = new System.Drawing.Point(158, 75);
            this.m_intDCBiasComboBox.Name = "m_intDCBiasComboBox";
            this.m_intDCBiasComboBox.Size = new System.Drawing.Size(210, 21);
            this.m_intDCBiasComboBox.TabIndex = 15;
            this.m_intDCBiasComboBox.SelectedIndexChanged += new System.EventHandler(this.m_intDCBiasComboBox_SelectedIndexChanged);
            // 
            // m_intDCBiasLvlComboBox
            // 
            this.m_intDCBiasLvlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_intDCBiasLvlComboBox.FormattingEnabled = true;
            this.m_intDCBiasLvlComboBox.Location = new System.Drawing.Point(158, 102);
            this.m_intDCBiasLvlComboBox.Name = "m_intDCBiasLvlComboBox";
            this.m_intDCBiasLvlComboBox.Size = new System.Drawing.Size(210, 21);
            this.m_intDCBiasLvlComboBox.TabIndex = 16;
            this.m_intDCBiasLvlComboBox.SelectedIndexChanged += new System.EventHandler(this.m_intDCBiasLvlComboBox_SelectedIndexChanged);
            // 
            // m_defaultBncValuesbutton
            // 
            this.m_defaultBncValuesbutton.AutoSize = true;
            this.m_defaultBncValuesbutton.Location = new System.Drawing.Point(467, 124);
            this.m_defaultBncValuesbutton.Name = "m_defaultBncValuesbutton";
            this.m_defaultBncValuesbutton.Size = new System.Drawing.Size(112, 26);
            this.m_defaultBncValuesbutton.TabIndex = 17;
            this.m_defaultBncValuesbutton.Text = "Set To default";
            this.m_defaultBncValuesbutton.UseVisualStyleBackColor = true;
            this.m_defaultBncValuesbutton.Click += new System.EventHandler(this.m_defaultBncValuesbutton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_defaultBncValuesbutton);
            this.groupBox1.Controls.Add(this.m_intDCBiasLvlComboBox);
            this.groupBox1.Controls.Add(this.m_intDCBiasComboBox);
            this.groupBox1.Controls.Add(this.m_bnc2ComboBox);
            this.groupBox1.Controls.Add(this.m_bnc1ComboBox);
            this.groupBox1.Controls.Add(this.m_intDCBiasLvlVoltlabel);
            this.groupBox1.Controls.Add(this.m_intDCBiasLabel);
            this.groupBox1.Controls.Add(this.m_bnc2Label);
            this.groupBox1.Controls.Add(this.m_bnc1Label);
            this.groupBox1.Controls.Add(this.m_instructionsLostLabel);
            this.groupBox1.Location = new System.Drawing.Point(20, 235);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(585, 161);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hardware Settings";
            // 
            // m_instrPictureLabel
            // 
            this.m_instrPictureLabel.AutoSize = true;
            this.m_instrPictureLabel.Location = new System.Drawing.Point(23, 196);
            this.m_instrPictureLabel.Name = "m_instrPictureLabel";
            this.m_instrPictureLabel.Size = new System.Drawing.Size(92, 13);
            this.m_instrPictureLabel.TabIndex = 19;
            this.m_instrPictureLabel.Text = "Instruction Picture";
            // 
            // m_instrPictureTextBox
            // 
            this.m_instrPictureTextBox.Location = new System.Drawing.Point(175, 193);
            this.m_instrPictureTextBox.Name = "m_instrPictureTextBox";
            this.m_instrPictureTextBox.ReadOnly = true;
            this.m_instrPictureTextBox.Size = new System.Drawing.Size(213, 20);
            this.m_instrPictureTextBox.TabIndex = 20;
            // 
            // m_selectPictButton
            // 
            this.m_selectPictButton.Location = new System.Drawing.Point(394, 190);
            this.m_selectPictButton.Name = "m_selectPictButton";
            this.m_selectPictButton.Size = new System.Drawing.Size(75, 23);
            this.m_selectPictButton.TabIndex = 21;
            this.m_selectPictButton.Text = "Browse...";
            this.m_selectPictButton.UseVisualStyleBackColor = true;
            this.m_selectPictButton.Click += new System.EventHandler(this.m_selectPictButton_Click);
            // 
            // m_clearPictButton
            // 
            this.m_clearPictButton.Location = new System.Drawing.Point(475, 191);
            this.m_clearPictButton.Name = "m_clearPictButton";
            this.m_clearPictButton.Size = new System.Drawing.Size(55, 22);
            this.m_clearPictButton.TabIndex = 22;
            this.m_clearPictButton.Text = "Clear";
            this.m_clearPictButton.UseVisualStyleBackColor = true;
            this.m_clearPictButton.Click += new System.EventHandler(this.m_clearPictButton_Click);
            // 
            // m_openInstrPictureFileDialog
            // 
            this.m_openInstrPictureFileDialog.FileName = "openFileDialog1";
            this.m_openInstrPictureFileDialog.Filter = "Image Files(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp|All files (*.*)|*.*";
            // 
            // m_previewPictButton
            // 
            this.m_previewPictButton.Location = new System.Drawing.Point(536, 191);
            this.m_previewPictButton.Name = "m_previewPictButton";
            this.m_previewPictButton.Size = new System.Drawing.Size(75, 23);
            this.m_previewPictButton.TabIndex = 23;
            this.m_previewPictButton.Text = "Preview";
            this.m_previewPictButton.UseVisualStyleBackColor = true;
            this.m_previewPictButton.Click += new System.EventHandler(this.m_previewPictButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_specificCalComboBox);
            this.groupBox2.Controls.Add(this.m_specificCalLabel);
            this.groupBox2.Location = new System.Drawing.Point(20, 412);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(584, 60);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Calibration Settings";
            // 
            // m_specificCalComboBox
            // 
            this.m_specificCalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_specificCalComboBox.FormattingEnabled = true;
            this.m_specificCalComboBox.Location = new System.Drawing.Point(155, 22);
            this.m_specificCalComboBox.Name = "m_specificCalComboBox";
            this.m_specificCalComboBox.Size = new System.Drawing.Size(210, 21);
            this.m_specificCalComboBox.TabIndex = 17;
            // 
            // m_specificCalLabel
            // 
            this.m_specificCalLabel.AutoSize = true;
            this.m_specificCalLabel.Location = new System.Drawing.Point(6, 25);
            this.m_specificCalLabel.Name = "m_specificCalLabel";
            this.m_specificCalLabel.Size = new System.Drawing.Size(97, 13);
            this.m_specificCalLabel.TabIndex = 13;
            this.m_specificCalLabel.Text = "Specific Calibration";
            // 
            // MeasurementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 522);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_previewPictButton);
            this.Controls.Add(this.m_clearPictButton);
            this.Controls.Add(this.m_selectPictButton);
            this.Controls.Add(this.m_instrPictureTextBox);
            this.Controls.Add(this.m_instrPictureLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_measurementInstrTextBox);
            this.Controls.Add(this.m_measurementNametextBox);
            this.Controls.Add(this.m_MeasurementTextBox);
            this.Controls.Add(this.m_InstructionsLabel);
            this.Controls.Add(this.m_measurementNameLabel);
            this.Controls.Add(this.m_measurementLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(625, 554);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(625, 554);
            this.Name = "MeasurementForm";
            this.Text = "Measurement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeasurementForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_measurementLabel;
        private System.Windows.Forms.Label m_measurementNameLabel;
        private System.Windows.Forms.Label m_InstructionsLabel;
        private System.Windows.Forms.TextBox m_MeasurementTextBox;
        private System.Windows.Forms.TextBox m_measurementNametextBox;
        private System.Windows.Forms.TextBox m_measurementInstrTextBox;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Label m_instructionsLostLabel;
        private System.Windows.Forms.Label m_bnc1Label;
        private System.Windows.Forms.Label m_bnc2Label;
        private System.Windows.Forms.Label m_intDCBiasLabel;
        private System.Windows.Forms.Label m_intDCBiasLvlVoltlabel;
        private System.Windows.Forms.ComboBox m_bnc1ComboBox;
        private System.Windows.Forms.ComboBox m_bnc2ComboBox;
        private System.Windows.Forms.ComboBox m_intDCBiasComboBox;
        private System.Windows.Forms.ComboBox m_intDCBiasLvlComboBox;
        private System.Windows.Forms.Button m_defaultBncValuesbutton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_instrPictureLabel;
        private System.Windows.Forms.TextBox m_instrPictureTextBox;
        private System.Windows.Forms.Button m_selectPictButton;
        private System.Windows.Forms.Button m_clearPictButton;
        private System.Windows.Forms.OpenFileDialog m_openInstrPictureFileDialog;
        private System.Windows.Forms.Button m_previewPictButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox m_specificCalComboBox;
        private System.Windows.Forms.Label m_specificCalLabel;
    }
}
