/* Stand-in for Windows' user32.dll on Linux: Mono resolves DllImport("user32.dll") to
   libuser32.so beside the program. Only the calls of Functions/Win32API/User32.cs, each
   answering as a window that has nothing to scroll. */
#include <stdint.h>

#define EM_GETSCROLLPOS (0x400 + 221)

/* EM_GETSCROLLPOS gives the point (0, 0); other messages are ignored. */
intptr_t SendMessage(void *hwnd, int msg, int wparam, int *pt)
{
    if (msg == EM_GETSCROLLPOS)
    {
        pt[0] = 0;
        pt[1] = 0;
    }
    return 0;
}

/* No scroll bar: fails and leaves the SCROLLINFO as it was. */
int GetScrollInfo(void *hwnd, int bar, void *si)
{
    return 0;
}

/* No beep; reports success. */
int MessageBeep(unsigned int type)
{
    return 1;
}
