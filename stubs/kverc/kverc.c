/*
 * Stand-in for kverc.dll, the native key decoder that 002's KeyNative.NativeKeyMethods calls
 * (BuildSubscriptionDetails, BuildAddOnKeyDetails, BuildLongAddOnKeyDetails). The real decoder
 * can't be had; this one decodes no key: every call fails (returns 0) with every field 0, so
 * KeyValidator answers "invalid" for every base and add-on key instead of throwing
 * DllNotFoundException. Mono finds it beside the program as libkverc.so.
 *
 * Build: gcc -shared -fPIC -o stubs/kverc/libkverc.so stubs/kverc/kverc.c
 */

int BuildSubscriptionDetails(const char *installKey, int *length, int *year, int *month, int *day,
                             int *version, int *option1, int *customerNumber, int *productType,
                             int isBase10)
{
    *length = *year = *month = *day = *version = *option1 = *customerNumber = *productType = 0;
    return 0;
}

int BuildAddOnKeyDetails(const char *installKey, const char *addOnKey, int *version,
                         int *customerNumber, int *productType, int *addOnId)
{
    *version = *customerNumber = *productType = *addOnId = 0;
    return 0;
}

int BuildLongAddOnKeyDetails(const char *addOnKey, int *length, int *year, int *month, int *day,
                             int *version, int *customerNumber, int *productType, int *options,
                             int *addOnId)
{
    *length = *year = *month = *day = *version = *customerNumber = *productType = *options = *addOnId = 0;
    return 0;
}
