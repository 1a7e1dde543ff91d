/*
 * Runs TCPListener's static Run loop in the test process and talks to it as a TCP client over
 * loopback. TcpListenerRun binds port 0, sets the private static fields Run reads and starts Run
 * on a background thread. Ask opens a client, sends one "<tester>: " line ended by "\r", reads the
 * reply up to its "\r" and sends QUIT. Each test's constructor puts an empty film.wmv in the Hosts
 * run folder, sets BASE to it and deletes the calibration lock file. The tests check the replies
 * and the records read back through Hosts, such as player messages, the calibration log and the
 * projector and shutdown logs.
 */
extern alias TCP;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using Listener = TCP::TCPListener;

/// <summary>
/// Sets what TCPListener.Main sets after its licence check and starts its Run(), on localhost.
/// </summary>
public sealed class TcpListenerRun : IDisposable
{
    public readonly Hosts Hosts = new Hosts();
    public readonly int Port;

    public TcpListenerRun()
    {
        var listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        // Port 0 lets the OS choose a free port, which is read back from LocalEndPoint.
        listen.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        listen.Listen(5);
        Port = ((IPEndPoint)listen.LocalEndPoint).Port;
        // Background, so a Run that never returns doesn't keep the test process alive.
        var run = new Thread(Listener.Run) { IsBackground = true };
        // All three fields are set before Start so that Run sees them; m_ReadThread holds the run
        // thread itself.
        Set("m_Name", "listener");
        Set("m_ListenSocket", listen);
        Set("m_ReadThread", run);
        run.Start();
    }

    static void Set(string field, object value)
    {
        typeof(Listener).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
    }

    /// <summary>Sends "&lt;tester&gt;: command\r" as a client and returns the answer up to its "\r", or null when none comes in time.</summary>
    public string Ask(string command, int seconds = 20)
    {
        using (var client = new TcpClient("127.0.0.1", Port))
        {
            NetworkStream stream = client.GetStream();
            Send(stream, command);
            string answer;
            // A read that times out throws IOException, which becomes a null answer; QUIT is still
            // sent afterwards.
            client.ReceiveTimeout = seconds * 1000;
            try
            {
                answer = Read(stream);
            }
            catch (IOException)
            {
                answer = null;
            }
            Send(stream, "QUIT");
            // The 600 ms gives the listener time to handle QUIT before the client is disposed.
            Thread.Sleep(600);
            return answer;
        }
    }

    /// <summary>Reads an answer up to its "\r".</summary>
    public static string Read(NetworkStream stream)
    {
        var answer = new StringBuilder();
        // A "\r" or the end of the stream (-1) ends the answer; each byte becomes one char.
        for (int b; (b = stream.ReadByte()) >= 0 && b != '\r';)
            answer.Append((char)b);
        return answer.ToString();
    }

    public static void Send(NetworkStream stream, string command)
    {
        // The "<tester>: " prefix names the sender, and "\r" ends the command.
        byte[] bytes = Encoding.ASCII.GetBytes("<tester>: " + command + "\r");
        stream.Write(bytes, 0, bytes.Length);
    }

    public void Dispose()
    {
        Set("m_ReadThread", null);
        Hosts.Dispose();
    }
}

public class TcpListenerTests : IClassFixture<TcpListenerRun>
{
    readonly TcpListenerRun m_Run;
    readonly Hosts m_Hosts;

    public TcpListenerTests(TcpListenerRun run)
    {
        m_Run = run;
        m_Hosts = run.Hosts;
        File.WriteAllText(Path.Combine(m_Hosts.Root, "film.wmv"), "");
        // xUnit makes a new test-class instance for each test, so BASE is set again before every
        // test.
        m_Run.Ask("BASE " + m_Hosts.Root);
        // Only the lock-file test creates the lock file, and this keeps it from affecting the
        // others.
        File.Delete(Path.Combine(m_Hosts.Dei, "CalibrationLockFile"));
    }

    /// <summary>
    /// Strips the name prefix and passes null through when no answer came.
    /// </summary>
    string Ask(string command) => m_Run.Ask(command)?.Replace("<listener>: ", "");

    [Fact]
    public void BaseAndDirAnswerOverTcp()
    {
        Assert.Equal("<listener>: Success", m_Run.Ask("BASE " + m_Hosts.Root));
        Assert.Contains("film.wmv", Ask("DIR"));
    }

    [Fact]
    public void PlayLaunchesThePlayerAndThePlayerCommandsReachIt()
    {
        // Killing any running player first means PLAY must start a new one.
        m_Hosts.KillPlayers();
        Assert.Equal("Success", Ask("PLAY film.wmv"));
        foreach (string command in new[] { "OPENFILE film.wmv", "PAUSE", "RESUME", "STOP", "QUEUE_CONTENT 1500", "LOOPING On", "LOOPING off", "PLAYIT", "QUIT_PLAYER" })
            Assert.Equal("Success", Ask(command));

        string film = m_Hosts.Root + "\\film.wmv";
        // The record holds eight lines for the ten commands sent, in sending order; the path is
        // the root joined to the file with a backslash, and LOOPING On and off arrive as 1 and 0.
        Assert.Equal(new[] { "WM_COPYDATA 6 " + film, "WM_COPYDATA 3 " + film, "WM_COMMAND 40012", "WM_COMMAND 40011", "WM_COMMAND 40010", "WM_COPYDATA 4 1500", "WM_COPYDATA 7 1", "WM_COPYDATA 7 0" },
            m_Hosts.Lines("ScalablePlayer.messages").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void LaunchPlayerReplacesTheRunningPlayer()
    {
        Assert.Equal("Success", Ask("LAUNCH_PLAYER"));
        // The number in ScalablePlayer.window must change with the second launch, and the first
        // player must no longer be alive.
        int first = int.Parse(m_Hosts.Lines("ScalablePlayer.window"));
        Assert.Equal("Success", Ask("LAUNCH_PLAYER"));
        Assert.NotEqual(first, int.Parse(m_Hosts.Lines("ScalablePlayer.window")));
        Assert.False(Hosts.Alive(first));
    }

    [Fact]
    public void CalibrationRunsTheScriptWithTheWarpNumberAndReadsItsResult()
    {
        Assert.Equal("Success", Ask("SET_WARP_NUMBER 5"));
        Assert.Equal("Success", Ask("CALIBRATE"));
        Assert.Equal("Success", Ask("CALIBRATE_GEOMETRY"));
        Assert.Equal("Success", Ask("CALIBRATE_COLOR"));
        Assert.Equal("All is Good", Ask("GET_LAST_ERROR"));
        // Each calibration call carries its own mode flag with WarpNumber=5; EndsWith is used
        // because the log builds up across runs.
        Assert.EndsWith("-Automatic -GeometryAndColor -WarpNumber=5\n-Automatic -GeometryOnly -WarpNumber=5\n-Automatic -ColorOnly -WarpNumber=5\n",
            File.ReadAllText(Path.Combine(m_Hosts.Dei, "Calibration.log")));
    }

    [Fact]
    public void ProjectorCommandsRunProjectorControl()
    {
        File.Delete("ProjectorControl.log");
        foreach (string command in new[] { "INPUT 3", "INPUT 2 3", "POWER_ON", "POWER_OFF 2", "SHUTTER_ON 1", "SHUTTER_OFF" })
            Assert.Equal("Success", Ask(command));
        // The first number sent for INPUT, POWER_OFF and SHUTTER_ON comes out one lower: "INPUT 2
        // 3" gives "-SelectInput 1 3" and "SHUTTER_ON 1" gives "-ShutterProjector 0", while "INPUT
        // 3" stays 3.
        Assert.Equal("-SelectInput 3\n-SelectInput 1 3\n-LightBulbOn\n-LightBulbOff 1\n-ShutterProjector 0\n-UnShutterProjector\n", m_Hosts.Lines("ProjectorControl.log"));
    }

    [Fact]
    public void RestartComputerRunsShutdown()
    {
        // Makes sure the shutdown found first on PATH is the one in the built hosts folder, so
        // that the call is recorded in shutdown.log.
        Assert.Equal(Path.Combine(Hosts.Built, "hosts", "shutdown"), Hosts.FirstShutdownOnPath());
        // The reply's second line is shutdown's own output, and the 1 s sleep lets it finish
        // writing its log.
        Assert.Equal("Success\nThe system is going down in 10 seconds.", Ask("RESTART_COMPUTER"));
        Thread.Sleep(1000);
        Assert.Equal("-r -t 10\n", m_Hosts.Lines("shutdown.log"));
    }

    [Fact]
    public void MistakesTheControllerChecksAnswerAsWritten()
    {
        // The replies are matched exactly, so each word, its capitals and any space after the
        // newline must stay as they are.
        Assert.Equal("Failure\nNo Such Command:JUMP", Ask("JUMP high"));
        Assert.Equal("Failure\n Base directory not specified", Ask("BASE"));
        Assert.Equal("Failure\nFile not specified", Ask("PLAY"));
        Assert.Equal("Failure\nFile not specified", Ask("OPENFILE"));
        Assert.Equal("Failure\n Bad Args Sometimes", Ask("LOOPING Sometimes"));
        Assert.Equal("Failed\nLoop State Not Specified", Ask("LOOPING"));
        Assert.Equal("Failed\nQueue Time Not Specified", Ask("QUEUE_CONTENT"));
        Assert.Equal("Failure\nMust specify warp number.", Ask("SET_WARP_NUMBER"));
        // 12 is out of range, so the answer names the default 2 rather than reporting a failure.
        Assert.Equal("Warp number is out of range.  Using default value 2", Ask("SET_WARP_NUMBER 12"));
        Assert.Equal("Failure\n" + m_Hosts.Root + "\\missing.wmv could not be found", Ask("OPENFILE missing.wmv"));
        Assert.Equal("FAILURE\n " + m_Hosts.Root + "\\missing.wmv could not be found", Ask("PLAY missing.wmv"));
    }

    [Fact]
    public void WithoutAPlayerItsCommandsFail()
    {
        m_Hosts.KillPlayers();
        // With no player running, PLAYIT and the three transport commands fail, while QUIT_PLAYER
        // still succeeds.
        Assert.Equal("Failure\n Play with no Player Running", Ask("PLAYIT"));
        Assert.Equal("Failure\nCould not Find Running Instance of Player", Ask("PAUSE"));
        Assert.Equal("Failure\nCould not Find Running Instance of Player", Ask("RESUME"));
        Assert.Equal("Failure\nCould not Find Running Instance of Player", Ask("STOP"));
        Assert.Equal("Success", Ask("QUIT_PLAYER"));
    }

    [Fact]
    public void TheCalibrationLockFileHoldsOffPlayingAndCalibrating()
    {
        File.WriteAllText(Path.Combine(m_Hosts.Dei, "CalibrationLockFile"), "");
        // While the lock file exists, PLAY, OPENFILE and PLAYIT are refused and CALIBRATE answers
        // only "Failed".
        Assert.Equal("Failure\nCalibration in progress.", Ask("PLAY film.wmv"));
        Assert.Equal("Failure\nCalibration in progress.", Ask("OPENFILE film.wmv"));
        Assert.Equal("Failure\n Calibration in progress.", Ask("PLAYIT"));
        Assert.Equal("Failed", Ask("CALIBRATE"));
        // With LastErrorMessage deleted, GET_LAST_ERROR must answer Success with "The program
        // aborted."
        File.Delete(Path.Combine(m_Hosts.Dei, "LastErrorMessage"));
        Assert.Equal("Success\nThe program aborted.", Ask("GET_LAST_ERROR"));
    }

    [Fact]
    public void ClientsSendingAtOnceKeepTheirOwnLines()
    {
        using (var first = new TcpClient("127.0.0.1", m_Run.Port) { ReceiveTimeout = 20000 })
        {
            NetworkStream stream = first.GetStream();
            byte[] bytes = Encoding.ASCII.GetBytes("<first>: DI");
            stream.Write(bytes, 0, bytes.Length);
            // The first client's "DI" has no "\r" yet, and another client's DIR must be answered
            // while that line is still incomplete.
            Thread.Sleep(1000);
            Assert.Contains("film.wmv", Ask("DIR"));

            // "R\r" completes the first client's "DIR", which shows the listener keeps a separate
            // partial line for each client.
            stream.Write(new[] { (byte)'R', (byte)'\r' }, 0, 2);
            Assert.Contains("film.wmv", TcpListenerRun.Read(stream));
            TcpListenerRun.Send(stream, "QUIT");
            Thread.Sleep(600);
        }
    }

    [Fact]
    public void ErrorLinesAreNotRunAndQuitDropsTheClient()
    {
        // A line carrying "ERROR:" gets no answer within 2 s, so Ask returns null.
        Assert.Null(m_Run.Ask("ERROR: JUMP", 2));
        using (var client = new TcpClient("127.0.0.1", m_Run.Port))
        {
            byte[] bytes = Encoding.ASCII.GetBytes("<tester>: QUIT\r");
            client.GetStream().Write(bytes, 0, bytes.Length);
            Thread.Sleep(1500);
            bytes = Encoding.ASCII.GetBytes("<tester>: DIR\r");
            client.GetStream().Write(bytes, 0, bytes.Length);
            Thread.Sleep(1500);
            // After QUIT, a DIR on the same connection must get nothing back within 1.5 s.
            Assert.Equal(0, client.Available);
        }
    }
}
