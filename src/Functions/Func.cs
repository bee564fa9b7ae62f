/*
 * Static helpers shared across the program: string checks and cleanup, file and folder writes, and
 * tab-separated playlists loaded into and saved from a ListBox of DictionaryEntry items. It also
 * has an HTTP GET that returns the body, and the trial and registration check. Trial state lives
 * under a per-user registry key. CreateStartupInfo stores today's date XORed with a key and
 * Base64-encoded, and CheckRegistration decodes it with DecryptString. Before that,
 * CheckRegistration looks for saved serial data in the registry or in a file under the common
 * app-data folder. Most helpers catch exceptions and report failure as false, "" or null instead
 * of throwing.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using JukeDoX.Settings;

namespace JukeDoX.Functions
{
    /// <summary>
    /// 共通関数
    /// </summary>
    public static class Func
    {
        // 体験期間(日)
        private const int TrialDays = 30;
        // 初回起動日を記録するレジストリ値の名前(RegKey の下)
        private const string StartupName = "Startup";
        /// <summary>
        /// With InvariantCulture the "/" stays literal, so the stored date parses back the same way
        /// under any locale setting.
        /// </summary>
        private const string DateFormat = "yyyy/MM/dd";

        #region 文字列

        // 全角文字か(半角英数記号・半角カナ以外)
        public static bool IsZenkaku(string s)
        {
            foreach (char c in s)
            {
                // Every character up to U+007E (ASCII, control characters included) and half-width
                // katakana U+FF61–U+FF9F count as half-width. One such character makes the whole
                // string fail.
                if (c <= '\u007e' || (c >= '\uff61' && c <= '\uff9f'))
                {
                    return false;
                }
            }
            // An empty string has nothing to reject, so this length test makes it return false
            // rather than true.
            return s.Length > 0;
        }

        public static bool IsNumeric(string s)
        {
            // Only ASCII digits match, so an empty string, signs, decimal points and full-width
            // digits all fail.
            return Regex.IsMatch(s, "^[0-9]+$");
        }

        // ファイル名に使えない文字(Windows の規則)を c に置き換える
        public static string ReplaceInvalidFileName(string name, char c)
        {
            StringBuilder sb = new StringBuilder(name);
            for (int i = 0; i < sb.Length; i++)
            {
                // Control characters below space and the nine reserved characters are replaced one
                // for one, so the length never changes: "a:b?" with '_' becomes "a_b_".
                if (sb[i] < ' ' || "\"<>|:*?\\/".IndexOf(sb[i]) >= 0)
                {
                    sb[i] = c;
                }
            }
            return sb.ToString();
        }

        // 漢字の直後の括弧内のかな(ルビ)を取り除く。それ以外の括弧書きは残す。
        public static string DeleteRuby(string text, string open, string close)
        {
            // The lookbehind needs an ideograph (or 々〆ヵヶ) right before the opening bracket, and
            // the brackets may hold only kana or ー. With "(" and ")", "漢字(かんじ)です" becomes "漢字です"
            // but "ABC(かな)" is kept. Escaping makes brackets such as "(" literal.
            return Regex.Replace(text,
                "(?<=[\u3400-\u9fff々〆ヵヶ])" + Regex.Escape(open) + "[ぁ-ゖァ-ヺー]+" + Regex.Escape(close), "");
        }

        // ユーザ辞書の読み: 全角カタカナと ' _ のみ。' は先頭不可、_ は先頭・最後尾不可。
        public static bool IsValidUserDicString(string s)
        {
            // The first character must be katakana or ー, so neither ' nor _ can lead, and EndsWith
            // rejects a trailing _. "ア_イ" passes, while "アイ_" and "'ア" fail.
            return Regex.IsMatch(s, "^[ァ-ヺー][ァ-ヺー'_]*$") && !s.EndsWith("_");
        }

        #endregion

        #region ファイル

        public static bool WriteData(string path, string text)
        {
            try
            {
                // Encoding.UTF8 writes a BOM and an existing file is overwritten. Any I/O or
                // permission error gives false.
                File.WriteAllText(path, text, Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // フォルダを作成して、そのパスを返す。既にあれば番号付きの新しいフォルダを作る。
        public static string CreateSafeDirectory(string path)
        {
            string newPath = path;
            // Numbering starts at 2: if "x" exists as a file or folder, it tries "x(2)", then
            // "x(3)", and so on until the name is free. Unlike its neighbours, this method lets
            // exceptions from CreateDirectory propagate.
            for (int i = 2; Directory.Exists(newPath) || File.Exists(newPath); i++)
            {
                newPath = path + "(" + i + ")";
            }
            Directory.CreateDirectory(newPath);
            return newPath;
        }

        // フォルダを空にする(なければ作る)
        public static bool RecreateDirectory(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // The recursive delete removes all contents, so the folder comes back empty.
                    Directory.Delete(path, true);
                }
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // entry と同じキー(パス)を持つ項目の位置。なければ -1。
        public static int SearchTemporaryText(DictionaryEntry entry, ListBox list)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Every item must be a DictionaryEntry or the cast throws. Keys are compared as
                // strings, and the first match wins if keys repeat.
                if (((DictionaryEntry)list.Items[i]).Key.ToString() == entry.Key.ToString())
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region プレイリスト

        // mode 0: 既定のプレイリスト 1: ファイルを選んで開く 2: path を開く
        // .jpl は1行に1項目 "パス<TAB>タイトル" のテキスト
        public static void OpenPlayList(ListBox list, int mode, string path)
        {
            // Mode 0 ignores the path argument; any mode other than 0 or 1 uses path as given.
            if (mode == 0)
            {
                path = Defines.Application.AppDataPath + @"\" + Defines.Application.DefaultPlayList;
            }
            else if (mode == 1)
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = Defines.Filter.PlayList;
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        // Cancelling returns before the list is cleared, so the current items
                        // stay.
                        return;
                    }
                    path = dlg.FileName;
                }
            }

            // The list is cleared before reading, so a missing or unreadable file leaves it empty.
            list.Items.Clear();
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path, Encoding.UTF8);
            }
            catch (Exception)
            {
                return;
            }
            foreach (string line in lines)
            {
                int tab = line.IndexOf('\t');
                // tab > 0 skips lines with no tab and lines that start with one (an empty path).
                // Only the first tab splits, so "C:\a.txt\tPart\t1" gives Key "C:\a.txt" and Value
                // "Part\t1".
                if (tab > 0)
                {
                    list.Items.Add(new DictionaryEntry(line.Substring(0, tab), line.Substring(tab + 1)));
                }
            }
        }

        // mode 0: 既定のプレイリスト 1: ファイルを選んで保存
        public static void SavePlayList(ListBox list, int mode)
        {
            string path;
            if (mode == 0)
            {
                // The folder is created first because the default playlist can be saved before
                // AppDataPath exists.
                Directory.CreateDirectory(Defines.Application.AppDataPath);
                path = Defines.Application.AppDataPath + @"\" + Defines.Application.DefaultPlayList;
            }
            else
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = Defines.Filter.PlayList;
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    path = dlg.FileName;
                }
            }

            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry de in list.Items)
            {
                // Writes the same "Key<TAB>Value" lines that OpenPlayList parses back. WriteData's
                // result is ignored, so a failed save is silent.
                sb.Append(de.Key).Append('\t').Append(de.Value).Append("\r\n");
            }
            WriteData(path, sb.ToString());
        }

        #endregion

        // GET の本文。失敗したら ""。
        public static string HttpRequest(string url, int timeoutSeconds)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // Both timeouts are in milliseconds, so 10 seconds gives 10000. Timeout covers
                // getting the response; ReadWriteTimeout covers reading the body.
                req.Timeout = timeoutSeconds * 1000;
                req.ReadWriteTimeout = timeoutSeconds * 1000;
                using (WebResponse res = req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Errors, including HTTP error statuses that GetResponse raises as WebException,
                // give "" just like an empty body.
                return "";
            }
        }

        #region ライセンス・体験版

        public static string GetToday()
        {
            return DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        // 初回起動日を記録する
        public static void CreateStartupInfo()
        {
            // Overwrites any earlier value; CheckRegistration counts the trial from this stored
            // date.
            WriteRegistryString(Defines.Application.RegKey, StartupName,
                EncryptString(GetToday(), Defines.Application.EncodeKey));
        }

        // 999: 認証済み -2: 初回起動 0～30: 体験版の残り日数 -1: 体験期間終了
        public static int CheckRegistration()
        {
            string id = GetSerialNumber();
            // The data must be exactly 17 characters. Characters 0–7 go to CheckValidSerial, index
            // 8 (the "-" in "serial-ID") is skipped, and 9–16 go to CheckValidID; both must pass.
            if (id.Length == 17 && CheckValidSerial(id.Substring(0, 8)) && CheckValidID(id.Substring(9)))
            {
                return 999;
            }

            string start = ReadRegistryString(Defines.Application.RegKey, StartupName);
            if (start == null)
            {
                // -2 is the only result that means no start date is stored at all.
                return -2;
            }
            DateTime startDate;
            if (!DateTime.TryParseExact(DecryptString(start, Defines.Application.EncodeKey), DateFormat,
                CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
            {
                // A stored value that fails to decrypt or parse counts as expired.
                return -1;
            }
            // Counts whole days elapsed: 10 days after the start, 30 - 10 = 20 days remain. On day
            // 30 left is 0 and still valid; on day 31 it is -1. A start date in the future makes
            // left exceed 30, which also gives -1.
            int left = TrialDays - (DateTime.Today - startDate).Days;
            return (left >= 0 && left <= TrialDays) ? left : -1;
        }

        public static bool CheckValidSerial(string serial)
        {
            // Exact, case-sensitive match against the array's entries.
            return Array.IndexOf(Defines.Application.ValidSerial, serial) >= 0;
        }

        // ID の規則はコードに残っていないため、どの ID も通さない(鍵は作らない)。
        public static bool CheckValidID(string id)
        {
            return false;
        }

        // 保存された認証データ "日付,シリアル-ID" の "シリアル-ID"。なければ ""。
        public static string GetSerialNumber()
        {
            // When the registry value is missing, ReadRegistryString gives null. s.Trim() then
            // throws inside DecryptString's try, so data is null and the file fallback below runs.
            string data = DecryptString(ReadRegistryString(Defines.Application.RegKey, Defines.Application.RegName),
                Defines.Application.EncodeKey);
            if (data == null)
            {
                try
                {
                    // The fallback file holds the same Base64 text. A read or decode failure
                    // leaves data null.
                    data = DecryptString(File.ReadAllText(Defines.Application.CommonAppDataPath + @"\" + Defines.Application.InfoDll),
                        Defines.Application.EncodeKey);
                }
                catch (Exception)
                {
                }
            }
            if (data == null || data.IndexOf(',') < 0)
            {
                return "";
            }
            // Takes everything after the first comma, so "a,12345678-ABCDEFGH" yields the
            // 17-character "12345678-ABCDEFGH".
            string id = data.Substring(data.IndexOf(',') + 1);
            return id.Length == 17 ? id : "";
        }

        // key との XOR を Base64 にする(DecryptString で戻せる)
        public static string EncryptString(string s, string key)
        {
            // GetBytes returns a fresh array, so Xor may change it in place.
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(s), key));
        }

        private static string DecryptString(string s, string key)
        {
            try
            {
                // Trim allows a trailing newline in the file. Invalid Base64 gives null, and bytes
                // that aren't valid UTF-8 decode to replacement characters rather than failing.
                return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(s.Trim()), key));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// XOR is its own inverse, which is why EncryptString and DecryptString share this method.
        /// </summary>
        private static byte[] Xor(byte[] data, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < data.Length; i++)
            {
                // The key repeats: with a 3-byte key, data byte 4 is XORed with key byte 1 (4 %
                // 3).
                data[i] ^= k[i % k.Length];
            }
            return data;
        }

        public static void WriteRegistryString(string key, string name, string value)
        {
            // Opens or creates the subkey under HKEY_CURRENT_USER; a string value is stored as
            // REG_SZ.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
            {
                rk.SetValue(name, value);
            }
        }

        private static string ReadRegistryString(string key, string name)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(key))
            {
                // A missing key gives null, and so does a value that isn't a string, through the
                // as cast.
                return rk == null ? null : rk.GetValue(name) as string;
            }
        }

        #endregion
    }
}
