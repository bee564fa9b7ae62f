/*
 * Keeps user words in a list view and mirrors them to a tab-separated file. The constructor loads
 * each line as one row, and every add, edit or delete rewrites the whole file through SaveUserDic.
 * Adding and editing both go through EditWord, which opens the edit dialog modally and changes a
 * row only on OK. When the user closes the form it is only hidden, so one instance and its rows
 * live on.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    /// <summary>
    /// ユーザ辞書。登録語は音声エンジンのユーザフォルダのファイルに1行1語（語句、読み、品詞をタブ区切り）で保存する。
    /// </summary>
    public partial class UserDicFormHT : Form
    {
        // 親フォーム
        public BaseForm baseForm;

        // 辞書ファイル
        private string dicFileName = Defines.Application.CommonAppDataPath + "\\UserDic.txt";

        public UserDicFormHT(BaseForm _baseForm)
        {
            InitializeComponent();

            baseForm = _baseForm;

            if (File.Exists(dicFileName))
            {
                // With no file the list starts empty. Each line is split at tabs, so a line of
                // word, reading and part becomes a row of three columns.
                foreach (string line in File.ReadAllLines(dicFileName, Encoding.UTF8))
                {
                    listViewUserDic.Items.Add(new ListViewItem(line.Split('\t')));
                }
            }
        }

        /// <summary>
        /// 語句を指定して登録ダイアログを開く
        /// </summary>
        public void AddUserDic(string word)
        {
            // Starts a new entry, not an edit, with only the word field filled in.
            EditWord(null, word);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            EditWord(null, "");
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listViewUserDic.SelectedItems.Count > 0)
            {
                // Also reached by double-clicking the list; with nothing selected nothing happens.
                EditWord(listViewUserDic.SelectedItems[0], "");
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listViewUserDic.SelectedItems.Count > 0)
            {
                listViewUserDic.SelectedItems[0].Remove();
                SaveUserDic();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// 編集ダイアログで登録（itemがnullなら追加、それ以外はitemを置き換える）
        /// </summary>
        private void EditWord(ListViewItem item, string word)
        {
            using (UserDicEditFormFS f = new UserDicEditFormFS())
            {
                // 重複チェック用の登録済み語句（編集中の語句は除く）
                ArrayList words = new ArrayList();
                foreach (ListViewItem lvi in listViewUserDic.Items)
                {
                    // The row being edited is left out so that keeping its own word is not counted
                    // as a duplicate. For a new entry item is null, so every row is listed.
                    if (lvi != item)
                    {
                        words.Add(lvi.Text);
                    }
                }
                f.existString = (string[])words.ToArray(typeof(string));

                f.textBoxWord.Text = word;
                if (item != null)
                {
                    // For an edit, the row's values replace the word passed in.
                    f.textBoxWord.Text = item.SubItems[0].Text;
                    f.textBoxReading.Text = item.SubItems[1].Text;
                    // 品詞はダイアログのLoadが先頭に戻すので、その後で選ぶ
                    f.Load += delegate { f.comboBoxPart.SelectedItem = item.SubItems[2].Text; };
                }

                // Cancel leaves both the list and the file untouched.
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Only the word is trimmed; the reading and part are stored as typed or selected.
                ListViewItem newItem = new ListViewItem(new string[] {
                    f.textBoxWord.Text.Trim(), f.textBoxReading.Text, f.comboBoxPart.Text });
                if (item == null)
                {
                    listViewUserDic.Items.Add(newItem);
                }
                else
                {
                    // Replacing at the old index keeps the row's position in the list.
                    listViewUserDic.Items[item.Index] = newItem;
                }
                SaveUserDic();
            }
        }

        private void SaveUserDic()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem lvi in listViewUserDic.Items)
            {
                // Each row becomes one CRLF-terminated line in the same tab layout the constructor
                // splits.
                sb.Append(lvi.SubItems[0].Text + "\t" + lvi.SubItems[1].Text + "\t" + lvi.SubItems[2].Text + "\r\n");
            }

            // Creates the folder on first save; an existing folder is left as it is.
            Directory.CreateDirectory(Defines.Application.CommonAppDataPath);
            if (!Func.WriteData(dicFileName, sb.ToString()))
            {
                // The list view keeps the change even though the file was not written.
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_TXT);
            }
        }

        private void UserDicFormHT_VisibleChanged(object sender, EventArgs e)
        {
            // 表示時にbaseFormを親にする
            if (this.Visible) { this.Owner = baseForm; }
        }

        private void UserDicFormHT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ユーザが閉じた時は隠すだけ
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as the application shutting down, let the form close.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void UserDicFormHT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F6 reaches here even while the list or a button has focus.
            if (e.KeyCode == Keys.F6)
            {
                baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_USERDIC);
            }
        }
    }
}
