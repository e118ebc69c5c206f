/* Stand-in for lm.dll, the SCADA's licence manager (loaded as liblm.so). There is no licence key
 * on this machine: every query refuses, and nothing here can be set to pass. */
#include <string.h>

#define LM_NOT_INSTALLED 1

int LM_Restart(void) { return 0; }
int LM_IsFeatureInstalled(const char *feature, const char *version) { return 0; }
int LM_GetFeatureTimeLeft(const char *feature, const char *version) { return 0; }
int LM_GetLockingCode(int criteria) { return 0; }
int LM_GetLastError(void) { return LM_NOT_INSTALLED; }
int LM_GetFeatureModuleString(const char *feature, const char *version, char *module)
{
    if (module) module[0] = 0;
    return 0;
}
int LM_GetFeatureVersions(const char *feature, char *versions, int len)
{
    if (versions && len > 0) versions[0] = 0;
    return 0;
}
int LM_GetLMVersion(char *version)
{
    if (version) version[0] = 0;
    return 0;
}
