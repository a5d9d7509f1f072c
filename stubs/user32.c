/* Windows user32 stand-in for WallpaperChanger under Mono (not a desktop).
 *
 * Built as libuser32.so (gcc -shared -fPIC -o libuser32.so user32.c) and found on LD_LIBRARY_PATH
 * for [DllImport("user32.dll")]. SystemParametersInfoW and SetSysColors record each call in the
 * log file named by USER32_LOG (default: user32.log in the current folder) and succeed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

static FILE *open_log(void)
{
    const char *path = getenv("USER32_LOG");
    return fopen(path ? path : "user32.log", "a");
}

/* Writes a UTF-16 string as UTF-8. */
static void write_utf16(FILE *log, const uint16_t *text)
{
    for (; text && *text; text++) {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
        }
        if (c < 0x80) {
            fputc((int)c, log);
        } else if (c < 0x800) {
            fputc(0xC0 | (c >> 6), log);
            fputc(0x80 | (c & 0x3F), log);
        } else if (c < 0x10000) {
            fputc(0xE0 | (c >> 12), log);
            fputc(0x80 | ((c >> 6) & 0x3F), log);
            fputc(0x80 | (c & 0x3F), log);
        } else {
            fputc(0xF0 | (c >> 18), log);
            fputc(0x80 | ((c >> 12) & 0x3F), log);
            fputc(0x80 | ((c >> 6) & 0x3F), log);
            fputc(0x80 | (c & 0x3F), log);
        }
    }
}

int SystemParametersInfoW(int action, int param, const uint16_t *value, int winIni)
{
    FILE *log = open_log();
    if (!log) {
        return 0;
    }
    fprintf(log, "SystemParametersInfo action=%d flags=%d file=", action, winIni);
    write_utf16(log, value);
    fputc('\n', log);
    fclose(log);
    return 1;
}

int SetSysColors(int count, const int *elements, const int *colors)
{
    FILE *log = open_log();
    if (!log) {
        return 0;
    }
    for (int i = 0; i < count; i++) {
        /* A COLORREF is 0x00BBGGRR. */
        fprintf(log, "SetSysColors element=%d color=#%02X%02X%02X\n", elements[i],
                colors[i] & 0xFF, (colors[i] >> 8) & 0xFF, (colors[i] >> 16) & 0xFF);
    }
    fclose(log);
    return 1;
}
