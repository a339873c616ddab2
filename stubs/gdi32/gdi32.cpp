// Stand-in for Windows gdi32.dll's BitBlt under Mono (built into bin/libgdi32.so by stubs/Makefile;
// 016's assembly maps "gdi32.dll" to it in Sony.CamEditorX.GUI.CFEFormX.dll.config, since Mono maps
// gdi32 to libgdiplus, which has no BitBlt). The device contexts Mono hands out are libgdiplus
// graphics, not Win32 DCs, so there is no screen to copy from: nothing is copied and FALSE is returned.
extern "C" int BitBlt(void* hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
                      void* hdcSrc, int nXSrc, int nYSrc, int dwRop)
{
    return 0;
}
