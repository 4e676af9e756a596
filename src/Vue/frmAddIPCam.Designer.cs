namespace MonitoringCameras.Vue
{
    partial class frmAddIPCam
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
            this.lblType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboTypeOfCamera = new System.Windows.Forms.ComboBox();
            this.lblName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblURL = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblLogin = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lblPassword = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 17);
            this.lblType.Name = "lblType";
            this.lblType.Values.Text = "Type of camera:";
            this.lblType.TabIndex = 0;
            // 
            // cboTypeOfCamera
            // 
            this.cboTypeOfCamera.Items.AddRange(new object[] {
            "JPEG",
            "MJPEG"});
            this.cboTypeOfCamera.Location = new System.Drawing.Point(130, 14);
            this.cboTypeOfCamera.Name = "cboTypeOfCamera";
            this.cboTypeOfCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypeOfCamera.Size = new System.Drawing.Size(200, 22);
            this.cboTypeOfCamera.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 49);
            this.lblName.Name = "lblName";
            this.lblName.Values.Text = "Name:";
            this.lblName.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 46);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 22);
            this.txtName.TabIndex = 3;
            // 
            // lblURL
            // 
            this.lblURL.Location = new System.Drawing.Point(12, 81);
            this.lblURL.Name = "lblURL";
            this.lblURL.Values.Text = "URL:";
            this.lblURL.TabIndex = 4;
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(130, 78);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(200, 22);
            this.txtURL.TabIndex = 5;
            // 
            // lblLogin
            // 
            this.lblLogin.Location = new System.Drawing.Point(12, 113);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Values.Text = "Login:";
            this.lblLogin.TabIndex = 6;
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(130, 110);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(200, 22);
            this.txtLogin.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 145);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Values.Text = "Password:";
            this.lblPassword.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 142);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Size = new System.Drawing.Size(200, 22);
            this.txtPassword.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(142, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Values.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 11;
            // 
            // frmAddIPCam
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 214);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboTypeOfCamera);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAddIPCam";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add IP camera";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblType;
        public System.Windows.Forms.ComboBox cboTypeOfCamera;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblName;
        public System.Windows.Forms.TextBox txtName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblURL;
        public System.Windows.Forms.TextBox txtURL;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLogin;
        public System.Windows.Forms.TextBox txtLogin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPassword;
        public System.Windows.Forms.TextBox txtPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
