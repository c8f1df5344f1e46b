namespace RMCustomDll
{
    partial class SummaryForm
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
            this.listviewLicense = new System.Windows.Forms.ListView();
            this.m_LicenseLabel = new System.Windows.Forms.ColumnHeader();
            this.m_StatusLabel = new System.Windows.Forms.ColumnHeader();
            this.m_Description = new System.Windows.Forms.TextBox();
            this.m_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listviewLicense
            // 
            this.listviewLicense.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_LicenseLabel,
            this.m_StatusLabel});
            this.listviewLicense.FullRowSelect = true;
            this.listviewLicense.GridLines = true;
            this.listviewLicense.Location = new System.Drawing.Point(12, 10);
            this.listviewLicense.Name = "listviewLicense";
            this.listviewLicense.Size = new System.Drawing.Size(410, 227);
            this.listviewLicense.TabIndex = 0;
            this.listviewLicense.UseCompatibleStateImageBehavior = false;
            this.listviewLicense.View = System.Windows.Forms.View.Details;
            // 
            // m_LicenseLabel
            // 
            this.m_LicenseLabel.Text = "License In InServ Storage System";
            this.m_LicenseLabel.Width = 299;
            // 
            // m_StatusLabel
            // 
            this.m_StatusLabel.Text = "Status";
            this.m_StatusLabel.Width = 50;
            // 
            // m_Description
            // 
            this.m_Description.Location = new System.Drawing.Point(13, 251);
            this.m_Description.Multiline = true;
            this.m_Description.Name = "m_Description";
            this.m_Description.ReadOnly = true;
            this.m_Description.Size = new System.Drawing.Size(408, 176);
            this.m_Description.TabIndex = 1;
            // 
            // m_Close
            // 
            this.m_Close.Location = new System.Drawing.Point(176, 445);
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new System.Drawing.Size(75, 23);
            this.m_Close.TabIndex = 2;
            this.m_Close.Text = "Close";
            this.m_Close.UseVisualStyleBackColor = true;
            this.m_Close.Click += new System.EventHandler(this.m_Close_Click);
            // 
            // SummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 483);
            this.Controls.Add(this.m_Close);
            this.Controls.Add(this.m_Description);
            this.Controls.Add(this.listviewLicense);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SummaryForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Summary";
            this.Load += new System.EventHandler(this.SummaryForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listviewLicense;
        private System.Windows.Forms.ColumnHeader m_LicenseLabel;
        private System.Windows.Forms.ColumnHeader m_StatusLabel;
        private System.Windows.Forms.TextBox m_Description;
        private System.Windows.Forms.Button m_Close;
    }
}
