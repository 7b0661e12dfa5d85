/* Stand-in for the system COM library (ole32.dll), which this machine lacks.
   The managed stand-in of the component registers a factory for each class ID;
   CoCreateInstance asks that factory for a new object's IUnknown. */
#include <string.h>

typedef void *(*factory)(void);

static struct { unsigned char clsid[16]; factory create; } classes[16];
static int count;

int RegisterClassFactory(const void *clsid, factory create)
{
    if (count == sizeof classes / sizeof classes[0])
        return (int)0x80004005; /* E_FAIL */
    memcpy(classes[count].clsid, clsid, 16);
    classes[count++].create = create;
    return 0;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned ctx, const void *iid, void **ppv)
{
    for (int i = 0; i < count; i++)
        if (memcmp(classes[i].clsid, clsid, 16) == 0) {
            *ppv = classes[i].create();
            return 0;
        }
    *ppv = 0;
    return (int)0x80040154; /* REGDB_E_CLASSNOTREG */
}
