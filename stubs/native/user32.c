/*
 * Stand-in for the Windows host library user32.dll, which Lightgun calls through
 * [DllImport("user32.dll")] in Form1.cs. Under Mono a P/Invoke to "user32.dll" finds
 * libuser32.dll.so beside the exe first; Lightgun.csproj builds this file into it.
 * There are no Win32 windows, taskbar or global hotkeys under X11, so the calls get the plain
 * answers Windows gives when they succeed: hotkeys register and unregister, no window is found
 * by class name, and showing, restyling or moving a window succeeds.
 */
#include <stdint.h>

int RegisterHotKey(intptr_t hWnd, int id, int fsModifiers, int vk) { return 1; }

int UnregisterHotKey(intptr_t hWnd, int id) { return 1; }

int FindWindow(const char *className, const char *windowText) { return 0; }

int ShowWindow(int hWnd, int nCmdShow) { return 1; }

int GetWindowLong(intptr_t hWnd, int nIndex) { return 0; }

int SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong) { return 0; }

int SetWindowPos(intptr_t hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags) { return 1; }
