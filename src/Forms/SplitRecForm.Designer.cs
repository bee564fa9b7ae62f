namespace JukeDoX.Forms
{
    partial class SplitRecForm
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
            this.checkBoxCR = new System.Windows.Forms.CheckBox();
            this.checkBoxCommaJ = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriodJ = new System.Windows.Forms.CheckBox();
            this.checkBoxComma = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxOther = new System.Windows.Forms.CheckBox();
            this.textBoxOther = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "文章を区切る文字を選択してください。";
            // 
            // checkBoxCR
            // 
            this.checkBoxCR.AutoSize = true;
            this.checkBoxCR.Location = new System.Drawing.Point(24, 36);
            this.checkBoxCR.Name = "checkBoxCR";
            this.checkBoxCR.TabIndex = 1;
            this.checkBoxCR.Text = "改行";
            this.checkBoxCR.UseVisualStyleBackColor = true;
            // 
            // checkBoxCommaJ
            // 
            this.checkBoxCommaJ.AutoSize = true;
            this.checkBoxCommaJ.Location = new System.Drawing.Point(24, 60);
            this.checkBoxCommaJ.Name = "checkBoxCommaJ";
            this.checkBoxCommaJ.TabIndex = 2;
            this.checkBoxCommaJ.Text = "、(読点)";
            this.checkBoxCommaJ.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriodJ
            // 
            this.checkBoxPeriodJ.AutoSize = true;
            this.checkBoxPeriodJ.Location = new System.Drawing.Point(24, 84);
            this.checkBoxPeriodJ.Name = "checkBoxPeriodJ";
            this.checkBoxPeriodJ.TabIndex = 3;
            this.checkBoxPeriodJ.Text = "。(句点)";
            this.checkBoxPeriodJ.UseVisualStyleBackColor = true;
            // 
            // checkBoxComma
            // 
            this.checkBoxComma.AutoSize = true;
            this.checkBoxComma.Location = new System.Drawing.Point(24, 108);
            this.checkBoxComma.Name = "checkBoxComma";
            this.checkBoxComma.TabIndex = 4;
            this.checkBoxComma.Text = ", (カンマ)";
            this.checkBoxComma.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Location = new System.Drawing.Point(24, 132);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.TabIndex = 5;
            this.checkBoxPeriod.Text = ". (ピリオド)";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            // 
            // checkBoxOther
            // 
            this.checkBoxOther.AutoSize = true;
            this.checkBoxOther.Location = new System.Drawing.Point(24, 156);
            this.checkBoxOther.Name = "checkBoxOther";
            this.checkBoxOther.TabIndex = 6;
            this.checkBoxOther.Text = "その他";
            this.checkBoxOther.UseVisualStyleBackColor = true;
            // 
            // textBoxOther
            // 
            this.textBoxOther.Location = new System.Drawing.Point(100, 154);
            this.textBoxOther.Name = "textBoxOther";
            this.textBoxOther.Size = new System.Drawing.Size(120, 19);
            this.textBoxOther.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(76, 188);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 188);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SplitRecForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(244, 223);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.checkBoxCR);
            this.Controls.Add(this.checkBoxCommaJ);
            this.Controls.Add(this.checkBoxPeriodJ);
            this.Controls.Add(this.checkBoxComma);
            this.Controls.Add(this.checkBoxPeriod);
            this.Controls.Add(this.checkBoxOther);
            this.Controls.Add(this.textBoxOther);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitRecForm";
            this.ShowInTaskbar = false;
            this.Text = "区切り録音";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        public System.Windows.Forms.CheckBox checkBoxCR;
        public System.Windows.Forms.CheckBox checkBoxCommaJ;
        public System.Windows.Forms.CheckBox checkBoxPeriodJ;
        public System.Windows.Forms.CheckBox checkBoxComma;
        public System.Windows.Forms.CheckBox checkBoxPeriod;
        public System.Windows.Forms.CheckBox checkBoxOther;
        public System.Windows.Forms.TextBox textBoxOther;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
