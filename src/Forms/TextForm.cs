/*
 * Shows the loaded document's text in a read-only rich text box. From there the user can search
 * it, zoom it, start or loop speech from the caret or the selection, send a selection to the user
 * dictionary, paste clipboard text as a temporary document, and edit or create documents. Most
 * actions go through baseForm.mainForm, whose playing state, settings, file list and playback
 * objects this form reads and drives, and through playListForm, whose FileListSelectedIndexChange
 * reloads the display after an edit. The three edit paths stop playback, lock the other forms with
 * SetFormEnabled(false, this) and run a TextEditForm dialog. They save either as plain text or by
 * updating a .docx in a temporary file and copying it back, and they unlock again on each return
 * path after the lock. A user close only hides the form, so one instance persists and
 * VisibleChanged re-syncs the edit buttons and zoom each time it reappears, while during speech Up
 * and Down act as a pair across KeyDown and KeyUp.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using System.Drawing;

using JukeDoX.Functions;
using JukeDoX.Settings;
using static JukeDoX.Settings.Defines;
using Application = JukeDoX.Settings.Defines.Application;

namespace JukeDoX.Forms
{
    public partial class TextForm : Form
    {
        // 親フォーム
        public BaseForm baseForm;

        // 再生リスト
        public PlayListForm playListForm;

        // ユーザ辞書
        public UserDicFormHT userDicForm;

        // 編集フォーム
        public TextEditForm textEditForm;

        // 読み上げ制御オブジェクト
        public VoiceClasses.VoiceControl vc;
        /// <summary>
        /// Font size of the rich text box as first built, taken once in the constructor; ZoomChange
        /// multiplies this value, so zoom factors never compound on an already zoomed size.
        /// </summary>
        float baseFontSize;

        // キーボードによる連続入力
        bool keyInput;

        /// <summary>
        /// Stores the owning form and the play-list form; baseForm must be set before the form is
        /// shown, since VisibleChanged, UpdateEnabled and most handlers reach mainForm through it.
        /// </summary>
        public TextForm(BaseForm _baseForm, PlayListForm _playListForm)
        {
            // InitializeComponent must run first: it creates richTextBoxMain, whose SelectionFont
            // is read below for baseFontSize.
            InitializeComponent();

            baseForm = _baseForm;
            playListForm = _playListForm;

            // 基本フォントサイズ
            baseFontSize = richTextBoxMain.SelectionFont.Size;
        }

        /// <summary>
        /// Restores the saved window position and size as two separate pairs; a negative value in
        /// either member of a pair leaves the designer's placement or size for that pair.
        /// </summary>
        private void TextForm_Load(object sender, EventArgs e)
        {
            // 位置の復元
            if (Properties.Settings.Default.text_left >= 0 && Properties.Settings.Default.text_top >= 0)
            {
                this.Left = Properties.Settings.Default.text_left;
                this.Top = Properties.Settings.Default.text_top;
            }

            // サイズの復元
            if (Properties.Settings.Default.text_width >= 0
                && Properties.Settings.Default.text_height >= 0)
            {
                this.Width = Properties.Settings.Default.text_width;
                this.Height = Properties.Settings.Default.text_height;
            }
        }

        /// <summary>
        /// Search is allowed only when the playback status is not above Stop; any status numbered
        /// above Stop counts as active, and searching, which changes the selection, is then
        /// blocked.
        /// </summary>
        public void UpdateEnabled()
        {
            if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                // 再生中

                textBoxSearch.Enabled = false;
                buttonSearch.Enabled = false;
            }
            else
            {
                textBoxSearch.Enabled = true;
                buttonSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on both show and hide; the setup in the Visible branch repeats on every showing,
        /// and UpdateEnabled runs either way.
        /// </summary>
        private void TextForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The owner is set when the form is shown, so it stays above baseForm.
                this.Owner = baseForm;

                // An empty FileName means nothing is loaded, so both edit buttons stay off. Docx
                // editing is offered only when fileType is WORD.
                if (baseForm.mainForm.playing.FileName != "")
                {
                    // 編集フォームの表示切替
                    if (baseForm.mainForm.playing.fileType == (int)OpenXMLControl.FILE_TYPE.WORD)
                    {
                        buttonModifyDocx.Enabled = true;
                    }
                    else
                    {
                        buttonModifyDocx.Enabled = false;
                    }

                    // テキスト編集可
                    buttonModifyText.Enabled = true;
                }
                else
                {
                    // Docx編集不可
                    buttonModifyDocx.Enabled = false;

                    // テキスト編集不可
                    buttonModifyText.Enabled = false;
                }

                // 表示倍率を表示
                comboBoxZoom.SelectedIndex = baseForm.mainForm.app_setting.app_textzoom - 1;
            }

            UpdateEnabled();
        }

        /// <summary>
        /// A user close is cancelled and turned into a hide, so the same instance and its state can
        /// be shown again; closes for any other reason, such as the owner or the application
        /// shutting down, go through.
        /// </summary>
        private void TextForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    e.Cancel = true;
                    this.Hide();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 表示倍率の変更
        /// </summary>
        private void comboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZoomChange();
        }

        /// <summary>
        /// Index 0–3 means factor 1–4, so with a base size of 9 pt, choosing x3 (index 2) gives 27
        /// pt; index -1 (nothing selected) changes nothing. VisibleChanged turns app_textzoom back
        /// into SelectedIndex by subtracting 1, so the stored value must stay within 0–4, since
        /// ComboBox rejects any other index.
        /// </summary>
        public void ZoomChange()
        {
            // 倍率変更
            if (comboBoxZoom.SelectedIndex >= 0)
            {
                // Setting Font changes the whole control; family and style come from the current
                // selection's font, and only the size is recomputed from baseFontSize.
                richTextBoxMain.Font = new Font(richTextBoxMain.SelectionFont.FontFamily,
                    baseFontSize * (comboBoxZoom.SelectedIndex + 1),
                    richTextBoxMain.SelectionFont.Style);
                // 環境設定に表示倍率を反映
                baseForm.mainForm.app_setting.app_textzoom = comboBoxZoom.SelectedIndex + 1;
                // Settings are saved on every change, including the one VisibleChanged causes when
                // restoring the saved zoom alters the index.
                baseForm.mainForm.app_setting.SettingSave();

                // 最小サイズ変更
                if (baseForm.mainForm.app_setting.app_textzoom == 4)
                {
                    // The largest zoom needs a larger minimum window; the other factors return to
                    // the designer minimum of 540×400.
                    this.MinimumSize = new Size(640, 560);
                }
                else
                {
                    this.MinimumSize = new Size(540, 400);
                }
            }
        }

        /// <summary>
        /// ここから再生
        /// </summary>
        private void ToolStripMenuItem_PlayFromHere_Click(object sender, EventArgs e)
        {
            // Passes the caret offset as the starting position; after a right click with no
            // selection, richTextBoxMain_MouseDown has already moved the caret to the character
            // under the pointer.
            baseForm.mainForm.movePlay(richTextBoxMain.SelectionStart);
        }

        /// <summary>
        /// 選択範囲の読み上げ
        /// </summary>
        private void ToolStripMenuItem_PlaySelected_Click(object sender, EventArgs e)
        {
            // With no selection nothing is spoken; otherwise the selected text goes out with its
            // start offset and PlayMode.Normal.
            if (richTextBoxMain.SelectionLength > 0)
            {
                baseForm.mainForm.VoiceOutput(richTextBoxMain.SelectedText, 0, richTextBoxMain.SelectionStart, PlayMode.Normal);
            }
        }

        private void ToolStripMenuItem_PlaySelectedLoop_Click(object sender, EventArgs e)
        {
            // Same as the single play, but with PlayMode.Loop; both pass the selection start along
            // with the text.
            if (richTextBoxMain.SelectionLength > 0)
            {
                baseForm.mainForm.VoiceOutput(richTextBoxMain.SelectedText, 0, richTextBoxMain.SelectionStart, PlayMode.Loop);
            }
        }

        /// <summary>
        /// 文字検索
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchText();
        }

        /// <summary>
        /// Finds the next occurrence after the caret without wrapping to the top; a miss only beeps
        /// and leaves the selection as it was.
        /// </summary>
        private void SearchText()
        {
            // An empty pattern is rejected up front, since IndexOf would otherwise match at the
            // offset itself.
            if (textBoxSearch.Text == "")
            {
                return;
            }

            string text = this.richTextBoxMain.Text;
            int offset = richTextBoxMain.SelectionStart;
            // Steps one past the start of an existing selection so a repeated search moves on.
            // Example: in "abcabc" with "abc" selected at 0, offset becomes 1 and IndexOf returns
            // 3; without the step it would find 0 again. Because the step is one character,
            // overlapping matches are found too: "aa" in "aaa" gives 0, then 1, then a beep.
            if (richTextBoxMain.SelectionLength > 0)
            {
                offset += 1;
            }

            // String.IndexOf(string, int) compares using the current culture, not ordinally.
            int foundIndex = text.IndexOf(textBoxSearch.Text, offset);

            if (foundIndex >= 0)
            {
                // 部分一致文字列発見
                richTextBoxMain.Select(foundIndex, textBoxSearch.Text.Length);
                // Focus moves to the rich text box; when the search came from Enter,
                // textBoxSearch_KeyDown takes focus back afterwards.
                richTextBoxMain.Focus();
            }
            else
            {
                // A miss, including running past the last match, gives only a system beep.
                Functions.Win32API.User32.MessageBeep(0);
            }
        }

        //--------------------------------------------
        // ファイル修正
        //--------------------------------------------


        /// <summary>
        /// Word文書編集
        /// </summary>
        private void buttonModifyDocx_Click(object sender, EventArgs e)
        {
            // 強制停止
            baseForm.mainForm.buttonStop.PerformClick();

            // ReadOnly属性チェック
            FileAttributes fa = File.GetAttributes(baseForm.mainForm.playing.FileNameWithPath);
            // The read-only test runs on the original file, before any copy or dialog, because a
            // successful edit ends by overwriting that file with File.Copy.
            if ((fa & (FileAttributes.ReadOnly)) == FileAttributes.ReadOnly)
            {
                SystemMessage.ShowInfoMsg(this, SystemMessage.INFO_FILE_IS_READONLY);
                return;
            }

            // 編集フォームの作成
            TextEditForm f = new TextEditForm();
            // TextEditForm must have at least two tab pages here; this path removes the second and
            // keeps it in backupTabPage, the reverse of the text-edit and new-text paths, which
            // remove the first.
            f.backupTabPage = f.tabControl1.TabPages[1];
            f.tabControl1.TabPages.RemoveAt(1);
            // Mode 0 is the value that the save code in ModifyText and CreateNewText treats as a
            // .docx save through temporaryFileName.
            f.mode = 0;
            f.modifyFileName = baseForm.mainForm.playing.FileNameWithPath;
            // The working copy gets a new .docx name in the temporary folder, and the original
            // file is overwritten only after both updates succeed.
            f.temporaryFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".docx");
            // Overwrite is allowed in case the name exists; setting attributes to Normal clears
            // any attributes copied from the original so that the copy can be updated.
            File.Copy(f.modifyFileName, f.temporaryFileName, true);
            File.SetAttributes(f.temporaryFileName, FileAttributes.Normal);

            // The stacked using blocks dispose the package before the dialog form when the block
            // ends; the temporary copy itself is deleted by hand on each path.
            using (f)
            using (OpenXMLControl ox = new OpenXMLControl(f.temporaryFileName))
            {
                // ファイルを開く
                if (ox.OpenPackageCheck() == false)
                {
                    // This exit comes before the forms are locked, so unlike the later failures it
                    // needs no SetFormEnabled(true).
                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_OPEN_OPENXML_FILE);
                    File.Delete(f.temporaryFileName);
                    return;
                }

                // データの取得
                if (ox.OpenPackageCheck() == true)
                {
                    // Seven core properties fill the dialog's boxes; after OK the same seven go
                    // back through UpdateDocumentProperties in the same order.
                    f.textBoxTitle.Text = ox.GetCoreFileProperties(OpenXMLControl.Title);
                    f.textBoxSubject.Text = ox.GetCoreFileProperties(OpenXMLControl.Subject);
                    f.textBoxCreator.Text = ox.GetCoreFileProperties(OpenXMLControl.Creator);
                    f.textBoxKeywords.Text = ox.GetCoreFileProperties(OpenXMLControl.Keywords);
                    f.textBoxCategory.Text = ox.GetCoreFileProperties(OpenXMLControl.Category);
                    f.textBoxStatus.Text = ox.GetCoreFileProperties(OpenXMLControl.ContentStatus);
                    f.textBoxDescription.Text = ox.GetCoreFileProperties(OpenXMLControl.Description);
                }

                // Each item from GetDocPartArray becomes a row; after the dialog, the row texts
                // are read back in list order as the paragraph list for UpdateDocxFile, so row
                // order stands for paragraph order.
                foreach (ListViewItem lvi in ox.GetDocPartArray())
                    f.listViewEditDocx.Items.Add(lvi);

                // フォームロック
                baseForm.mainForm.SetFormEnabled(false, this);

                // ShowDialog blocks until the editor closes; any result other than OK skips saving
                // and falls through to the cleanup below.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Properties are written to the temporary copy first; on failure the copy is
                    // deleted and the original stays untouched.
                    if (!ox.UpdateDocumentProperties(f.textBoxTitle.Text,
                        f.textBoxSubject.Text,
                        f.textBoxCreator.Text,
                        f.textBoxKeywords.Text,
                        f.textBoxCategory.Text,
                        f.textBoxStatus.Text,
                        f.textBoxDescription.Text))
                    {
                        SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                        File.Delete(f.temporaryFileName);
                        baseForm.mainForm.SetFormEnabled(true, this);
                        return;
                    }

                    // One string per list row, in the ArrayList form that UpdateDocxFile takes.
                    ArrayList paragraphTexts = new ArrayList();
                    foreach (ListViewItem lvi in f.listViewEditDocx.Items)
                        paragraphTexts.Add(lvi.Text);

                    if (!ox.UpdateDocxFile(paragraphTexts))
                    {
                        SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                        File.Delete(f.temporaryFileName);
                        baseForm.mainForm.SetFormEnabled(true, this);
                        return;
                    }
                    else
                    {
                        // Only after both updates succeed does the copy replace the original; the
                        // play list then reloads the current entry so the box shows the new text.
                        File.Copy(f.temporaryFileName, f.modifyFileName, true);
                        // 置換表示
                        playListForm.FileListSelectedIndexChange();
                    }
                }

                // 作業ファイル破棄
                if (File.Exists(f.temporaryFileName))
                {
                    // Reached after a successful save and after a cancel; the Exists check covers
                    // both.
                    File.Delete(f.temporaryFileName);
                }
                // フォーム解除
                baseForm.mainForm.SetFormEnabled(true, this);
            }
        }

        /// <summary>
        /// テキストファイル編集
        /// </summary>
        private void buttonModifyText_Click(object sender, EventArgs e)
        {
            ModifyText();
        }

        /// <summary>
        /// Edits the current file as text; the content comes from the .docx body when the package
        /// check passes and from GetFileText otherwise, and the read-only check guards the original
        /// before anything opens.
        /// </summary>
        public void ModifyText()
        {
            // 強制停止
            baseForm.mainForm.buttonStop.PerformClick();

            // ReadOnly属性
            FileAttributes fa = File.GetAttributes(baseForm.mainForm.playing.FileNameWithPath);
            if ((fa & (FileAttributes.ReadOnly)) == FileAttributes.ReadOnly)
            {
                SystemMessage.ShowInfoMsg(this, SystemMessage.INFO_FILE_IS_READONLY);
                return;
            }

            using (TextEditForm f = new TextEditForm())
            {
                // Removes the first tab page and keeps it in backupTabPage; the docx path removes
                // the second one instead.
                f.backupTabPage = f.tabControl1.TabPages[0];
                f.tabControl1.TabPages.RemoveAt(0);
                // modifyFileName is the overwrite target in mode 1 and the destination when the
                // dialog returns mode 0.
                f.modifyFileName = baseForm.mainForm.playing.FileNameWithPath;

                // 新規作成かの判断
                if (baseForm.mainForm.playing.FileName == ""
                    || baseForm.mainForm.playing.FileName == Application.TemporaryName)
                {
                    // 新規作成
                    f.mode = 2;
                    // An empty FileName, or the TemporaryName label that TextPaste gives clipboard
                    // text, means there is no real file to overwrite, so mode 2 is used and Save
                    // As is hidden.
                    f.buttonSaveAs.Visible = false;
                }
                else
                {
                    // 上書き可
                    f.mode = 1;
                }

                // テキストファイル以外の編集時の警告ダイアログ
                if (baseForm.mainForm.playing.FileNameExtension != ".txt" && baseForm.mainForm.app_setting.app_view_warning)
                {
                    // The warning is modal; ticking its checkbox clears and saves the setting so
                    // later edits skip it. The extension test is a case-sensitive string compare,
                    // so ".TXT" also shows the warning.
                    using (TextEditWarningForm warningForm = new TextEditWarningForm())
                    {
                        warningForm.StartPosition = FormStartPosition.CenterParent;
                        warningForm.ShowDialog();
                        if (warningForm.checkBoxNotViewNext.Checked)
                        {
                            // 次回より表示しない
                            baseForm.mainForm.app_setting.app_view_warning = false;
                            baseForm.mainForm.app_setting.SettingSave();
                        }
                    }
                }

                // The package is opened on the original path only to read it; a file that fails
                // OpenPackageCheck is read with GetFileText instead.
                using (OpenXMLControl ox = new OpenXMLControl(baseForm.mainForm.playing.FileNameWithPath))
                {
                    // ファイルを開く
                    if (ox.OpenPackageCheck() == true)
                    {
                        f.textBoxEditText.Text = ox.GetDocPart();
                        // bDocxFile records which branch loaded the text.
                        f.bDocxFile = true;
                    }
                    else
                    {
                        f.textBoxEditText.Text =
                            baseForm.mainForm.GetFileText(baseForm.mainForm.playing.FileNameWithPath, true);
                        f.bDocxFile = false;
                    }

                    // フォームロック
                    baseForm.mainForm.SetFormEnabled(false, this);

                    // After OK, mode can differ from the 1 or 2 set above: mode 0 sends the save
                    // through the .docx route using temporaryFileName, which this method never
                    // sets, so it holds whatever the edit form stored.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // 保存処理
                        if (f.mode == 0)
                        {
                            // Same update-and-copy-back sequence as buttonModifyDocx_Click,
                            // applied to the edit form's temporary file; every failure deletes
                            // that file and unlocks the forms.
                            using (OpenXMLControl oxTemporary = new OpenXMLControl(f.temporaryFileName))
                            {
                                // ファイルを開く
                                if (oxTemporary.OpenPackageCheck() == false)
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                    File.Delete(f.temporaryFileName);
                                    baseForm.mainForm.SetFormEnabled(true, this);
                                    return;
                                }

                                // docxの更新
                                if (!oxTemporary.UpdateDocumentProperties(f.textBoxTitle.Text,
                                    f.textBoxSubject.Text,
                                    f.textBoxCreator.Text,
                                    f.textBoxKeywords.Text,
                                    f.textBoxCategory.Text,
                                    f.textBoxStatus.Text,
                                    f.textBoxDescription.Text))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                    File.Delete(f.temporaryFileName);
                                    baseForm.mainForm.SetFormEnabled(true, this);
                                    return;
                                }

                                ArrayList paragraphTexts = new ArrayList();
                                foreach (ListViewItem lvi in f.listViewEditDocx.Items)
                                    paragraphTexts.Add(lvi.Text);

                                if (!oxTemporary.UpdateDocxFile(paragraphTexts))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                    File.Delete(f.temporaryFileName);
                                    baseForm.mainForm.SetFormEnabled(true, this);
                                    return;
                                }
                                else
                                {
                                    File.Copy(f.temporaryFileName, f.modifyFileName, true);
                                    playListForm.FileListSelectedIndexChange();
                                }

                                if (File.Exists(f.temporaryFileName))
                                {
                                    File.Delete(f.temporaryFileName);
                                }
                            }
                        }
                        else
                        {
                            // 別のファイル名で保存の判断
                            if (f.newFileName == "")
                            {
                                // テキストファイルの場合
                                if (!Func.WriteData(f.modifyFileName, f.textBoxEditText.Text))
                                {
                                    // The text is written over the file only when no new name came
                                    // back; when newFileName is set, this method writes nothing
                                    // and only opens that file below. A failed write unlocks the
                                    // forms before returning.
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_TXT);
                                    baseForm.mainForm.SetFormEnabled(true, this);
                                    return;
                                }
                            }
                        }

                        // The new file is opened into the list and selected as its last item.
                        // app_window HalfWindow means the list lives in the main form; otherwise it is the
                        // play-list form's list.
                        if (f.newFileName != "")
                        {
                            // 別のファイル名の場合はリストを更新
                            baseForm.mainForm.FileOpen(f.newFileName);
                            if (baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
                            {
                                // Selecting Count - 1 relies on FileOpen adding the file at the
                                // end of the list; clearing SelectedItems first leaves it as the
                                // only selection when the list allows several.
                                baseForm.mainForm.listBoxFile.SelectedItems.Clear();
                                baseForm.mainForm.listBoxFile.SelectedIndex = baseForm.mainForm.listBoxFile.Items.Count - 1;
                            }
                            else
                            {
                                playListForm.listBoxFile.SelectedItems.Clear();
                                playListForm.listBoxFile.SelectedIndex = playListForm.listBoxFile.Items.Count - 1;
                            }
                        }
                    }

                    // The text form that baseForm holds is shown if hidden, because this public
                    // method can be entered while that form is not visible.
                    if (baseForm.textForm.Visible == false)
                    {
                        // テキストフォームを表示
                        baseForm.textForm.Show();
                    }

                    // テキスト全体表示に走らせたいので置換呼び出し
                    playListForm.FileListSelectedIndexChange();

                    // フォームロック解除
                    baseForm.mainForm.SetFormEnabled(true, this);
                }
            }
        }

        /// <summary>
        /// テキスト作成
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            CreateNewText();
        }

        /// <summary>
        /// Opens the edit dialog with no source file, in mode 2 with the first tab page removed and
        /// Save As hidden. Only a mode 0 result is saved here, through the same temporary .docx
        /// sequence, and a non-empty newFileName is then opened and selected.
        /// </summary>
        public void CreateNewText()
        {
            // 強制停止
            baseForm.mainForm.buttonStop.PerformClick();

            using (TextEditForm textEditForm = new TextEditForm())
            {
                textEditForm.backupTabPage = textEditForm.tabControl1.TabPages[0];
                textEditForm.tabControl1.TabPages.RemoveAt(0);

                textEditForm.mode = 2;
                textEditForm.buttonSaveAs.Visible = false;

                // フォームロック
                baseForm.mainForm.SetFormEnabled(false, this);

                if (textEditForm.ShowDialog() == DialogResult.OK)
                {
                    // mode=1は上書き保存なので存在しない

                    if (textEditForm.mode == 0)
                    {
                        // Docxファイルの保存

                        // テンプレートファイルの保存
                        using (OpenXMLControl ox = new OpenXMLControl(textEditForm.temporaryFileName))
                        {
                            // ファイルを開く
                            if (ox.OpenPackageCheck() == false)
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                File.Delete(textEditForm.temporaryFileName);
                                baseForm.mainForm.SetFormEnabled(true, this);
                                return;
                            }

                            // docxの更新
                            if (!ox.UpdateDocumentProperties(textEditForm.textBoxTitle.Text,
                                textEditForm.textBoxSubject.Text,
                                textEditForm.textBoxCreator.Text,
                                textEditForm.textBoxKeywords.Text,
                                textEditForm.textBoxCategory.Text,
                                textEditForm.textBoxStatus.Text,
                                textEditForm.textBoxDescription.Text))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                File.Delete(textEditForm.temporaryFileName);
                                baseForm.mainForm.SetFormEnabled(true, this);
                                return;
                            }

                            ArrayList paragraphTexts = new ArrayList();
                            foreach (ListViewItem lvi in textEditForm.listViewEditDocx.Items)
                                paragraphTexts.Add(lvi.Text);

                            if (!ox.UpdateDocxFile(paragraphTexts))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_DOCX);
                                File.Delete(textEditForm.temporaryFileName);
                                baseForm.mainForm.SetFormEnabled(true, this);
                                return;
                            }
                            else
                            {
                                // modifyFileName is never set in this method, so the destination
                                // is whatever the edit form stored before returning mode 0.
                                File.Copy(textEditForm.temporaryFileName, textEditForm.modifyFileName, true);
                                playListForm.FileListSelectedIndexChange();
                            }

                            if (File.Exists(textEditForm.temporaryFileName))
                            {
                                File.Delete(textEditForm.temporaryFileName);
                            }
                        }
                    }

                    if (textEditForm.newFileName != "")
                    {
                        // 新規作成の場合はリストを更新
                        baseForm.mainForm.FileOpen(textEditForm.newFileName);
                        if (baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
                        {
                            baseForm.mainForm.listBoxFile.SelectedItems.Clear();
                            baseForm.mainForm.listBoxFile.SelectedIndex = baseForm.mainForm.listBoxFile.Items.Count - 1;
                        }
                        else
                        {
                            playListForm.listBoxFile.SelectedItems.Clear();
                            playListForm.listBoxFile.SelectedIndex = playListForm.listBoxFile.Items.Count - 1;
                        }
                    }
                }

                if (baseForm.textForm.Visible == false)
                {
                    // テキストフォームを表示
                    baseForm.textForm.Show();
                }

                // テキスト全体表示に走らせたいので置換呼び出し
                playListForm.FileListSelectedIndexChange();

                // フォームロック解除
                baseForm.mainForm.SetFormEnabled(true, this);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, matching FormClosing, so the instance stays usable.
            this.Hide();
        }

        /// <summary>
        /// ユーザ辞書ダイアログ表示
        /// </summary>
        private void ToolStripMenuItem_AddUserDic_Click(object sender, EventArgs e)
        {
            // The dictionary form is shown first if hidden and then given the selected text;
            // userDicForm must have been assigned by the owner before this runs.
            if (richTextBoxMain.SelectionLength > 0)
            {
                string selText = richTextBoxMain.SelectedText;
                if (!userDicForm.Visible)
                {
                    userDicForm.Show();
                }
                // 辞書ダイアログ表示
                userDicForm.AddUserDic(selText);
            }
        }

        /// <summary>
        /// Refreshes the context menu items on a right press, before the menu opens. The
        /// selection-based items follow whether text is selected. With nothing selected, the caret
        /// moves to the pointer so "play from here" starts where the user clicked. Before the first
        /// right press, the designer leaves every item except Paste disabled.
        /// </summary>
        private void richTextBoxMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (richTextBoxMain.SelectedText.Length > 0)
                {
                    ToolStripMenuItem_AddUserDic.Enabled = true;
                    ToolStripMenuItem_Copy.Enabled = true;
                    ToolStripMenuItem_PlaySelected.Enabled = true;
                    ToolStripMenuItem_PlaySelectedLoop.Enabled = true;
                }
                else
                {
                    // GetCharIndexFromPosition gives the index of the character closest to the
                    // point, which becomes the caret position.
                    Point p = new Point(e.X, e.Y);
                    int index = richTextBoxMain.GetCharIndexFromPosition(p);
                    richTextBoxMain.SelectionStart = index;
                    ToolStripMenuItem_AddUserDic.Enabled = false;
                    ToolStripMenuItem_Copy.Enabled = false;
                    ToolStripMenuItem_PlaySelected.Enabled = false;
                    ToolStripMenuItem_PlaySelectedLoop.Enabled = false;
                }

                // 現在の位置から再生
                if (richTextBoxMain.SelectionStart >= 0)
                {
                    ToolStripMenuItem_PlayFromHere.Enabled = true;
                }
                else
                {
                    ToolStripMenuItem_PlayFromHere.Enabled = false;
                }
            }
        }

        private void ToolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, which the length check avoids.
            if (richTextBoxMain.SelectedText.Length > 0)
            {
                Clipboard.SetText(richTextBoxMain.SelectedText);
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this sees keys before the focused control does. F6
        /// always asks mainForm to focus this form's window number. While speech is active, Up and
        /// Down step the reading position back or forward and stop timerPlay and sw. KeyUp restarts
        /// them, so a held key steps once per auto-repeat and timing resumes only on release.
        /// </summary>
        private void TextForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_TEXT);
            }

            // textBoxSearch is not listed because UpdateEnabled disables it while speech is
            // active, so it cannot hold focus then.
            if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop
                && comboBoxZoom.Focused == false
                && buttonSearch.Focused == false
                && buttonModifyDocx.Focused == false
                && buttonModifyText.Focused == false
                && buttonCreate.Focused == false
                && buttonPaste.Focused == false
                && buttonClose.Focused == false)
            {
                // keyInput is true only while KeyUp resumes reading; both handlers skip their key
                // work while it is set.
                if (keyInput == false)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Right:
                            break;
                        case Keys.Up:
                            // Focus moves to the text box before stepping; ViewControl runs only
                            // when ReadPreviousPosition returns true.
                            richTextBoxMain.Focus();
                            if (baseForm.mainForm.vc.ReadPreviousPosition(false))
                            {
                                // 再生位置の表示制御
                                baseForm.mainForm.ViewControl();
                            }
                            // 現行システムに時間情報渡し
                            baseForm.mainForm.timerPlay.Stop();
                            baseForm.mainForm.sw.Stop();
                            break;
                        case Keys.Down:
                            // Mirror of the Up case, using ReadNextPosition.
                            richTextBoxMain.Focus();
                            if (baseForm.mainForm.vc.ReadNextPosition(false))
                            {
                                // 再生位置の表示制御
                                baseForm.mainForm.ViewControl();
                            }
                            // 現行システムに時間情報渡し
                            baseForm.mainForm.timerPlay.Stop();
                            baseForm.mainForm.sw.Stop();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Completes the Up/Down step begun in KeyDown under the same conditions: it resumes
        /// reading at the new position, refreshes the view and restarts timerPlay and sw.
        /// </summary>
        private void TextForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop
                && comboBoxZoom.Focused == false
                && buttonSearch.Focused == false
                && buttonModifyDocx.Focused == false
                && buttonModifyText.Focused == false
                && buttonCreate.Focused == false
                && buttonPaste.Focused == false
                && buttonClose.Focused == false)
            {
                if (keyInput == false)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Right:
                            break;
                        case Keys.Up:
                            // When paused and the segment at readingPosition in split_str is not
                            // blank, nPause is set and the controls switch to their playing state
                            // before reading resumes; a whitespace-only segment skips that switch.
                            // readingPosition must be a valid index into split_str here.
                            if (baseForm.mainForm.playing.nPlayingFlag == (int)PlayStatus.Pause
                                && baseForm.mainForm.vc.split_str[baseForm.mainForm.vc.readingPosition].Trim().Length > 0)
                            {
                                baseForm.mainForm.playing.nPause = true;
                                baseForm.mainForm.ChangeControlsWhilePlaying(true);
                            }
                            // keyInput brackets the resume and is cleared again at the end of this
                            // case.
                            keyInput = true;
                            baseForm.mainForm.vc.ReadCurrentPosition();

                            // 再生位置の表示制御
                            baseForm.mainForm.ViewControl();

                            // 現行システムに時間情報渡し
                            baseForm.mainForm.timerPlay.Start();
                            baseForm.mainForm.sw.Start();

                            keyInput = false;
                            break;
                        case Keys.Down:
                            // Same sequence as the Up case.
                            if (baseForm.mainForm.playing.nPlayingFlag == (int)PlayStatus.Pause
                                && baseForm.mainForm.vc.split_str[baseForm.mainForm.vc.readingPosition].Trim().Length > 0)
                            {
                                baseForm.mainForm.playing.nPause = true;
                                baseForm.mainForm.ChangeControlsWhilePlaying(true);
                            }
                            keyInput = true;
                            baseForm.mainForm.vc.ReadCurrentPosition();

                            // 再生位置の表示制御
                            baseForm.mainForm.ViewControl();

                            // 現行システムに時間情報渡し
                            baseForm.mainForm.timerPlay.Start();
                            baseForm.mainForm.sw.Start();

                            keyInput = false;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            TextPaste();
        }

        private void ToolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            TextPaste();
        }

        /// <summary>
        /// Turns clipboard text into a document in the file list. The text goes to one fixed file
        /// under AppDataPath, so each paste replaces the last. An entry already listed for it is
        /// reselected; otherwise the file is opened, relabelled and selected.
        /// </summary>
        public void TextPaste()
        {
            // GetText yields an empty string when the clipboard has no text, so empty and
            // whitespace-only content both end here with a warning.
            string clipStr = Clipboard.GetText();
            if (clipStr.Trim().Length == 0)
            {
                MessageBox.Show("クリップボードにテキスト文書がありません。",
                    "貼り付け失敗",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // 一時ファイル化
            string fileName = Application.AppDataPath + "\\" + Application.TemporaryFile;
            // Written before the list lookup, so a reselected existing entry also refers to the
            // new text.
            Func.WriteData(fileName, clipStr);

            // リストボックスの選択
            ListBox listFile;
            // HalfWindow means mainForm's own list holds the files; otherwise the play-list form's
            // list does.
            if (baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
            {
                listFile = baseForm.mainForm.listBoxFile;
            }
            else
            {
                listFile = playListForm.listBoxFile;
            }

            // Looks up the path paired with TemporaryName in the chosen list; a non-negative
            // result is used as the index of the existing entry.
            int pos = Func.SearchTemporaryText(new DictionaryEntry(fileName, Application.TemporaryName),
                listFile);

            if (pos >= 0)
            {
                // 作業用ファイルを選択
                listFile.SelectedItems.Clear();
                // Reselecting the existing entry avoids adding a second entry for repeated pastes.
                listFile.SelectedIndex = pos;
                return;
            }
            else
            {
                // The Count - 1 index below relies on FileOpen adding the file as the last item,
                // and on that item being a DictionaryEntry.
                baseForm.mainForm.FileOpen(fileName);

                // 作業用ファイルを選択
                int newIndex = listFile.Items.Count - 1;
                // DictionaryEntry is a struct, so changing de.Value alters only the local copy.
                // Assigning it back to Items[newIndex] is what relabels the new entry as the temporary
                // paste.
                DictionaryEntry de = (DictionaryEntry)listFile.Items[newIndex];
                // The TemporaryName label is the same one that ModifyText compares
                // playing.FileName against to choose mode 2.
                de.Value = Application.TemporaryName;
                listFile.Items[newIndex] = de;
                listFile.SelectedItems.Clear();
                // Selecting the relabelled entry last leaves it as the only selection.
                listFile.SelectedIndex = newIndex;
            }
        }

        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search and is marked handled and suppressed, so the text box gets no
            // key press. Focus then returns here from the rich text box, so pressing Enter again
            // finds the next match.
            if (e.KeyCode == Keys.Enter)
            {
                SearchText();
                textBoxSearch.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
