/*
 * A console program that accepts TCP connections and runs each line received on them as a
 * Controller command, sending the reply back on the same connection. Main passes a native license
 * check, picks the port, binds the listener and starts the accept thread, then reads console lines
 * until QUIT. Each connection, accepted or opened with CONNECT, gets a SocketServer thread that
 * gathers bytes up to a carriage return, strips the "<name>: " prefix in ParseData, and runs the
 * command on a separate thread. All connections share one lazily created Controller, and messages
 * in both directions have the ASCII form "<name>: text\r".
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;

class TCPListener
{
    /// <summary>
    /// The port is used when the port prompt is answered empty; m_MaxConnections is only the listen
    /// backlog, not a cap on how many connections are served.
    /// </summary>
    static int m_DefaultPort = 9001;
    static int m_MaxConnections = 5;
    /// <summary>
    /// Relative to the working directory; the Controller appends file names directly, so both paths
    /// end in a backslash.
    /// </summary>
    static string m_InformationDirectory = @"..\DEI\";
    static string m_DefaultBaseDirectory =  @"C:\WMDownloads\";
    /// <summary>
    /// One Controller serves every connection, so a BASE or SET_WARP_NUMBER sent by one client
    /// applies to all.
    /// </summary>
    static Controller m_Controller = null;
    /// <summary>
    /// Wrapped as synchronized because the accept thread, every connection thread and Main all add
    /// to or remove from it.
    /// </summary>
    static ArrayList m_SocketServers = null;

    /// <summary>
    /// One per connected socket; m_Thread doubles as the run flag, so the read loop continues only
    /// while it is non-null.
    /// </summary>
    private class SocketServer
    {
        // Each connection gathers its own input up to its "\r".
        string m_InputBuffer = null;
        Socket m_Socket;
        Thread m_Thread;
        /// <summary>
        /// The latest command and the thread running it; a new command that arrives while one is
        /// still running aborts the running one.
        /// </summary>
        string m_CommandToSend;
        Thread m_CommandThread;
        public SocketServer(Socket socket)
        {
            m_Socket = socket;
            m_CommandThread = null;

        }
        public void Start()
        {
            m_Thread = new Thread(new ThreadStart(RunSocketServer));
            m_Thread.Start();
        }
    
        /// <summary>
        /// Clears the run flag, then Join waits for the loop to notice on its next pass, up to one
        /// 500 ms sleep, before the socket is closed.
        /// </summary>
        public void Stop()
        {
            Thread thread = m_Thread;
            m_Thread = null;
            thread.Join();
            m_Socket.Close();
        }

        public void RunSocketServer()
        {
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            

            while (m_Thread != null)
            {

                if (m_Socket.Available > 0)
                {

                    // Up to 1024 bytes per read; each byte becomes one char, and the first zero
                    // byte ends the data, which also drops the unused, zero-filled tail of the
                    // buffer.
                    Byte[] receiveBytes = new byte[1024];
                    m_Socket.Receive(receiveBytes);
                    String byteBuf = null;

                    foreach (byte b in receiveBytes)
                    {
                        char c = (char)b;

                        if (c == '\0')
                        {
                            break;
                        }

                        byteBuf += c;

                    }

                    m_InputBuffer += byteBuf;
                    // Nothing is run until a carriage return arrives, so a command split over
                    // several reads is joined first; everything buffered up to then is treated as
                    // one command.
                    if (m_InputBuffer.IndexOf('\r') >= 0)
                    {
                        m_InputBuffer = m_InputBuffer.Replace("\n", "");
                        Console.Write("\n");
                        Console.Write(DateTime.Now + ": " + m_InputBuffer.Replace('\r', '\n'));
                        Console.Write("> ");

                        String data = ParseData(m_InputBuffer);
                        m_InputBuffer = null;

                        // QUIT ends only this connection: it leaves the list, clears the run flag
                        // so the loop exits after its sleep, and closes the socket.
                        if (comparer.Compare(data, "QUIT") == 0)
                        {
                            // Remove myself from the socket list.
                            for (int i = 0; i < m_SocketServers.Count; ++i)
                            {
                                if (m_SocketServers[i] == this)
                                {
                                    m_SocketServers.RemoveAt(i);

                                    IPEndPoint remoteEndpoint = (IPEndPoint)m_Socket.RemoteEndPoint;
                                    Console.WriteLine("\nConnection from {0} was closed (number of connections = {1})",
                                       remoteEndpoint.Address,
                                       m_SocketServers.Count);
                                    Console.Write("> ");
                                }
                            }

                            m_Thread = null;
                            m_Socket.Close();
                            m_Socket = null;
                        }
                        else
                        {
                            // Null (a prefix with nothing after it) and text starting "ERROR:" in
                            // any case are not run; "ERROR: timeout" is dropped without a reply.
                            if (data != null && (data.Length < 6 || comparer.Compare(data.Substring(0, 6), "ERROR:") != 0))
                            {
                                // Created on the first command, with both directories set before
                                // its first SendCommand.
                                if (m_Controller == null)
                                {
                                    m_Controller = new Controller();

                                    m_Controller.SetInformationDirectory(m_InformationDirectory);
                                    m_Controller.SetBaseDirectory(m_DefaultBaseDirectory);
                                }

                                m_CommandToSend = data;
                                if (m_CommandThread != null)
                                {
                                    Console.WriteLine("Aborting the last command.  Did you wait for a response?");
                                    m_CommandThread.Abort();
                                    m_CommandThread = null;
                                }

                                m_CommandThread = new Thread(new ThreadStart(RunCommand));
                                m_CommandThread.Start();
                            }
                        }

                        m_InputBuffer = null;

                    }
                }
                else if (m_Socket.Poll(0, SelectMode.SelectRead) && m_Socket.Available == 0)
                {
                    // Readable with nothing to read: the peer closed the connection without QUIT.
                    m_SocketServers.Remove(this);
                    m_Socket.Close();
                    m_Socket = null;
                    m_Thread = null;
                }
                Thread.Sleep(500);
            }

        }
        /// <summary>
        /// Runs on the command thread. The reply is framed like console messages, "&lt;" + this
        /// host's name tag + "&gt;: " + response + "\r" in ASCII, and nothing is sent if QUIT has
        /// already closed the socket.
        /// </summary>
        private void RunCommand()
        {

            Console.WriteLine("Running Command: " + m_CommandToSend);
            String response;
            try
            {
                response = m_Controller.SendCommand(m_CommandToSend);
            }
            catch (Exception e)
            {
                // A command that throws, a word where a number is expected say, is answered as
                // failed instead of ending the listener.
                response = "Failure\n" + e.Message;
            }

            Console.WriteLine("Sending back response: " + response);
            if (response != null && m_Socket != null)
            {
                string buffer = '<' + m_Name + ">: " + response + '\r';
                m_Socket.Send(System.Text.Encoding.ASCII.GetBytes(buffer));

                Console.WriteLine("Sent Back Response:" + response);
            }


            m_CommandThread = null;
        }

    }

    /// <summary>
    /// A native license query; any nonzero status ends the program before a socket is opened.
    /// </summary>
    [DllImport("mplControl.dll")]
    public static extern int GetTCPListenerLicenseStatus();
    static void Main(string[] args)
    {
        // Check license status.
        int licenseStatus = GetTCPListenerLicenseStatus();

        if (licenseStatus != 0)
        {
            Console.Beep();
            Console.WriteLine("TCP Listener license check failed.");
            return;
        }

        String remoteHostStr;
        int remotePort;

        // The first argument, or else the prompt, gives one port used both for listening and for
        // outgoing CONNECT.
        if (args.Length >= 1)
        {
            remotePort = int.Parse(args[0]);
        }
        else
        {
            remotePort = GetRemotePort();
        }

        IPAddress[] localIP = Dns.GetHostAddresses(Dns.GetHostName());
        // The first address the host name resolves to becomes the sender tag written into every
        // outgoing message.
        m_Name = localIP[0].ToString();

        // Setup the listen port 
        m_ListenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        IPEndPoint listenEndpoint = new IPEndPoint(IPAddress.Any, remotePort);
        m_ListenSocket.Bind(listenEndpoint);
        // Bound on all IPv4 interfaces of this machine.
        m_ListenSocket.Listen(m_MaxConnections);

        m_ReadThread = new Thread(new ThreadStart(Run));
        m_ReadThread.Start();

        m_ConnectSocket = null;

        while (m_ReadThread != null)
        {
            Console.Write("> ");
            // The end of standard input quits, as QUIT does.
            String data = Console.ReadLine() ?? "QUIT";

            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            if (data.Length > 8 && comparer.Compare(data.Substring(0, 8), "CONNECT ") == 0)
            {
                if (m_ConnectSocket != null)
                {
                    Console.WriteLine("Already connected.");
                }
                else
                {
                    try
                    {

                        int SepIdx = data.IndexOf(' ');
                        m_ConnectSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                        remoteHostStr = data.Substring(SepIdx + 1);

                        m_ConnectSocket.Connect(remoteHostStr, remotePort);
                        Console.WriteLine("Connected.");

                        SocketServer ss = new SocketServer(m_ConnectSocket);

                        if (m_SocketServers == null)
                        {
                            m_SocketServers = ArrayList.Synchronized(new ArrayList());
                        }

                        m_SocketServers.Add(ss);
                        ss.Start();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine(e.Message);
                        // A failed connect keeps no socket, so CONNECT can be tried again.
                        m_ConnectSocket.Close();
                        m_ConnectSocket = null;
                    }
                }

            }
            else if (m_ConnectSocket != null)
            {
                Byte[] sendBytes = Encoding.ASCII.GetBytes('<' + m_Name + ">: " + data);
                Byte[] sendMsg = new Byte[sendBytes.Length + 1];
                Array.Copy(sendBytes, sendMsg, sendBytes.Length);
                sendMsg[sendBytes.Length] = 13;
                m_ConnectSocket.Send(sendMsg);
            }


            if (comparer.Compare(data, "QUIT") == 0)
            {
                m_ReadThread.Abort();
                m_ReadThread = null;
            }

            Thread.Sleep(50);

        }

        // Stops each connection still in the list before both sockets are closed.
        if (m_SocketServers != null)
        {
            for (int i = 0; i < m_SocketServers.Count; ++i)
            {
                ((SocketServer)m_SocketServers[i]).Stop();
            }
        }

        if (m_ConnectSocket != null)
        {
            m_ConnectSocket.Close();
        }

        if (m_ListenSocket != null)
        {
            m_ListenSocket.Close();
        }
    }


    /// <summary>
    /// The accept thread: each accepted socket gets a SocketServer that is added to the list before
    /// its thread starts.
    /// </summary>
    public static void Run()
    {
        while (m_ReadThread != null)
        {

            Socket sock = m_ListenSocket.Accept();
            SocketServer ss = new SocketServer(sock);

            if (m_SocketServers == null)
            {
                m_SocketServers = ArrayList.Synchronized(new ArrayList());
            }

            m_SocketServers.Add(ss);

            IPEndPoint remoteEndpoint = (IPEndPoint)sock.RemoteEndPoint;
            Console.WriteLine("\nAccepted connection from {0} (number of connections = {1})",
                remoteEndpoint.Address,
                m_SocketServers.Count);
            Console.Write("> ");

            sock = null;
            ss.Start();


            Thread.Sleep(100);
        }
    }

    private static String ParseData(String data)
    {
        //commandString should be of the form:
        // A-1> PLAY F="F:\WMDownloads\Scalable4.1.wmv"

        data = data.Replace("\r", ""); // In case a carrige return sneeks in.
        data = data.Replace("\n", ""); // In case a carrige return sneeks in.
        // Split at the first '>' only: the command after it may hold '>' too.
        String[] splitData = data.Split(new char[] { '>' }, 2);

        String commandString;
        if (splitData.Length == 1)
        {
            commandString = splitData[0];
        }
        else if (splitData.Length > 1 && splitData[1].Length > 1)
        {
            commandString = splitData[1].Substring(2);
        }
        else
        {
            commandString = null;
        }

        return commandString;
    }

    public static string GetRemoteHost()
    {
        Console.Write("Remote hostname/IP address: ");

        string val = Console.ReadLine();

        return val;
    }

    /// <summary>
    /// Loops until the answer is empty, which gives the default port, or parses as an integer; a
    /// parse error is printed and the prompt shown again. When standard input ends, ReadLine
    /// returns null, which also selects the default.
    /// </summary>
    public static int GetRemotePort()
    {
        while (true)
        {
            Console.Write("Port ({0}): ", m_DefaultPort);
            string val = Console.ReadLine();
            if (String.IsNullOrEmpty(val))
            {
                return m_DefaultPort;
            }
            try
            {
                return int.Parse(val);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public static string GetName()
    {
        Console.Write("Name: ");

        string val = Console.ReadLine();

        return val;

    }

    /// <summary>
    /// Doubles as the run flag for Main's console loop and for Run's accept loop; QUIT sets it to
    /// null.
    /// </summary>
    static Thread m_ReadThread = null;
    static Socket m_ConnectSocket = null;
    static Socket m_ListenSocket = null;
    /// <summary>
    /// Set in Main before any connection thread starts, and read by every framed message.
    /// </summary>
    static String m_Name;
}
