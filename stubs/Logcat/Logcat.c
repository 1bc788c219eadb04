/*
 * Logcat.c - a stand-in for the reader's logging library Logcat.dll (built as
 * libLogcat.so), written for this project's tests and runs.
 *
 * Environment settings read:
 *   LOGCAT_FILE  file that each WriteLogcat text is appended to, one line per call
 *                (default "logcat.txt" in the working folder)
 */
#include <stdio.h>
#include <stdlib.h>

int WriteLogcat(const char *text)
{
    const char *path = getenv("LOGCAT_FILE");
    FILE *f = fopen(path && *path ? path : "logcat.txt", "a");
    if (f) {
        fprintf(f, "%s\n", text ? text : "");
        fclose(f);
    }
    return 0;
}
