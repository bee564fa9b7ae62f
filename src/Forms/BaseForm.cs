/*
 * Creates each application window once in the constructor and hands the windows references to this
 * form and to one another. The windows then reach each other through its public fields. When this
 * form is shown, OnShown shows the main window. Closing the main window closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JukeDoX.Forms
{
    /// <summary>
    /// 全ウィンドウのオーナーとなる非表示フォーム。各フォームを作成して互いに受け渡し、
    /// メインフォームを表示する。メインフォームが閉じられるとプログラムを終了する。
    /// </summary>
    public class BaseForm : Form
    {
        // ChangeWindowFocus でのウィンドウ番号
        public enum WINDOW_NO
        {
            FORM_MAIN = 0,
            FORM_PLAYLIST = 1,
            FORM_TEXT = 2,
            FORM_SETTINGS = 3,
            FORM_USERDIC = 4,
            FORM_PROPERTY = 5,
        }

        public MainForm mainForm;
        public PlayListForm playListForm;
        public TextForm textForm;
        public SettingsFormHT settingsForm;
        public UserDicFormHT userDicForm;
        public ProcessingForm processingForm;
        public PropertyForm propForm;
        public ActivationMainForm actMainForm;

        public BaseForm()
        {
            // A borderless 1×1 form placed far off-screen and kept out of the taskbar never
            // becomes visible, even after Show.
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(-32000, -32000);
            Size = new Size(1, 1);

            mainForm = new MainForm();
            mainForm.baseForm = this;
            playListForm = new PlayListForm(this);
            // textForm takes playListForm in its constructor, so playListForm must be created
            // first.
            textForm = new TextForm(this, playListForm);
            settingsForm = new SettingsFormHT(this);
            userDicForm = new UserDicFormHT(this);
            processingForm = new ProcessingForm();
            propForm = new PropertyForm(this);
            actMainForm = new ActivationMainForm(this);

            // These links are set after construction because propForm and processingForm are
            // created after playListForm.
            playListForm.propForm = propForm;
            playListForm.processingForm = processingForm;
            textForm.userDicForm = userDicForm;

            mainForm.FormClosed += delegate { Close(); };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            mainForm.Show();
        }
    }
}
