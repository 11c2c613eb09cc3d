namespace IPDiscovery
{
    partial class frmSettings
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.lblPortIp = new System.Windows.Forms.Label();
            this.nudPortIp = new System.Windows.Forms.NumericUpDown();
            this.lblPortVip = new System.Windows.Forms.Label();
            this.nudPortVip = new System.Windows.Forms.NumericUpDown();
            this.lblPort3g = new System.Windows.Forms.Label();
            this.nudPort3g = new System.Windows.Forms.NumericUpDown();
            this.chkShowChUa = new System.Windows.Forms.CheckBox();
            this.chkShowChRadioFirmwareVer = new System.Windows.Forms.CheckBox();
            this.chkShowChDhp = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort3g)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPortIp
            // 
            this.lblPortIp.AutoSize = true;
            this.lblPortIp.Location = new System.Drawing.Point(12, 14);
            this.lblPortIp.Name = "lblPortIp";
            this.lblPortIp.Size = new System.Drawing.Size(42, 13);
            this.lblPortIp.TabIndex = 0;
            this.lblPortIp.Text = "IP port:";
            // 
            // nudPortIp
            // 
            this.nudPortIp.Location = new System.Drawing.Point(100, 12);
            this.nudPortIp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortIp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPortIp.Name = "nudPortIp";
            this.nudPortIp.Size = new System.Drawing.Size(80, 20);
            this.nudPortIp.TabIndex = 1;
            this.nudPortIp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPortVip
            // 
            this.lblPortVip.AutoSize = true;
            this.lblPortVip.Location = new System.Drawing.Point(12, 40);
            this.lblPortVip.Name = "lblPortVip";
            this.lblPortVip.Size = new System.Drawing.Size(49, 13);
            this.lblPortVip.TabIndex = 2;
            this.lblPortVip.Text = "VIP port:";
            // 
            // nudPortVip
            // 
            this.nudPortVip.Location = new System.Drawing.Point(100, 38);
            this.nudPortVip.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortVip.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPortVip.Name = "nudPortVip";
            this.nudPortVip.Size = new System.Drawing.Size(80, 20);
            this.nudPortVip.TabIndex = 3;
            this.nudPortVip.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPort3g
            // 
            this.lblPort3g.AutoSize = true;
            this.lblPort3g.Location = new System.Drawing.Point(12, 66);
            this.lblPort3g.Name = "lblPort3g";
            this.lblPort3g.Size = new System.Drawing.Size(46, 13);
            this.lblPort3g.TabIndex = 4;
            this.lblPort3g.Text = "3G port:";
            // 
            // nudPort3g
            // 
            this.nudPort3g.Location = new System.Drawing.Point(100, 64);
            this.nudPort3g.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort3g.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPort3g.Name = "nudPort3g";
            this.nudPort3g.Size = new System.Drawing.Size(80, 20);
            this.nudPort3g.TabIndex = 5;
            this.nudPort3g.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkShowChUa
            // 
            this.chkShowChUa.AutoSize = true;
            this.chkShowChUa.Location = new System.Drawing.Point(15, 96);
            this.chkShowChUa.Name = "chkShowChUa";
            this.chkShowChUa.Size = new System.Drawing.Size(116, 17);
            this.chkShowChUa.TabIndex = 6;
            this.chkShowChUa.Text = "Show Unit Address";
            this.chkShowChUa.UseVisualStyleBackColor = true;
            // 
            // chkShowChRadioFirmwareVer
            // 
            this.chkShowChRadioFirmwareVer.AutoSize = true;
            this.chkShowChRadioFirmwareVer.Location = new System.Drawing.Point(15, 119);
            this.chkShowChRadioFirmwareVer.Name = "chkShowChRadioFirmwareVer";
            this.chkShowChRadioFirmwareVer.Size = new System.Drawing.Size(104, 17);
            this.chkShowChRadioFirmwareVer.TabIndex = 7;
            this.chkShowChRadioFirmwareVer.Text = "Show Radio Ver.";
            this.chkShowChRadioFirmwareVer.UseVisualStyleBackColor = true;
            // 
            // chkShowChDhp
            // 
            this.chkShowChDhp.AutoSize = true;
            this.chkShowChDhp.Location = new System.Drawing.Point(15, 142);
            this.chkShowChDhp.Name = "chkShowChDhp";
            this.chkShowChDhp.Size = new System.Drawing.Size(76, 17);
            this.chkShowChDhp.TabIndex = 8;
            this.chkShowChDhp.Text = "Show DHP";
            this.chkShowChDhp.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(24, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(105, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(204, 207);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkShowChDhp);
            this.Controls.Add(this.chkShowChRadioFirmwareVer);
            this.Controls.Add(this.chkShowChUa);
            this.Controls.Add(this.nudPort3g);
            this.Controls.Add(this.lblPort3g);
            this.Controls.Add(this.nudPortVip);
            this.Controls.Add(this.lblPortVip);
            this.Controls.Add(this.nudPortIp);
            this.Controls.Add(this.lblPortIp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudPortIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort3g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPortIp;
        private System.Windows.Forms.NumericUpDown nudPortIp;
        private System.Windows.Forms.Label lblPortVip;
        private System.Windows.Forms.NumericUpDown nudPortVip;
        private System.Windows.Forms.Label lblPort3g;
        private System.Windows.Forms.NumericUpDown nudPort3g;
        private System.Windows.Forms.CheckBox chkShowChUa;
        private System.Windows.Forms.CheckBox chkShowChRadioFirmwareVer;
        private System.Windows.Forms.CheckBox chkShowChDhp;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
