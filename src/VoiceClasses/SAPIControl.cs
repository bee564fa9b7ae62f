/*
 * Wraps a System.Speech SpeechSynthesizer for speaking, for recording to WAV, and for appending
 * WAV files to the current output. Each finished utterance is delivered as a window message
 * through Notify. Output queues text asynchronously and, when not recording, announces the start
 * to the main window. The completion handler sends the done message to the progress dialog while
 * recMode is above 0, and to the main window otherwise. MSSPControl and VoiceControl send their
 * messages through the same Notify.
 */
using System;
using System.Collections;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;

using JukeDoX.Settings;

namespace JukeDoX.VoiceClasses
{
    /// <summary>
    /// System.Speech (SAPI) の音声で読み上げ・録音する。話し終えると、録音中 (recMode が 0 でない) なら
    /// 進捗ダイアログへ WM_WAVEFILE_DONE_SAPI を、読み上げ中ならメインウィンドウへ WM_SPEECH_DONE を送る。
    /// </summary>
    public class SAPIControl
    {
        public int recMode;         // 0:読み上げ 1:WAV録音 2:WMA録音 (SaveToFileFS の type + 1)
        SpeechSynthesizer synth = new SpeechSynthesizer();
        IntPtr hWnd;                // 読み上げの知らせを受けるメインウィンドウ
        Func<IntPtr> prFormHandle;  // 録音の知らせを受ける進捗ダイアログ (VoiceControl.prFormHandle)

        public SAPIControl(IntPtr _hWnd, Func<IntPtr> _prFormHandle)
        {
            hWnd = _hWnd;
            prFormHandle = _prFormHandle;
            synth.SpeakCompleted += synth_SpeakCompleted;
        }

        /// <summary>
        /// インストールされている音声の名前
        /// </summary>
        public static ArrayList GetVoices()
        {
            ArrayList voices = new ArrayList();
            // Returns names only, unlike MSSPControl.GetVoices, which returns InstalledVoice
            // objects. SetVoice relies on this when it calls Contains with a name.
            foreach (InstalledVoice voice in new SpeechSynthesizer().GetInstalledVoices())
            {
                voices.Add(voice.VoiceInfo.Name);
            }
            return voices;
        }

        /// <summary>
        /// name がインストールされている日本語以外の音声か
        /// </summary>
        public static bool IsNotJapaneseVoice(string name)
        {
            // Only the first voice with a matching name is checked. A name that is not installed
            // gives false, the same answer as for a Japanese voice.
            foreach (InstalledVoice voice in new SpeechSynthesizer().GetInstalledVoices())
            {
                if (voice.VoiceInfo.Name == name)
                {
                    return voice.VoiceInfo.Culture.TwoLetterISOLanguageName != "ja";
                }
            }
            return false;
        }

        /// <summary>
        /// 音声を name にする (インストールされていない名前、空の名前なら今の音声のまま)。
        /// </summary>
        public void SetVoice(string name)
        {
            // ArrayList.Contains compares with string Equals, which is ordinal, so the name must
            // match an installed voice exactly.
            if (GetVoices().Contains(name))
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

        /// <summary>
        /// 出力を WAV ファイル file にする。作れなければ false。
        /// hWnd は録音を始めたウィンドウ。録音の知らせは prFormHandle の進捗ダイアログへ送るので使わない。
        /// </summary>
        public bool SetOutputToWaveFile(string file, IntPtr hWnd)
        {
            try
            {
                synth.SetOutputToWaveFile(file);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                // Only these three exception types become false, for example an invalid path, a
                // locked file or a denied folder. SaveToFile then sends WM_WAVEFILE_FAIL. Any
                // other exception propagates to the caller.
                return false;
            }
        }

        /// <summary>
        /// WAV ファイル file (文ごとの録音) を非同期に今の出力に足す。
        /// </summary>
        public void OutputSoundFile(string file)
        {
            PromptBuilder prompt = new PromptBuilder();
            // AppendAudio adds the file as a prompt element. It queues behind any prompt already
            // in progress and raises SpeakCompleted just as spoken text does.
            prompt.AppendAudio(file);
            synth.SpeakAsync(prompt);
        }

        /// <summary>
        /// text を非同期に話す。読み上げ中ならメインウィンドウへ WM_SPEECH_START を送る。
        /// </summary>
        public void Output(string text)
        {
            synth.SpeakAsync(text);
            if (recMode == 0)
            {
                Notify(hWnd, Defines.Message.WM_SPEECH_START, 0, 0);
            }
        }

        public bool IsPlaying()
        {
            // Ready is the idle state, so both Speaking and Paused count as playing. A paused
            // synthesizer therefore reports true.
            return synth.State != SynthesizerState.Ready;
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
        /// 話している文・待っている文を取り消し、出力をスピーカーに戻して読み上げ (recMode 0) に戻す。
        /// 一時停止も解くので、次の文はすぐに話せる。
        /// </summary>
        public void RecCancel()
        {
            synth.SpeakAsyncCancelAll();
            synth.SetOutputToDefaultAudioDevice();
            // Clears any earlier Pause, so a later SpeakAsync does not sit waiting.
            synth.Resume();
            recMode = 0;
        }

        void synth_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            // 取り消した文は知らせない (止めた後に次の文へ進まないように)
            if (e.Cancelled) { return; }
            if (recMode > 0)
            {
                Notify(prFormHandle(), Defines.Message.WM_WAVEFILE_DONE_SAPI, 0, 0);
            }
            else
            {
                Notify(hWnd, Defines.Message.WM_SPEECH_DONE, 0, 0);
            }
        }

        /// <summary>
        /// ウィンドウ h にメッセージを届ける。Mono のウィンドウには user32 の PostMessage が届かないので、
        /// そのコントロールの WindowTarget.OnMessage を呼ぶ: 別のスレッドからは BeginInvoke で
        /// (PostMessage のように) 後で、そのウィンドウのスレッドからはその場で (SendMessage のように)。
        /// </summary>
        internal static void Notify(IntPtr h, int msg, int wParam, int lParam)
        {
            // FromHandle returns null when no WinForms control owns the handle, for example after
            // the window has been destroyed.
            Control c = Control.FromHandle(h);
            if (c == null) { return; }      // ウィンドウはもう閉じられた
            Message m = Message.Create(h, msg, (IntPtr)wParam, (IntPtr)lParam);
            // On the control's own thread the message is handled before Notify returns. A caller
            // on the UI thread therefore sees the handler's effects immediately.
            if (!c.InvokeRequired)
            {
                c.WindowTarget.OnMessage(ref m);
                return;
            }
            try
            {
                // BeginInvoke queues the call on the window's thread and returns at once, without
                // waiting for the handler to run.
                c.BeginInvoke((MethodInvoker)delegate { c.WindowTarget.OnMessage(ref m); });
            }
            catch (InvalidOperationException)
            {
                // ウィンドウが調べた直後に閉じられた
            }
        }
    }
}
