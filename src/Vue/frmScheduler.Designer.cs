namespace MonitoringCameras.Vue
{
    partial class frmScheduler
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
            this.lblOccurence = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboOccurence = new System.Windows.Forms.ComboBox();
            this.lblWeekDay = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboWeekDay = new System.Windows.Forms.ComboBox();
            this.lblStart = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblMode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblOccurence
            // 
            this.lblOccurence.Location = new System.Drawing.Point(12, 17);
            this.lblOccurence.Name = "lblOccurence";
            this.lblOccurence.Values.Text = "Occurrence:";
            this.lblOccurence.TabIndex = 0;
            // 
            // cboOccurence
            // 
            this.cboOccurence.Items.AddRange(new object[] {
            "Once",
            "Daily",
            "Weekly"});
            this.cboOccurence.Location = new System.Drawing.Point(130, 14);
            this.cboOccurence.Name = "cboOccurence";
            this.cboOccurence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOccurence.SelectedIndexChanged += new System.EventHandler(this.cboOccurence_SelectedIndexChanged);
            this.cboOccurence.Size = new System.Drawing.Size(200, 22);
            this.cboOccurence.TabIndex = 1;
            // 
            // lblWeekDay
            // 
            this.lblWeekDay.Location = new System.Drawing.Point(12, 49);
            this.lblWeekDay.Name = "lblWeekDay";
            this.lblWeekDay.Values.Text = "Day of the week:";
            this.lblWeekDay.TabIndex = 2;
            // 
            // cboWeekDay
            // 
            this.cboWeekDay.Location = new System.Drawing.Point(130, 46);
            this.cboWeekDay.Name = "cboWeekDay";
            this.cboWeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeekDay.Size = new System.Drawing.Size(200, 22);
            this.cboWeekDay.TabIndex = 3;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(12, 81);
            this.lblStart.Name = "lblStart";
            this.lblStart.Values.Text = "Start:";
            this.lblStart.TabIndex = 4;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(130, 78);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Size = new System.Drawing.Size(200, 22);
            this.dtpStart.TabIndex = 5;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(12, 113);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Values.Text = "End:";
            this.lblEnd.TabIndex = 6;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(130, 110);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Size = new System.Drawing.Size(200, 22);
            this.dtpEnd.TabIndex = 7;
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(12, 145);
            this.lblMode.Name = "lblMode";
            this.lblMode.Values.Text = "Mode:";
            this.lblMode.TabIndex = 8;
            // 
            // cboMode
            // 
            this.cboMode.Location = new System.Drawing.Point(130, 142);
            this.cboMode.Name = "cboMode";
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.Size = new System.Drawing.Size(200, 22);
            this.cboMode.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(142, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // frmScheduler
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 214);
            this.Controls.Add(this.lblOccurence);
            this.Controls.Add(this.cboOccurence);
            this.Controls.Add(this.lblWeekDay);
            this.Controls.Add(this.cboWeekDay);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmScheduler";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOccurence;
        private System.Windows.Forms.ComboBox cboOccurence;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblWeekDay;
        private System.Windows.Forms.ComboBox cboWeekDay;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMode;
        private System.Windows.Forms.ComboBox cboMode;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
