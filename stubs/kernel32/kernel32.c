/*
 * Stand-in for the Windows kernel32 functions the code imports with DllImport("kernel32")
 * (003 Delphi/AppelMoteurPaie.cs): LoadLibrary, GetProcAddress and FreeLibrary, over
 * dlopen/dlsym/dlclose. Built as libkernel32.so beside the program, where the .NET runtime
 * looks for "kernel32" on Linux.
 *
 * The imports declare no CharSet, so .NET passes the path and the export name as UTF-8 (ANSI)
 * strings.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT void *LoadLibrary(const char *chemin)
{
	return chemin ? dlopen(chemin, RTLD_NOW | RTLD_LOCAL) : NULL;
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
