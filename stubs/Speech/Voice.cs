// Stand-in for the built-in speech engine DLL that JukeDoX.VoiceClasses.Voice wraps (the engine
// can't be had here). It speaks no sound: speaking waits a time that follows the text and the speed,
// then tells the window it was given, as the engine does, with its window messages. Saving writes a
// RIFF/WAVE file of silence of that length, for WMA (kind 2) as well: there is no WMA encoder here.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using JukeDoX.VoiceClasses.StandIn;

namespace JukeDoX.VoiceClasses
{
    public static class Voice
    {
        // Defines.Message (src/Settings/Defines.cs) の値。このライブラリからは src を参照できないので同じ値を書く
        const int WM_SPEECH_DONE = 0x8FF0;
        const int WM_WAVEFILE_DONE = 0x8FF2;
        const int WM_WAVEFILE_FAIL = 0x8FF3;
        const int WM_WAVEFILE_PROGRESS = 0x8FF4;
        const int WM_SPEECH_START = 0x8FF5;

        public struct WAVEFORMATEX
        {
            public ushort wFormatTag;
            public ushort nChannels;
            public uint nSamplesPerSec;
            public uint nAvgBytesPerSec;
            public ushort nBlockAlign;
            public ushort wBitsPerSample;
            public ushort cbSize;
        }

        // WMA の符号器の一覧: 44.1kHz ステレオの各ビットレート (kbps)
        static readonly uint[] wmaBitrates = { 48, 64, 96, 128, 160, 192 };

        static readonly Clock clock = new Clock();
        static readonly object gate = new object();
        static bool busy;
        static IntPtr hWnd;
        static string startupPath, userAppDir;
        static double fast = 1;
        static uint volume, signMode, ctrlCodeMode;

        public static void Init(string _startupPath, string _userAppDir)
        {
            startupPath = _startupPath;
            userAppDir = _userAppDir;
        }

        public static void SetWindowHandle(IntPtr handle)
        {
            hWnd = handle;
        }

        public static bool IsBusy()
        {
            lock (gate) { return busy; }
        }

        /// <summary>話している文・保存中のファイルを取り消す (取り消した文の WM_SPEECH_DONE は来ない)。</summary>
        public static void Stop()
        {
            lock (gate)
            {
                clock.Cancel();
                clock.Resume();
                busy = false;
            }
        }

        public static void Pause()
        {
            clock.Pause();
        }

        public static void Resume()
        {
            clock.Resume();
        }

        /// <summary>声は持たないので、話す時間を決める速さ (fast) だけが効く。</summary>
        public static void SetVoiceSettings(uint sex, uint voice, uint rate, uint speed, uint intonation, uint pitch, double _fast)
        {
            fast = _fast;
        }

        public static void SetVoiceVolume(uint _volume)
        {
            volume = _volume;
        }

        public static void SetSignMode(uint _signMode)
        {
            signMode = _signMode;
        }

        public static void SetCtrlCodeMode(uint _ctrlCodeMode)
        {
            ctrlCodeMode = _ctrlCodeMode;
        }

        /// <summary>
        /// text を話す。話している文があればそれに代わる。始めに WM_SPEECH_START、話し終えたら
        /// WM_SPEECH_DONE (WParam 0) を SetWindowHandle のウィンドウへ送る。
        /// </summary>
        public static void Start(string text)
        {
            int gen = Begin();
            IntPtr h = hWnd;
            ThreadPool.QueueUserWorkItem(state =>
            {
                Post(h, WM_SPEECH_START, 0, 0);
                if (clock.Wait(gen, Duration(text.Length)) && End(gen))
                {
                    Post(h, WM_SPEECH_DONE, 0, 0);
                }
            });
        }

        /// <summary>
        /// text を file に保存し始める (話している文・保存中のファイルがあればそれに代わる)。書けないファイルは
        /// 始めてから WM_WAVEFILE_FAIL で知らせるので、いつも true を返す。maxWords 文字ごとに
        /// WM_WAVEFILE_PROGRESS (WParam 百分率, LParam 経過秒) を、終わりに WM_WAVEFILE_DONE (書けなければ
        /// WM_WAVEFILE_FAIL) を notifyHwnd へ送る。Stop で取り消すとファイルは書かずに WM_WAVEFILE_DONE を送る。
        /// kind 1 は WAV、2 は WMA だが、ここでは WMA も WAV (bitrate は使わない)。
        /// </summary>
        public static bool SaveToFile(string text, string file, int kind, IntPtr notifyHwnd, uint bitrate, int maxWords)
        {
            int gen = Begin();
            ThreadPool.QueueUserWorkItem(state =>
            {
                Stopwatch sw = Stopwatch.StartNew();
                bool done = true;
                for (int i = 0; i < text.Length && done; i += maxWords)
                {
                    int n = Math.Min(maxWords, text.Length - i);
                    done = clock.Wait(gen, Duration(n));
                    if (done)
                    {
                        Post(notifyHwnd, WM_WAVEFILE_PROGRESS, (i + n) * 100 / text.Length, (int)sw.Elapsed.TotalSeconds);
                    }
                }
                int msg = WM_WAVEFILE_DONE;
                if (done)
                {
                    try
                    {
                        Wave.Write(file, Wave.Silence(Duration(text.Length)));
                    }
                    catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                    {
                        msg = WM_WAVEFILE_FAIL;
                    }
                }
                End(gen);
                Post(notifyHwnd, msg, 0, 0);
            });
            return true;
        }

        public static uint WMA_GetCodecInfoCount2()
        {
            return (uint)wmaBitrates.Length;
        }

        public static WAVEFORMATEX WMA_GetCodecInfo2(uint index)
        {
            WAVEFORMATEX format = new WAVEFORMATEX();
            format.wFormatTag = 0x0161;     // WAVE_FORMAT_WMAUDIO2
            format.nChannels = 2;
            format.nSamplesPerSec = 44100;
            format.nAvgBytesPerSec = wmaBitrates[index] * 1000 / 8;
            return format;
        }

        /// <summary>chars 文字を話す時間 (ミリ秒)。</summary>
        static int Duration(int chars)
        {
            return (int)(chars * Wave.MsPerChar / fast);
        }

        /// <summary>今の仕事を取り消して新しい仕事を始め、その世代を返す。</summary>
        static int Begin()
        {
            lock (gate)
            {
                clock.Cancel();
                clock.Resume();
                busy = true;
                return clock.Generation;
            }
        }

        /// <summary>世代 gen の仕事がまだ今の仕事なら終わりにして true。</summary>
        static bool End(int gen)
        {
            lock (gate)
            {
                if (clock.Generation != gen) { return false; }
                busy = false;
                return true;
            }
        }

        /// <summary>
        /// ウィンドウ h にメッセージを届ける。Mono のウィンドウには user32 の PostMessage が届かないので、
        /// そのコントロールのスレッドで WindowTarget.OnMessage を呼ぶ。
        /// </summary>
        static void Post(IntPtr h, int msg, int wParam, int lParam)
        {
            Control c = Control.FromHandle(h);
            if (c == null) { return; }      // ウィンドウはもう閉じられた
            Message m = Message.Create(h, msg, (IntPtr)wParam, (IntPtr)lParam);
            try
            {
                c.BeginInvoke((MethodInvoker)delegate { c.WindowTarget.OnMessage(ref m); });
            }
            catch (InvalidOperationException)
            {
                // ウィンドウが調べた直後に閉じられた
            }
        }
    }
}
