/*
 * A fixed-size dialog that shows a bitmap centred in a 640×480 panel above a Close button.
 */
using System;
using System.Windows.Forms;

namespace WizardSetEditor.Code.ModelViewController.View.Forms
{
    public class PreviewImageForm : Form
    {
        private System.Drawing.Bitmap m_previewImgBmp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Panel m_picturePanel;

        public PreviewImageForm()
        {
            InitializeComponent();
        }

        public PreviewImageForm( string title )
        {
            InitializeComponent();
            Text = title;
        }

        /// <summary>
        /// The setter doesn't repaint the panel, so set the image before the form is shown.
        /// </summary>
        public System.Drawing.Bitmap PreviewImage
        {
            get { return this.m_previewImgBmp; }
            set { this.m_previewImgBmp = value; }
        }

        private void m_closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Centres the image on each axis only when it is smaller than the panel. A 400-pixel-wide
        /// image in the 640 panel gets x = 120, while a side larger than the panel starts at 0 and
        /// is clipped.
        /// </summary>
        private void m_picturePanel_Paint(object sender, PaintEventArgs e)
        {
            int x = 0;
            int y = 0;
            if ( this.m_previewImgBmp != null )
            {
                int w = this.m_previewImgBmp.Width;
                int h = this.m_previewImgBmp.Height;
                if ( w < m_picturePanel.Width ) x = ( m_picturePanel.Width - w ) / 2;
                if ( h < m_picturePanel.Height ) y = ( m_picturePanel.Height - h ) / 2;

                e.Graphics.DrawImage( this.m_previewImgBmp, x, y );
            }
        }

        /// <summary>
        /// Only designer components are disposed here; the preview bitmap is not.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PreviewImageForm ) );
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_picturePanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point( 248, 492 );
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size( 136, 30 );
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler( this.m_closeButton_Click );
            // 
            // m_picturePanel
            // 
            this.m_picturePanel.Location = new System.Drawing.Point( 0, 0 );
            this.m_picturePanel.Name = "m_picturePanel";
            this.m_picturePanel.Size = new System.Drawing.Size( 640, 480 );
            this.m_picturePanel.TabIndex = 1;
            this.m_picturePanel.Paint += new System.Windows.Forms.PaintEventHandler( this.m_picturePanel_Paint );
            // 
            // PreviewImageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size( 640, 528 );
            this.Controls.Add( this.m_picturePanel );
            this.Controls.Add( this.m_closeButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewImageForm";
            this.ResumeLayout( false );
        }
    }
}
