/*
 * Dialog that runs online activation. Clicking the activate button sends one HTTP request and
 * closes the dialog with OK only on an exact "OK" reply. Any other reply shows an error.
 */
using System;
using System.Windows.Forms;
using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    public partial class ActivationOnlineForm : Form
    {
        public ActivationOnlineForm()
        {
            InitializeComponent();
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // 認証サーバーに問い合わせる。"OK"が返ったときだけ認証を完了（DialogResult.OK）とする
            string rStr = Func.HttpRequest("http://www.vendor.example/cgi-bin/ActivationOnline_Biz.cgi?keycode=YOUR_KEYCODE", 10);
            if (rStr == "OK")
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open after this error, so the user can retry or press Cancel.
                SystemMessage.ShowErrorMsg(this, "オンライン認証を行うことができませんでした。\r\n認証サーバーから認証を拒否されたか、サーバーに接続できませんでした。");
            }
        }
    }
}
