using System;
using System.Windows.Forms;

namespace TanaKanri2014
{
    partial class version_info : System.Windows.Forms.Form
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
            Lbl_License = new System.Windows.Forms.Label();
            Btn_OK = new System.Windows.Forms.Button();
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            Label3 = new System.Windows.Forms.Label();
            Txt_Version = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            PictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Lbl_License
            // 
            Lbl_License.AutoSize = true;
            Lbl_License.Location = new System.Drawing.Point(85, 121);
            Lbl_License.Name = "Lbl_License";
            Lbl_License.Size = new System.Drawing.Size(235, 12);
            Lbl_License.TabIndex = 13;
            Lbl_License.Text = "ご利用中のシステムは、ライセンスが未登録です。";
            // 
            // Btn_OK
            // 
            Btn_OK.Location = new System.Drawing.Point(344, 116);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new System.Drawing.Size(75, 23);
            Btn_OK.TabIndex = 12;
            Btn_OK.Text = "OK";
            Btn_OK.UseVisualStyleBackColor = true;
            Btn_OK.Click += new System.EventHandler(Btn_OK_Click);
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Location = new System.Drawing.Point(87, 94);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new System.Drawing.Size(90, 12);
            LinkLabel1.TabIndex = 11;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "http://evnenia.example/";
            LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel1_LinkClicked);
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(87, 72);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(297, 12);
            Label3.TabIndex = 10;
            Label3.Text = "Copyright(c) 2014 EVNENIA JAPAN. All Rights Reserved.";
            // 
            // Txt_Version
            // 
            Txt_Version.AutoSize = true;
            Txt_Version.Location = new System.Drawing.Point(87, 49);
            Txt_Version.Name = "Txt_Version";
            Txt_Version.Size = new System.Drawing.Size(62, 12);
            Txt_Version.TabIndex = 9;
            Txt_Version.Text = "Version 1.0";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("MS UI Gothic", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label1.Location = new System.Drawing.Point(83, 12);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(168, 21);
            Label1.TabIndex = 8;
            Label1.Text = "棚卸管理システム";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = Properties.Resources.Shop;
            PictureBox1.Location = new System.Drawing.Point(12, 12);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(50, 50);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 7;
            PictureBox1.TabStop = false;
            // 
            // version_info
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(431, 151);
            Controls.Add(Lbl_License);
            Controls.Add(Btn_OK);
            Controls.Add(LinkLabel1);
            Controls.Add(Label3);
            Controls.Add(Txt_Version);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "version_info";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "バージョン情報";
            Load += new System.EventHandler(version_info_Load);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
    }
}
