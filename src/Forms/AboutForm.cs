using System;
using System.Windows.Forms;

namespace JukeDoX.Forms
{
    public class AboutForm : Form
    {

        /// <summary>
        /// Counts right-clicks on the logo for the life of this form. It is reset only after the
        /// second form closes.
        /// </summary>
        private int clickcount = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.Label labelSerialNumber;
        public System.Windows.Forms.Label labelProduct;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                clickcount++;
                // With >= 10, nine right-clicks leave the count at 9 and the tenth raises it to
                // 10, which opens the form.
                if (clickcount >= 10)
                {
                    using (EasterEggForm f = new EasterEggForm())
                    {
                        f.ShowDialog();
                    }
                    // Resetting after the dialog closes means another ten right-clicks are needed
                    // to open it again.
                    clickcount = 0;
                }
            }
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            labelProduct.Text = Settings.Defines.Application.ProductName;
            System.Reflection.AssemblyCopyrightAttribute attr = (System.Reflection.AssemblyCopyrightAttribute)System.Reflection.AssemblyCopyrightAttribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyCopyrightAttribute));
            labelCompany.Text = attr.Copyright;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new System.Drawing.Point(218, 12);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(95, 12);
            this.labelProduct.TabIndex = 0;
            this.labelProduct.Text = "JukeDoX ver.1.0.1";
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Location = new System.Drawing.Point(233, 33);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(251, 12);
            this.labelCompany.TabIndex = 1;
            this.labelCompany.Text = "Copyright (C) 2007-2012 株式会社サンプルソフト";
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new System.Drawing.Point(220, 61);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new System.Drawing.Size(80, 12);
            this.labelSerial.TabIndex = 2;
            this.labelSerial.Text = "シリアルナンバー";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(409, 86);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(235, 85);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(114, 12);
            this.labelSerialNumber.TabIndex = 3;
            this.labelSerialNumber.Text = "まだ認証されていません";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 121);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelSerial);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "JukeDoX バージョン情報";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
