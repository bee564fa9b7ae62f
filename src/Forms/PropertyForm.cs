/*
 * Shows a file's system details and, for Office Open XML packages that open, its core document
 * properties in a two-column list. The form is hidden rather than closed when the user closes it,
 * so the same instance is reused, and each time it becomes visible its owner is set to baseForm.
 */
using System;
using System.IO;
using System.Windows.Forms;

using JukeDoX.Functions;

namespace JukeDoX.Forms
{
    /// <summary>
    /// ファイルのプロパティ表示
    /// </summary>
    public partial class PropertyForm : Form
    {
        // 親フォーム
        public BaseForm baseForm;

        public PropertyForm(BaseForm _baseForm)
        {
            InitializeComponent();

            baseForm = _baseForm;
        }

        /// <summary>
        /// ファイル情報と、Office Open XML文書なら文書のプロパティを表示する
        /// </summary>
        public void UpdatePropertyInformation(string path)
        {
            // FileInfo.Length throws when the file does not exist, so path must name an existing
            // file.
            FileInfo fi = new FileInfo(path);

            // The list is cleared first so that repeated calls replace the rows instead of adding
            // to them.
            listViewProperty.Items.Clear();
            AddItem("ファイル名", fi.Name);
            AddItem("場所", fi.DirectoryName);
            // The "#,0" format groups digits, so 1234567 shows as "1,234,567 バイト".
            AddItem("サイズ", fi.Length.ToString("#,0") + " バイト");
            AddItem("作成日時", fi.CreationTime.ToString());
            AddItem("更新日時", fi.LastWriteTime.ToString());
            AddItem("アクセス日時", fi.LastAccessTime.ToString());

            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // Document properties are added only when fileType is not -1 and the package check
                // passes; otherwise only the file rows show.
                if (ox.fileType != -1 && ox.OpenPackageCheck())
                {
                    AddItem("タイトル", ox.GetCoreFileProperties(OpenXMLControl.Title));
                    AddItem("件名", ox.GetCoreFileProperties(OpenXMLControl.Subject));
                    AddItem("作成者", ox.GetCoreFileProperties(OpenXMLControl.Creator));
                    AddItem("キーワード", ox.GetCoreFileProperties(OpenXMLControl.Keywords));
                    AddItem("分類", ox.GetCoreFileProperties(OpenXMLControl.Category));
                    AddItem("状態", ox.GetCoreFileProperties(OpenXMLControl.ContentStatus));
                    AddItem("コメント", ox.GetCoreFileProperties(OpenXMLControl.Description));
                }
            }
        }

        private void AddItem(string name, string value)
        {
            listViewProperty.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void PropertyForm_VisibleChanged(object sender, EventArgs e)
        {
            // 表示時にbaseFormを親にする
            if (this.Visible) { this.Owner = baseForm; }
        }

        private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ユーザが閉じた時は隠すだけ
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form alive for reuse; close reasons other than the user's
                // close it normally.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void PropertyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 moves focus through the main form, which receives this window's number.
            if (e.KeyCode == Keys.F6)
            {
                baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_PROPERTY);
            }
        }
    }
}
