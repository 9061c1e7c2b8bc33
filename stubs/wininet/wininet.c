/* Stand-in for Windows' wininet.dll, which can't be loaded off Windows. Mono loads this
   libwininet.so in its place, from the folder of Internet.dll, for Internet.Connection.State().
   Only the function that Connection imports is here. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>
#include <sys/socket.h>

/* Nonzero when a network interface other than loopback is up and has an IPv4 or IPv6 address,
   else 0. The description flags are set to 0; reserved is not read. */
int InternetGetConnectedState(int *description, int reserved)
{
	struct ifaddrs *all, *a;
	int connected = 0;
	if (description != NULL)
		*description = 0;
	if (getifaddrs(&all) != 0)
		return 0;
	for (a = all; a != NULL; a = a->ifa_next)
		if (a->ifa_addr != NULL && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6)
			&& (a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK))
			connected = 1;
	freeifaddrs(all);
	return connected;
}
