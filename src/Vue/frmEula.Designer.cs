namespace MonitoringCameras.Vue
{
    partial class frmEula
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtEula = new System.Windows.Forms.TextBox();
            this.btnAgree = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDisagree = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // txtEula
            // 
            this.txtEula.Location = new System.Drawing.Point(12, 12);
            this.txtEula.Multiline = true;
            this.txtEula.Name = "txtEula";
            this.txtEula.ReadOnly = true;
            this.txtEula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEula.Size = new System.Drawing.Size(456, 250);
            this.txtEula.TabIndex = 2;
            this.txtEula.Text = "Monitoring Cameras - End User Licence Agreement\r\n\r\nThis is the licence agreement of Monitoring Cameras. The program is licensed, not sold. You may use it for 15 days to evaluate it; after that period you must register your copy or stop using it.\r\n\r\nThe program is provided \"as is\", without warranty of any kind. The author is not liable for any damage that its use may cause.\r\n\r\nYou are responsible for using cameras, recordings and alerts in accordance with the laws on privacy that apply to you.";
            // 
            // btnAgree
            // 
            this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAgree.Location = new System.Drawing.Point(236, 272);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(110, 28);
            this.btnAgree.TabIndex = 0;
            this.btnAgree.Values.Text = "I agree";
            // 
            // btnDisagree
            // 
            this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDisagree.Location = new System.Drawing.Point(358, 272);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(110, 28);
            this.btnDisagree.TabIndex = 1;
            this.btnDisagree.Values.Text = "I do not agree";
            // 
            // frmEula
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 312);
            this.ControlBox = false;
            this.Controls.Add(this.txtEula);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnDisagree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmEula";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtEula;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAgree;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDisagree;
    }
}
