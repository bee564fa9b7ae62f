/*
 * A RichTextBox whose focus can be turned off through the Selectable control style, and whose
 * scroll position callers can read or set. The position is exchanged by sending EM_GETSCROLLPOS
 * and EM_SETSCROLLPOS through User32.
 */
using System.Drawing;
using System.Windows.Forms;
using JukeDoX.Functions.Win32API;

namespace JukeDoX.Functions
{
    /// <summary>
    /// フォーカスの可否とスクロール位置を扱える RichTextBox。
    /// </summary>
    public class MyRichTextBox : RichTextBox
    {
        /// <summary>
        /// false の間はフォーカスを受け取らない（クリックでも Tab でも選択されない）。
        /// </summary>
        public bool EnableFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>
        /// スクロール位置（EM_GETSCROLLPOS / EM_SETSCROLLPOS）。
        /// </summary>
        public Point ScrollPos
        {
            get
            {
                Point pt;
                // Reading Handle creates the window if it doesn't exist yet; pt receives the
                // scroll offset.
                User32.SendScrollPosMessage(Handle, User32.EM_GETSCROLLPOS, 0, out pt);
                return pt;
            }
            set
            {
                Point pt = value;
                User32.SendScrollPosMessage(Handle, User32.EM_SETSCROLLPOS, 0, out pt);
            }
        }
    }
}
