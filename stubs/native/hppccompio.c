/*
 * Stand-in for the USB composite channel library "hppccompio" that Device calls through
 * USBCompStreamsInterface (HPHTTPProxy/HPStreams/USBCompStreamsInterface.cs) and HPXMLMapper through
 * ExclusiveBulkLock/Unlock. Instead of a USB bulk pipe, the one channel of the process is a TCP
 * connection to the network printer stand-in on 127.0.0.1, port $HPPCCOMPIO_PORT (default 8080).
 * BOOL is a 4-byte int, ULONG a 64-bit unsigned integer (the C# aliases map ULONG to UInt64).
 */
#include <arpa/inet.h>
#include <limits.h>
#include <netinet/in.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

static int channel = -1;
static uint64_t read_timeout = 60000;  /* ms, set by SetTimeout */
static uint64_t open_timeout = 60000;  /* ms, set by SetOpenTimeout */

static void set_send_timeout(int s, uint64_t ms)
{
    struct timeval tv = { (time_t)(ms / 1000), (suseconds_t)(ms % 1000) * 1000 };
    setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
}

/* The port name (e.g. "USB001") is ignored: there is only the one printer stand-in. */
int OpenBulk(const char *port)
{
    const char *env = getenv("HPPCCOMPIO_PORT");
    struct sockaddr_in addr;
    (void)port;
    if (channel >= 0)
        close(channel);
    channel = socket(AF_INET, SOCK_STREAM, 0);
    if (channel < 0)
        return 0;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)(env && *env ? atoi(env) : 8080));
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    set_send_timeout(channel, open_timeout);
    if (connect(channel, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(channel);
        channel = -1;
        return 0;
    }
    set_send_timeout(channel, read_timeout);
    return 1;
}

int CloseBulk(void)
{
    if (channel >= 0)
        close(channel);
    channel = -1;
    return 1;
}

/* Waits up to the timeout for data, then reads what has arrived, at most *size bytes. */
int ReadBulk(unsigned char *bytes, uint64_t *size)
{
    struct pollfd p = { channel, POLLIN, 0 };
    ssize_t n;
    if (channel < 0 || poll(&p, 1, read_timeout > INT_MAX ? -1 : (int)read_timeout) <= 0) {
        *size = 0;
        return 0;
    }
    n = recv(channel, bytes, (size_t)*size, 0);
    *size = n > 0 ? (uint64_t)n : 0;
    return n > 0;
}

int WriteBulk(const unsigned char *bytes, uint64_t *size)
{
    uint64_t want = *size, sent = 0;
    while (channel >= 0 && sent < want) {
        ssize_t n = send(channel, bytes + sent, (size_t)(want - sent), MSG_NOSIGNAL);
        if (n <= 0)
            break;
        sent += (uint64_t)n;
    }
    *size = sent;
    return channel >= 0 && sent == want;
}

void SetTimeout(uint64_t timeout)
{
    read_timeout = timeout;
}

void SetOpenTimeout(uint64_t timeout)
{
    open_timeout = timeout;
}

/* There is no interrupt pipe. */
int WaitForInterruptEvent(void *interrupt_event)
{
    (void)interrupt_event;
    return 0;
}

/* One process, one channel: exclusive use is always granted. */
int ExclusiveBulkLock(const char *port, const char *key, uint64_t duration)
{
    (void)port; (void)key; (void)duration;
    return 1;
}

int ExclusiveBulkUnlock(const char *port, const char *key)
{
    (void)port; (void)key;
    return 1;
}

int ExclusiveBulkCheckPermission(const char *port, const char *key)
{
    (void)port; (void)key;
    return 1;
}
