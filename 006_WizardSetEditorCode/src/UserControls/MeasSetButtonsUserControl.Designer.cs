namespace WizardSetEditor.Code.UserControls
{
    partial class MeasSetButtonsUserControl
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
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_buttonOpen = new System.Windows.Forms.Button();
            this.m_newButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Location = new System.Drawing.Point(3, 61);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 7;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Location = new System.Drawing.Point(3, 90);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 8;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_buttonOpen
            // 
            this.m_buttonOpen.Location = new System.Drawing.Point(3, 32);
            this.m_buttonOpen.Name = "m_buttonOpen";
            this.m_buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOpen.TabIndex = 6;
            this.m_buttonOpen.Text = "Open";
            this.m_buttonOpen.UseVisualStyleBackColor = true;
            this.m_buttonOpen.Click += new System.EventHandler(this.m_buttonOpen_Click);
            // 
            // m_newButton
            // 
            this.m_newButton.Location = new System.Drawing.Point(3, 3);
            this.m_newButton.Name = "m_newButton";
            this.m_newButton.Size = new System.Drawing.Size(75, 23);
            this.m_newButton.TabIndex = 5;
            this.m_newButton.Text = "New";
            this.m_newButton.UseVisualStyleBackColor = true;
            this.m_newButton.Click += new System.EventHandler(this.m_newButton_Click);
            // 
            // MeasSetButtonsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonOpen);
            this.Controls.Add(this.m_newButton);
            this.Name = "MeasSetButtonsUserControl";
            this.Size = new System.Drawing.Size(153, 177);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_buttonSave;
        private System.Windows.Forms.Button m_buttonClose;
        private System.Windows.Forms.Button m_buttonOpen;
        private System.Windows.Forms.Button m_newButton;
    }
}
