namespace GeoTagMapping.Code.View
{
    partial class SettingsView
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
            this.lbColor = new System.Windows.Forms.Label();
            this.lbValue = new System.Windows.Forms.Label();
            this.lbGood = new System.Windows.Forms.Label();
            this.cbGoodColor = new System.Windows.Forms.ComboBox();
            this.nudGoodValue = new System.Windows.Forms.NumericUpDown();
            this.lbAverage = new System.Windows.Forms.Label();
            this.cbAverageColor = new System.Windows.Forms.ComboBox();
            this.nudAverageValue = new System.Windows.Forms.NumericUpDown();
            this.lbBad = new System.Windows.Forms.Label();
            this.cbBadColor = new System.Windows.Forms.ComboBox();
            this.nudBadValue = new System.Windows.Forms.NumericUpDown();
            this.lbMaxZoomDistance = new System.Windows.Forms.Label();
            this.nudMaxZoomDistance = new System.Windows.Forms.NumericUpDown();
            this.lbDefaultIndicator = new System.Windows.Forms.Label();
            this.cbDefaultIndicator = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudGoodValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverageValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBadValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxZoomDistance)).BeginInit();
            this.SuspendLayout();
            // 
            // lbColor
            // 
            this.lbColor.Location = new System.Drawing.Point(90, 12);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(100, 21);
            this.lbColor.Text = "Colour";
            this.lbColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbColor.TabIndex = 0;
            // 
            // lbValue
            // 
            this.lbValue.Location = new System.Drawing.Point(205, 12);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(80, 21);
            this.lbValue.Text = "Threshold";
            this.lbValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbValue.TabIndex = 1;
            // 
            // lbGood
            // 
            this.lbGood.Location = new System.Drawing.Point(12, 40);
            this.lbGood.Name = "lbGood";
            this.lbGood.Size = new System.Drawing.Size(75, 21);
            this.lbGood.Text = "Good";
            this.lbGood.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGood.TabIndex = 2;
            // 
            // cbGoodColor
            // 
            this.cbGoodColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoodColor.FormattingEnabled = true;
            this.cbGoodColor.Location = new System.Drawing.Point(90, 40);
            this.cbGoodColor.Name = "cbGoodColor";
            this.cbGoodColor.Size = new System.Drawing.Size(100, 21);
            this.cbGoodColor.TabIndex = 3;
            // 
            // nudGoodValue
            // 
            this.nudGoodValue.DecimalPlaces = 1;
            this.nudGoodValue.Location = new System.Drawing.Point(205, 40);
            this.nudGoodValue.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.nudGoodValue.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648});
            this.nudGoodValue.Name = "nudGoodValue";
            this.nudGoodValue.Size = new System.Drawing.Size(80, 20);
            this.nudGoodValue.TabIndex = 4;
            // 
            // lbAverage
            // 
            this.lbAverage.Location = new System.Drawing.Point(12, 70);
            this.lbAverage.Name = "lbAverage";
            this.lbAverage.Size = new System.Drawing.Size(75, 21);
            this.lbAverage.Text = "Average";
            this.lbAverage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAverage.TabIndex = 5;
            // 
            // cbAverageColor
            // 
            this.cbAverageColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAverageColor.FormattingEnabled = true;
            this.cbAverageColor.Location = new System.Drawing.Point(90, 70);
            this.cbAverageColor.Name = "cbAverageColor";
            this.cbAverageColor.Size = new System.Drawing.Size(100, 21);
            this.cbAverageColor.TabIndex = 6;
            // 
            // nudAverageValue
            // 
            this.nudAverageValue.DecimalPlaces = 1;
            this.nudAverageValue.Location = new System.Drawing.Point(205, 70);
            this.nudAverageValue.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.nudAverageValue.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648});
            this.nudAverageValue.Name = "nudAverageValue";
            this.nudAverageValue.Size = new System.Drawing.Size(80, 20);
            this.nudAverageValue.TabIndex = 7;
            // 
            // lbBad
            // 
            this.lbBad.Location = new System.Drawing.Point(12, 100);
            this.lbBad.Name = "lbBad";
            this.lbBad.Size = new System.Drawing.Size(75, 21);
            this.lbBad.Text = "Bad";
            this.lbBad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBad.TabIndex = 8;
            // 
            // cbBadColor
            // 
            this.cbBadColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBadColor.FormattingEnabled = true;
            this.cbBadColor.Location = new System.Drawing.Point(90, 100);
            this.cbBadColor.Name = "cbBadColor";
            this.cbBadColor.Size = new System.Drawing.Size(100, 21);
            this.cbBadColor.TabIndex = 9;
            // 
            // nudBadValue
            // 
            this.nudBadValue.DecimalPlaces = 1;
            this.nudBadValue.Location = new System.Drawing.Point(205, 100);
            this.nudBadValue.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.nudBadValue.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648});
            this.nudBadValue.Name = "nudBadValue";
            this.nudBadValue.Size = new System.Drawing.Size(80, 20);
            this.nudBadValue.TabIndex = 10;
            // 
            // lbMaxZoomDistance
            // 
            this.lbMaxZoomDistance.Location = new System.Drawing.Point(12, 135);
            this.lbMaxZoomDistance.Name = "lbMaxZoomDistance";
            this.lbMaxZoomDistance.Size = new System.Drawing.Size(150, 21);
            this.lbMaxZoomDistance.Text = "Max zoom distance";
            this.lbMaxZoomDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMaxZoomDistance.TabIndex = 11;
            // 
            // nudMaxZoomDistance
            // 
            this.nudMaxZoomDistance.DecimalPlaces = 1;
            this.nudMaxZoomDistance.Location = new System.Drawing.Point(205, 135);
            this.nudMaxZoomDistance.Maximum = new decimal(new int[] { 100000, 0, 0, 0});
            this.nudMaxZoomDistance.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.nudMaxZoomDistance.Name = "nudMaxZoomDistance";
            this.nudMaxZoomDistance.Size = new System.Drawing.Size(80, 20);
            this.nudMaxZoomDistance.TabIndex = 12;
            // 
            // lbDefaultIndicator
            // 
            this.lbDefaultIndicator.Location = new System.Drawing.Point(12, 165);
            this.lbDefaultIndicator.Name = "lbDefaultIndicator";
            this.lbDefaultIndicator.Size = new System.Drawing.Size(150, 21);
            this.lbDefaultIndicator.Text = "Default indicator";
            this.lbDefaultIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDefaultIndicator.TabIndex = 13;
            // 
            // cbDefaultIndicator
            // 
            this.cbDefaultIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultIndicator.FormattingEnabled = true;
            this.cbDefaultIndicator.Location = new System.Drawing.Point(185, 165);
            this.cbDefaultIndicator.Name = "cbDefaultIndicator";
            this.cbDefaultIndicator.Size = new System.Drawing.Size(100, 21);
            this.cbDefaultIndicator.TabIndex = 14;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(129, 210);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btOk.TabIndex = 15;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(210, 210);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.TabIndex = 16;
            // 
            // SettingsView
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(297, 245);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cbDefaultIndicator);
            this.Controls.Add(this.lbDefaultIndicator);
            this.Controls.Add(this.nudMaxZoomDistance);
            this.Controls.Add(this.lbMaxZoomDistance);
            this.Controls.Add(this.nudBadValue);
            this.Controls.Add(this.cbBadColor);
            this.Controls.Add(this.lbBad);
            this.Controls.Add(this.nudAverageValue);
            this.Controls.Add(this.cbAverageColor);
            this.Controls.Add(this.lbAverage);
            this.Controls.Add(this.nudGoodValue);
            this.Controls.Add(this.cbGoodColor);
            this.Controls.Add(this.lbGood);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.lbColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudGoodValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverageValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBadValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxZoomDistance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.Label lbGood;
        private System.Windows.Forms.ComboBox cbGoodColor;
        private System.Windows.Forms.NumericUpDown nudGoodValue;
        private System.Windows.Forms.Label lbAverage;
        private System.Windows.Forms.ComboBox cbAverageColor;
        private System.Windows.Forms.NumericUpDown nudAverageValue;
        private System.Windows.Forms.Label lbBad;
        private System.Windows.Forms.ComboBox cbBadColor;
        private System.Windows.Forms.NumericUpDown nudBadValue;
        private System.Windows.Forms.Label lbMaxZoomDistance;
        private System.Windows.Forms.NumericUpDown nudMaxZoomDistance;
        private System.Windows.Forms.Label lbDefaultIndicator;
        private System.Windows.Forms.ComboBox cbDefaultIndicator;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
