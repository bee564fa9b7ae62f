/*
 * A modal dialog that gathers a word, its reading and a part of speech for a user dictionary
 * entry, and sets `DialogResult.OK` only once every check passes. Callers read the public
 * `textBoxWord`, `textBoxReading` and `comboBoxPart` afterwards. `existString` must be assigned
 * before OK is pressed, because the duplicate check iterates it.
 */
namespace JukeDoX.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JukeDoX.Functions;
    using JukeDoX.Settings;

    public class UserDicEditFormFS : Form
    {
        /// <summary>
        /// Each entry is compared exactly, case-sensitively, against the trimmed word; a null array
        /// throws when OK is clicked.
        /// </summary>
        public string[] existString;
        private IContainer components;
        private Label labelPart;
        private Label labelWord;
        private Label labelReading;
        private Button buttonOK;
        private Button buttonCancel;

        public TextBox textBoxWord;

        public TextBox textBoxReading;
        public ComboBox comboBoxPart;
        private ToolTip toolTip1;

        public UserDicEditFormFS()
        {
            this.InitializeComponent();
        }

        private void UserDicEditForm_Load(object sender, EventArgs e)
        {
            // The list is `DropDownList`, so selecting index 0 here means `SelectedIndex` is never
            // -1 when the dialog returns.
            this.comboBoxPart.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The emptiness test trims, but the 127 limit counts the untrimmed text, so
            // surrounding spaces count toward it.
            if (this.textBoxWord.Text.Trim() == "")
            {
                SystemMessage.ShowWarningMsg(this, "「語句」を入力してください。");
                this.textBoxWord.Focus();
            }
            else if (this.textBoxWord.Text.Length > 0x7f)
            {
                SystemMessage.ShowWarningMsg(this, "「語句」は、127文字以内で入力してください。");
                this.textBoxWord.Focus();
            }
            else
            {
                // A duplicate returns early, so the reading is not validated in that case.
                foreach (string word in this.existString)
                {
                    if (word == this.textBoxWord.Text.Trim())
                    {
                        SystemMessage.ShowWarningMsg(this, "「" + this.textBoxWord.Text.Trim() + "」は、既に登録されています。");
                        this.textBoxWord.Focus();
                        return;
                    }
                }
                // The reading is not trimmed, so spaces alone pass this test and are left to
                // `IsValidUserDicString`.
                if (this.textBoxReading.Text == "")
                {
                    SystemMessage.ShowWarningMsg(this, "読みを入力してください。");
                    this.textBoxReading.Focus();
                }
                else if (this.textBoxReading.Text.Length > 0x20)
                {
                    SystemMessage.ShowWarningMsg(this, "「読み」は、32文字以内で入力してください。");
                    this.textBoxReading.Focus();
                }
                else if (!Func.IsValidUserDicString(this.textBoxReading.Text))
                {
                    SystemMessage.ShowWarningMsg(this, "読みは全角カタカナ及び、'(シングルクォーテーション)、_(アンダーバー)で入力してください。\r\nまた、'(シングルクォーテーション)は先頭に、_(アンダーバー)は先頭・最後尾に使用することはできません。");
                    this.textBoxReading.Focus();
                }
                else
                {
                    // Setting `DialogResult` before `Close` is what lets `ShowDialog` report OK.
                    // Cancel relies on the button's own `DialogResult` property instead.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 16 part-of-speech names are added in a fixed order, so reordering them changes what
        /// any given `SelectedIndex` refers to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UserDicEditFormFS));
            this.comboBoxPart = new ComboBox();
            this.labelPart = new Label();
            this.labelWord = new Label();
            this.labelReading = new Label();
            this.textBoxWord = new TextBox();
            this.textBoxReading = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.toolTip1 = new ToolTip(this.components);
            base.SuspendLayout();
            this.comboBoxPart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPart.FormattingEnabled = true;
            ComboBox.ObjectCollection items = this.comboBoxPart.Items;
            object[] partNames = new object[0x10];
            partNames[0] = "普通名詞";
            partNames[1] = "姓";
            partNames[2] = "名";
            partNames[3] = "固有名詞";
            partNames[4] = "地名";
            partNames[5] = "サ変名詞";
            partNames[6] = "副詞";
            partNames[7] = "連体詞";
            partNames[8] = "接続詞";
            partNames[9] = "感動詞";
            partNames[10] = "五段動詞";
            partNames[11] = "一段動詞";
            partNames[12] = "サ変動詞";
            partNames[13] = "形容詞";
            partNames[14] = "形容動詞";
            partNames[15] = "一般記号";
            items.AddRange(partNames);
            this.comboBoxPart.Location = new Point(0x55, 60);
            this.comboBoxPart.MaxDropDownItems = 0x10;
            this.comboBoxPart.Name = "comboBoxPart";
            this.comboBoxPart.Size = new Size(180, 20);
            this.comboBoxPart.TabIndex = 5;
            this.toolTip1.SetToolTip(this.comboBoxPart, "語句の品詞です。");
            this.labelPart.AutoSize = true;
            this.labelPart.ForeColor = Color.White;
            this.labelPart.Location = new Point(13, 0x3f);
            this.labelPart.Name = "labelPart";
            this.labelPart.Size = new Size(0x2c, 12);
            this.labelPart.TabIndex = 4;
            this.labelPart.Text = "品詞(&P)";
            this.toolTip1.SetToolTip(this.labelPart, "語句の品詞です。");
            this.labelWord.AutoSize = true;
            this.labelWord.ForeColor = Color.White;
            this.labelWord.Location = new Point(13, 13);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new Size(0x2e, 12);
            this.labelWord.TabIndex = 0;
            this.labelWord.Text = "語句(&W)";
            this.toolTip1.SetToolTip(this.labelWord, "辞書登録する語句です。");
            this.labelReading.AutoSize = true;
            this.labelReading.ForeColor = Color.White;
            this.labelReading.Location = new Point(13, 0x26);
            this.labelReading.Name = "labelReading";
            this.labelReading.Size = new Size(0x2c, 12);
            this.labelReading.TabIndex = 2;
            this.labelReading.Text = "読み(&R)";
            this.toolTip1.SetToolTip(this.labelReading, "読み方を入力します。");
            this.textBoxWord.Location = new Point(0x55, 10);
            this.textBoxWord.MaxLength = 0x7f;
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new Size(180, 0x13);
            this.textBoxWord.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBoxWord, "辞書登録する語句です。");
            this.textBoxReading.ImeMode = ImeMode.Katakana;
            this.textBoxReading.Location = new Point(0x55, 0x23);
            this.textBoxReading.MaxLength = 0x20;
            this.textBoxReading.Name = "textBoxReading";
            this.textBoxReading.Size = new Size(180, 0x13);
            this.textBoxReading.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxReading, "読み方を入力します。");
            this.buttonOK.BackColor = Color.WhiteSmoke;
            this.buttonOK.Location = new Point(0x5f, 0x60);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4b, 0x17);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.BackColor = Color.WhiteSmoke;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new Point(190, 0x60);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            base.AcceptButton = this.buttonOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x27, 0x6c, 0xa2);
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x124, 0x85);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.textBoxReading);
            base.Controls.Add(this.textBoxWord);
            base.Controls.Add(this.labelReading);
            base.Controls.Add(this.labelWord);
            base.Controls.Add(this.labelPart);
            base.Controls.Add(this.comboBoxPart);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UserDicEditForm";
            this.Text = "ユーザ辞書編集";
            base.Load += new EventHandler(this.UserDicEditForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
