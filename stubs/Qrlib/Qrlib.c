/*
 * Qrlib.c - a stand-in for the reader's driver Qrlib.dll (built as libQrlib.so),
 * written for this project's tests and runs. It talks to no device: it keeps an
 * "open" flag and writes what the program sends into a text file.
 *
 * Environment settings read:
 *   QRLIB_FRAME_LOG  file that gets one line per call (default "qrlib_frames.txt"
 *                    in the working folder):
 *                      "open <port> <baud>"   from DeviceInitCommunicate
 *                      "close"                from DeviceExitCommunicate
 *                      "<addr>: XX XX ..."    from ReaderTransfer (not the version request)
 *   QRLIB_VERSION    firmware version text returned for the version request 0x12 0x00
 *                    (default "V1.0M")
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DEVICE_ERROR_NO_CONNECT (-15)

static int g_open = 0;
static int g_port = 0;
static int g_baud = 0;

static FILE *open_log(void)
{
    const char *path = getenv("QRLIB_FRAME_LOG");
    return fopen(path && *path ? path : "qrlib_frames.txt", "a");
}

int DeviceInitCommunicate(int port, int baud)
{
    FILE *f = open_log();
    g_open = 1;
    g_port = port;
    g_baud = baud;
    if (f) {
        fprintf(f, "open %d %d\n", g_port, g_baud);
        fclose(f);
    }
    return 0;
}

int DeviceExitCommunicate(void)
{
    FILE *f = open_log();
    g_open = 0;
    if (f) {
        fprintf(f, "close\n");
        fclose(f);
    }
    return 0;
}

int ReaderTransfer(int addr, unsigned char *in, int inLen,
                   unsigned char *out, int *outLen, int maxLen)
{
    FILE *f;
    int i;

    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;

    if (inLen >= 2 && in[0] == 0x12 && in[1] == 0x00) {
        const char *ver = getenv("QRLIB_VERSION");
        int n;
        if (!ver)
            ver = "V1.0M";
        n = (int)strlen(ver);
        if (n > maxLen)
            n = maxLen > 0 ? maxLen : 0;
        memcpy(out, ver, n);
        *outLen = n;
        return 0;
    }

    f = open_log();
    if (f) {
        fprintf(f, "%d:", addr);
        for (i = 0; i < inLen; i++)
            fprintf(f, " %02X", in[i]);
        fprintf(f, "\n");
        fclose(f);
    }
    *outLen = 0;
    return 0;
}
