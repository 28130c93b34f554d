/*
 * Stand-in for "hpcsat.dll", the client of the online offers service (an ad service) that HPAppTools
 * HPCSAT calls for HPCarePackPopup. Nothing is sent anywhere: a request is answered "no offer
 * found" (-108, IDfAConstants.MSG_NO_OFFER_FOUND), and posted metrics are appended, one line each,
 * to the file named by $HPCSAT_LOG (default hpcsat.log in the working directory), so what the
 * program would have sent can be read back. The program's own test mode (product property
 * useTestDfAResponseTicket) shows offers from dfa_response_example.xml instead.
 */
#include <stdio.h>
#include <stdlib.h>

#define MSG_NO_OFFER_FOUND (-108)

static void record(const char *what, const char *text)
{
    const char *name = getenv("HPCSAT_LOG");
    FILE *log = fopen(name != NULL ? name : "hpcsat.log", "a");
    if (log != NULL) {
        fprintf(log, "%s %s\n", what, text != NULL ? text : "");
        fclose(log);
    }
}

int CSAT_FilterRequest(const char *request, int groupPolicy)
{
    record("request", request);
    return 0;
}

int CSAT_GetMessageInfo(const char *request, void *response, int groupPolicy)
{
    return MSG_NO_OFFER_FOUND;
}

int CSAT_PostMetrics(const char *metrics)
{
    record("metrics", metrics);
    return 0;
}
