// Stand-in for Windows kernel32.dll's CloseHandle under Mono (built into bin/libkernel32.so by
// stubs/Makefile). FormManagerX calls it with an engine document pointer, which is no kernel handle
// on any system: there is nothing to close, and FALSE ("not a handle") is returned.
extern "C" int CloseHandle(void* hObject)
{
    return 0;
}
