/*
 * Holds the program's per-user settings as typed properties over the ApplicationSettingsBase
 * indexer. Each property carries a string default that the settings system converts to the
 * property's type when no saved value exists. The shared instance, Default, is read and written by
 * the working-copy classes VoiceSetting and SaveSettings. They copy values in when constructed and
 * write them back before calling Save. A setter changes only the in-memory value until Save is
 * called on Default. Each indexer key must match its property name exactly, because
 * ApplicationSettingsBase finds each setting by the name of the property carrying the attributes.
 */
namespace JukeDoX.Properties
{
    /// <summary>
    /// The program's user settings. Window positions default to -1 (no saved position); the voice
    /// defaults are those of Defines.Setting.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access from more than one thread is
        /// serialized. Every caller shares this object, so a value set by one part of the program
        /// is seen by all others, even before Save.
        /// </summary>
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            // Returns the same wrapped instance on every call. Assignments through it are visible
            // to later reads before anything is persisted.
            get { return defaultInstance; }
        }

        /// <summary>
        /// Stored per user. The cast on read unboxes the stored value, so that value must be an int
        /// exactly as declared; a value of another type makes the getter throw
        /// InvalidCastException.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int app_repeat
        {
            get { return (int)this["app_repeat"]; }
            set { this["app_repeat"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int app_shuffle
        {
            get { return (int)this["app_shuffle"]; }
            set { this["app_shuffle"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int app_window
        {
            get { return (int)this["app_window"]; }
            set { this["app_window"] = value; }
        }

        /// <summary>
        /// Boolean defaults are written as "False" or "True" and converted to bool by the settings
        /// system on first read.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool app_readtitle
        {
            get { return (bool)this["app_readtitle"]; }
            set { this["app_readtitle"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool app_delete_ruby
        {
            get { return (bool)this["app_delete_ruby"]; }
            set { this["app_delete_ruby"] = value; }
        }

        /// <summary>
        /// Defaults to True, unlike the other app_ flags, so this setting is on for a user with no
        /// saved settings.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool app_view_warning
        {
            get { return (bool)this["app_view_warning"]; }
            set { this["app_view_warning"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool app_view_remove_warning
        {
            get { return (bool)this["app_view_remove_warning"]; }
            set { this["app_view_remove_warning"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool app_view_filename
        {
            get { return (bool)this["app_view_filename"]; }
            set { this["app_view_filename"] = value; }
        }

        /// <summary>
        /// Defaults to 1, not 0, so a fresh user starts with a zoom value of 1.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public int app_textzoom
        {
            get { return (int)this["app_textzoom"]; }
            set { this["app_textzoom"] = value; }
        }

        /// <summary>
        /// -1 stands for "no saved position". Code restoring the main window has to test for -1
        /// before using the value as a coordinate.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int main_left
        {
            get { return (int)this["main_left"]; }
            set { this["main_left"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int main_top
        {
            get { return (int)this["main_top"]; }
            set { this["main_top"] = value; }
        }

        /// <summary>
        /// The text window's four values, left, top, width and height, each default to -1 and are
        /// saved together.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int text_left
        {
            get { return (int)this["text_left"]; }
            set { this["text_left"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int text_top
        {
            get { return (int)this["text_top"]; }
            set { this["text_top"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int text_width
        {
            get { return (int)this["text_width"]; }
            set { this["text_width"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int text_height
        {
            get { return (int)this["text_height"]; }
            set { this["text_height"] = value; }
        }

        /// <summary>
        /// The playlist window's four values also default to -1, meaning nothing saved yet.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int playlist_left
        {
            get { return (int)this["playlist_left"]; }
            set { this["playlist_left"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int playlist_top
        {
            get { return (int)this["playlist_top"]; }
            set { this["playlist_top"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int playlist_width
        {
            get { return (int)this["playlist_width"]; }
            set { this["playlist_width"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("-1")]
        public int playlist_height
        {
            get { return (int)this["playlist_height"]; }
            set { this["playlist_height"] = value; }
        }

        /// <summary>
        /// Read by the VoiceControl constructor through VoiceSetting. False selects the standard
        /// voice. True selects MSSP when so_englishvoice names a Speech Platform voice, and SAPI
        /// otherwise.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool so_sapi
        {
            get { return (bool)this["so_sapi"]; }
            set { this["so_sapi"] = value; }
        }

        /// <summary>
        /// Handed to FSControl as the baseSpeed argument of SetFSVoiceSettings at startup.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("6")]
        public int so_basespeed
        {
            get { return (int)this["so_basespeed"]; }
            set { this["so_basespeed"] = value; }
        }

        /// <summary>
        /// Applied to both the SAPI and MSSP synthesizers through SetSAPIVoiceRate. Their Rate
        /// property accepts -10 to 10, and 0 is the engine's normal rate.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int so_sprate
        {
            get { return (int)this["so_sprate"]; }
            set { this["so_sprate"] = value; }
        }

        /// <summary>
        /// Applied to both synthesizers' Volume, whose range is 0 to 100, so the default of 100 is
        /// full volume.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("100")]
        public int so_spvolume
        {
            get { return (int)this["so_spvolume"]; }
            set { this["so_spvolume"] = value; }
        }

        /// <summary>
        /// This and the following uint settings go to the standard voice through SetFSVoiceSettings
        /// and SetFSVoiceVolume. Being unsigned, they cannot hold a negative value.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public uint so_voice
        {
            get { return (uint)this["so_voice"]; }
            set { this["so_voice"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public uint so_sex
        {
            get { return (uint)this["so_sex"]; }
            set { this["so_sex"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public uint so_rate
        {
            get { return (uint)this["so_rate"]; }
            set { this["so_rate"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public uint so_speed
        {
            get { return (uint)this["so_speed"]; }
            set { this["so_speed"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("5")]
        public uint so_intonation
        {
            get { return (uint)this["so_intonation"]; }
            set { this["so_intonation"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("5")]
        public uint so_pitch
        {
            get { return (uint)this["so_pitch"]; }
            set { this["so_pitch"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("8")]
        public uint so_volume
        {
            get { return (uint)this["so_volume"]; }
            set { this["so_volume"] = value; }
        }

        /// <summary>
        /// Passed to FSControl through SetFSSignMode when VoiceControl is constructed.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public uint rd_symbol
        {
            get { return (uint)this["rd_symbol"]; }
            set { this["rd_symbol"] = value; }
        }

        /// <summary>
        /// The only double setting. It is passed as the fast argument of SetFSVoiceSettings.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1.28")]
        public double so_fast
        {
            get { return (double)this["so_fast"]; }
            set { this["so_fast"] = value; }
        }

        /// <summary>
        /// Copied into VoiceControl.bilingual. When set, standard-voice reading sends sentences
        /// that contain no Japanese characters to the English voice.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool so_bilingual
        {
            get { return (bool)this["so_bilingual"]; }
            set { this["so_bilingual"] = value; }
        }

        /// <summary>
        /// Given to SetSAPIVoiceName at startup, which offers the name to both the SAPI and MSSP
        /// engines.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string so_spvoice
        {
            get { return (string)this["so_spvoice"]; }
            set { this["so_spvoice"] = value; }
        }

        /// <summary>
        /// Decides at startup whether MSSP is chosen when so_sapi is true: MSSP is used only if
        /// this name is an installed Speech Platform voice.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string so_englishvoice
        {
            get { return (string)this["so_englishvoice"]; }
            set { this["so_englishvoice"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool sv_paragraph
        {
            get { return (bool)this["sv_paragraph"]; }
            set { this["sv_paragraph"] = value; }
        }

        /// <summary>
        /// SaveSettings documents 0 as wav and 1 as wma. VoiceControl.SaveToFile turns the value
        /// into the SAPI recMode as fmt_type + 1.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int fmt_type
        {
            get { return (int)this["fmt_type"]; }
            set { this["fmt_type"] = value; }
        }

        /// <summary>
        /// Kilobits per second according to SaveSettings. SaveToFile receives it but does not use
        /// it.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("64")]
        public int fmt_bitrate
        {
            get { return (int)this["fmt_bitrate"]; }
            set { this["fmt_bitrate"] = value; }
        }
    }
}
