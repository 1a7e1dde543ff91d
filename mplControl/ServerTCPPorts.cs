/*
 * Accepts TCP clients and gives each one its own thread. ProcessAccept loops on Accept, wraps
 * every new socket in a CameraServer that shares this port record, and starts its ProcessThread
 * with that socket. The loop ends only when Accept or thread setup throws, which is logged without
 * aborting. TCP_Close shuts a port down under its close mutex, and skips it when the generation
 * does not match.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;

class ServerTCPPorts
{
    protected Byte[] len_msg = new Byte[5];
    protected Socket client;


    public Byte[] rxbuf;
    public Byte[] sendmsg;
    public unsafe sbyte* RX_msg;
    public int RX_Length;
    public ServerPorts pn;
    protected unsafe void* m_Window;

    public unsafe ServerTCPPorts(Socket client, ServerPorts pn, void* Window)
    {
        this.client = client;
        this.pn = pn;
        // The receive and send buffers are 1044 bytes each and are separate for every connection
        // handler.
        rxbuf = new Byte[1044];
        sendmsg = new Byte[1044];


        // RX_msg holds 1024 bytes from Module1.@new, smaller than the 1044-byte managed buffers.
        sbyte* ptr = (sbyte*)Module1.@new(1024);

        RX_msg = ptr;
        m_Window = Window;
    }


    public void ProcessAccept(Object SocketObj)
    {
        String s;
        Socket serversock;
        Socket acceptedClient;
        ServerTCPPorts rmp;
        Thread clt;
        serversock = null;
        acceptedClient = null;
        rmp = null;
        Exception TCPexception = null;
        clt = null;
        s = null;


        serversock = (Socket)SocketObj;
        try
        {
            while (true)
            {
                Console.WriteLine("Waiting for client connection.");
                // This call blocks until a client connects. Closing the listening socket makes it
                // throw, which is how the loop exits.
                acceptedClient = serversock.Accept();
                Console.WriteLine("Opened new client connection.");
                rmp = new CameraServer(acceptedClient,pn);
                clt = new Thread(new ParameterizedThreadStart(rmp.ProcessThread));
                clt.Start(acceptedClient);
                // Clearing the locals only drops these references, because the running thread
                // still holds the handler.
                rmp = null;
                clt = null;
            }
        }
        catch (Exception TCPE)
        {

            object[] p;

            TCPexception = TCPE;
            p = new object[] { };
            // The format has no placeholders, so the empty argument array adds nothing.
            s = String.Format(CultureInfo.CurrentCulture,
                 "Server Process ProcessAccept Closed:\r\n", p);
            s += String.Format(CultureInfo.CurrentCulture,
                "{0}\r\n", TCPexception.GetType().Name);

            logger.log(s, false);
        }

    }


    public virtual void ProcessThread(Object clientObj)
    {
        //Overloaded by module that extends this for each port type
    }

    public void TCP_Close(ServerPorts wp, int Generation)
    {
        String errstr;
        Exception TCPexception;

        errstr=null;
        TCPexception=null;
        object[] p;


        // Waits at most 40 seconds for the close mutex; if another close still holds it, this
        // one does nothing.
        bool owned = wp.Single_Close.WaitOne(40000,false);
        // A Generation of 0 closes the port regardless. Otherwise it must equal the port's current
        // value, so a request carrying 3 when wp.Generation is 4 does nothing.
        if (owned && ((Generation == 0) || (Generation == wp.Generation)))
        {
            try
            {

                p = new Object[] { wp.mport };
                errstr=String.Format(CultureInfo.CurrentCulture,
                    "Closing thread for interface: {0}", p);
                logger.log(errstr,false);

                // open is cleared before the 2 second pause and the socket close, so code polling
                // it sees the shutdown first.
                wp.open = false;
                if (wp.TCPSocketOpen == true)
                {

                    Thread.Sleep(2000);
                    wp.TCPSocket.Close();
                    wp.TCPSocketOpen = false;
                }
                // The port-type hook runs whether or not a socket was open.
                wp.Close();
            }
            catch (Exception TCPE)
            {
                TCPexception = TCPE;
                object[] p2;

                p2 = new Object[] { };
                // Only the exception type name is logged, not its message or stack.
                errstr = String.Format(CultureInfo.CurrentCulture,
                    "\r\n Server Process, in module ServerTCPPorts.cc\r\n" +
                    "In member method:ServerTCPPorts::TCP_Close\r\n ", p2);
                p = new Object[] { TCPexception.GetType().Name };
                errstr += String.Format(CultureInfo.CurrentCulture, "{0}\r\n", p);
                logger.log(errstr, false);
            }
        }
        // Released on every path that obtained it, including after a logged exception.
        if (owned)
        {
            wp.Single_Close.ReleaseMutex();
        }
    }



}
