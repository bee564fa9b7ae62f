/*
 * Part of the main window: text extraction, window locking, playlist editing, speed control, and
 * menu and list handlers. Files that are not .txt are converted by running xdoc2txt.exe with
 * redirected output. In display mode the result is posted to the UI thread, which fills the text
 * window and closes a waiting progress dialog. In text-only mode the result is only stored in
 * xdoc2txtString. Playlist actions use either the main window's own lists or the playlist window's
 * lists, depending on the layout setting. Reordering or deleting entries rebuilds the shuffle
 * table when shuffle is on.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    public partial class MainForm : Form
    {
        #region テキスト抽出 (xdoc2txt)
        //テキスト抽出プロセス
        public static Process processXdoc2txt;
        //抽出したテキスト
        private string xdoc2txtString = "";

        /// <summary>
        /// xdoc2txt.exe で xdoc2txtFileName のテキストを抽出する。xdoc2txtGetTextOnly のときは
        /// xdoc2txtString に入れるだけで、それ以外はUIスレッドでテキスト画面に表示する。
        /// </summary>
        private void processXdoc2txtThread()
        {
            // The flag is captured at entry so the branch below sees the value from the start of
            // the run even if the field changes meanwhile.
            bool getTextOnly = xdoc2txtGetTextOnly;
            string text = "";
            string error = "";
            // It stays -1 when the process never starts, so the failure path below is taken.
            int exitCode = -1;
            try
            {
                // The executable is looked up beside the assembly, and the file path is quoted so
                // a path with spaces stays one argument.
                ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "xdoc2txt.exe"), "\"" + xdoc2txtFileName + "\"");
                // UseShellExecute must be false for stream redirection and StandardOutputEncoding
                // to be allowed.
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.StandardOutputEncoding = Encoding.UTF8;
                processXdoc2txt = Process.Start(psi);
                // Stderr is drained asynchronously while stdout is read to the end. Reading both
                // streams one after the other could block if the child fills the stderr pipe while
                // the parent waits on stdout.
                Task<string> errorTask = processXdoc2txt.StandardError.ReadToEndAsync();
                text = processXdoc2txt.StandardOutput.ReadToEnd();
                // ExitCode is only valid after the process has exited.
                processXdoc2txt.WaitForExit();
                exitCode = processXdoc2txt.ExitCode;
                error = errorTask.Result;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // An aborted thread returns without touching xdoc2txtString or the UI.
                return;
            }
            catch (Exception ex)
            {
                // Start and read failures are not rethrown; their message becomes the error text
                // shown to the user.
                error = ex.Message;
            }

            if (getTextOnly)
            {
                // In text-only mode a nonzero exit stores an empty string instead of partial
                // output, and nothing is shown.
                xdoc2txtString = exitCode == 0 ? text : "";
                return;
            }

            // Controls may only be changed on the UI thread, so the results are posted there.
            // BeginInvoke returns without waiting for the posted work to run.
            BeginInvoke((MethodInvoker)delegate
            {
                if (exitCode == 0)
                {
                    // The field is assigned before setTextForm because setTextForm reads it.
                    xdoc2txtString = text;
                    setTextForm();
                    SetMainInformation();
                }
                else
                {
                    baseForm.textForm.richTextBoxMain.Text = "";
                    SystemMessage.ShowErrorMsg(this, "テキストを抽出できませんでした。\r\n" + error.Trim());
                }
                // The flag is cleared in both outcomes, on the UI thread, after the text window
                // has been updated.
                xdoc2txtRunning = false;

                // 再生待ちの読み込み中画面を閉じる
                if (baseForm.processingForm.Visible && baseForm.processingForm.mode == ProcessingMode.Playing)
                {
                    // Only a progress dialog in Playing mode is closed here; dialogs in other
                    // modes stay open.
                    baseForm.processingForm.ProcessDone();
                }
            });
        }

        /// <summary>
        /// 抽出したテキストをテキスト画面に表示する（ルビ削除、タイトル読み上げはOffice文書と同じ）
        /// </summary>
        private void setTextForm()
        {
            // The title is prepended after ruby removal, so ruby removal is never applied to the
            // title. For example, title "T" and text "x" give "T", a blank line, then "x".
            string mainText = xdoc2txtString;

            if (app_setting.app_delete_ruby)
            {
                mainText = Func.DeleteRuby(mainText, "（", "）");
                mainText = Func.DeleteRuby(mainText, "《", "》");
            }

            if (app_setting.app_readtitle)
            {
                mainText = playing.Title + "\r\n\r\n" + mainText;
            }

            baseForm.textForm.richTextBoxMain.Text = mainText;
        }

        /// <summary>
        /// 編集用にファイルのテキストを取得する（.txt は文字コード判定、それ以外は xdoc2txt で同期的に抽出）
        /// </summary>
        public string GetFileText(string path, bool getTextOnly)
        {
            // The comparison is case-sensitive, so a file ending ".TXT" is sent to xdoc2txt
            // instead.
            if (Path.GetExtension(path) == ".txt")
            {
                // The text is loaded from the file and Codec is switched before Text is read. The
                // using block disposes the TxtEnc after the return value is taken.
                using (TxtEnc txtEnc = new TxtEnc())
                {
                    txtEnc.SetFromTextFile(path);
                    txtEnc.Codec = "unicode";
                    return txtEnc.Text;
                }
            }

            // The options travel through fields because processXdoc2txtThread takes no arguments.
            // Calling it directly runs it on this thread, which blocks until xdoc2txt exits.
            xdoc2txtGetTextOnly = getTextOnly;
            xdoc2txtFileName = path;
            processXdoc2txtThread();
            // The flag is reset so that later extraction runs default to display mode.
            xdoc2txtGetTextOnly = false;

            // When getTextOnly is true, this holds the new text, or an empty string if xdoc2txt
            // failed.
            return xdoc2txtString;
        }
        #endregion

        #region フォームのロック
        /// <summary>
        /// ダイアログや長い処理の間、呼び出し元以外の開いているウィンドウをロック／解除する
        /// </summary>
        public void SetFormEnabled(bool enabled, Form caller)
        {
            // The set is the main window and five other windows. The processing and activation
            // windows are not in it, so they are never locked.
            foreach (Form f in new Form[] { this, baseForm.playListForm, baseForm.textForm, baseForm.settingsForm, baseForm.userDicForm, baseForm.propForm })
            {
                // Disabling skips hidden windows, while enabling covers every window, so a window
                // hidden during the lock is still re-enabled. The caller is skipped both ways, so
                // the window that asked for the lock keeps its input.
                if (f != caller && (f.Visible || enabled))
                {
                    f.Enabled = enabled;
                }
            }
        }
        #endregion

        #region プレイリスト操作
        private ListBox CurrentFileList()
        {
            // The half-window layout keeps the lists inside the main window; any other layout uses
            // the playlist window's lists.
            return app_setting.app_window == (int)WindowType.HalfWindow ? listBoxFile : baseForm.playListForm.listBoxFile;
        }

        private ListBox CurrentParagraphList()
        {
            return app_setting.app_window == (int)WindowType.HalfWindow ? listBoxParagraph : baseForm.playListForm.listBoxParagraph;
        }

        public void DeleteListFile(ListBox listBox, int index)
        {
            // After removal the item that followed the deleted one now sits at index, and that
            // item is selected.
            listBox.Items.RemoveAt(index);
            SelectAfterDelete(listBox, index);
        }

        public void DeleteListFiles(ListBox listBox, ListBox.SelectedIndexCollection indices, int selectedIndex)
        {
            // The indices are copied out first because the selection collection changes as items
            // are removed.
            int[] deleteIndices = new int[indices.Count];
            indices.CopyTo(deleteIndices, 0);
            // The indices are sorted ascending and removed from the highest down, so each removal
            // leaves the lower indices valid. For example, {3, 1} is removed as 3, then 1.
            Array.Sort(deleteIndices);

            // BeginUpdate holds repainting until all removals are done.
            listBox.BeginUpdate();
            for (int i = deleteIndices.Length - 1; i >= 0; i--)
            {
                listBox.Items.RemoveAt(deleteIndices[i]);
            }
            listBox.EndUpdate();

            // The smallest deleted index is reselected. For example, deleting 1 and 3 from five
            // items leaves three and selects index 1.
            SelectAfterDelete(listBox, deleteIndices[0]);
        }

        // 削除した位置（末尾を超える場合は最後）の項目を選択する
        private void SelectAfterDelete(ListBox listBox, int index)
        {
            // The selection is cleared first so exactly one item is selected afterwards.
            listBox.SelectedItems.Clear();
            if (listBox.Items.Count > 0)
            {
                // Min keeps the index in range. For example, deleting index 4 of five items leaves
                // four, and Min(4, 3) selects the new last item.
                listBox.SelectedIndex = Math.Min(index, listBox.Items.Count - 1);
            }

            // Every change to the list's order or count rebuilds the shuffle table while shuffle
            // is on.
            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                baseForm.playListForm.MakeShuffleTable();
            }
        }

        /// <summary>
        /// 選択項目を移動する
        /// </summary>
        /// <param name="step">0:端まで 1:ひとつ</param>
        /// <param name="direction">0:上 1:下</param>
        public void MoveListItem(ListBox listBox, int step, int direction)
        {
            int from = listBox.SelectedIndex;
            int to;
            if (step == 0)
            {
                // Step 0 targets the first or last item instead of a neighbour.
                to = direction == 0 ? 0 : listBox.Items.Count - 1;
            }
            else
            {
                to = direction == 0 ? from - 1 : from + 1;
            }
            // The move is skipped when nothing is selected, the target is past either end, or the
            // item is already there. For example, moving the first item up gives to = -1.
            if (from < 0 || to < 0 || to >= listBox.Items.Count || to == from)
            {
                return;
            }

            // 移動中は同じファイルを読み込み直さない
            bNotRead = true;
            // Remove then insert at to leaves the item at final index to in either direction. For
            // example, in a b c d e, moving b from 1 to 3 gives a c d b e.
            object item = listBox.Items[from];
            listBox.Items.RemoveAt(from);
            listBox.Items.Insert(to, item);
            listBox.SelectedItems.Clear();
            // Setting SelectedIndex raises the selection-change event while bNotRead is still
            // true.
            listBox.SelectedIndex = to;
            bNotRead = false;

            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                baseForm.playListForm.MakeShuffleTable();
            }
        }

        public string CreateFileNameWithoutExtension(string path)
        {
            // Only the directory and the last extension are removed; for example, "a.b.txt"
            // becomes "a.b".
            return Path.GetFileNameWithoutExtension(path);
        }

        // リストの前後の項目を選択する（端では反対側へ）
        private void SelectNextItem(ListBox listBox, int step)
        {
            // An empty list returns here, which also avoids the modulo by zero below.
            if (listBox.Items.Count == 0)
            {
                return;
            }
            // With no selection, a start of -1 moving forward lands on index 0, and a start of 0
            // moving back wraps to the last item.
            int index = listBox.SelectedIndex < 0 ? (step < 0 ? 0 : -1) : listBox.SelectedIndex;
            // Adding Count keeps the value non-negative before the modulo. With 4 items, index 0
            // and step -1 give (0-1+4)%4 = 3, and index 3 with step 1 gives 0.
            index = (index + step + listBox.Items.Count) % listBox.Items.Count;
            listBox.SelectedItems.Clear();
            listBox.SelectedIndex = index;
        }
        #endregion

        #region 速度
        /// <summary>
        /// 速度トラックバーの値を現在のエンジンに設定して保存する
        /// </summary>
        public void SpeedChange()
        {
            // The trackbar value goes to the SAPI rate or to the base speed, depending on the
            // active engine; the other engine's setting is left unchanged.
            if (voice_setting.so_sapi)
            {
                voice_setting.so_sprate = trackBarSpeed.Value;
                vc.SetSAPIVoiceRate(voice_setting.so_sprate);
            }
            else
            {
                voice_setting.so_basespeed = trackBarSpeed.Value;
                SpeedAdjustment();
                vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed, voice_setting.so_intonation, voice_setting.so_pitch, voice_setting.so_fast, voice_setting.so_basespeed);
            }
            // Settings are saved on every call, and the Scroll handler calls this for each
            // trackbar step.
            voice_setting.SettingSave();
        }

        private void trackBarSpeed_Scroll(object sender, EventArgs e)
        {
            SpeedChange();
        }
        #endregion

        #region メニューイベント
        private void ToolStripMenuItem_AddFile_Click(object sender, EventArgs e)
        {
            // The filters are joined with "|", so each Defines.Filter entry must itself be a
            // description|pattern pair. The first entry is the default file type.
            openFileDialogAddFile.Filter = Defines.Filter.AllSupport + "|" + Defines.Filter.Office2007 + "|" + Defines.Filter.Office + "|"
                + Defines.Filter.Text + "|" + Defines.Filter.RichText + "|" + Defines.Filter.PDF + "|" + Defines.Filter.Web + "|"
                + Defines.Filter.Outlook + "|" + Defines.Filter.OpenOffice + "|" + Defines.Filter.OpenDocument + "|"
                + Defines.Filter.Ichitaro + "|" + Defines.Filter.OASYS + "|" + Defines.Filter.Matsu + "|"
                + Defines.Filter.Lotus123 + "|" + Defines.Filter.Writer + "|" + Defines.Filter.All;
            if (openFileDialogAddFile.ShowDialog(this) == DialogResult.OK)
            {
                FileOpen(openFileDialogAddFile.FileNames);
            }
        }

        private void ToolStripMenuItem_AddFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogAddFolder.ShowDialog(this) == DialogResult.OK)
            {
                // The same FileOpen handler receives a folder path here, instead of the file-name
                // array used above.
                FileOpen(folderBrowserDialogAddFolder.SelectedPath);
            }
        }

        private void ToolStripMenuItem_OpenPlayList_Click(object sender, EventArgs e)
        {
            // The playlist is loaded into whichever file list the current layout shows.
            Func.OpenPlayList(CurrentFileList(), 1, "");

            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                baseForm.playListForm.MakeShuffleTable();
            }
        }

        private void ToolStripMenuItem_SavePlayList_Click(object sender, EventArgs e)
        {
            Func.SavePlayList(CurrentFileList(), 1);
        }

        private void ToolStripMenuItem_ReadTitle_Click(object sender, EventArgs e)
        {
            // The setting is toggled, mirrored to the menu check and saved. Then the playlist
            // window's file-selection handling runs again under the new value.
            app_setting.app_readtitle = !app_setting.app_readtitle;
            ToolStripMenuItem_ReadTitle.Checked = app_setting.app_readtitle;
            app_setting.SettingSave();
            baseForm.playListForm.FileListSelectedIndexChange();
        }

        private void ToolStripMenuItem_DeleteRuby_Click(object sender, EventArgs e)
        {
            app_setting.app_delete_ruby = !app_setting.app_delete_ruby;
            ToolStripMenuItem_DeleteRuby.Checked = app_setting.app_delete_ruby;
            app_setting.SettingSave();
            baseForm.playListForm.FileListSelectedIndexChange();
        }

        private void ToolStripMenuItem_ViewFileNameOnPlayList_Click(object sender, EventArgs e)
        {
            app_setting.app_view_filename = !app_setting.app_view_filename;
            app_setting.SettingSave();
            // DisplayMember is copied after ImageChangeViewFileName runs, so both file lists show
            // their items the same way.
            ImageChangeViewFileName();
            baseForm.playListForm.listBoxFile.DisplayMember = listBoxFile.DisplayMember;
        }

        private void ToolStripMenuItem_PrevFile_Click(object sender, EventArgs e)
        {
            SelectNextItem(CurrentFileList(), -1);
        }

        private void ToolStripMenuItem_NextFile_Click(object sender, EventArgs e)
        {
            SelectNextItem(CurrentFileList(), 1);
        }

        private void ToolStripMenuItem_PrevParagraph_Click(object sender, EventArgs e)
        {
            SelectNextItem(CurrentParagraphList(), -1);
        }

        private void ToolStripMenuItem_NextParagraph_Click(object sender, EventArgs e)
        {
            SelectNextItem(CurrentParagraphList(), 1);
        }

        private void ToolStripMenuItem_UserDic_Click(object sender, EventArgs e)
        {
            baseForm.userDicForm.Show();
            baseForm.userDicForm.Focus();
        }

        private void ToolStripMenuItem_Property_Click(object sender, EventArgs e)
        {
            ListBox listBox = CurrentFileList();
            if (listBox.SelectedIndex < 0) return;

            // The property window is shown only if hidden, and is then refreshed for the selected
            // item either way.
            if (baseForm.propForm.Visible == false)
            {
                baseForm.propForm.Show();
            }

            // Playlist items are DictionaryEntry values; the Key, as a string, is what the
            // property window receives.
            DictionaryEntry de = (DictionaryEntry)listBox.Items[listBox.SelectedIndex];
            baseForm.propForm.UpdatePropertyInformation(de.Key.ToString());
        }

        private void ToolStripMenuItem_Activation_Click(object sender, EventArgs e)
        {
            baseForm.actMainForm.Show();
            baseForm.actMainForm.Focus();
        }

        private void timerActivationForm_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so one timer start shows the activation window once.
            timerActivationForm.Stop();
            baseForm.actMainForm.Show();
        }

        private void buttonMenuHide_Click(object sender, EventArgs e)
        {
            menuStripMain.Visible = !menuStripMain.Visible;
        }

        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            // Menu items reuse the button handlers through PerformClick, so both paths run the
            // same code.
            buttonDeleteFile.PerformClick();
        }

        private void ToolStripMenuItem_PlayParagraph_Click(object sender, EventArgs e)
        {
            buttonPlay.PerformClick();
        }

        private void ToolStripMenuItem_RecPerCell_Click(object sender, EventArgs e)
        {
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                if (listBoxFile.SelectedIndex < 0 || listBoxParagraph.SelectedIndex < 0) return;

                RecPerCell(listBoxFile, listBoxParagraph);
            }
            else
            {
                // In the separate-window layout, the playlist window runs the per-cell recording
                // from its own lists.
                baseForm.playListForm.PerformRecPerCell();
            }
        }
        #endregion

        #region メイン画面のリストのイベント
        private void buttonDeleteFile_Click(object sender, EventArgs e)
        {
            // A multiple selection goes through the sorted bulk delete; a single selection goes
            // through DeleteListFile.
            if (listBoxFile.SelectedItems.Count > 0)
            {
                if (listBoxFile.SelectedItems.Count > 1)
                {
                    DeleteListFiles(listBoxFile, listBoxFile.SelectedIndices, listBoxFile.SelectedIndex);
                }
                else
                {
                    DeleteListFile(listBoxFile, listBoxFile.SelectedIndex);
                }

                // Once the list is empty, the information display is cleared.
                if (listBoxFile.Items.Count == 0)
                {
                    ClearInformation();
                }
            }
        }

        private void buttonRecFile_Click(object sender, EventArgs e)
        {
            if (listBoxFile.SelectedIndex < 0) return;

            RecFile(listBoxFile);
        }

        private void buttonRecParagraph_Click(object sender, EventArgs e)
        {
            if (listBoxFile.SelectedIndex < 0 || listBoxParagraph.SelectedIndex < 0) return;

            RecParagraph(listBoxFile, listBoxParagraph);
        }

        private void buttonMaxUp_Click(object sender, EventArgs e)
        {
            // The arguments are (step, direction): 0,0 moves to the top, 0,1 to the bottom, 1,0 up
            // one and 1,1 down one.
            MoveListItem(listBoxFile, 0, 0);
        }

        private void buttonMaxDown_Click(object sender, EventArgs e)
        {
            MoveListItem(listBoxFile, 0, 1);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            MoveListItem(listBoxFile, 1, 0);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            MoveListItem(listBoxFile, 1, 1);
        }

        private void listBoxFile_DoubleClick(object sender, EventArgs e)
        {
            // While this flag is set, a double click does nothing.
            if (bDenyDoubleClick == true)
            {
                return;
            }

            // Playback is stopped first when the state value is above Stop, so Play starts over
            // with the new selection.
            if (playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                buttonStop.PerformClick();
            }

            buttonPlay.PerformClick();
        }

        private void listBoxParagraph_DoubleClick(object sender, EventArgs e)
        {
            // A double click on a paragraph behaves exactly like one on a file.
            listBoxFile_DoubleClick(sender, e);
        }

        private void listBoxFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                buttonDeleteFile.PerformClick();
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                // Ctrl+A selects every item inside one update block. SuppressKeyPress keeps the
                // key from reaching the list's default handling.
                listBoxFile.BeginUpdate();
                for (int i = 0; i < listBoxFile.Items.Count; i++)
                {
                    listBoxFile.SetSelected(i, true);
                }
                listBoxFile.EndUpdate();
                e.SuppressKeyPress = true;
            }
        }

        private void listBoxParagraph_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                // bNotRead is held true while each paragraph is selected. Afterwards,
                // ParagraphListSelectedIndexChange runs once for the whole selection.
                bNotRead = true;
                listBoxParagraph.BeginUpdate();
                for (int i = 0; i < listBoxParagraph.Items.Count; i++)
                {
                    listBoxParagraph.SetSelected(i, true);
                }
                listBoxParagraph.EndUpdate();
                bNotRead = false;
                e.SuppressKeyPress = true;

                baseForm.playListForm.ParagraphListSelectedIndexChange();
            }
        }

        /// <summary>
        /// 右クリックした項目を選択する（選択済みの項目なら複数選択を保つ）。項目の上ならtrue。
        /// </summary>
        private static bool SelectItemAtMouse(ListBox listBox)
        {
            // The mouse position is converted to list coordinates; IndexFromPoint returns -1 when
            // the point is not on an item.
            int index = listBox.IndexFromPoint(listBox.PointToClient(Control.MousePosition));
            // Right-clicking an item that is already selected keeps a multiple selection, so the
            // menu acts on all selected items.
            if (index >= 0 && !listBox.SelectedIndices.Contains(index))
            {
                listBox.SelectedItems.Clear();
                listBox.SelectedIndex = index;
            }
            return index >= 0;
        }

        private void listBoxFile_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool onItem = SelectItemAtMouse(listBoxFile);
                // These commands are enabled only when the right-click hit an item.
                ToolStripMenuItem_Property.Enabled = onItem;
                ToolStripMenuItem_Delete.Enabled = onItem;
                ToolStripMenuItem_ModifyText.Enabled = onItem;
                ToolStripMenuItem_SplitRec.Enabled = onItem;
            }
        }

        private void listBoxParagraph_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool onItem = SelectItemAtMouse(listBoxParagraph);
                ToolStripMenuItem_PlayParagraph.Enabled = onItem;
                // The split-record command follows the same rule as playback: it is enabled only
                // when an item was hit.
                ToolStripMenuItem_SplitRec2.Enabled = onItem;
                // セルごとの録音は表計算文書のみ
                ToolStripMenuItem_RecPerCell.Enabled = onItem && playing.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL;
            }
        }
        #endregion
    }
}
