/*
 * Holds the user's playback and display preferences as public fields, kept in step with the stored
 * Properties.Settings.Default values. The constructor copies the stored values in, and SettingSave
 * copies the fields back and writes them out. Edits to the fields are lost unless SettingSave is
 * called. The field initializers (true, 1) are always overwritten by the constructor.
 */
using System.Windows.Forms;
using JukeDoX.Settings;

namespace JukeDoX.Settings
{
    public class ApplicationSetting
    {
        public int app_repeat;
        public int app_shuffle;
        public int app_window;
        public bool app_readtitle;
        public bool app_delete_ruby;
        public bool app_view_warning = true;
        public bool app_view_remove_warning = true;
        public bool app_view_filename;
        public int app_textzoom = 1;

        /// <summary>
        /// Each new instance reflects the last saved values, or the settings defaults if nothing
        /// has been saved.
        /// </summary>
        public ApplicationSetting()
        {
			app_repeat = JukeDoX.Properties.Settings.Default.app_repeat;
			app_shuffle = JukeDoX.Properties.Settings.Default.app_shuffle;
			app_window = JukeDoX.Properties.Settings.Default.app_window;
			app_readtitle = JukeDoX.Properties.Settings.Default.app_readtitle;
            app_delete_ruby = JukeDoX.Properties.Settings.Default.app_delete_ruby;
            app_view_warning = JukeDoX.Properties.Settings.Default.app_view_warning;
            app_view_remove_warning = JukeDoX.Properties.Settings.Default.app_view_remove_warning;
            app_view_filename = JukeDoX.Properties.Settings.Default.app_view_filename;
            app_textzoom = JukeDoX.Properties.Settings.Default.app_textzoom;
        }

        /// <summary>
        /// Copying the values back is not enough on its own: without the Save call below, the
        /// changes would only last for the current run.
        /// </summary>
        public void SettingSave()
        {
            JukeDoX.Properties.Settings.Default.app_repeat = this.app_repeat;
            JukeDoX.Properties.Settings.Default.app_shuffle = this.app_shuffle;
            JukeDoX.Properties.Settings.Default.app_window = this.app_window;
            JukeDoX.Properties.Settings.Default.app_readtitle = this.app_readtitle;
            JukeDoX.Properties.Settings.Default.app_delete_ruby = this.app_delete_ruby;
            JukeDoX.Properties.Settings.Default.app_view_warning = this.app_view_warning;
            JukeDoX.Properties.Settings.Default.app_view_remove_warning = this.app_view_remove_warning;
            JukeDoX.Properties.Settings.Default.app_view_filename = this.app_view_filename;
            JukeDoX.Properties.Settings.Default.app_textzoom = this.app_textzoom;

            // Writes the user-scoped settings to disk so the next constructor call reads them
            // back.
            JukeDoX.Properties.Settings.Default.Save();
        }
    }
}
