namespace JukeDoX.Forms
{
    partial class TextForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextForm));
            this.contextMenuStripRichEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_PlayFromHere = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlaySelected = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlaySelectedLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddUserDic = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxAutoScroll = new System.Windows.Forms.CheckBox();
            this.comboBoxZoom = new System.Windows.Forms.ComboBox();
            this.saveFileDialogText = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogDocx = new System.Windows.Forms.SaveFileDialog();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSearch = new System.Windows.Forms.Label();
            this.buttonModifyDocx = new System.Windows.Forms.Button();
            this.buttonModifyText = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelZoom = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPaste = new System.Windows.Forms.Button();
            this.richTextBoxMain = new JukeDoX.Functions.MyRichTextBox();
            this.contextMenuStripRichEdit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripRichEdit
            // 
            this.contextMenuStripRichEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_PlayFromHere,
            this.ToolStripMenuItem_PlaySelected,
            this.ToolStripMenuItem_PlaySelectedLoop,
            this.ToolStripMenuItem_AddUserDic,
            this.ToolStripMenuItem_Copy,
            this.ToolStripMenuItem_Paste});
            this.contextMenuStripRichEdit.Name = "contextMenuStripRichEdit";
            this.contextMenuStripRichEdit.Size = new System.Drawing.Size(207, 136);
            // 
            // ToolStripMenuItem_PlayFromHere
            // 
            this.ToolStripMenuItem_PlayFromHere.Enabled = false;
            this.ToolStripMenuItem_PlayFromHere.Name = "ToolStripMenuItem_PlayFromHere";
            this.ToolStripMenuItem_PlayFromHere.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_PlayFromHere.Text = "ここから再生(&S)";
            this.ToolStripMenuItem_PlayFromHere.Click += new System.EventHandler(this.ToolStripMenuItem_PlayFromHere_Click);
            // 
            // ToolStripMenuItem_PlaySelected
            // 
            this.ToolStripMenuItem_PlaySelected.Enabled = false;
            this.ToolStripMenuItem_PlaySelected.Name = "ToolStripMenuItem_PlaySelected";
            this.ToolStripMenuItem_PlaySelected.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_PlaySelected.Text = "選択範囲を再生(&P)";
            this.ToolStripMenuItem_PlaySelected.Click += new System.EventHandler(this.ToolStripMenuItem_PlaySelected_Click);
            // 
            // ToolStripMenuItem_PlaySelectedLoop
            // 
            this.ToolStripMenuItem_PlaySelectedLoop.Enabled = false;
            this.ToolStripMenuItem_PlaySelectedLoop.Name = "ToolStripMenuItem_PlaySelectedLoop";
            this.ToolStripMenuItem_PlaySelectedLoop.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_PlaySelectedLoop.Text = "選択範囲を繰り返し再生(&L)";
            this.ToolStripMenuItem_PlaySelectedLoop.Click += new System.EventHandler(this.ToolStripMenuItem_PlaySelectedLoop_Click);
            // 
            // ToolStripMenuItem_AddUserDic
            // 
            this.ToolStripMenuItem_AddUserDic.Enabled = false;
            this.ToolStripMenuItem_AddUserDic.Name = "ToolStripMenuItem_AddUserDic";
            this.ToolStripMenuItem_AddUserDic.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_AddUserDic.Text = "ユーザ辞書に追加(&D)";
            this.ToolStripMenuItem_AddUserDic.Click += new System.EventHandler(this.ToolStripMenuItem_AddUserDic_Click);
            // 
            // ToolStripMenuItem_Copy
            // 
            this.ToolStripMenuItem_Copy.Enabled = false;
            this.ToolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
            this.ToolStripMenuItem_Copy.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_Copy.Text = "コピー(&C)";
            this.ToolStripMenuItem_Copy.Click += new System.EventHandler(this.ToolStripMenuItem_Copy_Click);
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItem_Paste.Text = "貼り付け(&P)";
            this.ToolStripMenuItem_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // checkBoxAutoScroll
            // 
            this.checkBoxAutoScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoScroll.AutoSize = true;
            this.checkBoxAutoScroll.Checked = true;
            this.checkBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScroll.ForeColor = System.Drawing.Color.White;
            this.checkBoxAutoScroll.Location = new System.Drawing.Point(6, 18);
            this.checkBoxAutoScroll.Name = "checkBoxAutoScroll";
            this.checkBoxAutoScroll.Size = new System.Drawing.Size(110, 16);
            this.checkBoxAutoScroll.TabIndex = 0;
            this.checkBoxAutoScroll.Text = "自動スクロール(&A)";
            this.toolTip1.SetToolTip(this.checkBoxAutoScroll, "読み上げ中に、テキストボックスを自動でスクロールします。");
            this.checkBoxAutoScroll.UseVisualStyleBackColor = true;
            // 
            // comboBoxZoom
            // 
            this.comboBoxZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZoom.FormattingEnabled = true;
            this.comboBoxZoom.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x3",
            "x4"});
            this.comboBoxZoom.Location = new System.Drawing.Point(55, 40);
            this.comboBoxZoom.Name = "comboBoxZoom";
            this.comboBoxZoom.Size = new System.Drawing.Size(76, 20);
            this.comboBoxZoom.TabIndex = 2;
            this.toolTip1.SetToolTip(this.comboBoxZoom, "テキストボックスの文字サイズの拡大・縮小を行います。");
            this.comboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.comboBoxZoom_SelectedIndexChanged);
            // 
            // saveFileDialogText
            // 
            this.saveFileDialogText.DefaultExt = "txt";
            this.saveFileDialogText.Filter = "テキスト文書(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            this.saveFileDialogText.Title = "名前を付けて保存";
            // 
            // saveFileDialogDocx
            // 
            this.saveFileDialogDocx.DefaultExt = "docx";
            this.saveFileDialogDocx.Filter = "Word2007文書(*.docx;*.docm)|*.docx;*.docm";
            this.saveFileDialogDocx.Title = "名前を付けて保存";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.Location = new System.Drawing.Point(55, 66);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(76, 19);
            this.textBoxSearch.TabIndex = 4;
            this.toolTip1.SetToolTip(this.textBoxSearch, "テキストボックス内から検索したい文字列を入力します。");
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSearch.Location = new System.Drawing.Point(76, 91);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(55, 23);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "検索(&F)";
            this.toolTip1.SetToolTip(this.buttonSearch, "検索を実行します。");
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.BackColor = System.Drawing.Color.GhostWhite;
            this.textBoxTitle.Location = new System.Drawing.Point(71, 14);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new System.Drawing.Size(310, 19);
            this.textBoxTitle.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBoxTitle, "タイトル");
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(10, 17);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(55, 12);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "タイトル(&T)";
            // 
            // labelSearch
            // 
            this.labelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSearch.AutoSize = true;
            this.labelSearch.ForeColor = System.Drawing.Color.White;
            this.labelSearch.Location = new System.Drawing.Point(6, 69);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(44, 12);
            this.labelSearch.TabIndex = 3;
            this.labelSearch.Text = "検索(&S)";
            // 
            // buttonModifyDocx
            // 
            this.buttonModifyDocx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyDocx.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonModifyDocx.Enabled = false;
            this.buttonModifyDocx.Location = new System.Drawing.Point(8, 18);
            this.buttonModifyDocx.Name = "buttonModifyDocx";
            this.buttonModifyDocx.Size = new System.Drawing.Size(123, 23);
            this.buttonModifyDocx.TabIndex = 0;
            this.buttonModifyDocx.Text = "Docx編集(&D)";
            this.toolTip1.SetToolTip(this.buttonModifyDocx, "Word2007文書のを行います。\r\n本文の簡易修正、見出しの設定、\r\nプロパティの設定を行う事が可能です。");
            this.buttonModifyDocx.UseVisualStyleBackColor = false;
            this.buttonModifyDocx.Click += new System.EventHandler(this.buttonModifyDocx_Click);
            // 
            // buttonModifyText
            // 
            this.buttonModifyText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonModifyText.Enabled = false;
            this.buttonModifyText.Location = new System.Drawing.Point(8, 47);
            this.buttonModifyText.Name = "buttonModifyText";
            this.buttonModifyText.Size = new System.Drawing.Size(123, 23);
            this.buttonModifyText.TabIndex = 1;
            this.buttonModifyText.Text = "テキスト編集(&M)";
            this.toolTip1.SetToolTip(this.buttonModifyText, "テキスト型式で編集を行います。\r\n元のファイルがテキスト型式以外の場合は、\r\n最終的にテキスト型式で保存する必要があります。");
            this.buttonModifyText.UseVisualStyleBackColor = false;
            this.buttonModifyText.Click += new System.EventHandler(this.buttonModifyText_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonClose.Location = new System.Drawing.Point(399, 344);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(121, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "閉じる(&C)";
            this.toolTip1.SetToolTip(this.buttonClose, "閉じる");
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelZoom);
            this.groupBox1.Controls.Add(this.checkBoxAutoScroll);
            this.groupBox1.Controls.Add(this.comboBoxZoom);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.labelSearch);
            this.groupBox1.Location = new System.Drawing.Point(387, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(141, 125);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // labelZoom
            // 
            this.labelZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZoom.AutoSize = true;
            this.labelZoom.ForeColor = System.Drawing.Color.White;
            this.labelZoom.Location = new System.Drawing.Point(6, 43);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(44, 12);
            this.labelZoom.TabIndex = 1;
            this.labelZoom.Text = "倍率(&Z)";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.buttonCreate);
            this.groupBox2.Controls.Add(this.buttonModifyDocx);
            this.groupBox2.Controls.Add(this.buttonModifyText);
            this.groupBox2.Location = new System.Drawing.Point(387, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(141, 113);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // buttonCreate
            // 
            this.buttonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCreate.Location = new System.Drawing.Point(9, 76);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(123, 23);
            this.buttonCreate.TabIndex = 2;
            this.buttonCreate.Text = "新規作成(&N)";
            this.toolTip1.SetToolTip(this.buttonCreate, "新規にテキストを作成します。");
            this.buttonCreate.UseVisualStyleBackColor = false;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPaste.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonPaste.Location = new System.Drawing.Point(393, 262);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(135, 42);
            this.buttonPaste.TabIndex = 5;
            this.buttonPaste.Text = "クリップボード貼り付け(&P)";
            this.buttonPaste.UseVisualStyleBackColor = false;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // richTextBoxMain
            // 
            this.richTextBoxMain.AccessibleName = "本文";
            this.richTextBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxMain.BackColor = System.Drawing.Color.GhostWhite;
            this.richTextBoxMain.ContextMenuStrip = this.contextMenuStripRichEdit;
            this.richTextBoxMain.DetectUrls = false;
            this.richTextBoxMain.ForeColor = System.Drawing.Color.Black;
            this.richTextBoxMain.HideSelection = false;
            this.richTextBoxMain.Location = new System.Drawing.Point(12, 46);
            this.richTextBoxMain.MaxLength = 0;
            this.richTextBoxMain.Name = "richTextBoxMain";
            this.richTextBoxMain.ReadOnly = true;
            this.richTextBoxMain.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextBoxMain.ScrollPos = new System.Drawing.Point(0, 0);
            this.richTextBoxMain.Size = new System.Drawing.Size(369, 321);
            this.richTextBoxMain.TabIndex = 2;
            this.richTextBoxMain.Text = "";
            this.richTextBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBoxMain_MouseDown);
            // 
            // TextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(108)))), ((int)(((byte)(162)))));
            this.ClientSize = new System.Drawing.Size(532, 379);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.richTextBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(540, 400);
            this.Name = "TextForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テキスト画面";
            this.Load += new System.EventHandler(this.TextForm_Load);
            this.VisibleChanged += new System.EventHandler(this.TextForm_VisibleChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextForm_KeyDown);
            this.contextMenuStripRichEdit.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public JukeDoX.Functions.MyRichTextBox richTextBoxMain;
        public System.Windows.Forms.CheckBox checkBoxAutoScroll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRichEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayFromHere;
        public System.Windows.Forms.ComboBox comboBoxZoom;
        private System.Windows.Forms.SaveFileDialog saveFileDialogText;
        private System.Windows.Forms.SaveFileDialog saveFileDialogDocx;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSearch;
        public System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Button buttonClose;
        public System.Windows.Forms.Button buttonModifyDocx;
        public System.Windows.Forms.Button buttonModifyText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelZoom;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddUserDic;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlaySelected;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Paste;
        public System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlaySelectedLoop;
    }
}
