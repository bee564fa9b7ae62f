// Part of the speech stand-ins of this library (Voice, System.Speech.Synthesis and
// Microsoft.Speech.Synthesis stand in for the built-in speech engine DLL and the two speech APIs,
// which can't be had here): what they share. "Speaking" is a wait of a time that follows the text,
// which pause, resume and cancel act on; saving writes RIFF/WAVE files of silence
// (22050 Hz, 16 bit, mono) whose length is that time. Not part of any real API.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace JukeDoX.VoiceClasses.StandIn
{
    /// <summary>
    /// 話している時間を数える時計。Pause 中は時間が進まず、Cancel はそれまでに始まった待ちをすべて取り消す。
    /// </summary>
    internal class Clock
    {
        readonly object gate = new object();
        bool paused;
        int generation;

        public int Generation { get { lock (gate) { return generation; } } }
        public bool Paused { get { lock (gate) { return paused; } } }

        public void Pause() { lock (gate) { paused = true; Monitor.PulseAll(gate); } }
        public void Resume() { lock (gate) { paused = false; Monitor.PulseAll(gate); } }
        public void Cancel() { lock (gate) { generation++; Monitor.PulseAll(gate); } }

        /// <summary>
        /// 世代 gen のうちに ms ミリ秒 (一時停止中は数えない) たてば true、その前に取り消されたら false。
        /// </summary>
        public bool Wait(int gen, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            lock (gate)
            {
                while (gen == generation)
                {
                    if (paused)
                    {
                        sw.Stop();
                        Monitor.Wait(gate);
                        sw.Start();
                        continue;
                    }
                    long left = ms - sw.ElapsedMilliseconds;
                    if (left <= 0) { return true; }
                    Monitor.Wait(gate, (int)left);
                }
                return false;
            }
        }
    }

    /// <summary>
    /// 無音の RIFF/WAVE ファイル (44 バイトのヘッダ + PCM データ)。
    /// </summary>
    internal static class Wave
    {
        const int SampleRate = 22050;

        /// <summary>一文字を普通の速さで話す時間 (ミリ秒)。</summary>
        public const double MsPerChar = 30;

        public static byte[] Silence(int ms)
        {
            return new byte[(int)((long)SampleRate * ms / 1000) * 2];
        }

        public static void Write(string path, byte[] data)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + data.Length);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);              // PCM
                w.Write((short)1);              // mono
                w.Write(SampleRate);
                w.Write(SampleRate * 2);        // bytes per second
                w.Write((short)2);              // block align
                w.Write((short)16);             // bits per sample
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(data.Length);
                w.Write(data);
            }
        }

        /// <summary>data を path の WAV ファイルの終わりに足し、ヘッダの長さを直す。</summary>
        public static void Append(string path, byte[] data)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                fs.Seek(0, SeekOrigin.End);
                w.Write(data);
                int length = (int)fs.Length - 44;
                fs.Seek(4, SeekOrigin.Begin);
                w.Write(36 + length);
                fs.Seek(40, SeekOrigin.Begin);
                w.Write(length);
            }
        }

        /// <summary>これらの代役が書いた WAV ファイルの PCM データ。</summary>
        public static byte[] ReadData(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            byte[] data = new byte[file.Length - 44];
            Array.Copy(file, 44, data, 0, data.Length);
            return data;
        }
    }

    /// <summary>
    /// 二つの SpeechSynthesizer の代役の中身。文は言われた順に一つずつ話し (一文字 MsPerChar / 3^(Rate/10)
    /// ミリ秒)、音声ファイルはすぐに通す。出力が WAV ファイルなら、話し終えた分をそこへ足す。
    /// </summary>
    internal class Synthesizer
    {
        public readonly Clock Clock = new Clock();
        public int Rate;
        readonly object gate = new object();
        Task tail = Task.FromResult(0);
        int pending;
        string outputFile;

        public bool Busy { get { return Volatile.Read(ref pending) > 0; } }

        /// <summary>
        /// text (audioFile が null でなければその音声ファイル) を話す。終わると completed(取り消されたか) を
        /// 別のスレッドから呼ぶ。
        /// </summary>
        public void Speak(string text, string audioFile, Action<bool> completed)
        {
            int gen = Clock.Generation;
            double msPerChar = Wave.MsPerChar / Math.Pow(3, Rate / 10.0);
            Interlocked.Increment(ref pending);
            lock (gate)
            {
                tail = tail.ContinueWith(t =>
                {
                    bool done = Render(gen, text, audioFile, msPerChar);
                    Interlocked.Decrement(ref pending);
                    completed(!done);
                }, TaskScheduler.Default);
            }
        }

        bool Render(int gen, string text, string audioFile, double msPerChar)
        {
            byte[] data;
            int ms = 0;
            if (audioFile != null)
            {
                // SSML の <audio> と同じく、読めない音声ファイルは (空の) 代わりの文を話すだけ
                data = File.Exists(audioFile) ? Wave.ReadData(audioFile) : new byte[0];
            }
            else
            {
                ms = (int)(text.Length * msPerChar);
                data = Wave.Silence(ms);
            }
            if (!Clock.Wait(gen, ms)) { return false; }
            lock (gate)
            {
                if (outputFile != null) { Wave.Append(outputFile, data); }
            }
            return true;
        }

        /// <summary>出力を path の WAV ファイル (null ならスピーカー) にする。ファイルはここで空の WAV として作る。</summary>
        public void SetOutput(string path)
        {
            lock (gate)
            {
                if (path != null) { Wave.Write(path, new byte[0]); }
                outputFile = path;
            }
        }
    }
}
