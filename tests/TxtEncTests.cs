/*
 * Writes a Japanese sample to temporary files in several encodings, with and without a byte order
 * mark, and checks that TxtEnc reads each one back as the original string.
 */
using System.IO;
using System.Linq;
using System.Text;
using JukeDoX.Functions;
using Xunit;

public class TxtEncTests
{
    [Theory]
    [InlineData("utf-8", true)]
    [InlineData("utf-8", false)]
    [InlineData("utf-16", true)]
    [InlineData("shift_jis", false)]
    [InlineData("euc-jp", false)]
    public void DetectsEncoding(string name, bool bom)
    {
        const string s = "日本語のテキスト、ｶﾅ。\r\nABC";
        Encoding enc = Encoding.GetEncoding(name);
        string path = Path.GetTempFileName();
        // When bom is false the prefix is an empty array, so the file holds only the encoded text.
        File.WriteAllBytes(path, (bom ? enc.GetPreamble() : new byte[0]).Concat(enc.GetBytes(s)).ToArray());
        using (var t = new TxtEnc())
        {
            t.SetFromTextFile(path);
            t.Codec = "unicode";
            Assert.Equal(s, t.Text);
        }
        File.Delete(path);
    }
}
