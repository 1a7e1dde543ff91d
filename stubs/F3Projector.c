/* Stand-in for a ProjectionDesign F3 projector on the network: it listens on localhost, TCP
 * port 1025, the port that miriRia's projector control connects to, and serves one client at a
 * time. A 32-byte frame (BE EF 03 19 ...) gets a 33-byte reply: one acknowledge byte, then the
 * request's frame with the valid flag set and the value it keeps for that operation id (a set
 * stores the value, a get returns it, a descriptor request gets the range 0 to 255 step 1).
 * A text command such as ":SHUT 0\r" is answered "ACK :SHUT 0\r". */
#include <netinet/in.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

enum { Set = 1, Get = 2, Descriptor = 7 };

static unsigned short ids[64], values[64];
static int kept = 0;

static unsigned short *Value(unsigned short id)
{
    for (int i = 0; i < kept; i++)
        if (ids[i] == id)
            return &values[i];
    if (kept == 64)
        return &values[0];
    ids[kept] = id;
    values[kept] = 0;
    return &values[kept++];
}

static int ReadAll(int fd, unsigned char *buf, int n)
{
    for (int got = 0, r; got < n; got += r)
        if ((r = read(fd, buf + got, n - got)) <= 0)
            return 0;
    return 1;
}

static void Serve(int fd)
{
    unsigned char in[64], out[33];
    while (ReadAll(fd, in, 1))
    {
        if (in[0] == ':')
        {
            int n = 1;
            while (n < 60 && in[n - 1] != '\r' && ReadAll(fd, in + n, 1))
                n++;
            char reply[80];
            int len = snprintf(reply, sizeof reply, "ACK %.*s", n, in);
            printf("F3Projector: text %.*s\n", n - 1, in);
            write(fd, reply, len);
            continue;
        }
        if (!ReadAll(fd, in + 1, 31))
            return;
        unsigned short id = in[8] | in[9] << 8, *value = Value(id);
        if (in[7] == Set)
            *value = in[16] | in[17] << 8;
        memset(out, 0, sizeof out);
        out[0] = 0x06;
        memcpy(out + 1, in, 32);
        out[11] = 1;
        out[17] = *value & 0xFF;
        out[18] = *value >> 8;
        if (in[7] == Descriptor)
        {
            out[25] = 255;
            out[29] = 1;
        }
        printf("F3Projector: operation %d id 0x%04X value %d\n", in[7], id, *value);
        write(fd, out, sizeof out);
    }
}

int main(void)
{
    int one = 1, server = socket(AF_INET, SOCK_STREAM, 0);
    setvbuf(stdout, NULL, _IOLBF, 0);
    struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons(1025) };
    address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    setsockopt(server, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(server, (struct sockaddr *)&address, sizeof address) != 0 || listen(server, 1) != 0)
    {
        perror("F3Projector: localhost port 1025");
        return 1;
    }
    printf("F3Projector: listening on localhost port 1025\n");
    for (int client; (client = accept(server, NULL, NULL)) >= 0; close(client))
        Serve(client);
    return 0;
}
