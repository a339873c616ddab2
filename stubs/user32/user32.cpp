// Stand-in for Windows user32.dll under Mono (built into bin/libuser32.so by stubs/Makefile).
// Only the functions the parts call are here; each answers as the call would where nothing is
// there to act on. Several parts add to this file: append, keep each function plain.
#include <cstdint>

extern "C" {

// GetWindowDC: X11 has no Win32 device context for a window, so there is none to hand out.
// Returns NULL, which the callers (CameraTableCombo.WndProc) check and then skip their
// border drawing.
void* GetWindowDC(void* hWnd)
{
    return nullptr;
}

// ReleaseDC: no DC was ever handed out, so nothing is released (0 = "not released").
int ReleaseDC(void* hWnd, void* hDC)
{
    return 0;
}

// HideCaret / ShowCaret (MLInfo, MLSelectPanelX, MLUTEditorXPanel, Window, GammaEditorX, SendPanel, CvpFileEditor): a
// Win32 caret does not exist under X11 (Mono's TextBox draws its own), so there is none to hide or
// show; the call fails (0), as it does on Windows for a window that owns no caret.
int HideCaret(void* hWnd)
{
    return 0;
}

int ShowCaret(void* hWnd)
{
    return 0;
}

// RegisterHotKey / UnregisterHotKey (HotKeyRegister: MainForm, MLUTEditorPanelX): X11
// delivers no WM_HOTKEY, so no hot key can be registered (0 = failed) and none is there to remove.
int RegisterHotKey(void* hWnd, int id, unsigned int modifiers, unsigned int vk)
{
    return 0;
}

int UnregisterHotKey(void* hWnd, int id)
{
    return 0;
}

}
