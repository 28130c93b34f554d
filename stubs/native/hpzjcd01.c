/*
 * Stand-in for the MAC-to-IP discovery library "hpzjcd01.dll" that Device calls through
 * RBacabodMarshaller (Discovery/RBacabodMarshaller.cs). Discovering a MAC address looks it up in
 * this machine's ARP table (/proc/net/arp); each complete entry with that MAC is one discovered
 * device, whose IPv4 address SDI_getIPAddress returns. The table has no IPv6 addresses.
 * Return values are the SDIERR codes of Discovery/IRBacabod.cs.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

enum {
    SDI_SUCCESS = 0,
    SDI_SYNTAX_ERROR = 2,
    SDI_NETWORK_ERROR = 4,
    SDI_INVALID_INDEX = 5,
    SDI_NOT_ENOUGH_CHAR_SPACE = 17,
    SDI_NO_V6_ADDRESSES = 33
};

#define MAX_FOUND 16
static char found[MAX_FOUND][64];
static int num_found;

/* Keeps only the hex digits, lower-cased: "00-1B-78-E3-CB-E5" and "00:1b:78:e3:cb:e5" both give
   "001b78e3cbe5". */
static void hex_only(const char *in, char *out, size_t size)
{
    size_t n = 0;
    for (; *in && n + 1 < size; in++)
        if (isxdigit((unsigned char)*in))
            out[n++] = (char)tolower((unsigned char)*in);
    out[n] = '\0';
}

int SDI_startup(unsigned char open_fw_application_exception)
{
    (void)open_fw_application_exception;
    num_found = 0;
    return SDI_SUCCESS;
}

int SDI_shutdown(unsigned char close_fw_application_exception)
{
    (void)close_fw_application_exception;
    num_found = 0;
    return SDI_SUCCESS;
}

int SDI_discoverMAC(const char *mac, const char *model_filter, void *callback, void *private_data)
{
    char wanted[32], line[256], ip[64], hw[64], hw_hex[32];
    unsigned int flags;
    FILE *arp;
    (void)model_filter; (void)callback; (void)private_data;
    num_found = 0;
    if (mac == NULL)
        return SDI_SYNTAX_ERROR;
    hex_only(mac, wanted, sizeof wanted);
    if (strlen(wanted) != 12)
        return SDI_SYNTAX_ERROR;
    arp = fopen("/proc/net/arp", "r");
    if (arp == NULL)
        return SDI_NETWORK_ERROR;
    /* Columns: IP address, HW type, Flags, HW address, Mask, Device; the first line is a header.
       Flags 0x2 marks a complete entry. */
    while (fgets(line, sizeof line, arp) != NULL && num_found < MAX_FOUND) {
        if (sscanf(line, "%63s %*s %x %63s", ip, &flags, hw) != 3 || !(flags & 0x2))
            continue;
        hex_only(hw, hw_hex, sizeof hw_hex);
        if (strcmp(hw_hex, wanted) == 0)
            strcpy(found[num_found++], ip);
    }
    fclose(arp);
    return SDI_SUCCESS;
}

int SDI_getNumDiscoveredDevices(int32_t *num_devices)
{
    *num_devices = num_found;
    return SDI_SUCCESS;
}

/* Size-then-fill: with no buffer, or one too small, reports the size needed (terminator included)
   in size_copied and returns SDI_NOT_ENOUGH_CHAR_SPACE. */
int SDI_getIPAddress(int32_t index, char *addr, uint32_t buf_size, uint32_t *size_copied)
{
    uint32_t needed;
    if (index < 0 || index >= num_found)
        return SDI_INVALID_INDEX;
    needed = (uint32_t)strlen(found[index]) + 1;
    *size_copied = needed;
    if (addr == NULL || buf_size < needed)
        return SDI_NOT_ENOUGH_CHAR_SPACE;
    memcpy(addr, found[index], needed);
    return SDI_SUCCESS;
}

int SDI_getIPv6Addresses(int32_t index, char *addr_list, uint32_t buf_size, uint32_t *num_addresses,
                         uint32_t *num_copied)
{
    (void)addr_list; (void)buf_size;
    *num_addresses = 0;
    *num_copied = 0;
    return index < 0 || index >= num_found ? SDI_INVALID_INDEX : SDI_NO_V6_ADDRESSES;
}
