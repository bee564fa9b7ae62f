namespace JukeDoX.Forms
{
    partial class TextEditForm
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDocx = new System.Windows.Forms.TabPage();
            this.listViewEditDocx = new System.Windows.Forms.ListView();
            this.columnHeaderParagraph = new System.Windows.Forms.ColumnHeader();
            this.textBoxParagraph = new System.Windows.Forms.TextBox();
            this.buttonChange = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelCreator = new System.Windows.Forms.Label();
            this.textBoxCreator = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.tabPageText = new System.Windows.Forms.TabPage();
            this.textBoxEditText = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPageDocx.SuspendLayout();
            this.tabPageText.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageDocx);
            this.tabControl1.Controls.Add(this.tabPageText);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(624, 420);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageDocx
            // 
            this.tabPageDocx.Controls.Add(this.listViewEditDocx);
            this.tabPageDocx.Controls.Add(this.textBoxParagraph);
            this.tabPageDocx.Controls.Add(this.buttonChange);
            this.tabPageDocx.Controls.Add(this.labelTitle);
            this.tabPageDocx.Controls.Add(this.textBoxTitle);
            this.tabPageDocx.Controls.Add(this.labelSubject);
            this.tabPageDocx.Controls.Add(this.textBoxSubject);
            this.tabPageDocx.Controls.Add(this.labelCreator);
            this.tabPageDocx.Controls.Add(this.textBoxCreator);
            this.tabPageDocx.Controls.Add(this.labelKeywords);
            this.tabPageDocx.Controls.Add(this.textBoxKeywords);
            this.tabPageDocx.Controls.Add(this.labelCategory);
            this.tabPageDocx.Controls.Add(this.textBoxCategory);
            this.tabPageDocx.Controls.Add(this.labelStatus);
            this.tabPageDocx.Controls.Add(this.textBoxStatus);
            this.tabPageDocx.Controls.Add(this.labelDescription);
            this.tabPageDocx.Controls.Add(this.textBoxDescription);
            this.tabPageDocx.Location = new System.Drawing.Point(4, 22);
            this.tabPageDocx.Name = "tabPageDocx";
            this.tabPageDocx.Size = new System.Drawing.Size(616, 394);
            this.tabPageDocx.TabIndex = 0;
            this.tabPageDocx.Text = "Word文書";
            // 
            // listViewEditDocx
            // 
            this.listViewEditDocx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderParagraph});
            this.listViewEditDocx.FullRowSelect = true;
            this.listViewEditDocx.HideSelection = false;
            this.listViewEditDocx.Location = new System.Drawing.Point(6, 6);
            this.listViewEditDocx.MultiSelect = false;
            this.listViewEditDocx.Name = "listViewEditDocx";
            this.listViewEditDocx.Size = new System.Drawing.Size(380, 280);
            this.listViewEditDocx.TabIndex = 0;
            this.listViewEditDocx.View = System.Windows.Forms.View.Details;
            this.listViewEditDocx.SelectedIndexChanged += new System.EventHandler(this.listViewEditDocx_SelectedIndexChanged);
            // 
            // columnHeaderParagraph
            // 
            this.columnHeaderParagraph.Text = "段落";
            this.columnHeaderParagraph.Width = 360;
            // 
            // textBoxParagraph
            // 
            this.textBoxParagraph.Location = new System.Drawing.Point(6, 292);
            this.textBoxParagraph.Multiline = true;
            this.textBoxParagraph.Name = "textBoxParagraph";
            this.textBoxParagraph.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxParagraph.Size = new System.Drawing.Size(380, 66);
            this.textBoxParagraph.TabIndex = 1;
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(311, 364);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 2;
            this.buttonChange.Text = "変更(&M)";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(396, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "タイトル(&T)";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(480, 6);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(130, 19);
            this.textBoxTitle.TabIndex = 4;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new System.Drawing.Point(396, 37);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.TabIndex = 5;
            this.labelSubject.Text = "件名(&U)";
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.Location = new System.Drawing.Point(480, 34);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new System.Drawing.Size(130, 19);
            this.textBoxSubject.TabIndex = 6;
            // 
            // labelCreator
            // 
            this.labelCreator.AutoSize = true;
            this.labelCreator.Location = new System.Drawing.Point(396, 65);
            this.labelCreator.Name = "labelCreator";
            this.labelCreator.TabIndex = 7;
            this.labelCreator.Text = "作成者(&R)";
            // 
            // textBoxCreator
            // 
            this.textBoxCreator.Location = new System.Drawing.Point(480, 62);
            this.textBoxCreator.Name = "textBoxCreator";
            this.textBoxCreator.Size = new System.Drawing.Size(130, 19);
            this.textBoxCreator.TabIndex = 8;
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(396, 93);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.TabIndex = 9;
            this.labelKeywords.Text = "キーワード(&K)";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(480, 90);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.Size = new System.Drawing.Size(130, 19);
            this.textBoxKeywords.TabIndex = 10;
            // 
            // labelCategory
            // 
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(396, 121);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.TabIndex = 11;
            this.labelCategory.Text = "分類(&G)";
            // 
            // textBoxCategory
            // 
            this.textBoxCategory.Location = new System.Drawing.Point(480, 118);
            this.textBoxCategory.Name = "textBoxCategory";
            this.textBoxCategory.Size = new System.Drawing.Size(130, 19);
            this.textBoxCategory.TabIndex = 12;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(396, 149);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 13;
            this.labelStatus.Text = "状態(&S)";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(480, 146);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(130, 19);
            this.textBoxStatus.TabIndex = 14;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(396, 177);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 15;
            this.labelDescription.Text = "コメント(&O)";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(396, 195);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(214, 91);
            this.textBoxDescription.TabIndex = 16;
            // 
            // tabPageText
            // 
            this.tabPageText.Controls.Add(this.textBoxEditText);
            this.tabPageText.Location = new System.Drawing.Point(4, 22);
            this.tabPageText.Name = "tabPageText";
            this.tabPageText.Size = new System.Drawing.Size(616, 394);
            this.tabPageText.TabIndex = 1;
            this.tabPageText.Text = "テキスト";
            // 
            // textBoxEditText
            // 
            this.textBoxEditText.AcceptsReturn = true;
            this.textBoxEditText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEditText.MaxLength = 0;
            this.textBoxEditText.Multiline = true;
            this.textBoxEditText.Name = "textBoxEditText";
            this.textBoxEditText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxEditText.TabIndex = 0;
            this.textBoxEditText.WordWrap = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(347, 436);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "保存(&S)";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAs.Location = new System.Drawing.Point(443, 436);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(120, 23);
            this.buttonSaveAs.TabIndex = 2;
            this.buttonSaveAs.Text = "名前を付けて保存(&A)";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(569, 436);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(63, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "名前を付けて保存";
            // 
            // TextEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 467);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(656, 505);
            this.Name = "TextEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テキスト編集";
            this.tabControl1.ResumeLayout(false);
            this.tabPageDocx.ResumeLayout(false);
            this.tabPageDocx.PerformLayout();
            this.tabPageText.ResumeLayout(false);
            this.tabPageText.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDocx;
        public System.Windows.Forms.ListView listViewEditDocx;
        private System.Windows.Forms.ColumnHeader columnHeaderParagraph;
        private System.Windows.Forms.TextBox textBoxParagraph;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.Label labelTitle;
        public System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelSubject;
        public System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelCreator;
        public System.Windows.Forms.TextBox textBoxCreator;
        private System.Windows.Forms.Label labelKeywords;
        public System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.Label labelCategory;
        public System.Windows.Forms.TextBox textBoxCategory;
        private System.Windows.Forms.Label labelStatus;
        public System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelDescription;
        public System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.TabPage tabPageText;
        public System.Windows.Forms.TextBox textBoxEditText;
        private System.Windows.Forms.Button buttonSave;
        public System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
