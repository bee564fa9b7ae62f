// Stand-in for System.Speech.Synthesis (System.Speech.dll, the SAPI voices), which Mono lacks: the
// members that SAPIControl and the settings forms use, in the real API's shapes. Two stand-in voices
// (Japanese and English); speaking makes no sound but takes a time that follows the text and Rate;
// a wave file output gets silence of that length.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using JukeDoX.VoiceClasses.StandIn;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking,
        Paused
    }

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
        internal string text, audioFile;

        public Prompt(string textToSpeak)
        {
            text = textToSpeak;
        }

        public Prompt(PromptBuilder promptBuilder)
        {
            audioFile = promptBuilder.audioFile;
        }
    }

    public class PromptBuilder
    {
        internal string audioFile;

        /// <summary>
        /// Each call replaces the path kept before, and a Prompt built from this carries no text,
        /// unlike the real PromptBuilder, which keeps every appended piece in order.
        /// </summary>
        public void AppendAudio(string path)
        {
            audioFile = path;
        }
    }

    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(bool cancelled) : base(null, cancelled, null)
        {
        }
    }

    public sealed class SpeechSynthesizer
    {
        static readonly ReadOnlyCollection<InstalledVoice> voices = new ReadOnlyCollection<InstalledVoice>(new InstalledVoice[] {
            new InstalledVoice(new VoiceInfo("Stand-in SAPI Japanese", "ja-JP")),
            new InstalledVoice(new VoiceInfo("Stand-in SAPI English", "en-US")),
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

        public SynthesizerState State
        {
            get
            {
                if (core.Clock.Paused) { return SynthesizerState.Paused; }
                return core.Busy ? SynthesizerState.Speaking : SynthesizerState.Ready;
            }
        }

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
            return SpeakAsync(new Prompt(textToSpeak));
        }

        public Prompt SpeakAsync(PromptBuilder promptBuilder)
        {
            return SpeakAsync(new Prompt(promptBuilder));
        }

        Prompt SpeakAsync(Prompt prompt)
        {
            core.Speak(prompt.text, prompt.audioFile, cancelled =>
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
