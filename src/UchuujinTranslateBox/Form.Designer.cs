using System.Drawing;
using System.Windows.Forms;

namespace UchuujinTranslateBox
{
    partial class Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser;
        private NichiBox nichiBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.nichiBox = new UchuujinTranslateBox.NichiBox(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nichiBox)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(884, 641);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("https://weblate.translation-team.example/", System.UriKind.Absolute);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            // 
            // nichiBox
            // 
            this.nichiBox.Location = new System.Drawing.Point(378, 86);
            this.nichiBox.Name = "nichiBox";
            this.nichiBox.Size = new System.Drawing.Size(372, 74);
            this.nichiBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.nichiBox.TabIndex = 1;
            this.nichiBox.TabStop = false;
            this.nichiBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.NichiBox_MouseWheel);
            // 
            // textBox1
            // 
            this.textBox1.Hide();
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 200);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.nichiBox);
            this.Controls.Add(this.webBrowser);
            this.Name = "Form";
            this.Text = "UchuujinTranslateBox";
            ((System.ComponentModel.ISupportInitialize)(this.nichiBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox textBox1;
    }
}
