/*
 * Wraps a Microsoft.Speech SpeechSynthesizer for speaking aloud or recording to a WAV file, and
 * reports each finished utterance as a window message. Output queues text asynchronously. The
 * completion handler picks the receiver by recMode, and reads the progress dialog's handle through
 * the delegate at that moment, so it follows VoiceControl.prFormHandle as that field changes.
 * RecCancel returns output to the speaker and sets recMode back to 0.
 */
using System;
using System.Collections;
using Microsoft.Speech.Synthesis;

using JukeDoX.Settings;

namespace JukeDoX.VoiceClasses
{
    /// <summary>
    /// Microsoft Speech Platform (MSSP) の音声で読み上げ・録音する。話し終えると、録音中 (recMode が 0 でない) なら
    /// 進捗ダイアログへ WM_WAVEFILE_DONE を、読み上げ中ならメインウィンドウへ WM_SPEECH_DONE を送る。
    /// </summary>
    public class MSSPControl
    {
        public int recMode;         // 0:読み上げ 1:録音
        SpeechSynthesizer synth = new SpeechSynthesizer();
        IntPtr hWnd;                // 読み上げの知らせを受けるメインウィンドウ
        Func<IntPtr> prFormHandle;  // 録音の知らせを受ける進捗ダイアログ (VoiceControl.prFormHandle)

        public MSSPControl(IntPtr _hWnd, Func<IntPtr> _prFormHandle)
        {
            hWnd = _hWnd;
            prFormHandle = _prFormHandle;
            // The handler runs once for each SpeakAsync prompt, whether it finishes or is
            // cancelled.
            synth.SpeakCompleted += synth_SpeakCompleted;
        }

        /// <summary>
        /// インストールされている音声 (InstalledVoice)
        /// </summary>
        public static ArrayList GetVoices()
        {
            // A new synthesizer is created on every call, so IsVoiceMSSP enumerates the installed
            // voices afresh each time it is called.
            return new ArrayList(new SpeechSynthesizer().GetInstalledVoices());
        }

        /// <summary>
        /// name が Speech Platform の音声か
        /// </summary>
        public static bool IsVoiceMSSP(string name)
        {
            foreach (InstalledVoice voice in GetVoices())
            {
                // An exact, case-sensitive comparison of the full voice name.
                if (voice.VoiceInfo.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 音声を name にする (Speech Platform の音声でなければ今の音声のまま)。
        /// </summary>
        public void SetVoice(string name)
        {
            if (IsVoiceMSSP(name))
            {
                synth.SelectVoice(name);
            }
        }

        public void SetRate(int rate)
        {
            synth.Rate = rate;
        }

        public void SetVolume(int volume)
        {
            synth.Volume = volume;
        }

        public void SetOutputToWaveFile(string file)
        {
            synth.SetOutputToWaveFile(file);
        }

        /// <summary>
        /// text を非同期に話す。読み上げ中ならメインウィンドウへ WM_SPEECH_START を送る。
        /// </summary>
        public void Output(string text)
        {
            synth.SpeakAsync(text);
            if (recMode == 0)
            {
                SAPIControl.Notify(hWnd, Defines.Message.WM_SPEECH_START, 0, 0);
            }
        }

        public void Pause()
        {
            synth.Pause();
        }

        public void Resume()
        {
            synth.Resume();
        }

        /// <summary>
        /// 話している文・待っている文を取り消し、出力をスピーカーに戻して (録音したファイルを閉じて)
        /// 読み上げ (recMode 0) に戻す。一時停止も解くので、次の文はすぐに話せる。
        /// </summary>
        public void RecCancel()
        {
            // Cancelling raises SpeakCompleted with Cancelled set for each dropped prompt. The
            // handler below returns early for those.
            synth.SpeakAsyncCancelAll();
            // Switching the output away from the file is what releases the WAV file opened by
            // SetOutputToWaveFile. The recording is complete only after this call.
            synth.SetOutputToDefaultAudioDevice();
            // Without Resume, a synthesizer paused earlier would stay paused, and the next
            // SpeakAsync would wait silently.
            synth.Resume();
            recMode = 0;
        }

        void synth_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            // 取り消した文は知らせない (止めた後に次の文へ進まないように)
            if (e.Cancelled) { return; }
            if (recMode > 0)
            {
                SAPIControl.Notify(prFormHandle(), Defines.Message.WM_WAVEFILE_DONE, 0, 0);
            }
            else
            {
                SAPIControl.Notify(hWnd, Defines.Message.WM_SPEECH_DONE, 0, 0);
            }
        }
    }
}
