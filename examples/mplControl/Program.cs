using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Sets up the module's log in the file named by the argument, accepts camera connections on a
/// free localhost port, and closes that port with TCP_Close when a key is pressed.
/// </summary>
unsafe class Program
{
    static void Main(string[] args)
    {
        sbyte* block = (sbyte*)Module1.@new(8);
        Module1.Construct((gcroot<string>*)block);
        GCHandle mutex = GCHandle.FromIntPtr(new IntPtr(*(int*)block));
        mutex.Target = new Mutex();
        Module1.Construct((gcroot<string>*)(block + 4));
        Module1.SetTarget((gcroot<string>*)(block + 4), args.Length > 0 ? args[0] : "mplControl.log");
        Module1.LogMgdObjects = block;

        int port = Module1.GetFreeTcpPort();
        var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        listener.Bind(new IPEndPoint(IPAddress.Loopback, port));
        listener.Listen(5);
        var cameras = new ServerPorts { Single_Close = new Mutex(), mport = "localhost:" + port, TCPSocket = listener, TCPSocketOpen = true };
        var server = new ServerTCPPorts(null, cameras, null);
        var accepting = new Thread(server.ProcessAccept);
        accepting.Start(listener);

        Console.WriteLine("Accepting camera connections on localhost port {0}; press a key to close it.", port);
        Console.ReadKey(true);
        server.TCP_Close(cameras, 0);
        accepting.Join();
    }
}
