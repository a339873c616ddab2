// Stand-in for the user32 window-property and window-message functions that MainForm and
// Program call (SetProp, GetProp, RemoveProp, EnumWindows, SendMessageW). Part of libuser32.so.
// Window properties are kept in a table of this process; there are no Win32 top-level windows
// under X11, so EnumWindows finds none and no message reaches another process.
#include <cstdint>
#include <map>
#include <mutex>
#include <string>
#include <utility>

namespace
{
    std::mutex g_lock;
    std::map<std::pair<void*, std::u16string>, void*> g_props;
}

extern "C" {

int SetProp(void* hWnd, const char16_t* name, void* data)
{
    std::lock_guard<std::mutex> guard(g_lock);
    g_props[std::make_pair(hWnd, std::u16string(name))] = data;
    return 1;
}

void* GetProp(void* hWnd, const char16_t* name)
{
    std::lock_guard<std::mutex> guard(g_lock);
    auto it = g_props.find(std::make_pair(hWnd, std::u16string(name)));
    return it == g_props.end() ? nullptr : it->second;
}

void* RemoveProp(void* hWnd, const char16_t* name)
{
    std::lock_guard<std::mutex> guard(g_lock);
    auto it = g_props.find(std::make_pair(hWnd, std::u16string(name)));
    if (it == g_props.end())
    {
        return nullptr;
    }
    void* data = it->second;
    g_props.erase(it);
    return data;
}

// No top-level Win32 windows exist to enumerate: the callback is never called.
int EnumWindows(int (*lpEnumFunc)(void*, intptr_t), intptr_t lParam)
{
    return 1;
}

// No window procedure of another process can be reached: the message is not delivered (0).
intptr_t SendMessage(void* hWnd, int msg, intptr_t wParam, void* lParam)
{
    return 0;
}

}
