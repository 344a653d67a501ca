/*
 * Stand-in for the Windows API library user32.dll under Mono on Linux.
 *
 * Windows is a host that is not rebuilt here. This library implements exactly the user32
 * functions that minoTec.Native's NativeMethods declares, with answers that let the program run
 * and that no caller mistakes for a real window or key: there are no child windows, no cursor to
 * draw, no key is pressed, hotkeys are registered but never fire, and window calls succeed
 * without effect. Mono loads it for "user32.dll" through the dllmap in minoTec.Native.dll.config.
 */
#include <stdint.h>
#include <string.h>

typedef int32_t BOOL;
typedef void *HANDLE;
typedef int32_t (*WNDENUMPROC)(HANDLE hWnd, int32_t lParam);

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cbSize, flags; HANDLE hCursor; POINT ptScreenPos; } CURSORINFO;
typedef struct { BOOL fIcon; int32_t xHotspot, yHotspot; HANDLE hbmMask, hbmColor; } ICONINFO;
typedef struct { int32_t left, top, right, bottom; } RECT;

/* The cursor is reported hidden (flags 0), so nothing is drawn into a capture. */
BOOL GetCursorInfo(CURSORINFO *info)
{
    int32_t size = info->cbSize;
    memset(info, 0, sizeof *info);
    info->cbSize = size;
    return 1;
}

/* There are no icons: copying one gives none, and none has icon information. */
HANDLE CopyIcon(HANDLE icon) { (void)icon; return 0; }
BOOL DestroyIcon(HANDLE icon) { (void)icon; return 1; }
BOOL GetIconInfo(HANDLE icon, ICONINFO *info) { (void)icon; memset(info, 0, sizeof *info); return 0; }
BOOL DrawIcon(HANDLE hdc, int32_t x, int32_t y, HANDLE icon) { (void)hdc; (void)x; (void)y; (void)icon; return 0; }

/* No window has children, so the enumeration calls back no window. */
BOOL EnumChildWindows(HANDLE parent, WNDENUMPROC proc, intptr_t lParam) { (void)parent; (void)proc; (void)lParam; return 0; }

/* No window is known: no rectangle, no class name, not visible. */
BOOL GetWindowRect(HANDLE hWnd, RECT *rect) { (void)hWnd; memset(rect, 0, sizeof *rect); return 0; }
BOOL IsWindowVisible(HANDLE hWnd) { (void)hWnd; return 0; }
int32_t GetClassNameW(HANDLE hWnd, uint16_t *name, int32_t maxCount)
{
    (void)hWnd;
    if (name && maxCount > 0) name[0] = 0;
    return 0;
}
int32_t GetClassName(HANDLE hWnd, uint16_t *name, int32_t maxCount) { return GetClassNameW(hWnd, name, maxCount); }

/* Window calls succeed without effect. */
BOOL SetForegroundWindow(HANDLE hWnd) { (void)hWnd; return 1; }
BOOL SetWindowPos(HANDLE hWnd, HANDLE after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    (void)hWnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 1;
}

/* No key is ever down or toggled. */
int16_t GetKeyState(int32_t virtualKey) { (void)virtualKey; return 0; }

/* Hotkeys are registered and unregistered, but never fire. */
BOOL RegisterHotKey(HANDLE hWnd, int32_t id, uint32_t modifiers, uint32_t key) { (void)hWnd; (void)id; (void)modifiers; (void)key; return 1; }
BOOL UnregisterHotKey(HANDLE hWnd, int32_t id) { (void)hWnd; (void)id; return 1; }
