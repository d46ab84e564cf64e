/*
 * Stand-in for the vendor's CTS LS reader driver, CtsLApi.dll, and for the CLX.G75+ reader itself.
 * Exports the four functions that ValraLor's CtsAPIWrapper imports. The attached reader is a folder
 * on this machine, named by the environment variable CTSL_READER; its keyboard memory is the file
 * "keyboard.mem" in that folder: the keyboard type on the first line, then the downloaded files.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define L_OKAY 0
#define L_PERIPHERAL_NOT_FOUND -3
#define L_OPEN_NOT_DONE -30
#define L_INVALID_KEYBOARD -50
#define L_OPEN_FILE_ERROR_OR_NOT_FOUND -63

static short openConnection = 0;
static short lastConnection = 0;

static const char *ReaderFolder(void)
{
    struct stat info;
    const char *folder = getenv("CTSL_READER");
    if (folder == NULL || stat(folder, &info) != 0 || !S_ISDIR(info.st_mode))
    {
        return NULL;
    }
    return folder;
}

static void CopyFile(FILE *from, FILE *to)
{
    char buffer[4096];
    size_t count;
    while ((count = fread(buffer, 1, sizeof buffer, from)) > 0)
    {
        fwrite(buffer, 1, count, to);
    }
}

int LConnect(void *hwnd, int hinst, short peripheral, short *hConnect)
{
    if ((peripheral != 35 && peripheral != 40 && peripheral != 75) || ReaderFolder() == NULL)
    {
        return L_PERIPHERAL_NOT_FOUND;
    }
    openConnection = ++lastConnection;
    *hConnect = openConnection;
    return L_OKAY;
}

int LDisconnect(short hConnect, void *hwnd)
{
    if (hConnect == openConnection)
    {
        openConnection = 0;
    }
    return L_OKAY;
}

int LDownloadKeyboardCode(short hConnect, char keyboardType, const char *fileCode1, const char *fileCode2)
{
    char memoryPath[4096];
    const char *folder = ReaderFolder();
    FILE *file1;
    FILE *file2 = NULL;
    FILE *memory;

    if (openConnection == 0 || hConnect != openConnection)
    {
        return L_OPEN_NOT_DONE;
    }
    if (folder == NULL)
    {
        return L_PERIPHERAL_NOT_FOUND;
    }
    if (keyboardType < 1 || keyboardType > 4)
    {
        return L_INVALID_KEYBOARD;
    }
    file1 = fileCode1 != NULL ? fopen(fileCode1, "rb") : NULL;
    if (file1 == NULL || (fileCode2 != NULL && (file2 = fopen(fileCode2, "rb")) == NULL))
    {
        if (file1 != NULL)
        {
            fclose(file1);
        }
        return L_OPEN_FILE_ERROR_OR_NOT_FOUND;
    }

    snprintf(memoryPath, sizeof memoryPath, "%s/keyboard.mem", folder);
    memory = fopen(memoryPath, "wb");
    if (memory != NULL)
    {
        fprintf(memory, "%d\n", keyboardType);
        CopyFile(file1, memory);
        if (file2 != NULL)
        {
            CopyFile(file2, memory);
        }
        fclose(memory);
    }
    fclose(file1);
    if (file2 != NULL)
    {
        fclose(file2);
    }
    return memory != NULL ? L_OKAY : L_PERIPHERAL_NOT_FOUND;
}

int LIdentify(short hConnect, void *hwnd, char *lpCfg, char *vendorModel, char *fwVersion,
              char *dateFw, char *serialNr, char *boardNr, char *cpldNr)
{
    if (openConnection == 0 || hConnect != openConnection)
    {
        return L_OPEN_NOT_DONE;
    }
    strcpy(lpCfg, "USB");
    strcpy(vendorModel, "CLX.G75+ LS stand-in");
    strcpy(fwVersion, "STUB-1.0");
    strcpy(dateFw, "2026-12-10");
    strcpy(serialNr, "0000000001");
    strcpy(boardNr, "BOARD-0");
    strcpy(cpldNr, "CPLD-0");
    return L_OKAY;
}
