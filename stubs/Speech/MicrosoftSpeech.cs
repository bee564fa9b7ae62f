// Stand-in for Microsoft.Speech.Synthesis (Microsoft.Speech.dll of the Speech Platform SDK 11),
// which can't be had here: the members that MSSPControl and the settings forms use, in the real
// API's shapes. Two stand-in voices (Japanese and English); speaking makes no sound but takes a time
// that follows the text and Rate; a wave file output gets silence of that length.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using JukeDoX.VoiceClasses.StandIn;

namespace Microsoft.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name, string culture)
        {
            Name = name;
            Culture = new CultureInfo(culture);
        }

        public string Name { get; private set; }
        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class Prompt
    {
        internal string text;

        public Prompt(string textToSpeak)
        {
            text = textToSpeak;
        }
    }

    /// <summary>
    /// This stub derives straight from AsyncCompletedEventArgs, so it has no Prompt property,
    /// unlike the real class.
    /// </summary>
    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(bool cancelled) : base(null, cancelled, null)
        {
        }
    }

    public sealed class SpeechSynthesizer
    {
        static readonly ReadOnlyCollection<InstalledVoice> voices = new ReadOnlyCollection<InstalledVoice>(new InstalledVoice[] {
            new InstalledVoice(new VoiceInfo("Stand-in Speech Platform Voice (ja-JP)", "ja-JP")),
            new InstalledVoice(new VoiceInfo("Stand-in Speech Platform Voice (en-US)", "en-US")),
        });

        readonly Synthesizer core = new Synthesizer();

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        /// <summary>
        /// Values outside -10 to 10 are stored as given in this stub, unlike the real API, which
        /// throws ArgumentOutOfRangeException for them.
        /// </summary>
        public int Rate
        {
            get { return core.Rate; }
            set { core.Rate = value; }
        }

        /// <summary>
        /// In this stub any value is stored and nothing reads it, while the real Volume takes only
        /// 0 to 100 and throws outside that range.
        /// </summary>
        public int Volume { get; set; }

        public VoiceInfo Voice { get; private set; } = voices[0].VoiceInfo;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return voices;
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice v in voices)
            {
                if (v.VoiceInfo.Name == name)
                {
                    Voice = v.VoiceInfo;
                    return;
                }
            }
            throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.");
        }

        /// <summary>話し終えると (取り消しでも) 別のスレッドから SpeakCompleted が来る。</summary>
        public Prompt SpeakAsync(string textToSpeak)
        {
            Prompt prompt = new Prompt(textToSpeak);
            core.Speak(prompt.text, null, cancelled =>
            {
                EventHandler<SpeakCompletedEventArgs> handler = SpeakCompleted;
                if (handler != null) { handler(this, new SpeakCompletedEventArgs(cancelled)); }
            });
            return prompt;
        }

        /// <summary>待っている文も話している文も取り消す。一時停止はそのまま。</summary>
        public void SpeakAsyncCancelAll()
        {
            core.Clock.Cancel();
        }

        public void Pause()
        {
            core.Clock.Pause();
        }

        public void Resume()
        {
            core.Clock.Resume();
        }

        public void SetOutputToWaveFile(string path)
        {
            core.SetOutput(path);
        }

        public void SetOutputToDefaultAudioDevice()
        {
            core.SetOutput(null);
        }
    }
}
