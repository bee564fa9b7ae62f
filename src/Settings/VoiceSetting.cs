/*
 * Keeps an editable copy of the voice settings. The constructor reads each voice field from
 * Properties.Settings.Default, callers change the fields, and SettingSave writes every field back
 * and persists them with Save. Until SettingSave runs, changes exist only in this object, so
 * dropping it discards them. Another VoiceSetting created in the meantime still sees the old
 * values.
 */
using JukeDoX.Settings;

namespace JukeDoX.Settings
{
    /// <summary>
    /// Working copy of the voice settings in Properties.Settings, loaded in the constructor and
    /// written back by SettingSave, in the pattern of ApplicationSetting.
    /// </summary>
    public class VoiceSetting
    {
        public bool so_sapi;
        public int so_basespeed;
        public int so_sprate;
        public int so_spvolume;
        public uint so_voice;
        public uint so_sex;
        public uint so_rate;
        public uint so_speed;
        public uint so_intonation;
        public uint so_pitch;
        public uint so_volume;
        public uint rd_symbol;
        public double so_fast;
        public bool so_bilingual;
        public string so_spvoice;
        public string so_englishvoice;

        public VoiceSetting()
        {
            // Reads go through the shared Default instance, so values assigned there but not yet
            // saved are copied too.
            JukeDoX.Properties.Settings s = JukeDoX.Properties.Settings.Default;
            so_sapi = s.so_sapi;
            so_basespeed = s.so_basespeed;
            so_sprate = s.so_sprate;
            so_spvolume = s.so_spvolume;
            so_voice = s.so_voice;
            so_sex = s.so_sex;
            so_rate = s.so_rate;
            so_speed = s.so_speed;
            so_intonation = s.so_intonation;
            so_pitch = s.so_pitch;
            so_volume = s.so_volume;
            rd_symbol = s.rd_symbol;
            so_fast = s.so_fast;
            so_bilingual = s.so_bilingual;
            so_spvoice = s.so_spvoice;
            so_englishvoice = s.so_englishvoice;
        }

        public void SettingSave()
        {
            JukeDoX.Properties.Settings s = JukeDoX.Properties.Settings.Default;
            s.so_sapi = this.so_sapi;
            s.so_basespeed = this.so_basespeed;
            s.so_sprate = this.so_sprate;
            s.so_spvolume = this.so_spvolume;
            s.so_voice = this.so_voice;
            s.so_sex = this.so_sex;
            s.so_rate = this.so_rate;
            s.so_speed = this.so_speed;
            s.so_intonation = this.so_intonation;
            s.so_pitch = this.so_pitch;
            s.so_volume = this.so_volume;
            s.rd_symbol = this.rd_symbol;
            s.so_fast = this.so_fast;
            s.so_bilingual = this.so_bilingual;
            s.so_spvoice = this.so_spvoice;
            s.so_englishvoice = this.so_englishvoice;
            // Save persists every user-scoped setting of Default, not only the voice ones. Pending
            // changes made through other working copies are written at the same moment.
            s.Save();
        }
    }
}
