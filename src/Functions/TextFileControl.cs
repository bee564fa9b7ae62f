/*
 * Provides static helpers for text files. CheckOpen reports whether a path names an existing file,
 * and GetText returns an empty string whatever path it is given.
 */
using System.IO;
using System.Windows.Forms;
using JukeDoX.Settings;

namespace JukeDoX.Functions
{
    public class TextFileControl
    {
        /// <summary>
        /// テキストファイルの存在を調べる。
        /// </summary>
        public static bool CheckOpen ( string strFileName )
        {
            // 存在チェック
            if ( File.Exists ( strFileName ) == false )
            { return false; }

            return true;
        }

        /// <summary>
        /// 空の文字列を返す。
        /// </summary>
        public static string GetText ( string strFileName )
        {
            return "";
        }
   
    }
}
