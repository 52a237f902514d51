/*
 * Stand-in for the call of Windows' gdi32.dll that SerialNumberPrinter (002) makes, which Linux
 * lacks. Mono maps gdi32.dll to libgdiplus on its own; SelneRia.AdminTools.exe.config maps it
 * to this libgdi32.so, which the project copies beside the program.
 *
 *   AddFontResourceW: adds the font file (a Windows path, UTF-16) to the process's fonts
 *     through fontconfig, as GDI does; returns the number of fonts added, 1 or 0, and sets the
 *     last error (errno) to 0 or ERROR_FILE_NOT_FOUND (2).
 *
 *   gcc -shared -fPIC -O2 -o libgdi32.so gdi32.c -lfontconfig
 */
#include <errno.h>
#include <fontconfig/fontconfig.h>
#include <stddef.h>
#include <stdint.h>

int AddFontResourceW(const uint16_t *fileName)
{
    char path[4096];
    size_t n = 0;
    for (; *fileName && n < sizeof(path) - 4; fileName++) {
        uint32_t c = *fileName;
        if (c >= 0xD800 && c < 0xDC00 && fileName[1] >= 0xDC00 && fileName[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++fileName - 0xDC00);
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            path[n++] = c;
        } else if (c < 0x800) {
            path[n++] = 0xC0 | c >> 6;
            path[n++] = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            path[n++] = 0xE0 | c >> 12;
            path[n++] = 0x80 | (c >> 6 & 0x3F);
            path[n++] = 0x80 | (c & 0x3F);
        } else {
            path[n++] = 0xF0 | c >> 18;
            path[n++] = 0x80 | (c >> 12 & 0x3F);
            path[n++] = 0x80 | (c >> 6 & 0x3F);
            path[n++] = 0x80 | (c & 0x3F);
        }
    }
    path[n] = 0;
    if (FcConfigAppFontAddFile(NULL, (const FcChar8 *)path)) {
        errno = 0;
        return 1;
    }
    errno = 2;
    return 0;
}
