namespace TanaKanri2014
{
    partial class now_printing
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
            this.lbl_message = new System.Windows.Forms.Label();
            this.prog_var = new System.Windows.Forms.ProgressBar();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_message
            // 
            this.lbl_message.AutoSize = true;
            this.lbl_message.Location = new System.Drawing.Point(22, 18);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(233, 12);
            this.lbl_message.TabIndex = 0;
            this.lbl_message.Text = "印刷用の画像データを作成しています。";
            // 
            // prog_var
            // 
            this.prog_var.Location = new System.Drawing.Point(24, 42);
            this.prog_var.Name = "prog_var";
            this.prog_var.Size = new System.Drawing.Size(320, 23);
            this.prog_var.TabIndex = 1;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btn_cancel.Location = new System.Drawing.Point(269, 80);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "中止";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // now_printing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 118);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.prog_var);
            this.Controls.Add(this.lbl_message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "now_printing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印刷中";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_message;
        internal System.Windows.Forms.ProgressBar prog_var;
        private System.Windows.Forms.Button btn_cancel;
    }
}
