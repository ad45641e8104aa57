/*
 * Stand-in for the Windows shell32.dll, which does not exist here: SHGetFolderPath, as 002's and
 * 006's Util.IniGetAllUserDocumentsPath call it (UTF-8 StringBuilder of MAX_PATH characters).
 * The shared documents folder (CSIDL_COMMON_DOCUMENTS, 0x2E) maps to "Documents" in the user's
 * home ($HOME), created when CSIDL_FLAG_CREATE (0x8000) is given. Returns S_OK (0), or
 * E_INVALIDARG for any other folder and E_FAIL when the folder is missing or too long for the
 * buffer; the buffer is then left empty.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

#define CSIDL_COMMON_DOCUMENTS 0x2E
#define CSIDL_FLAG_CREATE 0x8000
#define MAX_PATH 260
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_FAIL ((int32_t)0x80004005)

int32_t SHGetFolderPath(void *hwndOwner, int32_t nFolder, void *hToken, uint32_t dwFlags, char *pszPath)
{
    (void)hwndOwner; (void)hToken; (void)dwFlags;
    char path[MAX_PATH];
    const char *home = getenv("HOME");
    pszPath[0] = 0;
    if ((nFolder & ~CSIDL_FLAG_CREATE) != CSIDL_COMMON_DOCUMENTS) return E_INVALIDARG;
    if (!home || snprintf(path, sizeof path, "%s/Documents", home) >= MAX_PATH) return E_FAIL;
    if ((nFolder & CSIDL_FLAG_CREATE) && mkdir(path, 0777) != 0 && errno != EEXIST) return E_FAIL;
    struct stat st;
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) return E_FAIL;
    snprintf(pszPath, MAX_PATH, "%s", path);
    return 0;
}
