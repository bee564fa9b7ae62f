/*
 * Shows a fixed warning with a single OK button that serves as both accept and cancel.
 */
using System.Windows.Forms;

namespace JukeDoX.Forms
{
    /// <summary>
    /// テキストファイル以外を編集する前の警告。checkBoxNotViewNextは呼び出し側が読む。
    /// </summary>
    public partial class TextEditWarningForm : Form
    {
        public TextEditWarningForm()
        {
            InitializeComponent();
        }
    }
}
