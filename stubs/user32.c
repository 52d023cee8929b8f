/* Stand-in for Windows' user32.dll: MessageBoxW writes the title and the text to stderr. */
#include <stdio.h>

static void put(const unsigned short *s)
{
    // Only the ASCII that the launcher's own message uses is written as is.
    for (; *s; s++)
        fputc(*s < 0x80 ? *s : '?', stderr);
    fputc('\n', stderr);
}

int MessageBoxW(void *window, const unsigned short *text, const unsigned short *title, unsigned type)
{
    put(title);
    put(text);
    return 1;
}
