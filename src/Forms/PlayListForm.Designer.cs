namespace JukeDoX.Forms
{
    partial class PlayListForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayListForm));
            this.listBoxFile = new System.Windows.Forms.ListBox();
            this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ModifyText = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxParagraph = new System.Windows.Forms.ListBox();
            this.contextMenuStripParagraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_PlayParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecPerCell = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogRec = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialogRec = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonDeleteFile = new System.Windows.Forms.Button();
            this.buttonRecFile = new System.Windows.Forms.Button();
            this.buttonRecParagraph = new System.Windows.Forms.Button();
            this.buttonMaxUp = new System.Windows.Forms.Button();
            this.buttonMaxDown = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ToolStripMenuItem_SplitRec = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SplitRec2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFile.SuspendLayout();
            this.contextMenuStripParagraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxFile
            // 
            this.listBoxFile.AccessibleName = "プレイリスト";
            this.listBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(46)))), ((int)(((byte)(85)))));
            this.listBoxFile.ContextMenuStrip = this.contextMenuStripFile;
            this.listBoxFile.DisplayMember = "value";
            this.listBoxFile.ForeColor = System.Drawing.Color.White;
            this.listBoxFile.FormattingEnabled = true;
            this.listBoxFile.HorizontalScrollbar = true;
            this.listBoxFile.ItemHeight = 12;
            this.listBoxFile.Location = new System.Drawing.Point(1, 1);
            this.listBoxFile.Name = "listBoxFile";
            this.listBoxFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFile.Size = new System.Drawing.Size(275, 208);
            this.listBoxFile.TabIndex = 0;
            this.listBoxFile.SelectedIndexChanged += new System.EventHandler(this.listBoxFile_SelectedIndexChanged);
            this.listBoxFile.DoubleClick += new System.EventHandler(this.listBoxFile_DoubleClick);
            this.listBoxFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxFile_MouseDown);
            this.listBoxFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxFile_KeyDown);
            // 
            // contextMenuStripFile
            // 
            this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Property,
            this.ToolStripMenuItem_Delete,
            this.ToolStripMenuItem_ModifyText,
            this.ToolStripMenuItem_SplitRec});
            this.contextMenuStripFile.Name = "contextMenuStripFile";
            this.contextMenuStripFile.Size = new System.Drawing.Size(148, 92);
            // 
            // ToolStripMenuItem_Property
            // 
            this.ToolStripMenuItem_Property.Enabled = false;
            this.ToolStripMenuItem_Property.Name = "ToolStripMenuItem_Property";
            this.ToolStripMenuItem_Property.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_Property.Text = "プロパティ(&P)";
            this.ToolStripMenuItem_Property.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Enabled = false;
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_Delete.Text = "削除(&D)";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // ToolStripMenuItem_ModifyText
            // 
            this.ToolStripMenuItem_ModifyText.Enabled = false;
            this.ToolStripMenuItem_ModifyText.Name = "ToolStripMenuItem_ModifyText";
            this.ToolStripMenuItem_ModifyText.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_ModifyText.Text = "テキスト編集(&M)";
            this.ToolStripMenuItem_ModifyText.Click += new System.EventHandler(this.ToolStripMenuItem_ModifyText_Click);
            // 
            // listBoxParagraph
            // 
            this.listBoxParagraph.AccessibleName = "見出し";
            this.listBoxParagraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxParagraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(46)))), ((int)(((byte)(85)))));
            this.listBoxParagraph.ContextMenuStrip = this.contextMenuStripParagraph;
            this.listBoxParagraph.ForeColor = System.Drawing.Color.White;
            this.listBoxParagraph.FormattingEnabled = true;
            this.listBoxParagraph.HorizontalScrollbar = true;
            this.listBoxParagraph.ItemHeight = 12;
            this.listBoxParagraph.Location = new System.Drawing.Point(1, 232);
            this.listBoxParagraph.Name = "listBoxParagraph";
            this.listBoxParagraph.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxParagraph.Size = new System.Drawing.Size(275, 196);
            this.listBoxParagraph.TabIndex = 7;
            this.listBoxParagraph.SelectedIndexChanged += new System.EventHandler(this.listBoxParagraph_SelectedIndexChanged);
            this.listBoxParagraph.DoubleClick += new System.EventHandler(this.listBoxParagraph_DoubleClick);
            this.listBoxParagraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxParagraph_MouseDown);
            this.listBoxParagraph.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxParagraph_KeyDown);
            // 
            // contextMenuStripParagraph
            // 
            this.contextMenuStripParagraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_PlayParagraph,
            this.ToolStripMenuItem_RecPerCell,
            this.ToolStripMenuItem_SplitRec2});
            this.contextMenuStripParagraph.Name = "contextMenuStripFile";
            this.contextMenuStripParagraph.Size = new System.Drawing.Size(153, 92);
            // 
            // ToolStripMenuItem_PlayParagraph
            // 
            this.ToolStripMenuItem_PlayParagraph.Enabled = false;
            this.ToolStripMenuItem_PlayParagraph.Name = "ToolStripMenuItem_PlayParagraph";
            this.ToolStripMenuItem_PlayParagraph.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_PlayParagraph.Text = "再生(&P)";
            this.ToolStripMenuItem_PlayParagraph.Click += new System.EventHandler(this.ToolStripMenuItem_PlayParagraph_Click);
            // 
            // ToolStripMenuItem_RecPerCell
            // 
            this.ToolStripMenuItem_RecPerCell.Enabled = false;
            this.ToolStripMenuItem_RecPerCell.Name = "ToolStripMenuItem_RecPerCell";
            this.ToolStripMenuItem_RecPerCell.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_RecPerCell.Text = "セル録音(&R)";
            this.ToolStripMenuItem_RecPerCell.Click += new System.EventHandler(this.ToolStripMenuItem_RecPerCell_Click);
            // 
            // buttonDeleteFile
            // 
            this.buttonDeleteFile.AccessibleName = "削除";
            this.buttonDeleteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDeleteFile.Image = global::JukeDoX.Properties.Resources.ImageDelete;
            this.buttonDeleteFile.Location = new System.Drawing.Point(220, 208);
            this.buttonDeleteFile.Name = "buttonDeleteFile";
            this.buttonDeleteFile.Size = new System.Drawing.Size(27, 16);
            this.buttonDeleteFile.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonDeleteFile, "削除");
            this.buttonDeleteFile.UseVisualStyleBackColor = false;
            this.buttonDeleteFile.Click += new System.EventHandler(this.buttonDeleteFile_Click);
            // 
            // buttonRecFile
            // 
            this.buttonRecFile.AccessibleName = "録音";
            this.buttonRecFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRecFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRecFile.Image = global::JukeDoX.Properties.Resources.ImageRec;
            this.buttonRecFile.Location = new System.Drawing.Point(245, 208);
            this.buttonRecFile.Name = "buttonRecFile";
            this.buttonRecFile.Size = new System.Drawing.Size(27, 16);
            this.buttonRecFile.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonRecFile, "録音");
            this.buttonRecFile.UseVisualStyleBackColor = false;
            this.buttonRecFile.Click += new System.EventHandler(this.buttonRecFile_Click);
            // 
            // buttonRecParagraph
            // 
            this.buttonRecParagraph.AccessibleName = "見出し録音";
            this.buttonRecParagraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRecParagraph.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecParagraph.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRecParagraph.Image = global::JukeDoX.Properties.Resources.ImageRec;
            this.buttonRecParagraph.Location = new System.Drawing.Point(245, 425);
            this.buttonRecParagraph.Name = "buttonRecParagraph";
            this.buttonRecParagraph.Size = new System.Drawing.Size(27, 16);
            this.buttonRecParagraph.TabIndex = 8;
            this.toolTip1.SetToolTip(this.buttonRecParagraph, "見出し録音");
            this.buttonRecParagraph.UseVisualStyleBackColor = false;
            this.buttonRecParagraph.Click += new System.EventHandler(this.buttonRecParagraph_Click);
            // 
            // buttonMaxUp
            // 
            this.buttonMaxUp.AccessibleName = "一番上へ";
            this.buttonMaxUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMaxUp.BackColor = System.Drawing.Color.Silver;
            this.buttonMaxUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxUp.Image = global::JukeDoX.Properties.Resources.ImageMaxUp;
            this.buttonMaxUp.Location = new System.Drawing.Point(276, 51);
            this.buttonMaxUp.Name = "buttonMaxUp";
            this.buttonMaxUp.Size = new System.Drawing.Size(20, 23);
            this.buttonMaxUp.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonMaxUp, "一番上へ");
            this.buttonMaxUp.UseVisualStyleBackColor = false;
            this.buttonMaxUp.Click += new System.EventHandler(this.buttonMaxUp_Click);
            // 
            // buttonMaxDown
            // 
            this.buttonMaxDown.AccessibleName = "一番下へ";
            this.buttonMaxDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMaxDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxDown.Image = global::JukeDoX.Properties.Resources.ImageMaxDown;
            this.buttonMaxDown.Location = new System.Drawing.Point(276, 129);
            this.buttonMaxDown.Name = "buttonMaxDown";
            this.buttonMaxDown.Size = new System.Drawing.Size(20, 23);
            this.buttonMaxDown.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonMaxDown, "一番下へ");
            this.buttonMaxDown.UseVisualStyleBackColor = true;
            this.buttonMaxDown.Click += new System.EventHandler(this.buttonMaxDown_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.AccessibleName = "下へ";
            this.buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDown.Image = global::JukeDoX.Properties.Resources.ImageDown;
            this.buttonDown.Location = new System.Drawing.Point(276, 103);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(20, 23);
            this.buttonDown.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonDown, "下へ");
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.AccessibleName = "上へ";
            this.buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonUp.Image = global::JukeDoX.Properties.Resources.ImageUp;
            this.buttonUp.Location = new System.Drawing.Point(276, 77);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(20, 23);
            this.buttonUp.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonUp, "上へ");
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // ToolStripMenuItem_SplitRec
            // 
            this.ToolStripMenuItem_SplitRec.Enabled = false;
            this.ToolStripMenuItem_SplitRec.Name = "ToolStripMenuItem_SplitRec";
            this.ToolStripMenuItem_SplitRec.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_SplitRec.Text = "区切り録音(&S)";
            this.ToolStripMenuItem_SplitRec.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // ToolStripMenuItem_SplitRec2
            // 
            this.ToolStripMenuItem_SplitRec2.Enabled = false;
            this.ToolStripMenuItem_SplitRec2.Name = "ToolStripMenuItem_SplitRec2";
            this.ToolStripMenuItem_SplitRec2.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_SplitRec2.Text = "区切り録音(&S)";
            this.ToolStripMenuItem_SplitRec2.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // PlayListForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(108)))), ((int)(((byte)(162)))));
            this.ClientSize = new System.Drawing.Size(302, 477);
            this.Controls.Add(this.buttonDeleteFile);
            this.Controls.Add(this.buttonRecFile);
            this.Controls.Add(this.buttonRecParagraph);
            this.Controls.Add(this.buttonMaxUp);
            this.Controls.Add(this.buttonMaxDown);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.listBoxFile);
            this.Controls.Add(this.listBoxParagraph);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(310, 400);
            this.Name = "PlayListForm";
            this.ShowInTaskbar = false;
            this.Text = "プレイリスト";
            this.Load += new System.EventHandler(this.PlayListForm_Load);
            this.VisibleChanged += new System.EventHandler(this.PlayListForm_VisibleChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PlayListForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PlayListForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayListForm_FormClosing);
            this.Resize += new System.EventHandler(this.PlayListForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PlayListForm_KeyDown);
            this.contextMenuStripFile.ResumeLayout(false);
            this.contextMenuStripParagraph.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ListBox listBoxFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Property;
        private System.Windows.Forms.SaveFileDialog saveFileDialogRec;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogRec;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        public System.Windows.Forms.ListBox listBoxParagraph;
        public System.Windows.Forms.Button buttonMaxUp;
        public System.Windows.Forms.Button buttonMaxDown;
        public System.Windows.Forms.Button buttonDown;
        public System.Windows.Forms.Button buttonUp;
        public System.Windows.Forms.Button buttonDeleteFile;
        public System.Windows.Forms.Button buttonRecFile;
        public System.Windows.Forms.Button buttonRecParagraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecPerCell;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ModifyText;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SplitRec;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SplitRec2;
    }
}
