/*
 * Drives sentence-by-sentence reading and recording on top of FSControl, stepping through its
 * split_str array with its readingPosition index. Reading runs as a chain. Start or Resume calls
 * SpeakCurrent, Speak hands one sentence to the standard, SAPI or MSSP engine and sets speaking,
 * and each SpeakCompleted call from the main window advances readingPosition to the next non-blank
 * sentence until the array runs out. Halt silences all three engines and clears speaking, so a
 * late completion is ignored. SaveToFile instead loops synchronously over the sentences, pumping
 * messages until the progress dialog clears the main form's recording flag for each one.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using JukeDoX.Forms;
using JukeDoX.Settings;

namespace JukeDoX.VoiceClasses
{
    /// <summary>
    /// 文章を文に分けて一文ずつ読み上げる。一文を話し終えた知らせ (WM_SPEECH_DONE) をメインウィンドウが
    /// SpeakCompleted に渡すと、次の文へ進む。標準音声 (FSControl) と SAPI・MSSP の音声を playMode で使い分ける。
    /// </summary>
    public class VoiceControl : FSControl
    {
        /// <summary>
        /// 読み上げに使うエンジン (playMode)
        /// </summary>
        public enum PlayMode
        {
            Vocaloid = 0,   // 標準音声
            Sapi = 1,       // SAPI
            Mssp = 2,       // Microsoft Speech Platform
        }

        /// <summary>
        /// Holds a VoiceControl.PlayMode value as an int. It is set in the constructor from the
        /// saved settings.
        /// </summary>
        public int playMode;
        public int playStatus;          // PlayStatus (停止・再生・一時停止)
        public IntPtr prFormHandle;     // 録音中に知らせを受ける進捗ダイアログ
        public SAPIControl sapi;
        public MSSPControl mssp;

        MainForm mainForm;
        bool speaking;                  // 話し始めた文の知らせをまだ受けていない

        // 文の終わり: 。．！？!? の並び、または改行
        static readonly Regex sentence = new Regex(@"[^。．！？!?\r\n]*(?:[。．！？!?]+|\r\n|\r|\n)|[^。．！？!?\r\n]+");

        // 日本語の文字: CJK の記号・句読点、かな、漢字、全角・半角形
        static readonly Regex japanese = new Regex(@"[\u3000-\u30FF\u3400-\u9FFF\uF900-\uFAFF\uFF00-\uFFEF]");

        public VoiceControl(string voiceAppData, string commonAppData, IntPtr hWnd, VoiceSetting voice_setting, MainForm _mainForm)
            : base(voiceAppData, commonAppData, hWnd)
        {
            mainForm = _mainForm;
            // The lambdas read prFormHandle only when called. SaveToFile can therefore set the
            // dialog handle later, and the engines' completion handlers still reach that dialog.
            sapi = new SAPIControl(hWnd, () => prFormHandle);
            mssp = new MSSPControl(hWnd, () => prFormHandle);

            // 保存されている音声の設定を使う (設定画面の「適用」と同じ)
            SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed, voice_setting.so_intonation, voice_setting.so_pitch, voice_setting.so_fast, voice_setting.so_basespeed);
            SetFSVoiceVolume(voice_setting.so_volume);
            SetFSSignMode(voice_setting.rd_symbol);
            SetSAPIVoiceName(voice_setting.so_spvoice);
            SetSAPIVoiceRate(voice_setting.so_sprate);
            SetSAPIVoiceVolume(voice_setting.so_spvolume);
            englishvoice = voice_setting.so_spvoice;
            bilingual = voice_setting.so_bilingual;
            // When so_sapi is false, the standard voice is used whatever so_englishvoice holds.
            // Otherwise, an English voice name found among the Speech Platform voices selects
            // MSSP, and any other name selects SAPI.
            if (!voice_setting.so_sapi)
            {
                playMode = (int)PlayMode.Vocaloid;
            }
            else if (MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
            {
                playMode = (int)PlayMode.Mssp;
            }
            else
            {
                playMode = (int)PlayMode.Sapi;
            }
        }

        #region 文の分割
        /// <summary>
        /// text を文に分ける。各文は終わりの文字 (。．！？!? または改行) を含み、つなげると text に戻る。
        /// </summary>
        public ArrayList SplitSentence(string text)
        {
            ArrayList list = new ArrayList();
            // Example: "はい。いいえ\n" gives "はい。" and "いいえ\n". Text with no end mark at all becomes
            // one item through the second alternative, and an empty string gives an empty list.
            foreach (Match m in sentence.Matches(text))
            {
                list.Add(m.Value);
            }
            return list;
        }

        /// <summary>
        /// text を区切り (正規表現) のどれかで分ける。各部分は終わりの区切りを含み、つなげると text に戻る。
        /// </summary>
        public static ArrayList SplitSeparatedValues(string text, ArrayList separators)
        {
            string[] seps = (string[])separators.ToArray(typeof(string));
            ArrayList list = new ArrayList();
            // The separators are joined as regex alternatives without escaping, so each must be a
            // valid pattern. The lazy .*? stops at the earliest separator, and (?s) lets . cross
            // line breaks. Example: "a,b;c" with "," and ";" gives "a,", "b;" and "c", where the
            // last item comes from the .+ alternative.
            foreach (Match m in Regex.Matches(text, "(?s).*?(?:" + string.Join("|", seps) + ")|.+"))
            {
                list.Add(m.Value);
            }
            return list;
        }

        /// <summary>
        /// str に日本語の文字があるか (英文にも入ることのある ’ 全角空白 ！ ？ は数えない)
        /// </summary>
        public bool IsJapaneseString(string str)
        {
            // The characters matched by the removal pattern are stripped first, so they never
            // count as Japanese.
            return japanese.IsMatch(Regex.Replace(str, Defines.Application.ExplodeWordOnEnglishStringCheck, ""));
        }
        #endregion

        #region 読み上げ
        /// <summary>
        /// split_str の readingPosition + pos 番目の文から読み上げる。
        /// </summary>
        public void Start(int pos)
        {
            // Halt runs first, so a sentence still being spoken is cancelled and its completion
            // ignored before the position moves.
            Halt();
            // pos is relative to the current sentence. Start(0) begins with the current sentence,
            // and Start(2) begins two sentences further on.
            readingPosition += pos;
            playStatus = (int)PlayStatus.Playing;
            SpeakCurrent();
        }

        /// <summary>
        /// 一文を話し終えた (WM_SPEECH_DONE)。読み上げ中なら次の文へ進む。
        /// </summary>
        public void SpeakCompleted()
        {
            // Drops completions that arrive after Halt, or when no sentence was started, so one
            // done message advances at most one sentence.
            if (!speaking) { return; }
            speaking = false;
            // 一時停止中に一文だけ読んだときは、その文に留まる
            if (playStatus != (int)PlayStatus.Playing) { return; }
            readingPosition++;
            SpeakCurrent();
        }

        public new void Stop()
        {
            playStatus = (int)PlayStatus.Stop;
            Halt();
        }

        public new void Pause()
        {
            playStatus = (int)PlayStatus.Pause;
            // All three engines are paused, because any of them may be speaking the current
            // sentence, such as SAPI for an English sentence in bilingual mode.
            base.Pause();
            sapi.Pause();
            mssp.Pause();
        }

        public new void Resume()
        {
            playStatus = (int)PlayStatus.Playing;
            base.Resume();
            sapi.Resume();
            mssp.Resume();
            // 話しかけの文がなければ (一時停止中に一文だけ読んだ後など) 今の文から読む
            if (!speaking) { SpeakCurrent(); }
        }

        /// <summary>
        /// 一つ前の空でない文へ移る (改行だけの項目は飛ばす)。移れたら true。play なら移った文から読む。
        /// </summary>
        public bool ReadPreviousPosition(bool play)
        {
            int previous = readingPosition - 1;
            // Example: with items "A。", "\n", "B。" and readingPosition 2, the blank item at index
            // 1 is skipped and readingPosition becomes 0.
            while (previous >= 0 && split_str[previous].Trim().Length == 0) { previous--; }
            if (previous < 0) { return false; }
            readingPosition = previous;
            if (play) { ReadCurrentPosition(); }
            return true;
        }

        /// <summary>
        /// 一つ後の文へ移る。移れたら true。play なら移った文から読む。
        /// </summary>
        public bool ReadNextPosition(bool play)
        {
            // Returns false at the last index, and also for an empty array, where Length - 1 is
            // -1. Blank items are not skipped here; SpeakCurrent skips them only while playing.
            if (readingPosition >= split_str.Length - 1) { return false; }
            readingPosition++;
            if (play) { ReadCurrentPosition(); }
            return true;
        }

        /// <summary>
        /// 今の文から読み直す。一時停止中はその一文だけを読む。
        /// </summary>
        public void ReadCurrentPosition()
        {
            // Halt returns every engine to the speaker and clears speaking, so the sentence below
            // starts from a silent state.
            Halt();
            if (playStatus == (int)PlayStatus.Playing)
            {
                SpeakCurrent();
            }
            else if (split_str[readingPosition].Trim().Length > 0)
            {
                // When paused or stopped, this single sentence is spoken with speaking set.
                // SpeakCompleted then clears the flag without advancing, because playStatus is not
                // Playing.
                Speak(split_str[readingPosition]);
            }
        }

        /// <summary>
        /// 読み終えた文の UTF-16 のバイト数 (読み終わると文章全体のバイト数)
        /// </summary>
        public int GetReadTextSizeA()
        {
            // UTF-16 は一文字 (コード単位) 2 バイト
            return GetReadTextSizeW() * 2;
        }

        /// <summary>
        /// 読み終えた文の文字数 (今の文の文章の中での位置)
        /// </summary>
        public int GetReadTextSizeW()
        {
            int size = 0;
            // Because the items join back into the full text, the sum of the lengths before
            // readingPosition is the current sentence's character offset. Example: items "はい。" and
            // "いいえ\n" with readingPosition 1 give 3.
            for (int i = 0; i < readingPosition; i++)
            {
                size += split_str[i].Length;
            }
            return size;
        }

        /// <summary>
        /// 今読んでいる文 (読み終えていれば "")
        /// </summary>
        public string GetProcessingText()
        {
            return readingPosition < split_str.Length ? split_str[readingPosition] : "";
        }

        /// <summary>
        /// readingPosition から空でない最初の文を読む。残っていなければ readingPosition を文の数にして終わる。
        /// </summary>
        void SpeakCurrent()
        {
            // Whitespace-only items, such as lone line breaks, are passed over without being
            // spoken.
            while (readingPosition < split_str.Length && split_str[readingPosition].Trim().Length == 0)
            {
                readingPosition++;
            }
            if (readingPosition < split_str.Length)
            {
                Speak(split_str[readingPosition]);
            }
            else
            {
                // Reaching the end only sets playStatus to Stop and sends no message, so code
                // waiting for the end must check playStatus.
                playStatus = (int)PlayStatus.Stop;
            }
        }

        /// <summary>
        /// str を playMode のエンジンで話す。日英モードの標準音声では、日本語でない文を英語の音声で話す。
        /// </summary>
        void Speak(string str)
        {
            // Set before the engine call, so the completion for this sentence is accepted by
            // SpeakCompleted.
            speaking = true;
            if (playMode == (int)PlayMode.Sapi)
            {
                sapi.Output(str);
            }
            else if (playMode == (int)PlayMode.Mssp)
            {
                mssp.Output(str);
            }
            else if (bilingual && !IsJapaneseString(str))
            {
                // In bilingual mode, English sentences go to MSSP only when englishvoice names a
                // Speech Platform voice, and to SAPI otherwise. IsVoiceMSSP enumerates the
                // installed voices again for every such sentence.
                if (MSSPControl.IsVoiceMSSP(englishvoice)) { mssp.Output(str); }
                else { sapi.Output(str); }
            }
            else
            {
                Output(str);
            }
        }

        /// <summary>
        /// どのエンジンも話すのをやめさせる (出力はスピーカーに戻る)。
        /// </summary>
        void Halt()
        {
            speaking = false;
            base.Stop();
            // RecCancel on both engines also sets their recMode to 0 and returns output to the
            // speaker, so Halt ends any recording as well.
            sapi.RecCancel();
            mssp.RecCancel();
        }
        #endregion

        #region 録音
        /// <summary>
        /// split_str の readingPosition からの文を、SAPI の音声 (英語の音声が Speech Platform のものならその音声) で
        /// file に録音する。録音し終えるか、進捗ダイアログ hWnd が隠される (キャンセル) まで戻らない。
        /// ここには WMA の符号器がないので、fmtType 1 (WMA) でも中身は WAV で、bitrate は使わない。
        /// </summary>
        public void SaveToFile(string file, int fmtType, int bitrate, IntPtr hWnd)
        {
            // Stored for the engines' completion lambdas, so their done messages go to this
            // dialog.
            prFormHandle = hWnd;
            Control pr = Control.FromHandle(hWnd);
            bool useMssp = MSSPControl.IsVoiceMSSP(englishvoice);
            // The English voice chooses the recording engine even when reading normally uses the
            // standard voice. MSSP always records with recMode 1; SAPI records with fmtType + 1.
            if (useMssp)
            {
                mssp.SetOutputToWaveFile(file);
                mssp.recMode = 1;
            }
            else if (sapi.SetOutputToWaveFile(file, hWnd))
            {
                sapi.recMode = fmtType + 1;
            }
            else
            {
                // On failure nothing is recorded, and readingPosition is left unchanged.
                SAPIControl.Notify(hWnd, Defines.Message.WM_WAVEFILE_FAIL, 0, 0);
                return;
            }

            Stopwatch sw = Stopwatch.StartNew();
            int first = readingPosition;
            // The loop ends after the last item, or as soon as the dialog is hidden, which is how
            // a cancel reaches it. readingPosition is left wherever the loop stopped.
            for (; readingPosition < split_str.Length && pr.Visible; readingPosition++)
            {
                string str = split_str[readingPosition];
                if (str.Trim().Length == 0) { continue; }

                // 進捗ダイアログが、MSSP の完了 (WM_WAVEFILE_DONE) で bRecFlag を、SAPI の完了
                // (WM_WAVEFILE_DONE_SAPI) で bRecFlagSAPI を下ろす
                if (useMssp)
                {
                    mainForm.bRecFlag = true;
                    mssp.Output(str);
                }
                else
                {
                    mainForm.bRecFlagSAPI = true;
                    sapi.Output(str);
                }
                // Spins on DoEvents so the dialog can handle the done message and clear the flag.
                // The UI keeps responding, but this method does not return until every sentence is
                // done or the recording is cancelled.
                while ((useMssp ? mainForm.bRecFlag : mainForm.bRecFlagSAPI) && pr.Visible)
                {
                    Application.DoEvents();
                }

                // The percentage counts items from first to the end, blank ones included, with
                // integer division. Example: first 10, 30 items and readingPosition 19 give (19 +
                // 1 - 10) * 100 / 20 = 50. When first equals the item count, the loop never runs,
                // so this line is never reached.
                int percent = (readingPosition + 1 - first) * 100 / (split_str.Length - first);
                // lParam carries the elapsed time in whole seconds since recording started.
                SAPIControl.Notify(hWnd, Defines.Message.WM_WAVEFILE_PROGRESS, percent, (int)sw.Elapsed.TotalSeconds);
            }
            // ファイルを閉じる (キャンセルなら話している文を取り消す)
            RecCancel();
            // キャンセルなら、呼び出し側の待ちループ (RecBySplitString) が SAPI では一回だけ回ってそれを確かめる
            mainForm.bRecFlag = !pr.Visible;
        }

        /// <summary>
        /// どのエンジンの出力も止め、スピーカーに戻す。
        /// </summary>
        public void RecCancel()
        {
            // Stop sets playStatus to Stop and halts every engine, so reading does not continue
            // after a recording finishes or is cancelled.
            Stop();
        }
        #endregion

        #region 音声の設定
        public void SetFSVoiceSettings(uint sex, uint voice, uint rate, uint speed, uint intonation, uint pitch, double fast, int baseSpeed)
        {
            SetVoiceSettings(sex, voice, rate, speed, intonation, pitch, fast, baseSpeed);
        }

        public void SetFSVoiceVolume(uint volume)
        {
            SetVoiceVolume(volume);
        }

        public void SetFSSignMode(uint symbol)
        {
            SetSignMode(symbol);
        }

        /// <summary>
        /// 英語の音声を name にする (SAPI か Speech Platform の、その名前の音声を持つほう)。
        /// </summary>
        public void SetSAPIVoiceName(string name)
        {
            sapi.SetVoice(name);
            // Both engines receive the name, and each one's SetVoice ignores a name it does not
            // have installed.
            mssp.SetVoice(name);
        }

        public void SetSAPIVoiceRate(int rate)
        {
            sapi.SetRate(rate);
            // Rate and volume go to both engines, so whichever engine Speak picks uses the same
            // values.
            mssp.SetRate(rate);
        }

        public void SetSAPIVoiceVolume(int volume)
        {
            sapi.SetVolume(volume);
            mssp.SetVolume(volume);
        }
        #endregion
    }
}
