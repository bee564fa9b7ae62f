/*
 * Runs the main window's playback controls: starting, pausing, resuming and stopping speech,
 * polling its progress on a timer, seeking, moving through files, paragraphs or the shuffle order,
 * and switching between the mini and half layouts. Which file list is active depends on
 * app_setting.app_window: HalfWindow uses this form's listBoxFile, any other mode uses the
 * playlist form's list. buttonPlay_Click chooses the engine in vc.playMode and calls VoiceOutput.
 * timerPlay_Tick then compares vc's read count with playing.nProcessingTextSize, and either
 * redraws through ViewControl or drives repeat, shuffle and next by clicking the buttons. WndProc
 * receives the speech start and done messages, and xdoc2txtRunning makes a play wait for a
 * background text extraction started by SetToTextForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;

using System.IO;
using System.Threading;
using System.Collections;
using Microsoft.Win32;
using Microsoft.VisualBasic;

using JukeDoX.Functions;
using JukeDoX.Functions.Win32API;

using JukeDoX.VoiceClasses;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 再生/一時停止ボタンクリックイベント
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // The same button pauses and resumes. A true nPause routes the click to VoicePause
            // even when the status is Pause, because that test comes first. Only a stopped player
            // falls through to start a new play.
            if (playing.nPlayingFlag == (int)PlayStatus.Playing ||
                playing.nPause == true)
            {
                VoicePause();

                return;
            }
            else if (playing.nPlayingFlag == (int)PlayStatus.Pause)
            {
                VoiceResume();

                return;
            }

            // The list to play from follows the layout: the form's own list in HalfWindow,
            // otherwise the playlist form's list.
            ListBox lbox;

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                lbox = listBoxFile;
            }
            else
            {
                lbox = baseForm.playListForm.listBoxFile;
            }

            // With nothing selected the click does nothing, and the cursor stays as it was.
            if (lbox.SelectedIndex < 0)
            {
                return;
            }

            // The scroll message is only sent while the text form is shown.
            if (baseForm.textForm.Visible == true)
            {
                Point point = new Point(0, 0);

                // EM_SETSCROLLPOS (WM_USER + 222)
                User32.SendScrollPosMessage(
                    baseForm.textForm.richTextBoxMain.Handle,
                    User32.EM_SETSCROLLPOS,
                    0,
                    out point);
            }

            // Shuffle mode keeps shufflePlayIndex as a position in shuffleList, not as a list
            // index. This finds the entry holding the selected index, so that next and prev
            // continue from it. For example, with shuffleList [3,0,2,1] and file 2 selected,
            // shufflePlayIndex becomes 2. If no entry matches, shufflePlayIndex keeps its old
            // value.
            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                for (int i = 0; i < baseForm.playListForm.shuffleList.Count; i++)
                {
                    if ((int)baseForm.playListForm.shuffleList[i] == lbox.SelectedIndex)
                    {
                        baseForm.playListForm.shufflePlayIndex = i;
                        break;
                    }
                }
            }

            // While extraction is flagged as running, OpenXML and .txt files only clear the flag
            // and play at once. Other files wait on the modal processing dialog.
            if (xdoc2txtRunning == true)
            {
                if (playing.bOpenXML == true)
                {
                    xdoc2txtRunning = false;
                }
                else if (playing.FileNameExtension == ".txt")
                {
                    xdoc2txtRunning = false;
                }
                else
                {
                    // The form is disabled while the dialog is up and re-enabled on both the
                    // cancel path and the continue path. An exception from ShowDialog is swallowed
                    // and the play goes on.
                    SetFormEnabled(false, this);

                    baseForm.processingForm.mode = ProcessingMode.Playing;

                    try
                    {
                        // Cancel in the processing dialog ends the click without starting speech.
                        if (baseForm.processingForm.ShowDialog() == DialogResult.Cancel)
                        {
                            SetFormEnabled(true, this);

                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    SetFormEnabled(true, this);

                    // After the wait, the selection may no longer be the file whose extraction was
                    // awaited (xdoc2txtIndex). In that case the selected file is loaded again
                    // before playing.
                    int tempIndex = -1;

                    if (app_setting.app_window == (int)WindowType.HalfWindow)
                    {
                        tempIndex = listBoxFile.SelectedIndex;
                    }
                    else
                    {
                        tempIndex = baseForm.playListForm.listBoxFile.SelectedIndex;
                    }

                    if (tempIndex != xdoc2txtIndex)
                    {
                        baseForm.playListForm.FileListSelectedIndexChange();
                    }
                }
            }

            // The wait cursor is reset to standard when WM_SPEECH_START arrives in WndProc.
            CursorChange((int)CursorType.Wait);

            // SAPI is the default when so_sapi is set, and it is replaced by MSSP when the
            // configured English voice is an MSSP voice. With so_sapi off, Vocaloid is used.
            if (voice_setting.so_sapi == true)
            {
                vc.playMode = (int)VoiceControl.PlayMode.Sapi;
                
                if (MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice) == true)
                {
                    vc.playMode = (int)VoiceControl.PlayMode.Mssp;
                }
            }
            else
            {
                vc.playMode = (int)VoiceControl.PlayMode.Vocaloid;
            }

            // A fresh play always starts at the beginning of playing.Body: progress position 0,
            // text position 0, mode 0.
            VoiceOutput(playing.Body, 0, 0, 0);
        }

        /// <summary>
        /// カーソルの変更
        /// </summary>
        /// <param name="type"></param>
        public void CursorChange(int type)
        {
            // Sets the same cursor on this form and on each of the seven other forms held by
            // baseForm. Wait uses Cursors.AppStarting. Any other type value leaves every cursor
            // alone but is still recorded.
            if (type == (int)CursorType.Standard)
            {
                this.Cursor = Cursors.Default;
                baseForm.settingsForm.Cursor = Cursors.Default;
                baseForm.textForm.Cursor = Cursors.Default;
                baseForm.playListForm.Cursor = Cursors.Default;
                baseForm.userDicForm.Cursor = Cursors.Default;
                baseForm.processingForm.Cursor = Cursors.Default;
                baseForm.propForm.Cursor = Cursors.Default;
                baseForm.actMainForm.Cursor = Cursors.Default;
            }
            else if (type == (int)CursorType.Wait)
            {
                this.Cursor = Cursors.AppStarting;
                baseForm.settingsForm.Cursor = Cursors.AppStarting;
                baseForm.textForm.Cursor = Cursors.AppStarting;
                baseForm.playListForm.Cursor = Cursors.AppStarting;
                baseForm.userDicForm.Cursor = Cursors.AppStarting;
                baseForm.processingForm.Cursor = Cursors.AppStarting;
                baseForm.propForm.Cursor = Cursors.AppStarting;
                baseForm.actMainForm.Cursor = Cursors.AppStarting;
            }

            // cursorType is what WndProc checks, so the cursor is reset on WM_SPEECH_START only if
            // a wait cursor was set here.
            cursorType = type;
        }

        /// <summary>
        /// 再生位置と再生する文章を指定して再生する
        /// </summary>
        /// <param name="str"></param>
        /// <param name="pos"></param>
        private void playFreePosition(string str, int pos, int textPos)
        {
            // pos is in progress bar units and textPos is a character offset in the text; the
            // callers derive both from the same percentage. The text view is scrolled to its caret
            // before speech restarts.
            if (baseForm.textForm != null)
            {
                baseForm.textForm.richTextBoxMain.ScrollToCaret();
            }

            VoiceOutput(str, pos, textPos, 0);
        }

        /// <summary>
        /// 停止ボタンクリックイベント
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Stops the speech first, then restores the controls that are locked during playback.
            VoiceStop();

            ControlEnabledWhilePlaying();
        }

        /// <summary>
        /// 現在まで読んだテキストの文字列数(Unicode)
        /// </summary>
        /// <returns></returns>
        private int GetReadTextSizeA()
        {
            // The A count is the one compared with nProcessingTextSize and added to
            // nProcessingPosition for the progress bar.
            return vc.GetReadTextSizeA();
        }

        /// <summary>
        /// 現在まで読んだテキストの文字数
        /// </summary>
        /// <returns></returns>
        private int GetReadTextSizeW()
        {
            // The W count is added to nProcessingTextPosition to find the character offset that
            // gets highlighted in the rich text box.
            return vc.GetReadTextSizeW();
        }

        /// <summary>
        /// 現在読んでいるテキスト文字列
        /// </summary>
        /// <returns></returns>
        private string GetProcessingText()
        {
            return vc.GetProcessingText();
        }

        /// <summary>
        /// タイマーイベント/読み終わったかどうか判定する
        /// </summary>
        private void timerPlay_Tick(object sender, EventArgs e)
        {
            // Playback counts as finished once the A count reaches nProcessingTextSize. The cases
            // are tried in order: a played selection, repeat-one, shuffle, then plain sequential
            // order.
            if (GetReadTextSizeA() >= playing.nProcessingTextSize)
            {
                // The bar is filled before any stop or next click runs.
                progressBarTime.Value = progressBarTime.Maximum;

                // A played selection stops, and with looping on restarts the same text at its
                // stored position with PlayMode.Loop, never advancing the playlist.
                if (playing.bPlaySelected == true)
                {
                    buttonStop.PerformClick();

                    if (playing.bPlaySelectedLoop == true)
                    {
                        VoiceOutput(playing.playText, 0, playing.nProcessingTextPosition, PlayMode.Loop);
                    }
                }
                else if (app_setting.app_repeat == (int)RepeatMode.One)
                {
                    // Repeat-one stops and then plays the same selected file again from its start.
                    buttonStop.PerformClick();
                    buttonPlay.PerformClick();
                }
                else if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
                {
                    // Shuffle never ends by itself. Next always moves to the next shuffle entry
                    // and wraps around at the end.
                    buttonNext.PerformClick();
                }
                else
                {
                    ListBox lbox;

                    if (app_setting.app_window == (int)WindowType.HalfWindow)
                    {
                        lbox = listBoxFile;
                    }
                    else
                    {
                        lbox = baseForm.playListForm.listBoxFile;
                    }

                    // Sequential order: if the selection is not on the last item, go to the next
                    // one. On the last item, repeat-all stops, reselects item 0 and plays, and any
                    // other mode just stops. For example, with 5 items and index 4 selected,
                    // repeat-all wraps to 0.
                    if (lbox.SelectedIndex < lbox.Items.Count - 1)
                    {
                        buttonNext.PerformClick();
                    }
                    else if (app_setting.app_repeat == (int)RepeatMode.All)
                    {
                        buttonStop.PerformClick();

                        lbox.SelectedItems.Clear();
                        lbox.SelectedIndex = 0;

                        buttonPlay.PerformClick();
                    }
                    else
                    {
                        buttonStop.PerformClick();
                    }
                }

                return;
            }

            // The view is refreshed only on ticks before the end.
            ViewControl();
        }

        /// <summary>
        /// 現在読んでいる箇所をハイライト表示する・ステータスバーを変更する
        /// </summary>
        public void ViewControl()
        {
            // The highlight position is the start offset of the current segment plus the
            // characters read so far. For example, 120 + 35 gives 155.
            int pos = playing.nProcessingTextPosition + GetReadTextSizeW();
            string str = GetProcessingText();

            // RichTextBox counts a line break as one character, so CRLF is folded to LF to make
            // the highlight length line up with the box's text.
            str = str.Replace("\r\n", "\n");

            // The highlight is repainted only when the position moves. The old run is reset to
            // GhostWhite using the old text's length, the new run is painted yellow, and the
            // selection is then collapsed so the caret rests at pos.
            if (pos != playing.nOldPosition)
            {
                // A negative nOldPosition means nothing has been highlighted yet.
                if (playing.nOldPosition >= 0)
                {
                    baseForm.textForm.richTextBoxMain.SelectionStart = playing.nOldPosition;
                    baseForm.textForm.richTextBoxMain.SelectionLength = playing.strOldProcessingText.Length;
                    baseForm.textForm.richTextBoxMain.SelectionBackColor = Color.GhostWhite;
                }

                baseForm.textForm.richTextBoxMain.SelectionStart = pos;
                baseForm.textForm.richTextBoxMain.SelectionLength = str.Length;
                baseForm.textForm.richTextBoxMain.SelectionBackColor = Color.Yellow;
                baseForm.textForm.richTextBoxMain.SelectionLength = 0;
            }

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                textBoxReadingText.Text = str;
            }

            // Auto-scroll needs three things: the checkbox ticked, a changed position, and a
            // vertical scroll bar not already at its end. It keeps the spoken text near the
            // middle. The threshold is Height/2 minus 10 times the truncated zoom. For example, a
            // height of 400 at zoom 1 gives 190, so a point at Y 250 scrolls down 60.
            if (baseForm.textForm.checkBoxAutoScroll.Checked == true &&
                pos != playing.nOldPosition &&
                User32.IsScrollBarEnd(
                    baseForm.textForm.richTextBoxMain.Handle,
                    User32.ScrollBarKind.Vertical) == false)
            {
                Point pt = baseForm.textForm.richTextBoxMain.GetPositionFromCharIndex(pos);
                if (pt.Y > baseForm.textForm.richTextBoxMain.Height / 2 - 10 * (int)baseForm.textForm.richTextBoxMain.ZoomFactor)
                {
                    Point posScroll = baseForm.textForm.richTextBoxMain.ScrollPos;

                    int tempDif = pt.Y - (baseForm.textForm.richTextBoxMain.Height / 2 - 10 * (int)baseForm.textForm.richTextBoxMain.ZoomFactor);

                    posScroll.Y += tempDif;

                    baseForm.textForm.richTextBoxMain.ScrollPos = posScroll;
                }
                else if (pt.Y < 0)
                {
                    baseForm.textForm.richTextBoxMain.ScrollToCaret();
                }
            }

            // These values are remembered so the next tick can tell whether the position moved and
            // can un-highlight the right run.
            playing.nOldPosition = pos;
            playing.strOldProcessingText = str;

            // ProgressBar.Value throws when it is given more than Maximum, so the sum is clamped.
            if (playing.nProcessingPosition + GetReadTextSizeA() > progressBarTime.Maximum)
            {
                progressBarTime.Value = progressBarTime.Maximum;
            }
            else
            {
                progressBarTime.Value = playing.nProcessingPosition + GetReadTextSizeA();
            }

            string tempString = "";

            #region タイムの更新

            // Minutes are not capped at 59. For example, 125 s shows 02:05 and 3700 s shows 61:40,
            // and from 100 minutes the field has three digits.
            TimeSpan ts = sw.Elapsed;

            int tempMin = (int)ts.TotalSeconds / 60;
            int tempSec = (int)sw.Elapsed.TotalSeconds % 60;

            if (tempMin < 10)
            {
                tempString += "0";
            }
            tempString += tempMin.ToString() + ":";

            if (tempSec < 10)
            {
                tempString += "0";
            }
            tempString += tempSec.ToString();

            labelTime.Text = tempString;

            #endregion

            // Draws the scrolling title straight onto pictureBox1 on every tick. The background is
            // filled, the title moves 3 px left, and once it is wholly past the left edge it
            // restarts at the right edge. For example, a 150 px title restarts when titleX falls
            // below -150. Drawing through CreateGraphics is not kept when the control repaints.
            using (Graphics g = pictureBox1.CreateGraphics())
            using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(200, 220, 227)), textBrush = new SolidBrush(Color.Black))
            {
                g.FillRectangle(
                    backBrush,
                    0, 0, pictureBox1.Width, pictureBox1.Height);

                TextFormatFlags flags = TextFormatFlags.NoPadding;
                Size proposedSize = new Size(int.MaxValue, int.MaxValue);

                Size size = TextRenderer.MeasureText(
                    g,
                    playing.Title,
                    this.Font,
                    proposedSize,
                    flags);

                titleX -= 3;

                if (titleX + size.Width < 0)
                {
                    titleX = pictureBox1.Width;
                }

                g.DrawString(
                    playing.Title,
                    this.Font,
                    textBrush,
                    new PointF(titleX, 3));
            }
        }

        /// <summary>
        /// 再生バーをクリックイベント/ジャンプ再生
        /// </summary>
        private void progressBarTime_Click(object sender, EventArgs e)
        {
            // A seek needs a selected file in the active list.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                if (listBoxFile.SelectedIndex < 0)
                {
                    return;
                }
            }
            else
            {
                if (baseForm.playListForm.listBoxFile.SelectedIndex < 0)
                {
                    return;
                }
            }

            string tempText = "";

            Point point =
                progressBarTime.PointToClient(Cursor.Position);

            // The click's X is turned into a whole percentage with integer division, and that
            // percentage scales both the bar position and the character offset. For example, X 106
            // on a 424 px bar gives 25%, so a 1000-character body resumes at offset 250.
            int progressPos = (point.X * 100 / progressBarTime.Width) * progressBarTime.Maximum / 100;
            int textPos = (point.X * 100 / progressBarTime.Width) * playing.Body.Length / 100;

            // The body is read into a local before the stop click, and that copy is what gets
            // replayed.
            tempText = playing.Body;

            buttonStop.PerformClick();

            playFreePosition(tempText, progressPos, textPos);
        }

        /// <summary>
        /// 再生中に再生位置をいじる
        /// </summary>
        /// <param name="textPos"></param>
        public void movePlay(int textPos)
        {
            // Does the reverse of a bar click: it turns a character offset into a percentage and
            // then into bar units. For example, offset 250 of 1000 is 25%, which is 100 on a bar
            // with Maximum 400.
            string tempText = playing.Body;

            int percent = textPos * 100 / playing.Body.Length;

            int progressPos = progressBarTime.Maximum * percent / 100;

            // Stop is clicked before restarting, so only one play runs at a time.
            buttonStop.PerformClick();

            playFreePosition(tempText, progressPos, textPos);
        }

        /// <summary>
        /// WndProcをオーバーライドしてメッセージを受け取る
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Speech done: if paused, the pause flag is cleared and the controls are unlocked.
                // vc.SpeakCompleted runs only when WParam is 0.
                case Defines.Message.WM_SPEECH_DONE:

                    if (playing.nPlayingFlag == (int)PlayStatus.Pause)
                    {
                        playing.nPause = false;
                        ChangeControlsWhilePlaying(false);
                    }

                    if (m.WParam.ToInt32() == 0) vc.SpeakCompleted();
                    break;

                // A display change reapplies the current layout, which also resets every control
                // position.
                case 0x007E: // WM_DISPLAYCHANGE

                    ChangeWindowSize(app_setting.app_window);

                    break;

                // The first speech start after a play click swaps the wait cursor back to the
                // normal one.
                case Defines.Message.WM_SPEECH_START:

                    if (cursorType == (int)CursorType.Wait)
                    {
                        CursorChange((int)CursorType.Standard);
                    }

                    break;
            }

            // Every message, including those handled above, still goes to the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 前のファイルまたは段落を開くイベント
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            ListBox lboxFile;
            ListBox lboxParagraph;

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                lboxFile = listBoxFile;
                lboxParagraph = listBoxParagraph;
            }
            else
            {
                lboxFile = baseForm.playListForm.listBoxFile;
                lboxParagraph = baseForm.playListForm.listBoxParagraph;
            }

            if (lboxFile == null || listBoxParagraph == null)
            {
                return;
            }

            // The progress timer is halted while a play is active, before the selection moves.
            if (playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                timerPlay.Stop();
            }

            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                // An empty shuffle table makes prev do nothing.
                if (baseForm.playListForm.shuffleList.Count == 0)
                {
                    return;
                }

                // Stepping back wraps: from position 0, or from an unset -1, it goes to the last
                // entry. For example, with 4 entries, 0 becomes 3. The file list then selects the
                // index stored at that entry.
                if (baseForm.playListForm.shufflePlayIndex < 0)
                {
                    baseForm.playListForm.shufflePlayIndex = baseForm.playListForm.shuffleList.Count - 1;
                }
                else if (baseForm.playListForm.shufflePlayIndex > 0)
                {
                    baseForm.playListForm.shufflePlayIndex--;
                }
                else
                {
                    baseForm.playListForm.shufflePlayIndex = baseForm.playListForm.shuffleList.Count - 1;
                }

                lboxFile.SelectedItems.Clear();
                lboxFile.SelectedIndex = (int)baseForm.playListForm.shuffleList[baseForm.playListForm.shufflePlayIndex];
            }
            else
            {
                // In paragraph reading mode prev moves the paragraph list; otherwise it moves the
                // file list.
                if (playing.PlayMode == (int)TypeMode.paragraphRead)
                {
                    int selectedIndex = 0;

                    // With several items selected, the first selected index is the starting point.
                    if (lboxParagraph.SelectedItems.Count > 0)
                    {
                        selectedIndex = lboxParagraph.SelectedIndices[0];
                    }
                    else
                    {
                        selectedIndex = lboxParagraph.SelectedIndex;
                    }

                    lboxParagraph.SelectedItems.Clear();

                    // No selection, or the first item, wraps to the last item. On an empty list
                    // that is -1, which clears the selection.
                    if (selectedIndex < 0)
                    {
                        lboxParagraph.SelectedIndex = lboxParagraph.Items.Count - 1;
                    }
                    else if (selectedIndex > 0)
                    {
                        lboxParagraph.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        lboxParagraph.SelectedIndex = lboxParagraph.Items.Count - 1;
                    }
                }
                else
                {
                    int selectedIndex = 0;

                    if (lboxFile.SelectedItems.Count > 0)
                    {
                        selectedIndex = lboxFile.SelectedIndices[0];
                    }
                    else
                    {
                        selectedIndex = lboxFile.SelectedIndex;
                    }

                    lboxFile.SelectedItems.Clear();

                    if (selectedIndex < 0)
                    {
                        lboxFile.SelectedIndex = lboxFile.Items.Count - 1;
                    }
                    else if (selectedIndex > 0)
                    {
                        lboxFile.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        lboxFile.SelectedIndex = lboxFile.Items.Count - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 次のファイルまたは段落を開くイベント
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            ListBox lboxFile;
            ListBox lboxParagraph;

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                lboxFile = listBoxFile;
                lboxParagraph = listBoxParagraph;
            }
            else
            {
                lboxFile = baseForm.playListForm.listBoxFile;
                lboxParagraph = baseForm.playListForm.listBoxParagraph;
            }

            if (lboxFile == null || listBoxParagraph == null)
            {
                return;
            }

            // Unlike prev, next returns on an empty file list, even in paragraph mode.
            if (lboxFile.Items.Count == 0)
            {
                return;
            }

            if (playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                timerPlay.Stop();
            }

            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                // An unset -1 starts at entry 0, and stepping past the last entry wraps to 0. For
                // example, with 4 entries, 3 becomes 0.
                if (baseForm.playListForm.shufflePlayIndex < 0)
                {
                    baseForm.playListForm.shufflePlayIndex = 0;
                }
                else if (baseForm.playListForm.shufflePlayIndex < baseForm.playListForm.shuffleList.Count - 1)
                {
                    baseForm.playListForm.shufflePlayIndex++;
                }
                else
                {
                    baseForm.playListForm.shufflePlayIndex = 0;
                }

                lboxFile.SelectedItems.Clear();
                lboxFile.SelectedIndex = (int)baseForm.playListForm.shuffleList[baseForm.playListForm.shufflePlayIndex];
            }
            else
            {
                if (playing.PlayMode == (int)TypeMode.paragraphRead)
                {
                    int selectedIndex = 0;

                    if (lboxParagraph.SelectedItems.Count > 0)
                    {
                        selectedIndex = lboxParagraph.SelectedIndices[0];
                    }
                    else
                    {
                        selectedIndex = lboxParagraph.SelectedIndex;
                    }

                    lboxParagraph.SelectedItems.Clear();

                    // No selection starts at the first paragraph, and the last paragraph wraps to
                    // the first.
                    if (selectedIndex < 0)
                    {
                        lboxParagraph.SelectedIndex = 0;
                    }
                    else if (selectedIndex < lboxParagraph.Items.Count - 1)
                    {
                        lboxParagraph.SelectedIndex = selectedIndex + 1;
                    }
                    else
                    {
                        lboxParagraph.SelectedIndex = 0;
                    }
                }
                else
                {
                    int selectedIndex = 0;

                    if (lboxFile.SelectedItems.Count > 0)
                    {
                        selectedIndex = lboxFile.SelectedIndices[0];
                    }
                    else
                    {
                        selectedIndex = lboxFile.SelectedIndex;
                    }

                    lboxFile.SelectedItems.Clear();

                    // No selection starts at the first file, and the last file wraps to the first.
                    if (selectedIndex < 0)
                    {
                        lboxFile.SelectedIndex = 0;
                    }
                    else if (selectedIndex < lboxFile.Items.Count - 1)
                    {
                        lboxFile.SelectedIndex = selectedIndex + 1;
                    }
                    else
                    {
                        lboxFile.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 表示➝設定を表示するイベント
        /// </summary>
        private void ToolStripMenuItem_Settings_Click(object sender, EventArgs e)
        {
            baseForm.settingsForm.Show();
        }

        /// <summary>
        /// メニュー→終了イベント
        /// </summary>
        private void ToolStripMenuItem_Quit_Click(object sender, EventArgs e)
        {
            // Closing goes through MainForm_FormClosed, which saves the playlist and the window
            // positions.
            Close();
        }

        /// <summary>
        /// ファイルが閉じられた時のイベント
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The temporary text entry is looked up as a DictionaryEntry pairing the temp file
            // path with its display name, and it is removed from the active list.
            string tempFilePath = Defines.Application.AppDataPath + "\\" + Defines.Application.TemporaryFile;

            DictionaryEntry tempDictionaryEntry = new DictionaryEntry();

            tempDictionaryEntry.Key = tempFilePath;
            tempDictionaryEntry.Value = Defines.Application.TemporaryName;

            ListBox listBoxMain;

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                listBoxMain = listBoxFile;
            }
            else
            {
                listBoxMain = baseForm.playListForm.listBoxFile;
            }

            int tempIndex = Func.SearchTemporaryText(
                tempDictionaryEntry,
                listBoxMain);

            if (tempIndex >= 0)
            {
                listBoxMain.Items.RemoveAt(tempIndex);
            }

            // The temp file is deleted whether or not a list entry was found.
            if (File.Exists(tempFilePath) == true)
            {
                File.Delete(tempFilePath);
            }

            // The playlist is saved after the temporary entry has been removed, so that entry is
            // not written out.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                Func.SavePlayList(listBoxFile, 0);
            }
            else
            {
                Func.SavePlayList(baseForm.playListForm.listBoxFile, 0);
            }

            //ウインドウサイズを記憶させる
            Properties.Settings.Default.main_left = this.Left;
            Properties.Settings.Default.main_top = this.Top;

            Properties.Settings.Default.text_left = baseForm.textForm.Left;
            Properties.Settings.Default.text_top = baseForm.textForm.Top;

            Properties.Settings.Default.text_width = baseForm.textForm.Width;
            Properties.Settings.Default.text_height = baseForm.textForm.Height;

            Properties.Settings.Default.playlist_left = baseForm.playListForm.Left;
            Properties.Settings.Default.playlist_top = baseForm.playListForm.Top;

            Properties.Settings.Default.playlist_width = baseForm.playListForm.Width;
            Properties.Settings.Default.playlist_height = baseForm.playListForm.Height;

            Properties.Settings.Default.Save();

            // Any running extraction thread is aborted and its process killed. Any exception here
            // is swallowed, for example when the process exits between the HasExited check and
            // Kill.
            try
            {
                if (xdoc2txtThread != null && xdoc2txtThread.IsAlive == true)
                {
                    xdoc2txtThread.Abort();
                }

                if (processXdoc2txt != null && processXdoc2txt.HasExited == false)
                {
                    processXdoc2txt.Kill();
                    processXdoc2txt.Close();
                    processXdoc2txt.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// プレイリストを表示するボタンイベント
        /// </summary>
        private void buttonPlaylist_Click(object sender, EventArgs e)
        {
            // Toggles the playlist window. The same form instance is hidden and shown again.
            if (baseForm.playListForm.Visible == true)
            {
                baseForm.playListForm.Hide();
            }
            else
            {
                baseForm.playListForm.Show();
            }
        }

        /// <summary>
        /// 読み上げテキスト表示ボタンイベント
        /// </summary>
        private void buttonText_Click(object sender, EventArgs e)
        {
            if (baseForm.textForm.Visible == true)
            {
                baseForm.textForm.Hide();
            }
            else
            {
                baseForm.textForm.Show();
            }
        }

        /// <summary>
        /// プレイリストをドッキングするメソッド
        /// </summary>
        private void playListFormDocking()
        {
            // Docking is skipped in HalfWindow, where the lists live inside the main form.
            // Otherwise the playlist window sits under the main window, left edges aligned.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                return;
            }

            if (baseForm.playListForm == null)
            {
                return;
            }

            baseForm.playListForm.Left = Left;
            baseForm.playListForm.Top = Bottom;
        }

        /// <summary>
        /// 読み上げテキストをドッキングするメソッド
        /// </summary>
        private void textFormDocking()
        {
            // The text window is placed to the right of the main window, top edges aligned.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                return;
            }

            if (baseForm.textForm == null)
            {
                return;
            }

            baseForm.textForm.Left = Right;
            baseForm.textForm.Top = Top;
        }

        /// <summary>
        /// タイマーイベント/MiniWindow専用タイトルスクロール
        /// </summary>
        private void timerTitleWait_Tick(object sender, EventArgs e)
        {
            // A one-shot timer: it draws the title at a fixed spot once, on the same background as
            // the scrolling title, and then stops itself.
            using (Graphics g = pictureBox1.CreateGraphics())
            using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(200, 220, 227)), textBrush = new SolidBrush(Color.Black))
            {
                g.FillRectangle(
                    backBrush,
                    0, 0, pictureBox1.Width, pictureBox1.Height);

                g.DrawString(
                    playing.Title,
                    this.Font,
                    textBrush,
                    new PointF(3, 3));
            }

            timerTitleWait.Stop();
        }

        /// <summary>
        /// リピート表示ボタンイベント
        /// </summary>
        private void buttonRepeat_Click(object sender, EventArgs e)
        {
            // Repeat and shuffle exclude each other, so shuffle is turned off first. Repeat then
            // cycles Normal, One, All and back to Normal, and any other stored value goes to
            // Normal.
            ShuffleSetting((int)ShuffleMode.Normal);

            if (app_setting.app_repeat == (int)RepeatMode.Normal)
            {
                RepeatSetting((int)RepeatMode.One);
            }
            else if (app_setting.app_repeat == (int)RepeatMode.One)
            {
                RepeatSetting((int)RepeatMode.All);
            }
            else
            {
                RepeatSetting((int)RepeatMode.Normal);
            }
        }

        /// <summary>
        /// リピート設定メソッド
        /// </summary>
        /// <param name="mode">リピートモード</param>
        private void RepeatSetting(int mode)
        {
            // The setting is saved right away and the button image follows it.
            app_setting.app_repeat = mode;
            app_setting.SettingSave();

            ImageChangeRepeat();
        }

        /// <summary>
        /// シャッフル表示ボタンイベント
        /// </summary>
        private void buttonShuffle_Click(object sender, EventArgs e)
        {
            // Turning shuffle on or off always resets repeat to Normal. The shuffle table is
            // rebuilt only when shuffle is turned on.
            RepeatSetting((int)RepeatMode.Normal);

            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                ShuffleSetting((int)ShuffleMode.Normal);
            }
            else
            {
                ShuffleSetting((int)ShuffleMode.Shuffle);
                baseForm.playListForm.MakeShuffleTable();
            }
        }

        /// <summary>
        /// シャッフル設定メソッド
        /// </summary>
        /// <param name="mode">シャッフルモード</param>
        private void ShuffleSetting(int mode)
        {
            app_setting.app_shuffle = mode;
            app_setting.SettingSave();

            ImageChangeShuffle();
        }

        /// <summary>
        /// ウインドウのサイズを変更するメニューアイテムイベント
        /// </summary>
        private void ToolStripMenuItem_SizeChange_Click(object sender, EventArgs e)
        {
            // Switching layouts moves every list entry into the other layout's list box and clears
            // the source. Each item must be a DictionaryEntry, since foreach casts every one.
            if (baseForm.playListForm.Visible == true)
            {
                baseForm.playListForm.Hide();
            }

            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                int tempIndex = listBoxFile.SelectedIndex;

                baseForm.playListForm.listBoxFile.Items.Clear();
                
                if (listBoxFile.Items.Count > 0)
                {
                    foreach (DictionaryEntry entry in listBoxFile.Items)
                    {
                        baseForm.playListForm.listBoxFile.Items.Add(entry);
                    }
                }
                
                listBoxFile.Items.Clear();

                // The mode is stored before ChangeWindowSize so that both agree. It is saved to
                // settings at the end.
                app_setting.app_window = (int)WindowType.MiniWindow;

                ChangeWindowSize((int)WindowType.MiniWindow);

                // The old selection index is restored in the new list. bNotRead is true only while
                // that index is assigned.
                if (tempIndex >= 0)
                {
                    bNotRead = true;
                    baseForm.playListForm.listBoxFile.SelectedIndex = tempIndex;
                    bNotRead = false;
                }
            }
            else
            {
                int tempIndex = baseForm.playListForm.listBoxFile.SelectedIndex;

                listBoxFile.Items.Clear();
                
                if (baseForm.playListForm.listBoxFile.Items.Count > 0)
                {
                    foreach (DictionaryEntry entry in baseForm.playListForm.listBoxFile.Items)
                    {
                        listBoxFile.Items.Add(entry);
                    }
                }
                
                baseForm.playListForm.listBoxFile.Items.Clear();

                app_setting.app_window = (int)WindowType.HalfWindow;

                ChangeWindowSize((int)WindowType.HalfWindow);

                if (tempIndex >= 0)
                {
                    bNotRead = true;
                    listBoxFile.SelectedIndex = tempIndex;
                    bNotRead = false;
                }
            }

            app_setting.SettingSave();
        }

        /// <summary>
        /// ウインドウのサイズを変更/FormWindowStateChanged時
        /// </summary>
        private void ChangeWindowSize(int mode)
        {
            if (mode == (int)WindowType.MiniWindow)
            {
                // The height of menuStripMain is read after this first resize, and its excess over
                // 26 px shifts every control down. For example, a 50 px menu adds 24.
                this.Size = new Size(360, 205);

                int tempMenuHeight = menuStripMain.Height - 26;

                this.Size = new Size(360, 205 + tempMenuHeight);

                buttonPlaylist.Location = new Point(7, 35 + tempMenuHeight);

                buttonText.Location = new Point(7, 57 + tempMenuHeight);
                buttonText.Size = new Size(58, 22);
                buttonText.Image = Properties.Resources.ImageTextSmall;

                progressBarTime.Location = new Point(10, 96 + tempMenuHeight);
                progressBarTime.Size = new Size(335, 10);

                buttonNext.Location = new Point(238, 58 + tempMenuHeight);

                buttonPrev.Location = new Point(71, 58 + tempMenuHeight);

                buttonStop.Location = new Point(182, 58 + tempMenuHeight);

                buttonPlay.Location = new Point(127, 58 + tempMenuHeight);

                trackBarSpeed.Location = new Point(230, 150 + tempMenuHeight);
                trackBarSpeed.Size = new Size(123, 22);

                pictureBox1.Location = new Point(75, 33 + tempMenuHeight);

                labelTime.Location = new Point(310, 67 + tempMenuHeight);

                buttonRepeat.Location = new Point(274, 110 + tempMenuHeight);
                buttonShuffle.Location = new Point(310, 110 + tempMenuHeight);

                pictureBoxBackground.Image = Properties.Resources.ImageBackgroundSmall;
                pictureBoxBackground.Location = new Point(0, 24 + tempMenuHeight);

                // labelTime is moved onto the background picture. Its Y is turned into coordinates
                // inside that picture: 67+t minus 24+t always gives 43, whatever the menu offset
                // is.
                labelTime.Parent = pictureBoxBackground;
                labelTime.Location = new Point(labelTime.Location.X, labelTime.Location.Y - pictureBoxBackground.Location.Y);

                ToolStripMenuItem_SizeChange.Text = "通常サイズに戻す(&S)";

                textBoxTitle.Visible = false;
                textBoxParagraphName.Visible = false;
                textBoxReadingText.Visible = false;

                buttonRecFile.Visible = false;
                buttonRecParagraph.Visible = false;
                buttonDeleteFile.Visible = false;

                labelChapter.Visible = false;
                labelChapterString.Visible = false;
                labelTimeString.Visible = false;

                listBoxFile.Visible = false;
                listBoxParagraph.Visible = false;

                buttonMaxUp.Visible = false;
                buttonMaxDown.Visible = false;

                buttonUp.Visible = false;
                buttonDown.Visible = false;

                labelTitle.Visible = false;
                labelParagraph.Visible = false;
                labelReadingText.Visible = false;

                //ミニウインドウサイズにした時に必要な処理
                pictureBox1.Visible = true;
                buttonPlaylist.Visible = true;
                ToolStripMenuItem_PlayListForm.Enabled = true;
            }
            else
            {
                // The half layout uses fixed sizes and positions with no menu height offset.
                this.Size = new Size(700, 638);

                progressBarTime.Location = new Point(138, 257);
                progressBarTime.Size = new Size(424, 10);

                trackBarSpeed.Location = new Point(556, 293);

                labelTime.Location = new Point(628, 255);
                labelTimeString.Location = new Point(570, 255);

                listBoxParagraph.Location = new Point(341, 357);
                textBoxParagraphName.Location = new Point(149, 145);
                listBoxFile.Location = new Point(20, 357);
                textBoxTitle.Location = new Point(149, 108);
                textBoxReadingText.Location = new Point(149, 175);

                buttonRecFile.Location = new Point(296, 583);
                buttonDeleteFile.Location = new Point(264, 583);
                buttonRecParagraph.Location = new Point(646, 583);

                labelChapterString.Location = new Point(570, 144);
                labelChapter.Location = new Point(627, 144);

                buttonUp.Location = new Point(310, 439);
                buttonDown.Location = new Point(310, 465);

                buttonMaxUp.Location = new Point(310, 413);
                buttonMaxDown.Location = new Point(310, 491);

                buttonMenuHide.Location = new Point(647, 24);

                buttonShuffle.Location = new Point(420, 279);

                pictureBox1.Location = new Point(428, 28);

                buttonNext.Location = new Point(305, 279);

                buttonText.Location = new Point(44, 253);
                buttonText.Size = new Size(57, 60);
                buttonText.Image = Properties.Resources.ImageText;

                buttonPrev.Location = new Point(138, 279);

                buttonStop.Location = new Point(249, 279);

                buttonRepeat.Location = new Point(384, 279);

                buttonPlay.Location = new Point(194, 279);

                trackBarSpeed.Size = new Size(123, 28);

                pictureBox1.Visible = false;
                buttonPlaylist.Visible = false;
                ToolStripMenuItem_PlayListForm.Enabled = false;

                textBoxTitle.Visible = true;
                textBoxParagraphName.Visible = true;
                textBoxReadingText.Visible = true;

                buttonRecFile.Visible = true;
                buttonRecParagraph.Visible = true;
                buttonDeleteFile.Visible = true;

                labelChapter.Visible = true;
                labelChapterString.Visible = true;
                labelTimeString.Visible = true;

                listBoxFile.Visible = true;
                listBoxParagraph.Visible = true;

                buttonMaxUp.Visible = true;
                buttonMaxDown.Visible = true;

                buttonUp.Visible = true;
                buttonDown.Visible = true;

                labelTitle.Visible = true;
                labelParagraph.Visible = true;
                labelReadingText.Visible = true;

                pictureBoxBackground.Image = Properties.Resources.ImageBackground;
                pictureBoxBackground.Location = new Point(0, 24);

                ToolStripMenuItem_SizeChange.Text = "ミニサイズに変更(&S)";

                // Each label is placed in form coordinates just above and then turned into picture
                // coordinates by subtracting 24. For example, 255 becomes 231. Because the
                // location is set fresh before each subtraction, repeated calls do not pile up the
                // offset.
                labelChapterString.Parent = pictureBoxBackground;
                labelChapterString.Location = new Point(labelChapterString.Location.X, labelChapterString.Location.Y - pictureBoxBackground.Location.Y);

                labelChapter.Parent = pictureBoxBackground;
                labelChapter.Location = new Point(labelChapter.Location.X, labelChapter.Location.Y - pictureBoxBackground.Location.Y);

                labelTimeString.Parent = pictureBoxBackground;
                labelTimeString.Location = new Point(labelTimeString.Location.X, labelTimeString.Location.Y - pictureBoxBackground.Location.Y);

                labelTime.Parent = pictureBoxBackground;
                labelTime.Location = new Point(labelTime.Location.X, labelTime.Location.Y - pictureBoxBackground.Location.Y);
            }

            // The repeat and shuffle images are refreshed after the buttons move.
            ImageChangeRepeat();
            ImageChangeShuffle();

            this.Refresh();
        }

        /// <summary>
        /// ファイルリストアイテムが選択された時のイベント
        /// </summary>
        private void listBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new file index reloads through the playlist form. Clicking the same file again
            // reloads only when paragraphs are selected, and that click drops the paragraph
            // selection.
            if (nowSelectedFileIndex != listBoxFile.SelectedIndex)
            {
                baseForm.playListForm.FileListSelectedIndexChange();
                nowSelectedFileIndex = listBoxFile.SelectedIndex;
            }
            else
            {
                if (listBoxParagraph.SelectedItems.Count > 0)
                {
                    listBoxParagraph.SelectedItems.Clear();
                    baseForm.playListForm.FileListSelectedIndexChange();
                }
            }
        }

        /// <summary>
        /// 段落リストアイテムが選択された時のイベント
        /// </summary>
        private void listBoxParagraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A reload happens when either the first selected index or the number of selected
            // items changes. For example, extending a selection from paragraph 2 to paragraphs 2
            // to 4 keeps index 2 but changes the count from 1 to 3.
            if (nowSelectedParagraphIndex != listBoxParagraph.SelectedIndex ||
                nowSelectedParagraphIndexCount != listBoxParagraph.SelectedIndices.Count)
            {
                baseForm.playListForm.ParagraphListSelectedIndexChange();
                nowSelectedParagraphIndex = listBoxParagraph.SelectedIndex;
                nowSelectedParagraphIndexCount = listBoxParagraph.SelectedIndices.Count;
            }
        }

        /// <summary>
        /// 読み上げテキスト画面にセットする
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="index">ファイルリストボックスのインデックス</param>
        public void SetToTextForm(string fileName, int index)
        {
            // Any earlier extraction is aborted before a new file is loaded, so only one thread
            // and one process are live. Errors while stopping them are ignored.
            try
            {
                if (xdoc2txtThread != null && xdoc2txtThread.IsAlive == true)
                {
                    xdoc2txtThread.Abort();
                }

                if (processXdoc2txt != null && processXdoc2txt.HasExited == false)
                {
                    processXdoc2txt.Kill();
                    processXdoc2txt.Close();
                    processXdoc2txt.Dispose();
                }
            }
            catch (Exception)
            {
            }

            // The extension test is case-sensitive, so ".TXT" takes the extraction path.
            if (Path.GetExtension(fileName) == ".txt")
            {
                // Plain text is decoded by TxtEnc with Codec set to "unicode" and shown right away
                // on this thread.
                using (TxtEnc txtEnc = new TxtEnc())
                {
                    txtEnc.SetFromTextFile(fileName);

                    txtEnc.Codec = "unicode";

                    xdoc2txtString = txtEnc.Text;
                }

                setTextForm();
            }
            else
            {
                // Other files show a loading placeholder while the background thread extracts the
                // text.
                baseForm.textForm.richTextBoxMain.Text = "読み込み中です...";
                
                xdoc2txtGetTextOnly = false;
                // xdoc2txtIndex is what buttonPlay_Click compares with the current selection after
                // waiting for this extraction.
                xdoc2txtIndex = index;
                xdoc2txtFileName = fileName;
                xdoc2txtThread = new Thread(new ThreadStart(processXdoc2txtThread));
                // Set before the thread runs, so a quick extraction that clears it again cannot
                // slip past FileListSelectedIndexChange's wait for it.
                xdoc2txtRunning = true;
                xdoc2txtThread.Start();
            }
        }
    }
}
