/* Stand-in for the native half of mplControl.dll, which is not rebuilt; built into
 * libmplControl.so, which Mono loads for DllImport("mplControl.dll").
 * The licence functions always refuse: the licence checks of both listeners stay in force.
 * Beyond them it exports only what a job calls at run time and the C library does not give
 * through this library already (exit, for one, comes from the C library). */
#include <stdlib.h>

int GetTCPListenerLicenseStatus(void)
{
    return 1;
}

int GetSerialListenerLicenseStatus(void)
{
    return 1;
}

/* Module1.@new: the C++ operator new. */
void *new(unsigned int size)
{
    return malloc(size);
}
