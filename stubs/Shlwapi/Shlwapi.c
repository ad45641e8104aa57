/*
 * Stand-in for the Windows Shlwapi.dll, which does not exist here: StrFormatByteSize, as 002's
 * FileViewUserControl and 006's FileEntriesDataSource declare it (64-bit size, a StringBuilder that
 * Mono passes as UTF-8, its size). Writes the size with 1024 bytes to the KB: "532 bytes",
 * "1.23 KB", "12.3 MB", "123 GB" (three significant digits, cut off, not rounded), at most
 * bufferSize - 1 characters. Returns the buffer, or 0 when there is none.
 */
#include <stdint.h>
#include <stdio.h>

char *StrFormatByteSize(int64_t fileSize, char *buffer, int32_t bufferSize)
{
    static const char *const units[] = { "KB", "MB", "GB", "TB", "PB", "EB" };
    if (!buffer || bufferSize <= 0) return 0;
    if (fileSize < 1024) {
        snprintf(buffer, bufferSize, "%lld bytes", (long long)fileSize);
        return buffer;
    }
    double value = (double)fileSize / 1024;
    int unit = 0;
    while (value >= 1000 && unit < 5) { value /= 1024; unit++; }
    int decimals = value < 10 ? 2 : value < 100 ? 1 : 0;
    long long scale = decimals == 2 ? 100 : decimals == 1 ? 10 : 1;
    long long digits = (long long)(value * scale);
    snprintf(buffer, bufferSize, "%.*f %s", decimals, (double)digits / scale, units[unit]);
    return buffer;
}
