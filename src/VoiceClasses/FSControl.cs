/*
 * Forwards speech playback control to the static Voice class, keeping its own copy of the last
 * speed and volume it set. The constructor passes the paths and window handle to Voice before any
 * other call on this instance can run. Every other method passes its arguments straight through.
 */
using System;
using System.Windows.Forms;

using JukeDoX.Settings;

namespace JukeDoX.VoiceClasses
{
    public class FSControl
    {
        string startupPath, userAppDir;
        IntPtr handle;
        public  string[] split_str;//全角全角文字列を読み上げ文ごとに区切って格納する
        public string englishvoice = "";//英語の音声を読み上げるために使用する音声の名前
        public int readingPosition;//次に読み上げる文の配列位置
        public bool bilingual;//日英モードを表すフラグ
        public int Speed = Defines.Setting.Speed;
        public int Volume = Defines.Setting.Volume;
        /// <summary>
        /// Voice.Init runs before Voice.SetWindowHandle, and both receive the constructor arguments
        /// directly.
        /// </summary>
        public FSControl(string _startupPath, string _userAppDir, IntPtr _handle)
        {
            startupPath = _startupPath;
            userAppDir = _userAppDir;
            handle = _handle;

            Voice.Init(_startupPath, _userAppDir);
            Voice.SetWindowHandle(_handle);
        }
        /// <summary>
        /// 再生中かどうかをbool値で教えてくれる。
        /// </summary>
        public bool IsPlaying()
        {
            return Voice.IsBusy();
        }
        /// <summary>
        /// 出力をおこなう。
        /// </summary>
        public void Output(string text)
        {
            Voice.Start(text);
        }
        /// <summary>
        /// 再生を強制停止する。
        /// </summary>
        public void Cancel()
        {
            Voice.Stop();
        }
        /// <summary>
        /// Makes the same call as Cancel.
        /// </summary>
        public void Stop()
        {
            Voice.Stop();
        }
        public void Pause()
        {
            Voice.Pause();
        }
        public void Resume()
        {
            Voice.Resume();
        }
        public void SetVoiceSettings(uint sex, uint voice, uint rate, uint speed, uint intonation, uint pitch, double fast, int baseSpeed)
        {
            // Only baseSpeed is recorded here; the other values, including speed, go to Voice
            // without being kept.
            Speed = baseSpeed;
            Voice.SetVoiceSettings(sex,voice,rate,speed,intonation,pitch,fast);
        }
        public void SetVoiceVolume(uint volume)
        {
            // Values above int.MaxValue become negative here while Voice receives the original,
            // e.g. 4294967295 becomes -1.
            Volume = (int)volume;
            Voice.SetVoiceVolume(volume);
        }
        public void SetSignMode(uint symbol)
        {
            Voice.SetSignMode(symbol);
        }
        public void SetCtrlCodeMode(uint ctrlcode)
        {
            Voice.SetCtrlCodeMode(ctrlcode);
        }

    }//クラス終了
}
