/*
 * Checks static helpers in Func: ruby removal, user-dictionary reading rules, file-name cleaning,
 * saving and loading the playlist, and the trial-registration countdown. The playlist and registry
 * tests write to the real application playlist and the current user's registry key. Each of them
 * saves what was there first and puts it back in finally.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JukeDoX.Functions;
using JukeDoX.Settings;
using Microsoft.Win32;
using Xunit;

[Collection("UI")]
public class FuncTests
{
    [Fact]
    public void DeleteRubyRemovesOnlyReadings()
    {
        // Bracketed text is removed only when it follows kanji. （注） after the closing 》 and （かな）
        // after kana stay. Each bracket pair needs its own call, so the second call handles 《》.
        string s = Func.DeleteRuby("漢字（かんじ）と東京《とうきょう》（注）、かな（かな）", "（", "）");
        Assert.Equal("漢字と東京（注）、かな（かな）", Func.DeleteRuby(s, "《", "》"));
    }

    [Fact]
    public void UserDicReading()
    {
        // Katakana with an apostrophe and an underscore inside is accepted. The rejected cases
        // are: a leading apostrophe, a leading underscore, a trailing underscore, hiragana, and
        // half-width katakana.
        Assert.True(Func.IsValidUserDicString("ヴァー'ド_ア"));
        foreach (string s in new[] { "'ア", "_ア", "ア_", "アあ", "ｱ" })
        {
            Assert.False(Func.IsValidUserDicString(s), s);
        }
    }

    [Fact]
    public void ReplaceInvalidFileName()
    {
        // Each of the nine characters \ / : * ? " < > | becomes '_', and the dot before the
        // extension stays.
        Assert.Equal("a_b_c_d_e_f_g_h_i_j.txt", Func.ReplaceInvalidFileName("a\\b/c:d*e?f\"g<h>i|j.txt", '_'));
    }

    [Fact]
    public void PlayListRoundTripAndMissingFile()
    {
        // The default playlist is overwritten by SavePlayList, so its bytes are kept here first.
        string path = Defines.Application.AppDataPath + @"\" + Defines.Application.DefaultPlayList;
        byte[] saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
        try
        {
            var a = new ListBox();
            a.Items.Add(new DictionaryEntry(@"C:\文書\a.txt", "題名 a"));
            a.Items.Add(new DictionaryEntry("/tmp/b.docx", "b"));
            Func.SavePlayList(a, 0);
            var b = new ListBox();
            Func.OpenPlayList(b, 0, "");
            // DictionaryEntry is a struct, so equality compares both the path key and the title
            // value, in list order.
            Assert.Equal(a.Items.Cast<object>(), b.Items.Cast<object>());
            // Opening with index 2 and a path that does not exist leaves the list empty instead of
            // throwing.
            Func.OpenPlayList(b, 2, Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpl"));
            Assert.Empty(b.Items);
        }
        finally
        {
            // Puts the earlier playlist back, or deletes the file if there was none.
            if (saved != null) File.WriteAllBytes(path, saved); else File.Delete(path);
        }
    }

    [Fact]
    public void CheckRegistrationTrial()
    {
        // Mono のレジストリは同じキーを別に閉じると古いハンドルが使えなくなるので、毎回開き直す
        string key = Defines.Application.RegKey;
        // "Startup" holds the encrypted trial start date. The second name is the registration
        // value from Defines.
        string[] names = { "Startup", Defines.Application.RegName };
        Action<string, object> set = (n, v) =>
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
            {
                if (v != null) k.SetValue(n, v); else k.DeleteValue(n, false);
            }
        };
        // Writes a start date the given number of days before today, encrypted with the
        // application's key, in yyyy/MM/dd format.
        Action<int> started = days => Func.WriteRegistryString(key, names[0], Func.EncryptString(
            DateTime.Today.AddDays(-days).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), Defines.Application.EncodeKey));
        object[] saved;
        using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
        {
            saved = names.Select(n => k.GetValue(n)).ToArray();
        }
        try
        {
            foreach (string n in names) set(n, null);
            // The sequence is: no values gives -2; CreateStartupInfo gives 30; a start 10 days
            // back gives 20; a start 31 days back gives -1. So the result is 30 minus the days
            // elapsed, and -1 once that is past.
            Assert.Equal(-2, Func.CheckRegistration());
            Func.CreateStartupInfo();
            Assert.Equal(30, Func.CheckRegistration());
            started(10);
            Assert.Equal(20, Func.CheckRegistration());
            started(31);
            Assert.Equal(-1, Func.CheckRegistration());

            // ValidSerial のシリアルでも ID は通らず、登録されない
            Assert.True(Func.CheckValidSerial(Defines.Application.ValidSerial[0]));
            // This overload of DoesNotContain passes only if CheckValidID accepts none of the
            // three IDs.
            Assert.DoesNotContain(new[] { "00000000", "12345678", "99999999" }, Func.CheckValidID);
            Assert.Equal(-1, Func.CheckRegistration());
        }
        finally
        {
            // Restores each saved value. A null restore deletes the value, as set does.
            for (int i = 0; i < names.Length; i++) set(names[i], saved[i]);
        }
    }
}
