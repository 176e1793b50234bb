namespace Autorun
{
    partial class AutorunForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutorunForm));
            this.networkingLink = new System.Windows.Forms.LinkLabel();
            this.guideButton = new System.Windows.Forms.Button();
            this.releaseButton = new System.Windows.Forms.Button();
            this.versionLabel = new System.Windows.Forms.Label();
            this.logoBox = new System.Windows.Forms.PictureBox();
            this.installButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.topLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // networkingLink
            // 
            this.networkingLink.AutoSize = true;
            this.networkingLink.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.networkingLink.Location = new System.Drawing.Point(12, 406);
            this.networkingLink.Name = "networkingLink";
            this.networkingLink.Size = new System.Drawing.Size(159, 21);
            this.networkingLink.TabIndex = 3;
            this.networkingLink.TabStop = true;
            this.networkingLink.Text = "Networking at networkvendor.example";
            this.networkingLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.networkingLink_LinkClicked);
            // 
            // guideButton
            // 
            this.guideButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.guideButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.guideButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.guideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.guideButton.Font = new System.Drawing.Font("Intel Clear", 12F);
            this.guideButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.guideButton.Location = new System.Drawing.Point(90, 213);
            this.guideButton.Name = "guideButton";
            this.guideButton.Size = new System.Drawing.Size(200, 40);
            this.guideButton.TabIndex = 1;
            this.guideButton.UseVisualStyleBackColor = false;
            this.guideButton.Click += new System.EventHandler(this.guideButton_Click);
            // 
            // releaseButton
            // 
            this.releaseButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.releaseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.releaseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.releaseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.releaseButton.Font = new System.Drawing.Font("Intel Clear", 12F);
            this.releaseButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.releaseButton.Location = new System.Drawing.Point(90, 313);
            this.releaseButton.Name = "releaseButton";
            this.releaseButton.Size = new System.Drawing.Size(200, 40);
            this.releaseButton.TabIndex = 2;
            this.releaseButton.UseVisualStyleBackColor = true;
            this.releaseButton.Click += new System.EventHandler(this.releaseButton_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.versionLabel.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLabel.Location = new System.Drawing.Point(431, 406);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.versionLabel.Size = new System.Drawing.Size(141, 31);
            this.versionLabel.TabIndex = 5;
            this.versionLabel.Text = "Version: ";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // logoBox
            // 
            this.logoBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.logoBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.logoBox.Image = ((System.Drawing.Image)(resources.GetObject("logoBox.Image")));
            this.logoBox.Location = new System.Drawing.Point(-20, -24);
            this.logoBox.Name = "logoBox";
            this.logoBox.Size = new System.Drawing.Size(906, 95);
            this.logoBox.TabIndex = 6;
            this.logoBox.TabStop = false;
            // 
            // installButton
            // 
            this.installButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.installButton.AutoSize = true;
            this.installButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.installButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.installButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.installButton.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.installButton.Location = new System.Drawing.Point(103, 157);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(200, 40);
            this.installButton.TabIndex = 0;
            this.installButton.UseVisualStyleBackColor = false;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // topLabel
            // 
            this.topLabel.AutoSize = true;
            this.topLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.topLabel.Font = new System.Drawing.Font("Intel Clear", 14F);
            this.topLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.topLabel.Location = new System.Drawing.Point(94, 24);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new System.Drawing.Size(196, 25);
            this.topLabel.TabIndex = 8;
            this.topLabel.Text = "Network Connections";
            // 
            // AutorunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 436);
            this.Controls.Add(this.topLabel);
            this.Controls.Add(this.installButton);
            this.Controls.Add(this.logoBox);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.releaseButton);
            this.Controls.Add(this.guideButton);
            this.Controls.Add(this.networkingLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutorunForm";
            this.Text = "Intel® Network Connections";
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel networkingLink;
        private System.Windows.Forms.Button guideButton;
        private System.Windows.Forms.Button releaseButton;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.PictureBox logoBox;
        private System.Windows.Forms.Button installButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label topLabel;
    }
}
