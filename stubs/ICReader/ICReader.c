/*
 * ICReader.c - a stand-in for the reader's bootloader driver ICReader.dll (built as
 * libICReader.so), written for this project's tests and runs. It talks to no device:
 * it keeps a 1 MiB flash image in memory and writes it to a file on SwitchApp.
 *
 * Environment settings read:
 *   ICREADER_VERSION  bootloader version text returned by GetBootladerVersion
 *                     (default "BOOT-V1.0")
 *   ICREADER_IMAGE    file that SwitchApp writes the flash image to
 *                     (default "icreader_image.bin" in the working folder)
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DEVICE_ERROR_OUT_OF_SIZE (-2)
#define DEVICE_ERROR_DATA (-9)
#define DEVICE_ERROR_NO_CONNECT (-15)
#define FLASH_SIZE (1024 * 1024)

static int g_open = 0;
static unsigned char g_flash[FLASH_SIZE];
static long g_len = 0; /* highest written end offset */

int USBHidInitCommunicate(void)
{
    g_open = 1;
    return 0;
}

int USBHidExitCommunicate(void)
{
    g_open = 0;
    return 0;
}

int GetBootladerVersion(unsigned char addr, unsigned char *version,
                        unsigned char *versionLength, unsigned char maxLen)
{
    const char *ver = getenv("ICREADER_VERSION");
    size_t n;
    (void)addr;
    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;
    if (!ver)
        ver = "BOOT-V1.0";
    n = strlen(ver);
    if (n > maxLen)
        n = maxLen;
    memcpy(version, ver, n);
    *versionLength = (unsigned char)n;
    return 0;
}

int EarseFlashApp(unsigned char addr)
{
    (void)addr;
    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;
    memset(g_flash, 0, sizeof(g_flash));
    g_len = 0;
    return 0;
}

int WriteFlash(unsigned char addr, int startAddr, unsigned char *data, unsigned char len)
{
    (void)addr;
    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;
    if (startAddr < 0 || (long)startAddr + len > FLASH_SIZE)
        return DEVICE_ERROR_OUT_OF_SIZE;
    memcpy(g_flash + startAddr, data, len);
    if ((long)startAddr + len > g_len)
        g_len = (long)startAddr + len;
    return 0;
}

int CheckBootloader(unsigned char addr, int startAddr, unsigned int fileSize,
                    unsigned int checkSum)
{
    unsigned int sum = 0;
    long i;
    (void)addr;
    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;
    if (startAddr < 0 || (long)startAddr + (long)fileSize > FLASH_SIZE)
        return DEVICE_ERROR_DATA;
    if ((long)fileSize != g_len)
        return DEVICE_ERROR_DATA;
    for (i = startAddr; i < (long)startAddr + (long)fileSize; i++)
        sum += g_flash[i];
    return sum == checkSum ? 0 : DEVICE_ERROR_DATA;
}

int SwitchApp(unsigned char addr)
{
    const char *path = getenv("ICREADER_IMAGE");
    FILE *f;
    size_t written;
    (void)addr;
    if (!g_open)
        return DEVICE_ERROR_NO_CONNECT;
    f = fopen(path && *path ? path : "icreader_image.bin", "wb");
    if (!f)
        return DEVICE_ERROR_DATA;
    written = fwrite(g_flash, 1, (size_t)g_len, f);
    if (fclose(f) != 0 || written != (size_t)g_len)
        return DEVICE_ERROR_DATA;
    return 0;
}
