/*
 * Holds one text file's contents as a string after detecting its encoding. It can also round-trip
 * that string through a chosen encoding so that only characters the encoding can hold survive.
 * Call SetFromTextFile first, set Codec if needed, then read Text; Dispose only clears the string.
 */
using System;
using System.Text;

namespace JukeDoX.Functions
{
    /// <summary>
    /// テキストファイルの文字コードを判別して読み込む。
    /// BOM(UTF-8, UTF-16) → 正しい UTF-8 → Shift_JIS / EUC-JP(日本語として読める方)の順に判別する。
    /// </summary>
    public class TxtEnc : IDisposable
    {
        private string text = "";
        private Encoding codec;

        public TxtEnc()
        {
        }

        // 取り出すテキストの文字コード("unicode" など)
        public string Codec
        {
            set { codec = Encoding.GetEncoding(value); }
        }

        // Codec で表せる文字にしたテキスト
        public string Text
        {
            // Going through GetBytes and back replaces characters the encoding can't hold with its
            // fallback character. Without a Codec the text comes back unchanged.
            get { return codec == null ? text : codec.GetString(codec.GetBytes(text)); }
        }

        public void SetFromTextFile(string path)
        {
            byte[] b = System.IO.File.ReadAllBytes(path);
            // The BOM bytes are skipped so they don't show up as U+FEFF in the text.
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
            {
                text = Encoding.UTF8.GetString(b, 3, b.Length - 3);
            }
            else if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE)
            {
                text = Encoding.Unicode.GetString(b, 2, b.Length - 2);
            }
            else if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
            {
                text = Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            }
            else
            {
                try
                {
                    // throwOnInvalidBytes makes invalid UTF-8 throw, which is what sends the bytes
                    // to the Japanese fallback. Pure ASCII is accepted here.
                    text = new UTF8Encoding(false, true).GetString(b);
                }
                catch (ArgumentException)
                {
                    // Mono の I18N は不正なバイトで例外を出さないので、日本語の文字が多く読める方を採る
                    string sjis = Encoding.GetEncoding("shift_jis").GetString(b);
                    string euc = Encoding.GetEncoding("euc-jp").GetString(b);
                    // On a tie, Shift_JIS is chosen.
                    text = JapaneseCount(euc) > JapaneseCount(sjis) ? euc : sjis;
                }
            }
        }

        // ひらがな・カタカナ(・を除く)・漢字の数
        private static int JapaneseCount(string s)
        {
            int n = 0;
            foreach (char c in s)
            {
                // U+3041–U+30FA covers hiragana and katakana up to ヺ, so ・ (U+30FB) and ー are not
                // counted.
                if ((c >= '\u3041' && c <= '\u30fa') || (c >= '\u4e00' && c <= '\u9fff'))
                {
                    n++;
                }
            }
            return n;
        }

        public void Dispose()
        {
            text = "";
        }
    }
}
