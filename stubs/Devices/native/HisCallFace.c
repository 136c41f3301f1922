/*
 * Stand-in for the face and attendance device library HisCallFace.dll that DordaVik calls
 * (zjHisFunCall: face check; HisCallAtten: doctor attendance). No device is attached here:
 * the verdicts come from HisCallFace.txt beside the library, one line a person:
 *   <id> <code> <msg>      code 1 or 2 = passed, 0 = refused
 * The first line whose id appears in the input JSON as a string value ("<id>") gives the answer
 * {"code":..,"msg":".."}; nobody found: code 0, 未找到认证人员.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <string.h>
#include <dlfcn.h>

static void verdict(const char *input, char *out, size_t size)
{
    Dl_info info;
    char path[1024], line[512], id[128], quoted[132], msg[256];
    int code;
    FILE *f = NULL;
    memset(out, 0, size);
    if (dladdr((void *)verdict, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        int len = slash ? (int)(slash - info.dli_fname) : 1;
        snprintf(path, sizeof path, "%.*s/HisCallFace.txt", len, slash ? info.dli_fname : ".");
        f = fopen(path, "r");
    }
    while (f && fgets(line, sizeof line, f)) {
        if (sscanf(line, "%127s %d %255[^\n]", id, &code, msg) != 3) continue;
        snprintf(quoted, sizeof quoted, "\"%s\"", id);
        if (strstr(input, quoted)) {
            snprintf(out, size, "{\"code\":\"%d\",\"msg\":\"%s\"}", code, msg);
            break;
        }
    }
    if (f) fclose(f);
    if (!out[0]) snprintf(out, size, "{\"code\":\"0\",\"msg\":\"未找到认证人员\"}");
}

int zjHisFunCall(char *inputJson, char *outJson)
{
    verdict(inputJson, outJson, 51200);
    return 0;
}

int HisCallAtten(const char *hisMsg, unsigned char *outMsg)
{
    verdict(hisMsg, (char *)outMsg, 10240);
    return 0;
}
