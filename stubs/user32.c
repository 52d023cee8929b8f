/* Stand-in for Windows' user32.dll: MessageBoxW writes the title and the text to stderr as UTF-8. */
#include <stdio.h>

static void put(const unsigned short *s)
{
    for (; *s; s++)
        if (*s < 0x80)
            fputc(*s, stderr);
        else if (*s < 0x800)
            fprintf(stderr, "%c%c", 0xC0 | *s >> 6, 0x80 | (*s & 0x3F));
        else
            fprintf(stderr, "%c%c%c", 0xE0 | *s >> 12, 0x80 | (*s >> 6 & 0x3F), 0x80 | (*s & 0x3F));
    fputc('\n', stderr);
}

int MessageBoxW(void *window, const unsigned short *text, const unsigned short *title, unsigned type)
{
    put(title);
    put(text);
    return 1;
}
