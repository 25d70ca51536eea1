namespace PreViewDocument
{
    partial class FrmDataPreViewDocument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataPreViewDocument));
            this.LblShowHint = new System.Windows.Forms.Label();
            this.lstViewArchive = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.pnlArchive = new System.Windows.Forms.Panel();
            this.LblNoPreivew = new System.Windows.Forms.Label();
            this.LblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblShowHint
            // 
            this.LblShowHint.BackColor = System.Drawing.Color.Transparent;
            this.LblShowHint.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblShowHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(106)))), ((int)(((byte)(124)))));
            this.LblShowHint.Location = new System.Drawing.Point(87, 159);
            this.LblShowHint.Name = "LblShowHint";
            this.LblShowHint.Size = new System.Drawing.Size(393, 38);
            this.LblShowHint.TabIndex = 0;
            this.LblShowHint.Text = "Loading,please waiting...";
            this.LblShowHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblShowHint.Visible = false;
            // 
            // lstViewArchive
            // 
            this.lstViewArchive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstViewArchive.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewArchive.Location = new System.Drawing.Point(2, 22);
            this.lstViewArchive.Name = "lstViewArchive";
            this.lstViewArchive.Size = new System.Drawing.Size(135, 138);
            this.lstViewArchive.TabIndex = 5;
            this.lstViewArchive.UseCompatibleStateImageBehavior = false;
            this.lstViewArchive.View = System.Windows.Forms.View.Details;
            this.lstViewArchive.Visible = false;
            this.lstViewArchive.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lstViewArchive_ColumnWidthChanging);
            // 
            // pnlArchive
            // 
            this.pnlArchive.AutoScroll = true;
            this.pnlArchive.Location = new System.Drawing.Point(12, 53);
            this.pnlArchive.Name = "pnlArchive";
            this.pnlArchive.Size = new System.Drawing.Size(99, 51);
            this.pnlArchive.TabIndex = 6;
            // 
            // LblNoPreivew
            // 
            this.LblNoPreivew.BackColor = System.Drawing.Color.Transparent;
            this.LblNoPreivew.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNoPreivew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(106)))), ((int)(((byte)(124)))));
            this.LblNoPreivew.Image = ((System.Drawing.Image)(resources.GetObject("LblNoPreivew.Image")));
            this.LblNoPreivew.Location = new System.Drawing.Point(-3, 223);
            this.LblNoPreivew.Name = "LblNoPreivew";
            this.LblNoPreivew.Size = new System.Drawing.Size(582, 134);
            this.LblNoPreivew.TabIndex = 7;
            this.LblNoPreivew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblNoPreivew.Visible = false;
            // 
            // LblError
            // 
            this.LblError.BackColor = System.Drawing.Color.Transparent;
            this.LblError.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(106)))), ((int)(((byte)(124)))));
            this.LblError.Image = ((System.Drawing.Image)(resources.GetObject("LblError.Image")));
            this.LblError.Location = new System.Drawing.Point(-3, 22);
            this.LblError.Name = "LblError";
            this.LblError.Size = new System.Drawing.Size(582, 175);
            this.LblError.TabIndex = 8;
            this.LblError.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.LblError.Visible = false;
            // 
            // FrmDataPreViewDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(582, 366);
            this.Controls.Add(this.pnlArchive);
            this.Controls.Add(this.lstViewArchive);
            this.Controls.Add(this.LblNoPreivew);
            this.Controls.Add(this.LblError);
            this.Controls.Add(this.LblShowHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(582, 366);
            this.MinimumSize = new System.Drawing.Size(582, 366);
            this.Name = "FrmDataPreViewDocument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "telnonia - PreViewDocument";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDataPreViewDocument_FormClosing);
            this.Load += new System.EventHandler(this.FrmDataPreViewDocument_Load);
            this.Resize += new System.EventHandler(this.FrmDataPreViewDocument_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LblShowHint;
        private System.Windows.Forms.ListView lstViewArchive;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel pnlArchive;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label LblNoPreivew;
        private System.Windows.Forms.Label LblError;
    }
}
