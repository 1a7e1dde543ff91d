/*
 * Tests the code that bridges managed and native control: the ModuleLog fixture builds the native
 * log block the logger reads, with a Mutex handle at offset 0 and a file-name handle at offset 4,
 * and it sends Console.Out into a StringWriter. The tests drive ServerTCPPorts' accept loop and
 * TCP_Close against loopback sockets. They also cover the logger, the ServerPorts conversions and
 * S_Lock, the connect and send callbacks, IsLocalHost and the handle helpers. xUnit makes one
 * fixture for the whole class, so every test writes into the same log file and console buffer, and
 * the assertions check with Contains.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

/// <summary>
/// The log set up as the module's start would: a native block holding the handle of the log's
/// Mutex and, at + 4, the handle of its file's name.
/// </summary>
public sealed unsafe class ModuleLog : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the empty file at once, so Text can be read before any entry is
    /// logged.
    /// </summary>
    public readonly string File = Path.GetTempFileName();
    public readonly StringWriter Console = new StringWriter();
    /// <summary>
    /// Captured here so that Dispose can put back the console writer the test runner had.
    /// </summary>
    readonly TextWriter m_PreviousConsole = System.Console.Out;

    public ModuleLog()
    {
        // Eight bytes hold two 4-byte slots, each read back as an int: the Mutex handle at offset
        // 0 and the file-name handle at offset 4.
        sbyte* block = (sbyte*)Module1.@new(8);
        Module1.Construct((gcroot<string>*)block);
        // The slot's int is turned back into a GCHandle so that its target can be set to a new
        // Mutex, which is the lock the logger takes.
        GCHandle mutex = GCHandle.FromIntPtr(new IntPtr(*(int*)block));
        mutex.Target = new Mutex();
        Module1.Construct((gcroot<string>*)(block + 4));
        Module1.SetTarget((gcroot<string>*)(block + 4), File);
        // Publishing the block makes it the module-wide log state, so logger.log uses this Mutex
        // and this file from here on.
        Module1.LogMgdObjects = block;
        // Synchronized so that console writes from the accept thread and from the test thread go
        // through one lock on the shared StringWriter.
        System.Console.SetOut(TextWriter.Synchronized(Console));
    }

    /// <summary>
    /// Reads the whole file on each call, so it holds every entry written so far by any test in the
    /// class.
    /// </summary>
    public string Text => System.IO.File.ReadAllText(File);

    public void Dispose()
    {
        System.Console.SetOut(m_PreviousConsole);
        System.IO.File.Delete(File);
    }
}

public unsafe class MplControlTests : IClassFixture<ModuleLog>
{
    readonly ModuleLog m_Log;

    public MplControlTests(ModuleLog log)
    {
        m_Log = log;
    }

    static Socket Listen(out int port)
    {
        // Module1 picks the port and the listener binds it on loopback with a backlog of 5;
        // callers connect to the port handed back through port.
        port = Module1.GetFreeTcpPort();
        var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        listener.Bind(new IPEndPoint(IPAddress.Loopback, port));
        listener.Listen(5);
        return listener;
    }

    [Fact]
    public void ProcessAcceptAcceptsClientsUntilItsSocketCloses()
    {
        Socket listener = Listen(out int port);
        var server = new ServerTCPPorts(null, null, null);
        var accepting = new Thread(server.ProcessAccept);
        // ProcessAccept gets the listening socket as the thread's start argument.
        accepting.Start(listener);

        // A client that connects and closes at once is enough for the open message; the 500 ms
        // sleep gives the accept thread time to write to the console.
        new TcpClient("127.0.0.1", port).Close();
        Thread.Sleep(500);
        Assert.Contains("Opened new client connection.", m_Log.Console.ToString());
        // Closing the listener breaks the blocked accept; Join within 5 s shows the loop ended,
        // and the closing message must then be in the log file.
        listener.Close();
        Assert.True(accepting.Join(5000));
        Assert.Contains("Server Process ProcessAccept Closed:\r\n", m_Log.Text);
    }

    [Fact]
    public void TcpCloseClosesOnlyTheCurrentGenerationAndLogsWhatFails()
    {
        var server = new ServerTCPPorts(null, null, null);
        var port = new ServerPorts { Single_Close = new Mutex(), mport = "camera 4", Generation = 4, TCPSocket = Listen(out _), TCPSocketOpen = true };

        // Generation 3 doesn't match the port's 4, so the port stays open and no entry names it.
        server.TCP_Close(port, 3);
        Assert.True(port.open);
        Assert.DoesNotContain("camera 4", System.IO.File.Exists(m_Log.File) ? m_Log.Text : "");
        // With the matching generation, open and TCPSocketOpen are cleared and the socket is
        // disposed, which makes Accept throw ObjectDisposedException.
        server.TCP_Close(port, 4);
        Assert.False(port.open);
        Assert.False(port.TCPSocketOpen);
        Assert.Throws<ObjectDisposedException>(() => port.TCPSocket.Accept());
        Assert.Contains("Closing thread for interface: camera 4", m_Log.Text);

        // TCPSocketOpen is true but no socket is set, so the close meets a null socket; the
        // exception must be logged with the method name and not thrown. Passing 0 against
        // Generation 5 still reaches it.
        var broken = new ServerPorts { Single_Close = new Mutex(), mport = "camera 5", Generation = 5, TCPSocketOpen = true };
        server.TCP_Close(broken, 0);
        Assert.Contains("In member method:ServerTCPPorts::TCP_Close\r\n NullReferenceException", m_Log.Text);
    }

    [Fact]
    public void ACloseThatCannotGetTheMutexWithin40SecondsLeavesThePortAlone()
    {
        var server = new ServerTCPPorts(null, null, null);
        var port = new ServerPorts { Single_Close = new Mutex(), mport = "camera 7", Generation = 7 };
        var held = new ManualResetEvent(false);
        var done = new ManualResetEvent(false);
        // The Mutex is owned by the thread that takes it, so this thread both takes and releases
        // it; held signals once it owns the Mutex and done keeps it held.
        new Thread(() => { port.Single_Close.WaitOne(); held.Set(); done.WaitOne(); port.Single_Close.ReleaseMutex(); }).Start();
        held.WaitOne();

        // Per the test's name, TCP_Close gives up after 40 seconds without the Mutex, so this call
        // takes that long and port.open stays true.
        server.TCP_Close(port, 0);
        Assert.True(port.open);
        done.Set();
    }

    [Fact]
    public void LogAppendsADatedEntryAndWritesTheConsole()
    {
        logger.log("camera 2 calibrated", false);

        string entry = m_Log.Text;
        Assert.Contains("\r\nLog Entry : ", entry);
        Assert.Contains(DateTime.Now.ToLongDateString(), entry);
        Assert.Contains("camera 2 calibrated", entry);
        Assert.Contains("camera 2 calibrated", m_Log.Console.ToString());
    }

    [Fact]
    public void ALogFileThatCannotBeOpenedLeavesTheMutexFree()
    {
        // Pointing the file-name slot at a directory makes the logger's file open fail.
        Module1.SetTarget((gcroot<string>*)(Module1.LogMgdObjects + 4), Path.GetTempPath());
        try
        {
            logger.log("camera 6 lost", false);
        }
        finally
        {
            // Restored in finally so later tests log to the fixture's file even if log throws.
            Module1.SetTarget((gcroot<string>*)(Module1.LogMgdObjects + 4), m_Log.File);
        }
        Mutex mutex = Module1.GetTarget((gcroot<Mutex>*)Module1.LogMgdObjects);
        // The probe runs on a pool thread because a Mutex is re-entrant for its owner: WaitOne(0)
        // on the test thread would succeed even if log had left it held. WaitOne(0) returns at
        // once, and the Mutex is released again on success.
        Assert.True(System.Threading.Tasks.Task.Run(() => mutex.WaitOne(0) && ReleaseMutex(mutex)).Result);
    }

    static bool ReleaseMutex(Mutex mutex)
    {
        mutex.ReleaseMutex();
        return true;
    }

    [Fact]
    public void TheConversionsRoundTrip()
    {
        var port = new ServerPorts();
        byte[] managed = port.ConvertStoM("PING 12");
        sbyte* native;

        // "PING 12" is 7 bytes; new string(sbyte*) reads up to a zero byte, so the native copy
        // must end with one.
        Assert.Equal(7, port.ConvertMtoC(managed, &native, managed.Length));
        Assert.Equal("PING 12", new string(native));
        // Copying managed.Length bytes back must give the same 7 bytes.
        Assert.Equal(managed, port.ConvertCtoM(native, managed.Length));
    }

    [Fact]
    public void SLockWaitsForTheFlagUntilTheDelayRunsOut()
    {
        var port = new ServerPorts();
        bool set = true, unset = false;

        // A set flag gives true within 300 ms, but a delay of 0 gives false even with the flag
        // set.
        Assert.True(port.S_Lock(300, ref set));
        Assert.False(port.S_Lock(0, ref set));
        var waited = Stopwatch.StartNew();
        // An unset flag makes S_Lock wait out its delay and return false; the elapsed time must
        // fall between 150 and 2000 ms.
        Assert.False(port.S_Lock(300, ref unset));
        Assert.InRange(waited.ElapsedMilliseconds, 150, 2000);
    }

    [Fact]
    public void TheCallbacksStoreTheResultOrTheExceptionAndSetTheirEvent()
    {
        Socket listener = Listen(out int open);
        // Nothing listens on this free port, so connecting to it is refused.
        int closed = Module1.GetFreeTcpPort();

        mpl.SocketData connected = Connect(open), refused = Connect(closed);
        Assert.Null(connected.m_Exception);
        // ConnectCallback stores a null exception on success and the SocketException on refusal,
        // and it sets the event in either case.
        Assert.IsType<SocketException>(refused.m_Exception);

        // Connect creates only the connect event, so the send event must exist before SendCallback
        // runs; m_ReturnVal then holds the 3 bytes sent.
        connected.m_SendEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
        connected.m_Socket.BeginSend(new byte[] { 1, 2, 3 }, 0, 3, SocketFlags.None, Module1.SendCallback, connected);
        Assert.True(connected.m_SendEvent.WaitOne(5000));
        Assert.Equal(3, connected.m_ReturnVal);
        listener.Close();
    }

    static mpl.SocketData Connect(int port)
    {
        var data = new mpl.SocketData
        {
            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp),
            m_ConnectEvent = new EventWaitHandle(false, EventResetMode.ManualReset)
        };
        data.m_Socket.BeginConnect(new IPEndPoint(IPAddress.Loopback, port), Module1.ConnectCallback, data);
        Assert.True(data.m_ConnectEvent.WaitOne(5000));
        return data;
    }

    [Fact]
    public void IsLocalHostKnowsThisHostsNameAndAddresses()
    {
        // The host name and its first address must count as local, while a name under the reserved
        // .invalid domain never resolves and must not.
        foreach (string name in new[] { Dns.GetHostName(), Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString(), "camera.invalid" })
        {
            // IsLocalHost takes an ANSI sbyte*, so each name is copied to unmanaged memory and
            // freed after its check.
            IntPtr native = Marshal.StringToHGlobalAnsi(name);
            Assert.Equal(name != "camera.invalid", Module1.IsLocalHost((mpl.SocketRemoteDisplayInterface*)null, (sbyte*)native));
            Marshal.FreeHGlobal(native);
        }
    }

    [Fact]
    public void TheHandleHelpersKeepTheirTargetUntilFreed()
    {
        int slot;
        // A local int serves as a 4-byte slot: Construct puts a handle in it, SetTarget and
        // GetTarget round-trip the string, and Free must leave the slot zero.
        Module1.Construct((gcroot<string>*)&slot);
        Module1.SetTarget((gcroot<string>*)&slot, "camera 3");
        Assert.Equal("camera 3", Module1.GetTarget((gcroot<string>*)&slot));
        Module1.Free((gcroot<string>*)&slot);
        Assert.Equal(0, slot);
    }
}
