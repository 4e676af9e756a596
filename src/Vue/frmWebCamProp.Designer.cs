namespace MonitoringCameras.Vue
{
    partial class frmWebCamProp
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
            this.lblImageFormat = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboImageFormat = new System.Windows.Forms.ComboBox();
            this.lblVideoWidth = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numVideoWidth = new System.Windows.Forms.NumericUpDown();
            this.lblVideoHeight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numVideoHeight = new System.Windows.Forms.NumericUpDown();
            this.lblRotation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboRotation = new System.Windows.Forms.ComboBox();
            this.chkHighlight = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.lblOverlay = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtOverlay = new System.Windows.Forms.TextBox();
            this.lblKeywords = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFontSize = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblColor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.lblHeightOffset = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numHeightOffset = new System.Windows.Forms.NumericUpDown();
            this.lblWidthOffset = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numWidthOffset = new System.Windows.Forms.NumericUpDown();
            this.btnPropertyPage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCaptureFormat = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.numVideoWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVideoHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeightOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidthOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImageFormat
            // 
            this.lblImageFormat.Location = new System.Drawing.Point(12, 17);
            this.lblImageFormat.Name = "lblImageFormat";
            this.lblImageFormat.Values.Text = "Image format:";
            this.lblImageFormat.TabIndex = 0;
            // 
            // cboImageFormat
            // 
            this.cboImageFormat.Items.AddRange(new object[] {
            "Bmp",
            "Gif",
            "Jpeg",
            "Png",
            "Tiff"});
            this.cboImageFormat.Location = new System.Drawing.Point(130, 14);
            this.cboImageFormat.Name = "cboImageFormat";
            this.cboImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageFormat.Size = new System.Drawing.Size(200, 22);
            this.cboImageFormat.TabIndex = 1;
            // 
            // lblVideoWidth
            // 
            this.lblVideoWidth.Location = new System.Drawing.Point(12, 49);
            this.lblVideoWidth.Name = "lblVideoWidth";
            this.lblVideoWidth.Values.Text = "Video width:";
            this.lblVideoWidth.TabIndex = 2;
            // 
            // numVideoWidth
            // 
            this.numVideoWidth.Location = new System.Drawing.Point(130, 46);
            this.numVideoWidth.Name = "numVideoWidth";
            this.numVideoWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVideoWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numVideoWidth.Size = new System.Drawing.Size(200, 22);
            this.numVideoWidth.TabIndex = 3;
            // 
            // lblVideoHeight
            // 
            this.lblVideoHeight.Location = new System.Drawing.Point(12, 81);
            this.lblVideoHeight.Name = "lblVideoHeight";
            this.lblVideoHeight.Values.Text = "Video height:";
            this.lblVideoHeight.TabIndex = 4;
            // 
            // numVideoHeight
            // 
            this.numVideoHeight.Location = new System.Drawing.Point(130, 78);
            this.numVideoHeight.Name = "numVideoHeight";
            this.numVideoHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVideoHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numVideoHeight.Size = new System.Drawing.Size(200, 22);
            this.numVideoHeight.TabIndex = 5;
            // 
            // lblRotation
            // 
            this.lblRotation.Location = new System.Drawing.Point(12, 113);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.Values.Text = "Rotation:";
            this.lblRotation.TabIndex = 6;
            // 
            // cboRotation
            // 
            this.cboRotation.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.cboRotation.Location = new System.Drawing.Point(130, 110);
            this.cboRotation.Name = "cboRotation";
            this.cboRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRotation.Size = new System.Drawing.Size(200, 22);
            this.cboRotation.TabIndex = 7;
            // 
            // chkHighlight
            // 
            this.chkHighlight.Location = new System.Drawing.Point(12, 142);
            this.chkHighlight.Name = "chkHighlight";
            this.chkHighlight.Values.Text = "Highlight moving objects";
            this.chkHighlight.AutoSize = true;
            this.chkHighlight.TabIndex = 8;
            // 
            // lblOverlay
            // 
            this.lblOverlay.Location = new System.Drawing.Point(12, 177);
            this.lblOverlay.Name = "lblOverlay";
            this.lblOverlay.Values.Text = "Overlay text:";
            this.lblOverlay.TabIndex = 9;
            // 
            // txtOverlay
            // 
            this.txtOverlay.Location = new System.Drawing.Point(130, 174);
            this.txtOverlay.Name = "txtOverlay";
            this.txtOverlay.Size = new System.Drawing.Size(200, 22);
            this.txtOverlay.TabIndex = 10;
            // 
            // lblKeywords
            // 
            this.lblKeywords.Location = new System.Drawing.Point(12, 209);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Values.Text = "(%DATE% and %TIME% are replaced)";
            this.lblKeywords.TabIndex = 11;
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(12, 241);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Values.Text = "Font size:";
            this.lblFontSize.TabIndex = 12;
            // 
            // numFontSize
            // 
            this.numFontSize.Location = new System.Drawing.Point(130, 238);
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numFontSize.Size = new System.Drawing.Size(200, 22);
            this.numFontSize.TabIndex = 13;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(12, 273);
            this.lblColor.Name = "lblColor";
            this.lblColor.Values.Text = "Colour:";
            this.lblColor.TabIndex = 14;
            // 
            // cboColor
            // 
            this.cboColor.Location = new System.Drawing.Point(130, 270);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(200, 22);
            this.cboColor.TabIndex = 15;
            // 
            // lblHeightOffset
            // 
            this.lblHeightOffset.Location = new System.Drawing.Point(12, 305);
            this.lblHeightOffset.Name = "lblHeightOffset";
            this.lblHeightOffset.Values.Text = "Height offset:";
            this.lblHeightOffset.TabIndex = 16;
            // 
            // numHeightOffset
            // 
            this.numHeightOffset.Location = new System.Drawing.Point(130, 302);
            this.numHeightOffset.Name = "numHeightOffset";
            this.numHeightOffset.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.numHeightOffset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numHeightOffset.Size = new System.Drawing.Size(200, 22);
            this.numHeightOffset.TabIndex = 17;
            // 
            // lblWidthOffset
            // 
            this.lblWidthOffset.Location = new System.Drawing.Point(12, 337);
            this.lblWidthOffset.Name = "lblWidthOffset";
            this.lblWidthOffset.Values.Text = "Width offset:";
            this.lblWidthOffset.TabIndex = 18;
            // 
            // numWidthOffset
            // 
            this.numWidthOffset.Location = new System.Drawing.Point(130, 334);
            this.numWidthOffset.Name = "numWidthOffset";
            this.numWidthOffset.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.numWidthOffset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numWidthOffset.Size = new System.Drawing.Size(200, 22);
            this.numWidthOffset.TabIndex = 19;
            // 
            // btnPropertyPage
            // 
            this.btnPropertyPage.Location = new System.Drawing.Point(12, 366);
            this.btnPropertyPage.Name = "btnPropertyPage";
            this.btnPropertyPage.Values.Text = "Driver properties...";
            this.btnPropertyPage.Click += new System.EventHandler(this.btnPropertyPage_Click);
            this.btnPropertyPage.Size = new System.Drawing.Size(150, 28);
            this.btnPropertyPage.TabIndex = 20;
            // 
            // btnCaptureFormat
            // 
            this.btnCaptureFormat.Location = new System.Drawing.Point(180, 366);
            this.btnCaptureFormat.Name = "btnCaptureFormat";
            this.btnCaptureFormat.Values.Text = "Capture format...";
            this.btnCaptureFormat.Click += new System.EventHandler(this.btnCaptureFormat_Click);
            this.btnCaptureFormat.Size = new System.Drawing.Size(150, 28);
            this.btnCaptureFormat.TabIndex = 21;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(142, 398);
            this.btnOK.Name = "btnOK";
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 22;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 23;
            // 
            // frmWebCamProp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 438);
            this.Controls.Add(this.lblImageFormat);
            this.Controls.Add(this.cboImageFormat);
            this.Controls.Add(this.lblVideoWidth);
            this.Controls.Add(this.numVideoWidth);
            this.Controls.Add(this.lblVideoHeight);
            this.Controls.Add(this.numVideoHeight);
            this.Controls.Add(this.lblRotation);
            this.Controls.Add(this.cboRotation);
            this.Controls.Add(this.chkHighlight);
            this.Controls.Add(this.lblOverlay);
            this.Controls.Add(this.txtOverlay);
            this.Controls.Add(this.lblKeywords);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.numFontSize);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.lblHeightOffset);
            this.Controls.Add(this.numHeightOffset);
            this.Controls.Add(this.lblWidthOffset);
            this.Controls.Add(this.numWidthOffset);
            this.Controls.Add(this.btnPropertyPage);
            this.Controls.Add(this.btnCaptureFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWebCamProp";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Camera properties";
            ((System.ComponentModel.ISupportInitialize)(this.numVideoWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVideoHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeightOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidthOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblImageFormat;
        private System.Windows.Forms.ComboBox cboImageFormat;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblVideoWidth;
        private System.Windows.Forms.NumericUpDown numVideoWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblVideoHeight;
        private System.Windows.Forms.NumericUpDown numVideoHeight;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRotation;
        private System.Windows.Forms.ComboBox cboRotation;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkHighlight;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOverlay;
        private System.Windows.Forms.TextBox txtOverlay;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblKeywords;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFontSize;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblColor;
        private System.Windows.Forms.ComboBox cboColor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblHeightOffset;
        private System.Windows.Forms.NumericUpDown numHeightOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblWidthOffset;
        private System.Windows.Forms.NumericUpDown numWidthOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPropertyPage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCaptureFormat;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
