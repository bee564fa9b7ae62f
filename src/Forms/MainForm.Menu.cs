/*
 * Handles the main window's menu commands, keyboard shortcuts and timer ticks, and renders text to
 * a sound file sentence by sentence. Many recording handlers forward to a control on this form or
 * to the matching method on baseForm.playListForm, depending on app_setting.app_window.
 * LatestVersionCheck is called with mode 0 from a timer, which stays quiet, or with mode 1 from
 * the menu, which reports every outcome. SaveToFileFS drives synthesis by setting the bRecFlag and
 * bRecFlagSAPI flags and spinning on Application.DoEvents until handlers run during those pumps
 * clear them, while hiding the progress form acts as the cancel signal.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JukeDoX.VoiceClasses;
using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms {
    public partial class MainForm : Form {
        #region メニューの表示枠
        /// <summary>
        /// Any exception from launching the browser is swallowed, so a failed launch shows nothing.
        /// </summary>
        private void ToolStripMenuItem_JukeDoX_Click(object sender, EventArgs e) {
            // JukeDoXデンシャルサイト
            try { Process.Start("http://www.vendor.example/jukedox/index.html"); }
            catch (Exception) { }
        }

        /// <summary>
        /// Mode 1 makes the check report a network failure or an up-to-date result to the user.
        /// </summary>
        private void ToolStripMenuItem_UpdateCheck_Click(object sender, EventArgs e) {
            LatestVersionCheck(1);
        }

        // 最新バージョンのチェック
        // mode
        // 0:起動時    自動にチェック
        // 1:ヘルプ画面 メニューから手動でチェック
        private void LatestVersionCheck(int mode) {
            // サーバーにバージョンチェック要求
            // 返却値：高次バージョン
            string rStr = Func.HttpRequest("http://www.vendor.example/cgi-bin/JukeDoXUtils/LatestVersionChecker_Biz.cgi?keycode=YOUR_KEYCODE", 2);
            // An empty reply is treated as a failed request; only the manual check (mode 1) shows
            // an error, the timer check returns silently.
            if (rStr == "") {
                if (mode == 1) {
                    SystemMessage.ShowErrorMsg(this, "最新版バージョンの情報を取得することができませんでした。\r\nネットワーク接続に問題が無いことを確認し、再度実行してください。");
                }
                return;
            }

            // The server reply is read as "version,url": the text before the first comma is the
            // version number and everything after it is the download address. A reply of "105,abc"
            // gives version 105 and address "abc".
            // A reply without a comma has no address and so counts as "up to date" below.
            if (rStr.IndexOf(',') < 0) { rStr += ","; }
            string upLatestVer = rStr.Substring(0, rStr.IndexOf(','));
            string upLatestVerUrl = rStr.Substring(rStr.IndexOf(',') + 1);
            // A version part that is not numeric, or a blank address, is reported as up to date
            // rather than as an error.
            if (!Func.IsNumeric(upLatestVer.Trim()) || upLatestVerUrl.Trim().Length == 0) {
                if (mode == 1) {
                    MessageBox.Show(this, "現在お使いのバージョンが最新です。");
                }
                return;
            }

            // The reply version is compared as an integer with Defines.Application.Version; with a
            // reply of "105,abc" and a current version of 104, the dialog opens with url "abc",
            // while 104 or lower only gives the up-to-date message in mode 1.
            if (int.Parse(upLatestVer.Trim()) > Defines.Application.Version) {
                // 最新バージョンのフォームを立ち上げ
                using (LatestVersionForm newLVF = new LatestVersionForm()) {
                    newLVF.url = upLatestVerUrl.Trim();
                    newLVF.ShowDialog();
                }
            } else {
                if (mode == 1) { MessageBox.Show(this, "現在お使いのバージョンが最新です。"); }
            }
        }

        private void ToolStripMenuItem_About_Click(object sender, EventArgs e) {
            using (AboutForm f_About = new AboutForm()) {
                // The serial number is shown only when bActivation is set and Func.GetSerialNumber
                // returns exactly 17 characters; otherwise the label keeps its designer text.
                if (bActivation) {
                    string sn = Func.GetSerialNumber();
                    if (sn.Length == 17) { f_About.labelSerialNumber.Text = sn; };
                }
                f_About.ShowDialog();
            }
        }

        private void ToolStripMenuItem_RecFile_Click(object sender, System.EventArgs e) {
            // When app_window is HalfWindow the playlist controls sit on this form. Otherwise the separate
            // playlist form owns them and does the recording.
            if (app_setting.app_window == (int)WindowType.HalfWindow) { buttonRecFile.PerformClick(); }
            else { baseForm.playListForm.PerformRecFile(); }
        }

        /// <summary>
        /// Routed the same way as file recording: the button on this form in HalfWindow, otherwise
        /// the playlist form's method.
        /// </summary>
        private void ToolStripMenuItem_RecParagraph_Click(object sender, System.EventArgs e) {
            if (app_setting.app_window == (int)WindowType.HalfWindow) { buttonRecParagraph.PerformClick(); }
            else { baseForm.playListForm.PerformRecParagraph(); }
        }

        private void ToolStripMenuItem_TextForm_Click(object sender, System.EventArgs e) {
            buttonText.PerformClick();
        }

        private void ToolStripMenuItem_PlayListForm_Click(object sender, System.EventArgs e) {
            buttonPlaylist.PerformClick();
        }

        /// <summary>
        /// 他のウィンドウにフォーカスを移動させます
        /// </summary>
        /// <param name="currentWindow">フォーカスのあるウィンドウ (BaseForm.WINDOW_NO)。その次のウィンドウへ移る</param>
        public void ChangeWindowFocus(int currentWindow) {
            // Each case tries the forms in a fixed rotation starting after the current one and
            // focuses the first visible form. If none is visible, focus stays where it was.
            switch (currentWindow) {
                // From the main form the rotation never comes back to this form, so with only the
                // main form visible nothing changes.
                case (int)BaseForm.WINDOW_NO.FORM_MAIN:
                    // プレイリスト -> 音声編集 -> 詳細設定 -> 単語登録 -> プロパティ -> メイン
                    // プレイリスト
                    if (baseForm.playListForm.Visible) { baseForm.playListForm.Focus(); return; }
                    if (baseForm.textForm.Visible) { baseForm.textForm.Focus(); return; }
                    if (baseForm.settingsForm.Visible) { baseForm.settingsForm.Focus(); return; }
                    if (baseForm.userDicForm.Visible) { baseForm.userDicForm.Focus(); return; }
                    if (baseForm.propForm.Visible) { baseForm.propForm.Focus(); return; }
                    break;
                // From the playlist, this main form is the last one tried before giving up.
                case (int)BaseForm.WINDOW_NO.FORM_PLAYLIST:
                    // プレイリスト -> 音声編集 -> 詳細設定 -> 単語登録 -> プロパティ -> メイン
                    // 音声編集
                    if (baseForm.textForm.Visible) { baseForm.textForm.Focus(); return; }
                    if (baseForm.settingsForm.Visible) { baseForm.settingsForm.Focus(); return; }
                    if (baseForm.userDicForm.Visible) { baseForm.userDicForm.Focus(); return; }
                    if (baseForm.propForm.Visible) { baseForm.propForm.Focus(); return; }
                    if (this.Visible) { this.Focus(); return; }
                    break;
                case (int)BaseForm.WINDOW_NO.FORM_TEXT:
                    // プレイリスト <- 音声編集 -> 詳細設定 -> 単語登録 -> プロパティ -> メイン
                    // 詳細設定
                    if (baseForm.settingsForm.Visible) { baseForm.settingsForm.Focus(); return; }
                    if (baseForm.userDicForm.Visible) { baseForm.userDicForm.Focus(); return; }
                    if (baseForm.propForm.Visible) { baseForm.propForm.Focus(); return; }
                    if (this.Visible) { this.Focus(); return; }
                    if (baseForm.playListForm.Visible) { baseForm.playListForm.Focus(); return; }
                    break;
                case (int)BaseForm.WINDOW_NO.FORM_SETTINGS:
                    // プレイリスト -> 音声編集 -> 詳細設定 -> 単語登録 <- プロパティ -> メイン
                    // 単語登録
                    if (baseForm.userDicForm.Visible) { baseForm.userDicForm.Focus(); return; }
                    if (baseForm.propForm.Visible) { baseForm.propForm.Focus(); return; }
                    if (this.Visible) { this.Focus(); return; }
                    if (baseForm.playListForm.Visible) { baseForm.playListForm.Focus(); return; }
                    if (baseForm.textForm.Visible) { baseForm.textForm.Focus(); return; }
                    break;
                case (int)BaseForm.WINDOW_NO.FORM_USERDIC:
                    // プレイリスト -> 音声編集 -> 詳細設定 -> 単語登録 -> プロパティ <- メイン
                    // プロパティ
                    if (baseForm.propForm.Visible) { baseForm.propForm.Focus(); return; }
                    if (this.Visible) { this.Focus(); return; }
                    if (baseForm.playListForm.Visible) { baseForm.playListForm.Focus(); return; }
                    if (baseForm.textForm.Visible) { baseForm.textForm.Focus(); return; }
                    if (baseForm.settingsForm.Visible) { baseForm.settingsForm.Focus(); return; }
                    break;
                // From the property form the rotation wraps to this main form first, then starts
                // again at the playlist.
                case (int)BaseForm.WINDOW_NO.FORM_PROPERTY:
                    // プレイリスト -> 音声編集 -> 詳細設定 -> 単語登録 -> プロパティ -> メイン
                    // メイン
                    if (this.Visible) { this.Focus(); return; }
                    if (baseForm.playListForm.Visible) { baseForm.playListForm.Focus(); return; }
                    if (baseForm.textForm.Visible) { baseForm.textForm.Focus(); return; }
                    if (baseForm.settingsForm.Visible) { baseForm.settingsForm.Focus(); return; }
                    if (baseForm.userDicForm.Visible) { baseForm.userDicForm.Focus(); return; }
                    break;
            }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Shortcuts mirror the transport buttons by clicking them, so the buttons' own handlers
        /// and enabled state decide what actually happens.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.B:
                    if (e.Control) {
                        buttonPrev.PerformClick();
                    }
                    break;
                case Keys.F:
                    if (e.Control) {
                        buttonNext.PerformClick();
                    }
                    break;
                case Keys.H:
                    if (e.Control) {
                        buttonShuffle.PerformClick();
                    }
                    break;
                case Keys.P:
                    if (e.Control) {
                        buttonPlay.PerformClick();
                    }
                    break;
                case Keys.S:
                    // Ctrl+Shift+S lowers trackBarSpeed by one step and Ctrl+Shift+G raises it,
                    // each stopping at the bar's Minimum or Maximum; SpeedChange must follow
                    // because setting Value here is what applies the new speed. Plain Ctrl+S stops
                    // playback instead.
                    if (e.Control && e.Shift) {
                        if (trackBarSpeed.Value > trackBarSpeed.Minimum) {
                            trackBarSpeed.Value--;
                            SpeedChange();
                        }
                    } else if (e.Control) {
                        buttonStop.PerformClick();
                    }
                    break;
                case Keys.T:
                    if (e.Control) {
                        buttonRepeat.PerformClick();
                    }
                    break;
                case Keys.G:
                    if (e.Control && e.Shift) {
                        if (trackBarSpeed.Value < trackBarSpeed.Maximum) {
                            trackBarSpeed.Value++;
                            SpeedChange();
                        }
                    }
                    break;
                // The help file path is relative, so it resolves against the current working
                // directory, unlike the menu Help item which uses Application.StartupPath.
                case Keys.F1:
                    Process.Start(@".\JukeDoX.chm");
                    break;
                case Keys.F6:
                    // F6 passes FORM_MAIN so focus moves to the next visible window after this
                    // one.
                    ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_MAIN);
                    break;
            }
        }

        private void ToolStripMenuItem_CreateNewText_Click(object sender, System.EventArgs e) {
            baseForm.textForm.CreateNewText();
        }

        private void ToolStripMenuItem_Repeat_Click(object sender, System.EventArgs e) {
            buttonRepeat.PerformClick();
        }

        private void ToolStripMenuItem_Shuffle_Click(object sender, System.EventArgs e) {
            buttonShuffle.PerformClick();
        }

        private void timerWaitPlay_Tick(object sender, System.EventArgs e) {
            // The timer is stopped first so it fires only once; bDenyDoubleClick is cleared only
            // after the play click has run.
            timerWaitPlay.Stop();
            buttonPlay.PerformClick();
            bDenyDoubleClick = false;
        }

        private void ToolStripMenuItem_Paste_Click(object sender, System.EventArgs e) {
            baseForm.textForm.TextPaste();
        }

        private void ToolStripMenuItem_Paste2_Click(object sender, System.EventArgs e) {
            baseForm.textForm.TextPaste();
        }

        private void menuStripMain_SizeChanged(object sender, System.EventArgs e) {
            // Resizing is skipped while app_setting is still null.
            if (app_setting != null) { ChangeWindowSize(app_setting.app_window); }
        }

        private void ToolStripMenuItem_RepeatOff_Click(object sender, System.EventArgs e) {
            // Each repeat option first returns shuffle to Normal, so repeat and shuffle are never
            // both active from these menu items.
            ShuffleSetting((int)ShuffleMode.Normal);
            RepeatSetting((int)RepeatMode.Normal);
        }

        private void ToolStripMenuItem_RepeatOne_Click(object sender, System.EventArgs e) {
            ShuffleSetting((int)ShuffleMode.Normal);
            RepeatSetting((int)RepeatMode.One);
        }

        private void ToolStripMenuItem_RepeatAll_Click(object sender, System.EventArgs e) {
            ShuffleSetting((int)ShuffleMode.Normal);
            RepeatSetting((int)RepeatMode.All);
        }

        private void ToolStripMenuItem_ShuffleOff_Click(object sender, System.EventArgs e) {
            RepeatSetting((int)RepeatMode.Normal);
            ShuffleSetting((int)ShuffleMode.Normal);
        }

        private void ToolStripMenuItem_ShuffleOn_Click(object sender, System.EventArgs e) {
            // Repeat is reset before shuffle is turned on, and the shuffle table is rebuilt on
            // every selection.
            RepeatSetting((int)RepeatMode.Normal);
            ShuffleSetting((int)ShuffleMode.Shuffle);
            baseForm.playListForm.MakeShuffleTable();
        }

        private void timerLatestVersionCheck_Tick(object sender, System.EventArgs e) {
            // Stopped before the check so the automatic version check runs only once per timer
            // start.
            timerLatestVersionCheck.Stop();
            LatestVersionCheck(0);
        }

        private void ToolStripMenuItem_Help_Click(object sender, System.EventArgs e) {
            Process.Start(Application.StartupPath + @"\JukeDoX.pdf");
        }

        private void ToolStripMenuItem_Rec_DropDownOpened(object sender, System.EventArgs e) {
            ListBox listBoxFileTemp;
            ListBox listBoxParagraphTemp;

            // The selection state is read from whichever form holds the list boxes in the current
            // window layout.
            if (app_setting.app_window == (int)WindowType.HalfWindow) {
                listBoxFileTemp = listBoxFile;
                listBoxParagraphTemp = listBoxParagraph;
            } else {
                listBoxFileTemp = baseForm.playListForm.listBoxFile;
                listBoxParagraphTemp = baseForm.playListForm.listBoxParagraph;
            }

            // All four items are disabled first and then enabled by selection, so stale enabled
            // states from a previous opening cannot survive.
            ToolStripMenuItem_RecFile.Enabled = false;
            ToolStripMenuItem_RecParagraph.Enabled = false;
            ToolStripMenuItem_RecPerCell2.Enabled = false;
            ToolStripMenuItem_SplitRec3.Enabled = false;
            
            // The split-recording item needs a selection in either list, while file and paragraph
            // recording each need their own list's selection.
            if (listBoxFileTemp.SelectedIndex >= 0) { ToolStripMenuItem_RecFile.Enabled = true; ToolStripMenuItem_SplitRec3.Enabled = true; }
            if (listBoxParagraphTemp.SelectedIndex >= 0) {
                ToolStripMenuItem_RecParagraph.Enabled = true;  ToolStripMenuItem_SplitRec3.Enabled = true;
                // Per-cell recording applies only to fileType EXCEL, the word list, and needs a
                // selected paragraph.
                if (playing.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL) {    // 単語帳の場合
                    ToolStripMenuItem_RecPerCell2.Enabled = true;
                }
            }
        }

        private void ToolStripMenuItem_ModifyText_Click(object sender, System.EventArgs e) {
            baseForm.textForm.ModifyText();
        }

        private void timerTrialFinish_Tick(object sender, System.EventArgs e) {
            // The timer is stopped before the modal message so it cannot fire again; the form
            // closes whichever button is chosen.
            timerTrialFinish.Stop();
            DialogResult diaRet;
            diaRet = MessageBox.Show(
                this,
                "JukeDoX体験版の試用期間が終了しました。\r\n" +
                "引き続きJukeDoXをお使いになる場合には、製品版をご購入ください。\r\n" +
                "JukeDoXのWebサイトを開きますか？",
                "体験版終了",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk);
            if (diaRet == DialogResult.Yes){ Process.Start("http://www.vendor.example/jukedox/"); }
            this.Close();
        }

        private void buttonChangeListView_Click(object sender, System.EventArgs e) {
            ToolStripMenuItem_ViewFileNameOnPlayList.PerformClick();
        }

        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            // Every repaint of the picture box starts timerTitleWait again.
            timerTitleWait.Start();
        }

        private void ToolStripMenuItem_SplitRec_Click(object sender, System.EventArgs e) {
            if (app_setting.app_window == (int)WindowType.HalfWindow) {
                // In HalfWindow nothing happens without a selected file; in the other layout the
                // playlist form decides.
                if (listBoxFile.SelectedIndex < 0) { return; }

                RecBySplitString(listBoxFile);
            } else {
                baseForm.playListForm.PerformRecBySplitString();
            }
        }

        /// <summary>
        /// Stops any playback, asks for separators in a modal dialog, splits the text form's text
        /// on them, then records the pieces as numbered files into a folder chosen through
        /// SelectRecFolder.
        /// </summary>
        public void RecBySplitString(ListBox listBoxFileTemp) {
            // 再生・生成中なら停止する
            buttonStop.PerformClick();

            using (SplitRecForm f_splitRec = new SplitRecForm()) {
                f_splitRec.StartPosition = FormStartPosition.CenterParent;
                if (f_splitRec.ShowDialog() == DialogResult.OK) {
                    ArrayList al_sep = new ArrayList();

                    // Each checked box adds one separator; the period is added as the escaped
                    // string "\\." while the other separators are added as typed.
                    if (f_splitRec.checkBoxCR.Checked) { al_sep.Add("\n"); }		// 改行
                    if (f_splitRec.checkBoxCommaJ.Checked) { al_sep.Add("、"); }
                    if (f_splitRec.checkBoxPeriodJ.Checked) { al_sep.Add("。"); }
                    if (f_splitRec.checkBoxComma.Checked) { al_sep.Add(","); }
                    if (f_splitRec.checkBoxPeriod.Checked) { 
                        al_sep.Add("\\."); }	
                    // The custom separator is used as typed and is ignored when its text box is
                    // empty.
                    if (f_splitRec.checkBoxOther.Checked && f_splitRec.textBoxOther.Text != "") {
                        al_sep.Add(f_splitRec.textBoxOther.Text);
                    }

                    // With no separator chosen the method returns before the form is disabled, so
                    // nothing needs re-enabling.
                    if (al_sep.Count == 0) { return; }

                    // The whole of richTextBoxMain is split, not just a selection.
                    ArrayList al_str = VoiceControl.SplitSeparatedValues(baseForm.textForm.richTextBoxMain.Text, al_sep);

                    // The form stays disabled from here on. SelectRecFolder re-enables it when it
                    // returns null, and RecFiles when the run ends.
                    SetFormEnabled(false, this);

                    // 保存フォルダ(選択したフォルダにファイル名のフォルダを追加する)
                    string saveFolder = SelectRecFolder(listBoxFileTemp);
                    // A null folder means selection was abandoned; SelectRecFolder has already
                    // re-enabled the form.
                    if (saveFolder == null) { return; }

                    RecFiles(NumberedRecFiles(al_str, saveFolder));
                }
            }
        }

        private void timerDongle_Tick(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Renders lpszText to destFile and returns OK, FAIL or CANCEL. With type 0, SAPI output is
        /// pointed at destFile and each sentence is synthesized, using a temporary WAV in the rec
        /// folder for the Japanese and MSSP cases, then fed into that output. Closing or hiding pr
        /// cancels the run.
        /// </summary>
        public Defines.ProcessResult SaveToFileFS(string lpszText, string destFile, int type, int bitrate, ProcessingForm pr) {
            // ファイル保存用の一時フォルダを確認する(存在しなかったら作る)
            if (Directory.Exists(Defines.Application.AppDataPath) == false) { Directory.CreateDirectory(Defines.Application.AppDataPath); }
            // ファイル保存用の一時フォルダがあったらファイルを削除して、なかったら作る
            string saveRecFolder = Defines.Application.AppDataPath + @"\rec";
            // The rec folder is recreated on every call, so sentence files from an earlier run
            // never mix with this one.
            if (!Func.RecreateDirectory(saveRecFolder)) {
                MessageBox.Show("音声保存用の一時フォルダの作成に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Defines.ProcessResult.FAIL;
            }
            // WAV出力ならSetOutputToで指定する
            if (type == 0) {
                // On failure the method returns before any voice state is changed.
                if (vc.sapi.SetOutputToWaveFile(destFile, Handle) == false) {
                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_TXT);
                    return Defines.ProcessResult.FAIL;
                }
            }
            // 文の構造タイプ 0:日本語, 1:英語, 2:MSSP英語
            int strType = (voice_setting.so_sapi) ? 1 : 0;
            // With so_sapi set, an MSSP voice in so_englishvoice gives strType 2; this is the
            // default for sentences that the bilingual check below does not reassign.
            if (strType == 1 && MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice)) { strType = 2; }
            // 録音中でも停止せず音声生成できるようにする
            vc.prFormHandle = pr.Handle;
            vc.playStatus = (int)PlayStatus.Playing;
            vc.playMode = (int)VoiceControl.PlayMode.Sapi;
            // type 0 gives recMode 1.
            vc.sapi.recMode = type + 1;
            ArrayList al_sentences;
            // The sentence list drives both the progress bar and the numbered temporary files.
            al_sentences = vc.SplitSentence(lpszText);
            if (type == 0) {
                int i = 1;
                foreach (string str in al_sentences) { 
                    // Progress is the current number over the sentence count; with 4 sentences the
                    // first shows 25% and the fourth 100%.
                    pr.progressBarPercentage.Value = i * 100 / al_sentences.Count;
                    pr.labelPercentage.Text = pr.progressBarPercentage.Value + "%";
                    pr.Update();

                    // A blank sentence skips the i++ at the end, so it uses no file number and the
                    // next sentence reuses that number.
                    if (str.Trim() == "") { continue; }		// 空文字はスキップ 
                    // Files are named by number only, e.g. the third sentence becomes rec\3 plus
                    // the extension added per case.
                    string fileName = Defines.Application.AppDataPath + @"\rec\" + i.ToString();
                    int strTypeLocal = 0;
                    // In bilingual mode a sentence that is not Japanese goes to the English path,
                    // choosing MSSP (2) when so_spvoice is an MSSP voice and SAPI (1) otherwise;
                    // all other sentences use strType.
                    if (vc.bilingual && !vc.IsJapaneseString(str)) {
                        if (MSSPControl.IsVoiceMSSP(voice_setting.so_spvoice)) {
                            strTypeLocal = 2;
                        } else {
                            strTypeLocal = 1;
                        }
                    } else {
                        strTypeLocal = strType;
                    }
                    switch (strTypeLocal) {
                        case 0:     // 日本語の場合
                            fileName += ".wav";
                            bRecFlag = true;
                            bRecFailed = false;
                            // A run of wave-dash characters is replaced with the tag <VA9> before
                            // the sentence is written to fileName, and the length limit
                            // Defines.Application.MaxSentenceWordsOfRecText is passed along with
                            // it.
                            if (!Voice.SaveToFile(str.Replace("～～～～～～～～～～", "<VA9>"), fileName, 1, pr.Handle, 0, Defines.Application.MaxSentenceWordsOfRecText)) {
                                MessageBox.Show(this, "ファイル生成に失敗しました", "生成失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                bRecFailed = true;
                                bRecFlag = false;
                                SetFormEnabled(true, this);
                            }
                            // 開始処理が失敗した場合はここでループを抜ける
                            while (bRecFlag) {
                                // Spins while bRecFlag stays set; hiding the progress form calls
                                // vc.RecCancel on each pass but does not return, so the loop still
                                // waits for the flag to clear.
                                Application.DoEvents();
                                if (pr.Visible == false) { vc.RecCancel(); }
                            }
                            // 終了処理ができる状態ならここでループを抜ける

                            bRecFlag = false;   // ループ開始直後にループ終了側で抜けないように
                            // bRecFlagSAPI is raised before OutputSoundFile so the following loop
                            // waits for the SAPI side to finish with fileName.
                            bRecFlagSAPI = true;
                            vc.sapi.OutputSoundFile(fileName);      // ファイル生成の場合
                            while (bRecFlagSAPI) { 
                                Application.DoEvents();
                                if (pr.Visible == false) { vc.RecCancel(); return Defines.ProcessResult.CANCEL; }
                            }
                            bRecFlagSAPI = false;
                            break;
                        case 1:     // 英語の場合
                            bRecFlagSAPI = true;
                            bRecFailed = false;
                            // English through SAPI is spoken straight into the SAPI output with no
                            // temporary file, so fileName is not used here.
                            vc.sapi.Output(str);
                            Application.DoEvents();
                            while (bRecFlagSAPI) { 
                                Application.DoEvents(); 
                                if (pr.Visible == false) { vc.RecCancel(); return Defines.ProcessResult.CANCEL; }
                            }
                            bRecFlagSAPI = false;
                            
                            break;
                        case 2:     // MSSPの場合
                            fileName += ".wav";                     // MSSPはWAVにする
                            bRecFlag = true;
                            bRecFailed = false;
                            // MSSP writes the sentence to its own WAV first; recMode 1 is set
                            // before Output.
                            vc.mssp.SetOutputToWaveFile(fileName);
                            vc.mssp.recMode = 1;
                            vc.mssp.Output(str);
                            Application.DoEvents();
                            while (bRecFlag) { 
                                Application.DoEvents();
                                if (pr.Visible == false) { vc.RecCancel(); return Defines.ProcessResult.CANCEL; }
                            }
                            // The MSSP recording is cancelled once bRecFlag clears, before the
                            // finished WAV is handed to SAPI in the same way as the Japanese case.
                            vc.mssp.RecCancel();
                            bRecFlag = false;
                            bRecFlagSAPI = true;
                            vc.sapi.OutputSoundFile(fileName);
                            while (bRecFlagSAPI) {
                                Application.DoEvents();
                                if (pr.Visible == false) { vc.RecCancel(); return Defines.ProcessResult.CANCEL; }
                            }
                            bRecFlagSAPI = false;
                            break;
                    }
                    i++;
                }
                // After the last sentence this waits until SAPI stops playing, so queued output is
                // finished before both engines' recording is cancelled and OK is returned.
                while (vc.sapi.IsPlaying()) { 
                    Application.DoEvents();
                    if (pr.Visible == false) { vc.RecCancel(); return Defines.ProcessResult.CANCEL; }
                }
                vc.sapi.RecCancel();
                vc.mssp.RecCancel();
                
                return Defines.ProcessResult.OK;
            } else {    // SAPIのWAV形式出力
                return Defines.ProcessResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// components holds designer-created parts and is disposed only on an explicit dispose, not
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
