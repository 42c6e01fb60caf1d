/*
 * Stand-in for the user32 and gdi32 functions of Windows that the widget's Win32 class declares,
 * so the widget runs under Mono on Linux, where Windows' libraries are not there. Mono is pointed
 * at it by dllmap lines for user32.dll and gdi32.dll in ~/.mono/config (see with-stubs.sh).
 *
 * GetWindowLong and SetWindowLong keep a value per window and index; SetWindowPos changes nothing.
 * A memory DC remembers the bitmap selected into it. Under Mono a bitmap handle from
 * Bitmap.GetHbitmap is a libgdiplus bitmap, so UpdateLayeredWindow can write the picture it is
 * given, with the constant alpha of its blend applied, as PNG to the file named by the environment
 * variable LAYERED_WINDOW_PNG when that is set.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int32_t x, y; } POINT_;
typedef struct { int32_t cx, cy; } SIZE_;
typedef struct { uint8_t op, flags, constant_alpha, format; } BLENDFUNCTION_;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } CLSID_;

#define MAX_VALUES 1024
static struct { void *hwnd; int32_t index, value; } values[MAX_VALUES];
static int n_values;

static int32_t *window_value(void *hwnd, int32_t index)
{
    for (int i = 0; i < n_values; i++)
        if (values[i].hwnd == hwnd && values[i].index == index)
            return &values[i].value;
    if (n_values == MAX_VALUES)
        return NULL;
    values[n_values].hwnd = hwnd;
    values[n_values].index = index;
    values[n_values].value = 0;
    return &values[n_values++].value;
}

int32_t GetWindowLong(void *hwnd, int32_t index)
{
    int32_t *value = window_value(hwnd, index);
    return value ? *value : 0;
}

int32_t SetWindowLong(void *hwnd, int32_t index, int32_t new_value)
{
    int32_t *value = window_value(hwnd, index);
    int32_t old = value ? *value : 0;
    if (value)
        *value = new_value;
    return old;
}

int32_t SetWindowPos(void *hwnd, void *after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    return 1;
}

static int screen_dc;

void *GetDC(void *hwnd) { return &screen_dc; }

int32_t ReleaseDC(void *hwnd, void *dc) { return 1; }

/* A memory DC is one slot holding the selected bitmap. */
void *CreateCompatibleDC(void *dc) { return calloc(1, sizeof(void *)); }

int32_t DeleteDC(void *dc)
{
    free(dc);
    return 1;
}

void *SelectObject(void *dc, void *object)
{
    void **slot = dc;
    void *old = *slot;
    *slot = object;
    return old;
}

static void *gdiplus(const char *name)
{
    static void *lib;
    if (!lib)
        lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return lib ? dlsym(lib, name) : NULL;
}

int32_t DeleteObject(void *object)
{
    int (*dispose)(void *) = gdiplus("GdipDisposeImage");
    return dispose && dispose(object) == 0;
}

int32_t UpdateLayeredWindow(void *hwnd, void *dst_dc, POINT_ *pos, SIZE_ *size, void *src_dc,
                            POINT_ *src_pos, uint32_t key, BLENDFUNCTION_ *blend, uint32_t flags)
{
    const char *file = getenv("LAYERED_WINDOW_PNG");
    void *bitmap = src_dc ? *(void **)src_dc : NULL;
    if (!file || !bitmap)
        return 1;

    int (*clone)(void *, void **) = gdiplus("GdipCloneImage");
    int (*get_pixel)(void *, int, int, uint32_t *) = gdiplus("GdipBitmapGetPixel");
    int (*set_pixel)(void *, int, int, uint32_t) = gdiplus("GdipBitmapSetPixel");
    int (*save)(void *, const uint16_t *, const CLSID_ *, void *) = gdiplus("GdipSaveImageToFile");
    int (*dispose)(void *) = gdiplus("GdipDisposeImage");
    void *copy;
    if (!clone || !get_pixel || !set_pixel || !save || !dispose || clone(bitmap, &copy) != 0)
        return 0;

    /* the window's constant alpha scales every pixel's own alpha */
    for (int y = 0; y < size->cy; y++)
        for (int x = 0; x < size->cx; x++) {
            uint32_t argb;
            get_pixel(copy, x, y, &argb);
            uint32_t alpha = (argb >> 24) * blend->constant_alpha / 255;
            set_pixel(copy, x, y, (alpha << 24) | (argb & 0xFFFFFF));
        }

    /* GDI+ takes the file name in UTF-16; the PNG encoder's class id */
    uint16_t name[4096];
    size_t n = strlen(file);
    if (n >= sizeof name / sizeof name[0])
        n = sizeof name / sizeof name[0] - 1;
    for (size_t i = 0; i < n; i++)
        name[i] = (unsigned char)file[i];
    name[n] = 0;
    CLSID_ png = { 0x557CF406, 0x1A04, 0x11D3, { 0x9A, 0x73, 0x00, 0x00, 0xF8, 0x1E, 0xF3, 0x2E } };
    int status = save(copy, name, &png, NULL);
    dispose(copy);
    return status == 0;
}
