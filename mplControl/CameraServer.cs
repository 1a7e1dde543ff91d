/*
 * Binds an accepted client socket and port record, passing no window.
 */
using System.Net.Sockets;
using System.Security.Permissions;

class CameraServer : ServerTCPPorts
{

    public unsafe CameraServer(Socket c_client, ServerPorts c_pn) : base(c_client, c_pn, null)
    {

    }
}
