/*
 * Tests the serial listener's static PortChat code over a socat pty pair. The SerialLine fixture
 * starts socat, waits for the link and sets PortChat's private static fields by reflection. Write
 * feeds the far end and then calls the private DataReceived handler directly. Answer swaps
 * Console.In for scripted answers so that ReadConfigurationFromConsole can run; the saved file in
 * Hosts.Dei is then checked and read back with ReadConfigurationFromFile. The tests cover the
 * saved settings, the defaults and bad answers, a command answered over the line and a command
 * split across writes.
 */
extern alias Serial;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using PortChat = Serial::PortChat;

/// <summary>
/// A pty pair from socat stands for the cable: the listener's end is the link ttyListener in the
/// run folder, the far end is socat's standard input and output.
/// </summary>
public sealed class SerialLine : IDisposable
{
    public readonly Hosts Hosts = new Hosts();
    public readonly string Device;
    readonly Process m_Socat;
    System.Threading.Tasks.Task<string> m_Reading;

    public SerialLine()
    {
        Device = Path.Combine(Hosts.Root, "ttyListener");
        // raw and echo=0 pass bytes through unchanged with nothing echoed back; STDIO ties socat's
        // other side to this process's redirected streams.
        m_Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Device + " STDIO")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });
        // Waits up to 50 × 100 ms = 5 s for socat to create the link, and goes on even if it never
        // appears.
        for (int i = 0; i < 50 && !File.Exists(Device); i++)
            Thread.Sleep(100);
        // m_Name is the name in the listener's replies, as "<listener>: Success" shows.
        Set("m_Name", "listener");
    }

    public static void Set(string field, object value)
    {
        // Static fields take a null target.
        typeof(PortChat).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
    }

    public static SerialPort Port => (SerialPort)typeof(PortChat).GetField("_serialPort", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

    /// <summary>Writes text on the far end, then calls the listener's DataReceived handler as the runtime would.</summary>
    public void Write(string text)
    {
        m_Socat.StandardInput.Write(text);
        m_Socat.StandardInput.Flush();
        // The 300 ms lets the bytes cross the pty before the handler runs, and the handler gets
        // null for both its sender and its event arguments.
        Thread.Sleep(300);
        typeof(PortChat).GetMethod("_serialPort_DataReceived", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, null });
    }

    /// <summary>Reads the far end up to the next "\r", or null when nothing comes in time (the read goes on for the next call).</summary>
    public string Read(int seconds)
    {
        // Only one read task exists at a time: one that timed out stays in m_Reading and the next
        // call waits on it, so no second reader competes for the stream.
        var read = m_Reading = m_Reading ?? System.Threading.Tasks.Task.Run(() =>
        {
            var answer = new StringBuilder();
            for (int c; (c = m_Socat.StandardOutput.Read()) >= 0 && c != '\r';)
                answer.Append((char)c);
            // A leading newline left from the previous reply is dropped, and the "\r" that ends
            // the reply is not kept.
            return answer.ToString().TrimStart('\n');
        });
        if (!read.Wait(seconds * 1000))
            return null;
        // Cleared only after the task completes, so the next call starts a fresh read.
        m_Reading = null;
        return read.Result;
    }

    public void Dispose()
    {
        Port?.Close();
        m_Socat.Kill();
        Hosts.Dispose();
    }
}

public class SerialListenerTests : IClassFixture<SerialLine>
{
    readonly SerialLine m_Line;

    public SerialListenerTests(SerialLine line)
    {
        m_Line = line;
    }

    static void Answer(string lines, Action configure)
    {
        TextReader previous = Console.In;
        Console.SetIn(new StringReader(lines));
        try
        {
            // Closes any port from an earlier test and puts an unconfigured SerialPort in
            // _serialPort before the answers are read; Console.In is restored even when configure
            // throws.
            SerialLine.Port?.Close();
            SerialLine.Set("_serialPort", new SerialPort());
            configure();
        }
        finally
        {
            Console.SetIn(previous);
        }
    }

    void ConfigureFromConsoleAndFile(string answers)
    {
        Assert.NotEmpty(SerialPort.GetPortNames());
        // The device path is the first answer, and each further answer ends with a newline.
        Answer(m_Line.Device + answers, PortChat.ReadConfigurationFromConsole);
        // A fresh port makes the settings checked below come from the saved file, not from the
        // console step.
        SerialLine.Set("_serialPort", new SerialPort());
        PortChat.ReadConfigurationFromFile();
    }

    [Fact]
    public void TheConsoleConfigurationIsSavedAndReadBack()
    {
        // After the device come 19200, Even, 7 and Two, and a blank last answer leaves the
        // handshake at None; the file gets one line for each of the six answers.
        ConfigureFromConsoleAndFile("\n19200\nEven\n7\nTwo\n\n");

        Assert.Equal(new[] { m_Line.Device, "19200", "Even", "7", "Two", "None" }, File.ReadAllLines(Path.Combine(m_Line.Hosts.Dei, "SerialListener.config")));
        SerialPort port = SerialLine.Port;
        Assert.Equal(m_Line.Device, port.PortName);
        Assert.Equal(19200, port.BaudRate);
        Assert.Equal(Parity.Even, port.Parity);
        Assert.Equal(7, port.DataBits);
        Assert.Equal(StopBits.Two, port.StopBits);
        Assert.Equal(Handshake.None, port.Handshake);
    }

    [Fact]
    public void EmptyAnswersTakeTheDefaultsAndBadAnswersFail()
    {
        // All blanks after the device give 9600, None, 8, One and None.
        Answer(m_Line.Device + "\n\n\n\n\n\n", PortChat.ReadConfigurationFromConsole);
        Assert.Equal(new[] { m_Line.Device, "9600", "None", "8", "One", "None" }, File.ReadAllLines(Path.Combine(m_Line.Hosts.Dei, "SerialListener.config")));

        // A baud rate of "fast" must raise FormatException, and a parity of "Sometimes" must raise
        // ArgumentException.
        Answer(m_Line.Device + "\nfast\n", () => Assert.Throws<FormatException>(PortChat.ReadConfigurationFromConsole));
        Answer(m_Line.Device + "\n\nSometimes\n", () => Assert.Throws<ArgumentException>(PortChat.ReadConfigurationFromConsole));
    }

    [Fact]
    public void ACommandOverTheLineIsAnswered()
    {
        ConfigureFromConsoleAndFile("\n\n\n\n\n\n");
        // Opened after configuring, so the port uses the settings read from the file.
        SerialLine.Port.Open();

        m_Line.Write("<tester>: BASE " + m_Line.Hosts.Root + "\r");
        Assert.Equal("<listener>: Success", m_Line.Read(10));
    }

    [Fact]
    public void TheLineIsGatheredUpToItsReturnAndErrorLinesAreNotRun()
    {
        ConfigureFromConsoleAndFile("\n\n\n\n\n\n");
        SerialLine.Port.Open();

        // A line carrying "ERROR:" gets no reply within 2 s, and that unfinished read stays
        // pending for the later Read.
        m_Line.Write("<tester>: ERROR: JUMP\r");
        Assert.Null(m_Line.Read(2));
        // The command arrives in two writes 800 ms apart with two handler calls, and it must be
        // joined at the "\r" into JUMP, which is answered as unknown.
        m_Line.Write("<tester>: JU");
        Thread.Sleep(800);
        m_Line.Write("MP\r");
        Assert.Equal("<listener>: Failure\nNo Such Command:JUMP", m_Line.Read(10));
    }
}
