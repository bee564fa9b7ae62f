/*
 * Shows the program's error, information and warning message boxes and keeps their message texts
 * as constants. Each kind has a fixed caption and icon, and every box is owned by the given
 * window.
 */
using System.Windows.Forms;

namespace JukeDoX.Settings
{
    /// <summary>
    /// The program's message boxes and their texts.
    /// </summary>
    public static class SystemMessage
    {
        public const string ERR_CANNOT_SAVE_DOCX = "Word文書を保存できませんでした。";
        public const string ERR_CANNOT_SAVE_TXT = "ファイルを保存できませんでした。";
        public const string ERR_CANNOT_OPEN_OPENXML_FILE = "Office文書を開くことができませんでした。";
        public const string ERR_CANNOT_OPEN_FILE = "ファイルを開くことができませんでした。";
        public const string ERR_FILE_NOT_FOUND = "ファイルが見つかりません。";
        public const string ERR_FAILED_INPUT_SERIAL = "シリアルナンバーとIDを正しく入力してください。";
        public const string ERR_FAILED_CHECK_SERIAL = "シリアルナンバーまたはIDが正しくありません。";
        public const string INFO_FILE_IS_READONLY = "このファイルは読み取り専用です。";

        /// <summary>
        /// MessageBox.Show blocks until the user presses OK. Passing owner keeps the box in front
        /// of that window.
        /// </summary>
        public static void ShowErrorMsg(IWin32Window owner, string msg)
        {
            MessageBox.Show(owner, msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMsg(IWin32Window owner, string msg)
        {
            MessageBox.Show(owner, msg, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarningMsg(IWin32Window owner, string msg)
        {
            MessageBox.Show(owner, msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
