namespace WizardSetEditor.Code.UserControls
{
   partial class GlobalParamsUserControl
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
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.m_cableLengthTextBox = new System.Windows.Forms.TextBox();
         this.m_cableModelTextBox = new System.Windows.Forms.TextBox();
         this.m_descTextBox = new System.Windows.Forms.TextBox();
         this.m_measSetTextBox = new System.Windows.Forms.TextBox();
         this.m_CableLengthLabel = new System.Windows.Forms.Label();
         this.m_cableModelLabel = new System.Windows.Forms.Label();
         this.m_descLabel = new System.Windows.Forms.Label();
         this.m_measSetLabel = new System.Windows.Forms.Label();
         this.setCableModelButton = new System.Windows.Forms.Button();
         this.m_cableLengthUnitLabel = new System.Windows.Forms.Label();
         this.m_openCableModelFileDialog = new System.Windows.Forms.OpenFileDialog();
         this.m_clearCableModelbutton = new System.Windows.Forms.Button();
         this.groupBoxCableModel = new System.Windows.Forms.GroupBox();
         this.m_changeCableModelCheckBox = new System.Windows.Forms.CheckBox();
         this.m_fontLabel = new System.Windows.Forms.Label();
         this.m_fontComboBox = new System.Windows.Forms.ComboBox();
         this.benchMarkFontProviderBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.m_encryptionCheckBox = new System.Windows.Forms.CheckBox();
         this.m_encryptionSettingsButton = new System.Windows.Forms.Button();
         this.m_calibrationComboBox = new System.Windows.Forms.ComboBox();
         this.m_calibrationLabel = new System.Windows.Forms.Label();
         this.m_varNrOfMeasCheckBox = new System.Windows.Forms.CheckBox();
         this.m_skipAndFinishMeasCheckBox = new System.Windows.Forms.CheckBox();
         this.groupBoxCableModel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.benchMarkFontProviderBindingSource)).BeginInit();
         this.SuspendLayout();
         // 
         // m_cableLengthTextBox
         // 
         this.m_cableLengthTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_cableLengthTextBox.Location = new System.Drawing.Point(220, 45);
         this.m_cableLengthTextBox.Name = "m_cableLengthTextBox";
         this.m_cableLengthTextBox.Size = new System.Drawing.Size(295, 20);
         this.m_cableLengthTextBox.TabIndex = 25;
         this.m_cableLengthTextBox.TextChanged += new System.EventHandler(this.m_cableLengthTextBox_TextChanged);
         // 
         // m_cableModelTextBox
         // 
         this.m_cableModelTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_cableModelTextBox.Location = new System.Drawing.Point(220, 19);
         this.m_cableModelTextBox.MaxLength = 64;
         this.m_cableModelTextBox.Name = "m_cableModelTextBox";
         this.m_cableModelTextBox.ReadOnly = true;
         this.m_cableModelTextBox.Size = new System.Drawing.Size(295, 20);
         this.m_cableModelTextBox.TabIndex = 28;
         this.m_cableModelTextBox.TabStop = false;
         // 
         // m_descTextBox
         // 
         this.m_descTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_descTextBox.Location = new System.Drawing.Point(221, 39);
         this.m_descTextBox.MaximumSize = new System.Drawing.Size(295, 20);
         this.m_descTextBox.MaxLength = 64;
         this.m_descTextBox.Name = "m_descTextBox";
         this.m_descTextBox.Size = new System.Drawing.Size(295, 20);
         this.m_descTextBox.TabIndex = 23;
         // 
         // m_measSetTextBox
         // 
         this.m_measSetTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_measSetTextBox.Location = new System.Drawing.Point(221, 7);
         this.m_measSetTextBox.MaxLength = 32;
         this.m_measSetTextBox.Name = "m_measSetTextBox";
         this.m_measSetTextBox.Size = new System.Drawing.Size(295, 20);
         this.m_measSetTextBox.TabIndex = 22;
         // 
         // m_CableLengthLabel
         // 
         this.m_CableLengthLabel.AutoSize = true;
         this.m_CableLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_CableLengthLabel.Location = new System.Drawing.Point(15, 48);
         this.m_CableLengthLabel.Name = "m_CableLengthLabel";
         this.m_CableLengthLabel.Size = new System.Drawing.Size(70, 13);
         this.m_CableLengthLabel.TabIndex = 20;
         this.m_CableLengthLabel.Text = "Cable Length";
         // 
         // m_cableModelLabel
         // 
         this.m_cableModelLabel.AutoSize = true;
         this.m_cableModelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_cableModelLabel.Location = new System.Drawing.Point(15, 22);
         this.m_cableModelLabel.Name = "m_cableModelLabel";
         this.m_cableModelLabel.Size = new System.Drawing.Size(66, 13);
         this.m_cableModelLabel.TabIndex = 19;
         this.m_cableModelLabel.Text = "Cable Model";
         // 
         // m_descLabel
         // 
         this.m_descLabel.AutoSize = true;
         this.m_descLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_descLabel.Location = new System.Drawing.Point(15, 42);
         this.m_descLabel.Name = "m_descLabel";
         this.m_descLabel.Size = new System.Drawing.Size(108, 13);
         this.m_descLabel.TabIndex = 18;
         this.m_descLabel.Text = "Description (Optional)";
         // 
         // m_measSetLabel
         // 
         this.m_measSetLabel.AutoSize = true;
         this.m_measSetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_measSetLabel.Location = new System.Drawing.Point(15, 10);
         this.m_measSetLabel.Name = "m_measSetLabel";
         this.m_measSetLabel.Size = new System.Drawing.Size(121, 13);
         this.m_measSetLabel.TabIndex = 17;
         this.m_measSetLabel.Text = "Measurement Set Name";
         // 
         // setCableModelButton
         // 
         this.setCableModelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.setCableModelButton.Location = new System.Drawing.Point(533, 15);
         this.setCableModelButton.Name = "setCableModelButton";
         this.setCableModelButton.Size = new System.Drawing.Size(64, 24);
         this.setCableModelButton.TabIndex = 24;
         this.setCableModelButton.Text = "Browse...";
         this.setCableModelButton.UseVisualStyleBackColor = true;
         this.setCableModelButton.Click += new System.EventHandler(this.setCableModelButton_Click);
         // 
         // m_cableLengthUnitLabel
         // 
         this.m_cableLengthUnitLabel.AutoSize = true;
         this.m_cableLengthUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_cableLengthUnitLabel.Location = new System.Drawing.Point(530, 48);
         this.m_cableLengthUnitLabel.Name = "m_cableLengthUnitLabel";
         this.m_cableLengthUnitLabel.Size = new System.Drawing.Size(34, 13);
         this.m_cableLengthUnitLabel.TabIndex = 29;
         this.m_cableLengthUnitLabel.Text = "Meter";
         // 
         // m_openCableModelFileDialog
         // 
         this.m_openCableModelFileDialog.Filter = "Cable Model Files (*.cblmod)|*.cblmod";
         // 
         // m_clearCableModelbutton
         // 
         this.m_clearCableModelbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_clearCableModelbutton.Location = new System.Drawing.Point(603, 15);
         this.m_clearCableModelbutton.Name = "m_clearCableModelbutton";
         this.m_clearCableModelbutton.Size = new System.Drawing.Size(70, 24);
         this.m_clearCableModelbutton.TabIndex = 30;
         this.m_clearCableModelbutton.Text = "Clear";
         this.m_clearCableModelbutton.UseVisualStyleBackColor = true;
         this.m_clearCableModelbutton.Click += new System.EventHandler(this.m_clearCableModelbutton_Click);
         // 
         // groupBoxCableModel
         // 
         this.groupBoxCableModel.Controls.Add(this.m_changeCableModelCheckBox);
         this.groupBoxCableModel.Controls.Add(this.m_cableModelTextBox);
         this.groupBoxCableModel.Controls.Add(this.m_cableLengthUnitLabel);
         this.groupBoxCableModel.Controls.Add(this.m_clearCableModelbutton);
         this.groupBoxCableModel.Controls.Add(this.m_cableModelLabel);
         this.groupBoxCableModel.Controls.Add(this.m_cableLengthTextBox);
         this.groupBoxCableModel.Controls.Add(this.setCableModelButton);
         this.groupBoxCableModel.Controls.Add(this.m_CableLengthLabel);
         this.groupBoxCableModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.groupBoxCableModel.Location = new System.Drawing.Point(3, 239);
         this.groupBoxCableModel.Name = "groupBoxCableModel";
         this.groupBoxCableModel.Size = new System.Drawing.Size(679, 103);
         this.groupBoxCableModel.TabIndex = 31;
         this.groupBoxCableModel.TabStop = false;
         this.groupBoxCableModel.Text = "Cable Definition for Antenna && Cable Test";
         // 
         // m_changeCableModelCheckBox
         // 
         this.m_changeCableModelCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.m_changeCableModelCheckBox.Location = new System.Drawing.Point(15, 71);
         this.m_changeCableModelCheckBox.Name = "m_changeCableModelCheckBox";
         this.m_changeCableModelCheckBox.Size = new System.Drawing.Size(221, 22);
         this.m_changeCableModelCheckBox.TabIndex = 36;
         this.m_changeCableModelCheckBox.Text = "Prompt User to change Cable Settings";
         this.m_changeCableModelCheckBox.UseVisualStyleBackColor = true;
         // 
         // m_fontLabel
         // 
         this.m_fontLabel.AutoSize = true;
         this.m_fontLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_fontLabel.Location = new System.Drawing.Point(15, 72);
         this.m_fontLabel.Name = "m_fontLabel";
         this.m_fontLabel.Size = new System.Drawing.Size(153, 13);
         this.m_fontLabel.TabIndex = 32;
         this.m_fontLabel.Text = "Description/Measurement Font";
         // 
         // m_fontComboBox
         // 
         this.m_fontComboBox.DataSource = this.benchMarkFontProviderBindingSource;
         this.m_fontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_fontComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_fontComboBox.FormattingEnabled = true;
         this.m_fontComboBox.Location = new System.Drawing.Point(221, 69);
         this.m_fontComboBox.Name = "m_fontComboBox";
         this.m_fontComboBox.Size = new System.Drawing.Size(295, 21);
         this.m_fontComboBox.TabIndex = 33;
         this.m_fontComboBox.SelectedIndexChanged += new System.EventHandler(this.m_fontComboBox_SelectedIndexChanged);
         // 
         // benchMarkFontProviderBindingSource
         // 
         this.benchMarkFontProviderBindingSource.DataSource = typeof(WizardSetEditor.Code.Util.BenchMarkFontProvider);
         // 
         // m_encryptionCheckBox
         // 
         this.m_encryptionCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.m_encryptionCheckBox.Location = new System.Drawing.Point(15, 97);
         this.m_encryptionCheckBox.Name = "m_encryptionCheckBox";
         this.m_encryptionCheckBox.Size = new System.Drawing.Size(221, 22);
         this.m_encryptionCheckBox.TabIndex = 35;
         this.m_encryptionCheckBox.Text = "Encryption Enabled";
         this.m_encryptionCheckBox.UseVisualStyleBackColor = true;
         this.m_encryptionCheckBox.CheckedChanged += new System.EventHandler(this.m_encryptionCheckBox_CheckedChanged);
         // 
         // m_encryptionSettingsButton
         // 
         this.m_encryptionSettingsButton.Location = new System.Drawing.Point(239, 96);
         this.m_encryptionSettingsButton.Name = "m_encryptionSettingsButton";
         this.m_encryptionSettingsButton.Size = new System.Drawing.Size(107, 23);
         this.m_encryptionSettingsButton.TabIndex = 36;
         this.m_encryptionSettingsButton.Text = "Settings";
         this.m_encryptionSettingsButton.UseVisualStyleBackColor = true;
         this.m_encryptionSettingsButton.Click += new System.EventHandler(this.m_encryptionSettingsButton_Click);
         // 
         // m_calibrationComboBox
         // 
         this.m_calibrationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_calibrationComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_calibrationComboBox.FormattingEnabled = true;
         this.m_calibrationComboBox.Location = new System.Drawing.Point(221, 200);
         this.m_calibrationComboBox.Name = "m_calibrationComboBox";
         this.m_calibrationComboBox.Size = new System.Drawing.Size(295, 21);
         this.m_calibrationComboBox.TabIndex = 38;
         // 
         // m_calibrationLabel
         // 
         this.m_calibrationLabel.AutoSize = true;
         this.m_calibrationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_calibrationLabel.Location = new System.Drawing.Point(18, 203);
         this.m_calibrationLabel.Name = "m_calibrationLabel";
         this.m_calibrationLabel.Size = new System.Drawing.Size(93, 13);
         this.m_calibrationLabel.TabIndex = 37;
         this.m_calibrationLabel.Text = "Default Calibration";
         // 
         // m_varNrOfMeasCheckBox
         // 
         this.m_varNrOfMeasCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.m_varNrOfMeasCheckBox.Location = new System.Drawing.Point(15, 125);
         this.m_varNrOfMeasCheckBox.Name = "m_varNrOfMeasCheckBox";
         this.m_varNrOfMeasCheckBox.Size = new System.Drawing.Size(221, 30);
         this.m_varNrOfMeasCheckBox.TabIndex = 39;
         this.m_varNrOfMeasCheckBox.Text = "Allow Variable Number of Sequence Steps";
         this.m_varNrOfMeasCheckBox.UseVisualStyleBackColor = true;
         // 
         // m_skipAndFinishMeasCheckBox
         // 
         this.m_skipAndFinishMeasCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.m_skipAndFinishMeasCheckBox.Location = new System.Drawing.Point(15, 155);
         this.m_skipAndFinishMeasCheckBox.Name = "m_skipAndFinishMeasCheckBox";
         this.m_skipAndFinishMeasCheckBox.Size = new System.Drawing.Size(221, 39);
         this.m_skipAndFinishMeasCheckBox.TabIndex = 40;
         this.m_skipAndFinishMeasCheckBox.Text = "Allow to Skip Measurements and Finish Wizard Sequence";
         this.m_skipAndFinishMeasCheckBox.UseVisualStyleBackColor = true;
         // 
         // GlobalParamsUserControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.m_skipAndFinishMeasCheckBox);
         this.Controls.Add(this.m_varNrOfMeasCheckBox);
         this.Controls.Add(this.m_calibrationComboBox);
         this.Controls.Add(this.m_calibrationLabel);
         this.Controls.Add(this.m_encryptionSettingsButton);
         this.Controls.Add(this.m_encryptionCheckBox);
         this.Controls.Add(this.m_fontComboBox);
         this.Controls.Add(this.m_fontLabel);
         this.Controls.Add(this.groupBoxCableModel);
         this.Controls.Add(this.m_descTextBox);
         this.Controls.Add(this.m_measSetTextBox);
         this.Controls.Add(this.m_descLabel);
         this.Controls.Add(this.m_measSetLabel);
         this.Name = "GlobalParamsUserControl";
         this.Size = new System.Drawing.Size(683, 345);
         this.groupBoxCableModel.ResumeLayout(false);
         this.groupBoxCableModel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.benchMarkFontProviderBindingSource)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.TextBox m_cableLengthTextBox;
      private System.Windows.Forms.TextBox m_cableModelTextBox;
      private System.Windows.Forms.TextBox m_descTextBox;
      private System.Windows.Forms.TextBox m_measSetTextBox;
      private System.Windows.Forms.Label m_CableLengthLabel;
      private System.Windows.Forms.Label m_cableModelLabel;
      private System.Windows.Forms.Label m_descLabel;
      private System.Windows.Forms.Label m_measSetLabel;
      private System.Windows.Forms.Button setCableModelButton;
      private System.Windows.Forms.Label m_cableLengthUnitLabel;
      private System.Windows.Forms.OpenFileDialog m_openCableModelFileDialog;
      private System.Windows.Forms.Button m_clearCableModelbutton;
      private System.Windows.Forms.GroupBox groupBoxCableModel;
      private System.Windows.Forms.Label m_fontLabel;
      private System.Windows.Forms.ComboBox m_fontComboBox;
      private System.Windows.Forms.BindingSource benchMarkFontProviderBindingSource;
      private System.Windows.Forms.CheckBox m_encryptionCheckBox;
      private System.Windows.Forms.Button m_encryptionSettingsButton;
      private System.Windows.Forms.CheckBox m_changeCableModelCheckBox;
      private System.Windows.Forms.ComboBox m_calibrationComboBox;
      private System.Windows.Forms.Label m_calibrationLabel;
      private System.Windows.Forms.CheckBox m_varNrOfMeasCheckBox;
      private System.Windows.Forms.CheckBox m_skipAndFinishMeasCheckBox;
   }
}
