// Stand-in for Windows gdi32.dll's BitBlt under Mono (built into bin/libgdi32.so by stubs/Makefile;
// CFEFormX's assembly maps "gdi32.dll" to it in Sony.CamEditorX.GUI.CFEFormX.dll.config, since Mono maps
// gdi32 to libgdiplus, which has no BitBlt). The device contexts Mono hands out (Graphics.GetHdc) are
// libgdiplus graphics, not Win32 DCs: each holds its cairo context right after its backend field. A
// window's context draws on the window's X surface, a bitmap's on an image surface over its pixels, so
// the copy paints the source's surface into the destination, clipped to the destination rectangle.
// Only SRCCOPY, the one raster operation the code passes, is done; any other returns FALSE.

typedef struct _cairo cairo_t;
typedef struct _cairo_surface cairo_surface_t;

extern "C"
{
    cairo_surface_t* cairo_get_target(cairo_t* cr);
    void cairo_surface_flush(cairo_surface_t* surface);
    void cairo_save(cairo_t* cr);
    void cairo_restore(cairo_t* cr);
    void cairo_identity_matrix(cairo_t* cr);
    void cairo_rectangle(cairo_t* cr, double x, double y, double width, double height);
    void cairo_clip(cairo_t* cr);
    void cairo_set_source_surface(cairo_t* cr, cairo_surface_t* surface, double x, double y);
    void cairo_set_operator(cairo_t* cr, int op);
    void cairo_paint(cairo_t* cr);
    int cairo_status(cairo_t* cr);
}

/// The head of libgdiplus's GpGraphics: its backend, then its cairo context.
struct GpGraphicsHead
{
    int backend;
    cairo_t* ct;
};

static const int SRCCOPY = 0x00CC0020;
static const int CAIRO_OPERATOR_SOURCE = 1;

extern "C" int BitBlt(void* hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
                      void* hdcSrc, int nXSrc, int nYSrc, int dwRop)
{
    if (hdcDest == nullptr || hdcSrc == nullptr || dwRop != SRCCOPY)
        return 0;
    cairo_t* dest = static_cast<GpGraphicsHead*>(hdcDest)->ct;
    cairo_surface_t* source = cairo_get_target(static_cast<GpGraphicsHead*>(hdcSrc)->ct);

    cairo_surface_flush(source);
    cairo_save(dest);
    cairo_identity_matrix(dest);
    cairo_rectangle(dest, nXDest, nYDest, nWidth, nHeight);
    cairo_clip(dest);
    cairo_set_source_surface(dest, source, nXDest - nXSrc, nYDest - nYSrc);
    cairo_set_operator(dest, CAIRO_OPERATOR_SOURCE);
    cairo_paint(dest);
    cairo_restore(dest);
    cairo_surface_flush(cairo_get_target(dest));
    return cairo_status(dest) == 0;
}
