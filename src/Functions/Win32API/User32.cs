/*
 * P/Invoke declarations for user32.dll. It has a SendMessage overload typed for the rich-edit
 * scroll-position messages, and MessageBeep. IsScrollBarEnd reads a window's scroll range, page
 * size and position through GetScrollInfo.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JukeDoX.Functions.Win32API
{
    /// <summary>
    /// user32.dll の呼び出し。
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// Offsets from WM_USER (0x400): 0x400 + 221 = 0x4DD.
        /// </summary>
        public const int EM_GETSCROLLPOS = 0x400 + 221;
        public const int EM_SETSCROLLPOS = 0x400 + 222;

        /// <summary>
        /// スクロールバーの種類（GetScrollInfo の fnBar）。
        /// </summary>
        public enum ScrollBarKind
        {
            Vertical = 1    // SB_VERT
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SCROLLINFO
        {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        private const int SIF_RANGE = 0x1;
        private const int SIF_PAGE = 0x2;
        private const int SIF_POS = 0x4;

        /// <summary>
        /// EM_GETSCROLLPOS / EM_SETSCROLLPOS を送る。pt はスクロール位置（SET では送る値）。
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendScrollPosMessage(IntPtr hWnd, int msg, int wParam, out Point pt);

        [DllImport("user32.dll")]
        private static extern bool GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll")]
        public static extern bool MessageBeep(uint uType);

        /// <summary>
        /// スクロールバーが終端にあるか（これ以上スクロールできないか）。
        /// </summary>
        public static bool IsScrollBarEnd(IntPtr hWnd, ScrollBarKind kind)
        {
            SCROLLINFO si = new SCROLLINFO();
            // cbSize must hold the struct's size (seven ints, 28 bytes) for GetScrollInfo to
            // accept it.
            si.cbSize = Marshal.SizeOf(si);
            si.fMask = SIF_RANGE | SIF_PAGE | SIF_POS;

            GetScrollInfo(hWnd, (int)kind, ref si);

            // 最大位置は nMax - nPage + 1
            return si.nPos + si.nPage > si.nMax;
        }
    }
}
