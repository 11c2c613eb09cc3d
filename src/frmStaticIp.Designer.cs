namespace IPDiscovery
{
    partial class frmStaticIp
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
            this.lblMac = new System.Windows.Forms.Label();
            this.lblMacValue = new System.Windows.Forms.Label();
            this.lblCurrentIp = new System.Windows.Forms.Label();
            this.lblCurrentIpValue = new System.Windows.Forms.Label();
            this.lblStaticIp = new System.Windows.Forms.Label();
            this.txtStaticIp = new System.Windows.Forms.TextBox();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.txtSubnetMask = new System.Windows.Forms.TextBox();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.txtDefaultGateway = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(12, 14);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(74, 13);
            this.lblMac.TabIndex = 0;
            this.lblMac.Text = "MAC Address:";
            // 
            // lblMacValue
            // 
            this.lblMacValue.AutoSize = true;
            this.lblMacValue.Location = new System.Drawing.Point(110, 14);
            this.lblMacValue.Name = "lblMacValue";
            this.lblMacValue.Size = new System.Drawing.Size(0, 13);
            this.lblMacValue.TabIndex = 1;
            this.lblMacValue.Text = "";
            // 
            // lblCurrentIp
            // 
            this.lblCurrentIp.AutoSize = true;
            this.lblCurrentIp.Location = new System.Drawing.Point(12, 37);
            this.lblCurrentIp.Name = "lblCurrentIp";
            this.lblCurrentIp.Size = new System.Drawing.Size(58, 13);
            this.lblCurrentIp.TabIndex = 2;
            this.lblCurrentIp.Text = "Current IP:";
            // 
            // lblCurrentIpValue
            // 
            this.lblCurrentIpValue.AutoSize = true;
            this.lblCurrentIpValue.Location = new System.Drawing.Point(110, 37);
            this.lblCurrentIpValue.Name = "lblCurrentIpValue";
            this.lblCurrentIpValue.Size = new System.Drawing.Size(0, 13);
            this.lblCurrentIpValue.TabIndex = 3;
            this.lblCurrentIpValue.Text = "";
            // 
            // lblStaticIp
            // 
            this.lblStaticIp.AutoSize = true;
            this.lblStaticIp.Location = new System.Drawing.Point(12, 63);
            this.lblStaticIp.Name = "lblStaticIp";
            this.lblStaticIp.Size = new System.Drawing.Size(51, 13);
            this.lblStaticIp.TabIndex = 4;
            this.lblStaticIp.Text = "Static IP:";
            // 
            // txtStaticIp
            // 
            this.txtStaticIp.Location = new System.Drawing.Point(110, 60);
            this.txtStaticIp.Name = "txtStaticIp";
            this.txtStaticIp.Size = new System.Drawing.Size(120, 20);
            this.txtStaticIp.TabIndex = 5;
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(12, 89);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(73, 13);
            this.lblSubnetMask.TabIndex = 6;
            this.lblSubnetMask.Text = "Subnet Mask:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(110, 86);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(120, 20);
            this.txtSubnetMask.TabIndex = 7;
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.AutoSize = true;
            this.lblDefaultGateway.Location = new System.Drawing.Point(12, 115);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.Size = new System.Drawing.Size(89, 13);
            this.lblDefaultGateway.TabIndex = 8;
            this.lblDefaultGateway.Text = "Default Gateway:";
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.Location = new System.Drawing.Point(110, 112);
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.Size = new System.Drawing.Size(120, 20);
            this.txtDefaultGateway.TabIndex = 9;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(74, 146);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmStaticIp
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(242, 181);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtDefaultGateway);
            this.Controls.Add(this.lblDefaultGateway);
            this.Controls.Add(this.txtSubnetMask);
            this.Controls.Add(this.lblSubnetMask);
            this.Controls.Add(this.txtStaticIp);
            this.Controls.Add(this.lblStaticIp);
            this.Controls.Add(this.lblCurrentIpValue);
            this.Controls.Add(this.lblCurrentIp);
            this.Controls.Add(this.lblMacValue);
            this.Controls.Add(this.lblMac);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStaticIp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Static IP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Label lblMacValue;
        private System.Windows.Forms.Label lblCurrentIp;
        private System.Windows.Forms.Label lblCurrentIpValue;
        private System.Windows.Forms.Label lblStaticIp;
        private System.Windows.Forms.TextBox txtStaticIp;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.TextBox txtDefaultGateway;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
