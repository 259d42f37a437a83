/*
 * Stand-in for the Windows kernel32 functions the code imports with DllImport("kernel32")
 * (003 Delphi/AppelMoteurPaie.cs): LoadLibrary, GetProcAddress and FreeLibrary, over
 * dlopen/dlsym/dlclose. Built as libkernel32.so beside the program, where the .NET runtime
 * looks for "kernel32" on Linux.
 *
 * The imports declare no CharSet, so .NET passes the path and the export name as UTF-8 (ANSI)
 * strings; LoadLibraryW takes UTF-16 for a caller declaring CharSet.Unicode.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT void *LoadLibrary(const char *chemin)
{
	return chemin ? dlopen(chemin, RTLD_NOW | RTLD_LOCAL) : NULL;
}

EXPORT void *LoadLibraryA(const char *chemin) { return LoadLibrary(chemin); }

EXPORT void *LoadLibraryW(const uint16_t *chemin)
{
	char utf8[4096];
	size_t i = 0;
	if (chemin == NULL)
		return NULL;
	for (; *chemin && i + 4 < sizeof utf8; chemin++) {
		unsigned c = *chemin;
		if (c >= 0xD800 && c < 0xDC00 && chemin[1] >= 0xDC00 && chemin[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++chemin - 0xDC00);
		if (c < 0x80)
			utf8[i++] = (char)c;
		else if (c < 0x800) {
			utf8[i++] = (char)(0xC0 | (c >> 6));
			utf8[i++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			utf8[i++] = (char)(0xE0 | (c >> 12));
			utf8[i++] = (char)(0x80 | ((c >> 6) & 0x3F));
			utf8[i++] = (char)(0x80 | (c & 0x3F));
		} else {
			utf8[i++] = (char)(0xF0 | (c >> 18));
			utf8[i++] = (char)(0x80 | ((c >> 12) & 0x3F));
			utf8[i++] = (char)(0x80 | ((c >> 6) & 0x3F));
			utf8[i++] = (char)(0x80 | (c & 0x3F));
		}
	}
	utf8[i] = 0;
	return LoadLibrary(utf8);
}

EXPORT void *GetProcAddress(void *module, const char *nom)
{
	return module && nom ? dlsym(module, nom) : NULL;
}

/* Returns a 4-byte BOOL: non-zero on success. */
EXPORT int32_t FreeLibrary(void *module)
{
	return module && dlclose(module) == 0;
}
