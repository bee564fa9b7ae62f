namespace JukeDoX.Forms
{
    partial class TextEditWarningForm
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxNotViewNext = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "テキストファイル以外の文書を編集すると、保存されるのは文字のみです。\r\n書式や画像などは保存されません。";
            // 
            // checkBoxNotViewNext
            // 
            this.checkBoxNotViewNext.AutoSize = true;
            this.checkBoxNotViewNext.Location = new System.Drawing.Point(12, 52);
            this.checkBoxNotViewNext.Name = "checkBoxNotViewNext";
            this.checkBoxNotViewNext.TabIndex = 1;
            this.checkBoxNotViewNext.Text = "次回から表示しない";
            this.checkBoxNotViewNext.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(317, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // TextEditWarningForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(404, 111);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.checkBoxNotViewNext);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextEditWarningForm";
            this.ShowInTaskbar = false;
            this.Text = "警告";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        public System.Windows.Forms.CheckBox checkBoxNotViewNext;
        private System.Windows.Forms.Button buttonOK;
    }
}
