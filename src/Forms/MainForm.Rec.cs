/*
 * Records document text to audio files through three entry points that follow one sequence: stop
 * playback, lock the form, ask for a destination, build a list of DictionaryEntry pairs of output
 * path and text, then pass that list to RecFiles. When the destination helpers return null they
 * have already unlocked the form, and RecFiles unlocks it when generation ends, so every path
 * after the lock restores the form. GetRecText reopens the current file for each piece of text.
 * RecFiles shows a modeless progress dialog and pumps messages while the shared fields bRecFlag
 * and bRecFailed track each file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    public partial class MainForm : Form
    {
        #region 録音
        /// <summary>
        /// 選択したファイルの文章を録音する。見出しごとに分割して保存する設定(sv_paragraph)で見出しがあれば、
        /// 指定したファイル名のフォルダに見出しごとのファイルを作る。
        /// </summary>
        public void RecFile(ListBox files)
        {
            // 再生・生成中なら停止する
            buttonStop.PerformClick();

            // The lock comes before the dialog, and every later exit unlocks it, either in a
            // helper that returns null or at the end of RecFiles.
            SetFormEnabled(false, this);
            string saveFile = SelectRecFile(files);
            // SelectRecFile has already unlocked the form on cancel, so returning is enough.
            if (saveFile == null) { return; }

            if (save_setting.sv_paragraph && playing.ParagraphCount > 0)
            {
                // Path.ChangeExtension with null strips the extension, so for example
                // "C:\out\doc.wav" asks for the folder "C:\out\doc".
                string saveFolder = CreateRecFolder(Path.ChangeExtension(saveFile, null));
                if (saveFolder == null) { return; }

                ArrayList texts = new ArrayList();
                for (int i = 0; i < playing.ParagraphCount; i++)
                {
                    // One text per heading index, in index order; empty headings stay in the list
                    // here and NumberedRecFiles skips them.
                    texts.Add(GetRecText(i));
                }
                RecFiles(NumberedRecFiles(texts, saveFolder));
            }
            else
            {
                // Office Open XML 以外のファイルは見出しがなく、テキスト表示の文章がファイル全体
                string text = playing.bOpenXML ? GetRecText(-1) : baseForm.textForm.richTextBoxMain.Text;
                // A single entry makes RecFiles set bRecMulti to false.
                RecFiles(new ArrayList { new DictionaryEntry(saveFile, text) });
            }
        }

        /// <summary>
        /// 選択した見出し(複数可)の文章を1つのファイルに録音する。
        /// </summary>
        public void RecParagraph(ListBox files, ListBox paragraphs)
        {
            buttonStop.PerformClick();

            SetFormEnabled(false, this);
            string saveFile = SelectRecFile(files);
            if (saveFile == null) { return; }

            // 見出しを選んだときの読み上げと同じく、見出しの順に空行を挟んでつなげる
            string text = "";
            foreach (int index in paragraphs.SelectedIndices)
            {
                // Each selected text is followed by a blank line, the last one included; with
                // nothing selected the text stays empty and RecFiles still receives one entry.
                text += GetRecText(index) + "\r\n\r\n";
            }
            RecFiles(new ArrayList { new DictionaryEntry(saveFile, text) });
        }

        /// <summary>
        /// 選択したシートのセルごとに、区切り録音と同じ名前の番号付きファイルを作る。空のセルは飛ばす。
        /// </summary>
        public void RecPerCell(ListBox files, ListBox paragraphs)
        {
            buttonStop.PerformClick();

            SetFormEnabled(false, this);
            string saveFolder = SelectRecFolder(files);
            if (saveFolder == null) { return; }

            // シートの文章はセルごとに1行
            string[] cells = GetRecText(paragraphs.SelectedIndex).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // StringSplitOptions.None keeps empty cells, so "A\r\n\r\nB" gives "A", "" and "B",
            // and NumberedRecFiles turns them into 1_A and 2_B.
            RecFiles(NumberedRecFiles(new ArrayList(cells), saveFolder));
        }

        /// <summary>
        /// 現在のファイルの見出し(Excelはシート、PowerPointはスライド) index の文章。index が負なら文書全体。
        /// </summary>
        private string GetRecText(int index)
        {
            string text;
            // The file is opened and disposed on every call, so RecFile's loop opens it once per
            // heading.
            using (OpenXMLControl xmlFile = new OpenXMLControl(playing.FileNameWithPath))
            {
                // Any type that is neither Word nor Excel falls through to the slide branch.
                if (index < 0) { text = xmlFile.GetDocPart(); }
                else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.WORD) { text = xmlFile.GetParagraphText(index); }
                else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL) { text = xmlFile.GetSheetTextExcel(index); }
                else { text = xmlFile.GetSlideTextPPT(index); }
            }
            // Ruby removal runs after extraction, once for each bracket pair, so it applies to
            // every recording path.
            if (app_setting.app_delete_ruby)
            {
                text = Func.DeleteRuby(text, "（", "）");
                text = Func.DeleteRuby(text, "《", "》");
            }
            return text;
        }

        /// <summary>
        /// 保存するファイル名を saveFileDialogRec で尋ねる。キャンセルならフォームのロックを解いて null を返す。
        /// </summary>
        private string SelectRecFile(ListBox files)
        {
            // fmt_type 0 selects the Wave filter and any other value selects WMA.
            saveFileDialogRec.Filter = (save_setting.fmt_type == 0) ? Defines.Filter.Wave : Defines.Filter.WMA;
            // The default name is the selected list item's Key without its extension, so the list
            // needs a selected item.
            saveFileDialogRec.FileName = CreateFileNameWithoutExtension(((DictionaryEntry)files.Items[files.SelectedIndex]).Key.ToString());
            if (saveFileDialogRec.ShowDialog() == DialogResult.OK) { return saveFileDialogRec.FileName; }

            SetFormEnabled(true, this);
            return null;
        }

        /// <summary>
        /// 保存フォルダを folderBrowserDialogRec で選ばせ、その中に選択ファイルの名前のフォルダを作る。
        /// キャンセル・失敗ならフォームのロックを解いて null を返す。
        /// </summary>
        private string SelectRecFolder(ListBox files)
        {
            folderBrowserDialogRec.Description = "生成される音声ファイルを保存するフォルダを選択してください。";
            if (folderBrowserDialogRec.ShowDialog() != DialogResult.OK)
            {
                SetFormEnabled(true, this);
                return null;
            }

            string folderName = CreateFileNameWithoutExtension(((DictionaryEntry)files.Items[files.SelectedIndex]).Key.ToString());
            folderName = Func.ReplaceInvalidFileName(folderName, '_');
            // The folder name has invalid characters replaced with '_' before it is joined to the
            // chosen path with a backslash.
            return CreateRecFolder(folderBrowserDialogRec.SelectedPath + @"\" + folderName);
        }

        /// <summary>
        /// 録音ファイルの保存フォルダを作る(同じ名前があれば別の名前で)。作れなければ知らせて、
        /// フォームのロックを解いて null を返す。
        /// </summary>
        private string CreateRecFolder(string path)
        {
            try
            {
                // Any exception from creating the folder ends up in the message below and is not
                // rethrown.
                return Func.CreateSafeDirectory(path);
            }
            catch (Exception)
            {
                MessageBox.Show("保存先のディレクトリを作成することが出来ませんでした。");
                SetFormEnabled(true, this);
                return null;
            }
        }

        /// <summary>
        /// 文章ごとに saveFolder に番号付きのファイル(「番号_先頭8文字.wav」)を割り当てる。
        /// 空の文章は番号を進めずに飛ばすので、番号は続き番号になる。
        /// </summary>
        private ArrayList NumberedRecFiles(ArrayList texts, string saveFolder)
        {
            // A fmt_type other than 0 or 1 leaves the extension empty.
            string extension = "";
            if (save_setting.fmt_type == 0) { extension = ".wav"; }
            else if (save_setting.fmt_type == 1) { extension = ".wma"; }

            ArrayList recFiles = new ArrayList();
            foreach (object text in texts)
            {
                string str = text.ToString();
                if (str.Trim() == "") { continue; }

                // The name uses the first 8 characters after CR and LF are removed. For example,
                // "今日は晴れです。明日は雨" becomes "今日は晴れです。".
                string filenameWord = str.Replace("\r", "").Replace("\n", "");
                // Math.Min keeps Substring in range for texts shorter than 8 characters.
                filenameWord = filenameWord.Substring(0, Math.Min(8, filenameWord.Length));
                filenameWord = Func.ReplaceInvalidFileName(filenameWord, '_');

                // The number comes from recFiles.Count + 1, so for texts "A", "  " and "B" the
                // names are 1_A.wav and 2_B.wav.
                string filenameFull = (recFiles.Count + 1).ToString() + "_" + filenameWord + extension;
                // Only the file name drops CR and LF; the stored text keeps its line breaks.
                recFiles.Add(new DictionaryEntry(saveFolder + @"\" + filenameFull, str));
            }
            return recFiles;
        }

        /// <summary>
        /// 録音ファイル(Key:保存先, Value:文章)を順に生成する。進捗ダイアログ(ProcessingMode.Generate)がエンジンの進捗を表示し、
        /// ダイアログが隠されたら(キャンセル)そこで止める。生成済みのファイルは残る。
        /// 呼び出し側でロックしたフォームは、終わったら元に戻す。
        /// </summary>
        private void RecFiles(ArrayList recFiles)
        {
            // 進捗ダイアログ
            using (ProcessingForm f_procForm = new ProcessingForm())
            {
                f_procForm.mainForm = this;
                f_procForm.Owner = this;
                f_procForm.parentPoint = new Point(this.Left, this.Top);
                f_procForm.mode = ProcessingMode.Generate;
                // Show is modeless, so the loop below keeps running while the dialog shows
                // progress.
                f_procForm.Show();
                // bRecMulti is true only when more than one file will be generated.
                bRecMulti = recFiles.Count > 1;

                bool bRecCancel = false;
                foreach (DictionaryEntry recFile in recFiles)
                {
                    string str = recFile.Value.ToString();
                    string file = recFile.Key.ToString();

                    f_procForm.labelDescription.Text = Path.GetFileName(file) + " ファイル生成中です...";
                    f_procForm.labelMain.Text = "残りおよそ   秒";
                    f_procForm.progressBarPercentage.Value = 0;
                    f_procForm.labelPercentage.Text = "0%";

                    // Because this is reset for every file, the check after the loop sees only the
                    // result of the last file processed.
                    bRecFailed = false;
                    if (voice_setting.so_sapi)      // SAPIはファイル出力自体を分割して一部分ずつ出力する
                    {
                        ArrayList al_sentences;
                        al_sentences = vc.SplitSentence(str);
                        // The sentences are copied into vc.split_str, and readingPosition goes
                        // back to 0 so SaveToFile starts at the first piece.
                        vc.split_str = new string[al_sentences.Count];
                        for (int j = 0; j < al_sentences.Count; j++)
                        {
                            vc.split_str[j] = al_sentences[j].ToString();
                        }
                        vc.readingPosition = 0;
                        vc.SaveToFile(file, save_setting.fmt_type, save_setting.fmt_bitrate, f_procForm.Handle);
                    }
                    else if (save_setting.fmt_type == 0)      // SAPIのWAV形式出力以外
                    {
                        vc.split_str = null;
                        // A FAIL result only marks this file as failed; the loop goes on to the
                        // next file.
                        if (SaveToFileFS(str, file, save_setting.fmt_type, save_setting.fmt_bitrate, f_procForm) == Defines.ProcessResult.FAIL)
                        {
                            bRecFailed = true;
                        }
                    }
                    else if (save_setting.fmt_type == 1)
                    {
                        // 生成の終わり(WM_WAVEFILE_DONE / FAIL)で進捗ダイアログが bRecFlag を解除する
                        bRecFlag = VoiceClasses.Voice.SaveToFile(str, file, 2, f_procForm.Handle, (uint)save_setting.fmt_bitrate, Defines.Application.MaxSentenceWordsOfRecText);
                        // A false return from SaveToFile also leaves bRecFlag false, so the wait
                        // loop below is skipped.
                        if (!bRecFlag)
                        {
                            MessageBox.Show(this, "ファイル生成に失敗しました", "生成失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRecFailed = true;
                        }
                    }
                    // This loop pumps messages until generation clears bRecFlag. With SAPI the loop
                    // ends after one pass.
                    while (bRecFlag && f_procForm.Visible)
                    {
                        Application.DoEvents();
                        if (voice_setting.so_sapi) { bRecFlag = false; }
                    }
                    // 録音中に進捗ダイアログが隠された(キャンセル)ならここで止め、書きかけのファイルを消す。
                    // 生成済みのファイルは残る
                    if (f_procForm.Visible == false)
                    {
                        bRecCancel = true;
                        vc.RecCancel();
                        File.Delete(file);
                        break;
                    }
                }
                // The loading animation stops before the final message so the dialog is still
                // while it waits.
                f_procForm.pictureBoxLoading.Enabled = false;
                // The completion message appears only when no cancel happened and the last file
                // did not fail.
                if (!bRecCancel && !bRecFailed)
                {
                    f_procForm.progressBarPercentage.Value = 100;
                    f_procForm.labelPercentage.Text = "100%";
                    MessageBox.Show(this, "ファイルの生成が完了しました", "生成完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The dialog is closed before the form is unlocked; the using block then disposes
                // it.
                f_procForm.Close();
                SetFormEnabled(true, this);
            }
        }
        #endregion
    }
}
