/*
 * Runs the update-check and serial-activation handlers by reflection and records every modal
 * dialog they open. Dialogs polls for modal forms and takes the URL from a LatestVersionForm or
 * the private message text from any other form. It then closes each one so the handler can return.
 * The update test answers the HTTP request from a one-shot local listener that is installed as the
 * default proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JukeDoX.Forms;
using JukeDoX.Functions;
using JukeDoX.Settings;
using Xunit;

[Collection("UI")]
public class HelpLicenceTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    static HelpLicenceTests()
    {
        if (Environment.GetEnvironmentVariable("DISPLAY") == null) Environment.SetEnvironmentVariable("DISPLAY", ":99");
    }

    // run中に開いたモーダルダイアログを閉じ、LatestVersionFormならurl、メッセージボックスなら本文を返す
    static List<string> Dialogs(Action run)
    {
        var seen = new List<string>();
        // Only modal forms are taken, so the main window and other non-modal forms stay open.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray())
            {
                seen.Add(f is LatestVersionForm l ? l.url : (string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                f.Close();
            }
        };
        timer.Start();
        try { run(); }
        finally { timer.Dispose(); }
        return seen;
    }

    [Theory]
    [InlineData("{1},http://dl.example/new", "http://dl.example/new")]
    [InlineData("{0},http://dl.example/new", "現在お使いのバージョンが最新です。")]
    [InlineData("v{1}", "現在お使いのバージョンが最新です。")]
    public void UpdateCheckShowsNewerVersionOnly(string reply, string shown)
    {
        // 版サーバーの代わり：プロキシとして一度だけ応答する
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        new Thread(() =>
        {
            using (var c = server.AcceptTcpClient())
            {
                var s = c.GetStream();
                // One read takes up to 4096 bytes of the request, which is discarded.
                s.Read(new byte[4096], 0, 4096);
                // {0} is the current Version and {1} is Version+1. "{1},url" announces a newer
                // version and shows the URL. "{0},url" and "v{1}" both end in the up-to-date
                // message.
                var b = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\n\r\n" + string.Format(reply, Defines.Application.Version, Defines.Application.Version + 1));
                s.Write(b, 0, b.Length);
            }
            server.Stop();
        }) { IsBackground = true }.Start();
        // Every WebRequest now goes to the listener whatever its host, so no real server is
        // contacted.
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        using (var main = new MainForm())
        {
            // Exactly one dialog must appear, and its text or URL must match.
            Assert.Equal(new[] { shown }, Dialogs(() => typeof(MainForm).GetMethod("LatestVersionCheck", Private).Invoke(main, new object[] { 1 })));
        }
    }

    [Fact]
    public void SerialActivationRefusesValidSerial()
    {
        // Recorded so the test can show that the failed activation changed nothing.
        int before = Func.CheckRegistration();
        using (var f = new ActivationMainForm(null))
        {
            f.textBoxSerial.Text = Defines.Application.ValidSerial[0];
            f.textBoxID.Text = "12345678";
            // The valid serial together with ID 12345678 produces only the failed-check error.
            Assert.Equal(new[] { SystemMessage.ERR_FAILED_CHECK_SERIAL }, Dialogs(() => typeof(ActivationMainForm).GetMethod("buttonInputSerialKey_Click", Private).Invoke(f, new object[] { null, EventArgs.Empty })));
        }
        Assert.Equal(before, Func.CheckRegistration());
    }
}
