namespace SerialTouch1
{
    partial class binForm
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
            this.binButton = new System.Windows.Forms.Button();
            this.downloadButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // binButton
            // 
            this.binButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.binButton.Location = new System.Drawing.Point(12, 12);
            this.binButton.Name = "binButton";
            this.binButton.Size = new System.Drawing.Size(90, 23);
            this.binButton.TabIndex = 0;
            this.binButton.Text = "生成";
            this.binButton.UseVisualStyleBackColor = true;
            // 
            // downloadButton
            // 
            this.downloadButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.downloadButton.Location = new System.Drawing.Point(108, 12);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(90, 23);
            this.downloadButton.TabIndex = 1;
            this.downloadButton.Text = "生成并下载";
            this.downloadButton.UseVisualStyleBackColor = true;
            // 
            // binForm
            // 
            this.ClientSize = new System.Drawing.Size(210, 47);
            this.Controls.Add(this.binButton);
            this.Controls.Add(this.downloadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "binForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button binButton;
        private System.Windows.Forms.Button downloadButton;
    }
}
