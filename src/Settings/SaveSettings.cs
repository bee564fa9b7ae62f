namespace JukeDoX.Settings
{
    /// <summary>
    /// Working copy of the recording settings in Properties.Settings, loaded in the constructor
    /// and written back by SettingSave, in the pattern of ApplicationSetting.
    /// </summary>
    public class SaveSettings
    {
        public bool sv_paragraph;   // 見出しごとに分割して保存する
        public int fmt_type;        // 0:wav 1:wma
        public int fmt_bitrate;     // kbps

        public SaveSettings()
        {
            sv_paragraph = JukeDoX.Properties.Settings.Default.sv_paragraph;
            fmt_type = JukeDoX.Properties.Settings.Default.fmt_type;
            fmt_bitrate = JukeDoX.Properties.Settings.Default.fmt_bitrate;
        }

        public void SettingSave()
        {
            JukeDoX.Properties.Settings.Default.sv_paragraph = this.sv_paragraph;
            JukeDoX.Properties.Settings.Default.fmt_type = this.fmt_type;
            JukeDoX.Properties.Settings.Default.fmt_bitrate = this.fmt_bitrate;
            JukeDoX.Properties.Settings.Default.Save();
        }
    }
}
