/*
 * Notice dialog for a newer release. The caller sets url before showing it, Load copies url into
 * the link label, and a click on the link hands url to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    public partial class LatestVersionForm : Form
    {
        /// <summary>
        /// 最新版のダウンロード先（LatestVersionCheckが設定する）
        /// </summary>
        public string url;

        public LatestVersionForm()
        {
            InitializeComponent();
        }

        private void LatestVersionForm_Load(object sender, EventArgs e)
        {
            // This runs once at Load, so url must be set before the form is shown; a later change
            // does not update the label.
            linkLabelUrl.Text = url;
        }

        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ダウンロード先をブラウザで開く（開けなければ知らせる）
            try { Process.Start(url); }
            catch (Exception)
            {
                SystemMessage.ShowErrorMsg(this, "ダウンロードページを開くことができませんでした。\r\n" + url);
            }
        }
    }
}
