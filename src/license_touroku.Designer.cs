using System;
using System.Windows.Forms;

namespace TanaKanri2014
{
    partial class license_touroku : System.Windows.Forms.Form
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(license_touroku));
            this.Txt_License = new System.Windows.Forms.TextBox();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Touroku = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Txt_License
            // 
            this.Txt_License.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Txt_License.Location = new System.Drawing.Point(21, 35);
            this.Txt_License.MaxLength = 50;
            this.Txt_License.Name = "Txt_License";
            this.Txt_License.Size = new System.Drawing.Size(152, 19);
            this.Txt_License.TabIndex = 9;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(180, 69);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 11;
            this.Btn_Cancel.Text = "登録しない";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Touroku
            // 
            this.Btn_Touroku.Location = new System.Drawing.Point(98, 69);
            this.Btn_Touroku.Name = "Btn_Touroku";
            this.Btn_Touroku.Size = new System.Drawing.Size(75, 23);
            this.Btn_Touroku.TabIndex = 10;
            this.Btn_Touroku.Text = "登録する";
            this.Btn_Touroku.UseVisualStyleBackColor = true;
            this.Btn_Touroku.Click += new System.EventHandler(this.Btn_Touroku_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "ご購入頂きましたライセンスコードを入力してください。";
            // 
            // license_touroku
            // 
            this.AcceptButton = this.Btn_Touroku;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(263, 100);
            this.Controls.Add(this.Txt_License);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Touroku);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "license_touroku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンス登録";
            this.Load += new System.EventHandler(this.license_touroku_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox Txt_License;
        private Button Btn_Cancel;
        private Button Btn_Touroku;
        private Label label1;
        private System.ComponentModel.IContainer components = null;
    }
}
