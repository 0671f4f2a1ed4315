/*
 * Stand-in for the one kernel32 call the driver makes (Externs.LoadLibrary), so that
 * SetCyritiaDllPath runs off Windows: the library is loaded with dlopen, and the result is nonzero
 * when the load succeeded. The loaded library keeps its soname, so later imports of that name bind
 * to it.
 */
#include <dlfcn.h>

int LoadLibrary(const char* libraryName)
{
    return dlopen(libraryName, RTLD_NOW | RTLD_GLOBAL) != 0;
}
