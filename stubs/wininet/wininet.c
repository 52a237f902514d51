/*
 * Stand-in for the two calls of Windows' wininet.dll that InternetHelper (001) makes, which
 * Linux lacks. Mono finds it as libwininet.so beside the program for [DllImport("wininet.dll")].
 *
 *   InternetGetConnectedState: true when a network interface other than loopback is up
 *     (flags: INTERNET_CONNECTION_LAN).
 *   InternetCheckConnection: true when a TCP connection to the URL's host and port (80 for
 *     http, 443 for https when none is given) opens within 5 seconds.
 *
 *   gcc -shared -fPIC -O2 -o libwininet.so wininet.c
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int up = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (i = list; i; i = i->ifa_next)
        if (i->ifa_addr && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
            up = 1;
    freeifaddrs(list);
    if (flags)
        *flags = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}

int InternetCheckConnection(const char *url, int flags, int reserved)
{
    char host[256], port[8];
    const char *p, *end;
    struct addrinfo hints, *res, *ai;
    struct timeval tv = { 5, 0 };
    int ok = 0;

    if (!url || !(p = strstr(url, "://")))
        return 0;
    strcpy(port, strncmp(url, "https", 5) == 0 ? "443" : "80");
    p += 3;
    end = p + strcspn(p, ":/?#");
    if (end == p || end - p >= (int)sizeof(host))
        return 0;
    memcpy(host, p, end - p);
    host[end - p] = 0;
    if (*end == ':')
        snprintf(port, sizeof(port), "%.*s", (int)strcspn(end + 1, "/?#"), end + 1);

    memset(&hints, 0, sizeof(hints));
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &res) != 0)
        return 0;
    for (ai = res; ai && !ok; ai = ai->ai_next) {
        int fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0)
            continue;
        setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof(tv));
        ok = connect(fd, ai->ai_addr, ai->ai_addrlen) == 0;
        close(fd);
    }
    freeaddrinfo(res);
    return ok;
}
