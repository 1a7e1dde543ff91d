/*
 * Runs a console program that opens a serial port, sends typed lines out on it and carries out
 * commands received on it. Main checks a native license status, sets the port up from a saved file
 * or from prompts, opens it and then reads console input until quit. Incoming text collects in a
 * shared buffer under a lock, and a 500 ms one-shot timer, restarted on each arrival, fires once
 * the line has gone quiet. The timer parses the buffered text and passes the command to a
 * Controller created on first use, whose reply goes back in the same "<name>: text\r" frame that
 * typed lines use.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Net;


public class PortChat 
{
	[DllImport("mplControl.dll", CallingConvention = CallingConvention.StdCall)]
	public static extern int GetSerialListenerLicenseStatus();

    /// <summary>
    /// Cleared only by the console loop in Main, when quit is typed or input ends.
    /// </summary>
    private static bool _continue;
    private static SerialPort _serialPort;
    /// <summary>
    /// These relative paths resolve against the current directory; the information folder is handed
    /// to Controller and also holds the saved port settings.
    /// </summary>
    private static string _defaultBaseDirectory = @"C:\WMDownloads\";
    private static string _informationDirectory = "..\\DEI\\";
    private static string _configFile = "..\\DEI\\SerialListener.config";
    /// <summary>
    /// Text received since the last handled command; it is null until data arrives, and += on null
    /// starts from an empty string.
    /// </summary>
    private static string _inputBuffer = null;
    // Held while the received data is added to _inputBuffer or taken from it.
    private static readonly object _inputLock = new object();
    /// <summary>
    /// Sender name in each outgoing frame: the host's first resolved address, a colon, then the
    /// port name.
    /// </summary>
    private static string m_Name;
    /// <summary>
    /// One-shot timer replaced on each DataReceived, so a command is handled only after 500 ms
    /// without new data.
    /// </summary>
    private static System.Timers.Timer _timer = null;
    /// <summary>
    /// Created for the first command that passes the ERROR: filter and then reused, so its base
    /// folder and warp number persist across commands.
    /// </summary>
    private static Controller _controller = null; 

    public static void Main(string[] args)
    {
		int status = GetSerialListenerLicenseStatus();

		// A nonzero license status ends the program before the port is touched.
		if( status != 0 )
		{
			Console.Beep();
			Console.WriteLine( "Serial Listener license check failed." );
			return;
		}	

        StringComparer stringComparer = StringComparer.OrdinalIgnoreCase;
        _serialPort = new SerialPort();

        // With a saved file, -ReadConfigFile as the first argument loads it without asking, and
        // otherwise the user is asked; with no file the settings are always prompted for and then
        // saved.
        if (Directory.Exists(Path.GetDirectoryName(_configFile)) && File.Exists(_configFile))
        {
            if (args.Length >= 1 && args[0].CompareTo("-ReadConfigFile") == 0)
            {
                ReadConfigurationFromFile();
            }
            else
            {
                string answer;
                bool readFromConsole = false;

                // The prompt repeats for any answer other than empty, y, Y, n or N; yes, for
                // example, asks again.
                do
                {
                    Console.Write("Read Configuration File (Y/n): ");
                    // The end of standard input takes the default answer.
                    answer = Console.ReadLine() ?? "";
                    if (answer.Length == 1)
                    {
                        if (answer[0] == 'n' || answer[0] == 'N')
                        {
                            ReadConfigurationFromConsole();
                            readFromConsole = true;
                            break;
                        }
                    }
                }while (answer.Length != 0 && (answer.Length != 1 || (answer[0] != 'y' && answer[0] != 'Y')));
                if (!readFromConsole)
                {
                    ReadConfigurationFromFile();
                }
            }
        }
        else
        {
            ReadConfigurationFromConsole();
        }
        _serialPort.ReadTimeout = 500;
		_serialPort.WriteTimeout = 500;
		_serialPort.DataReceived += _serialPort_DataReceived;
		_serialPort.Open();
		// Discarding whatever was already waiting keeps old bytes from being taken as a command.
		_serialPort.ReadExisting();
        _continue = true;
        
		IPAddress[] ips = Dns.GetHostAddresses( Dns.GetHostName() );
		m_Name		    = ips[0].ToString();
		m_Name         += ":" + _serialPort.PortName;

        Console.WriteLine("Type QUIT to exit");
        while (_continue)
        {
            Console.Write("> ");
            // The end of standard input quits, as QUIT does.
            string message = Console.ReadLine() ?? "quit";
            // Only quit ends the loop, matched without regard to case; any other text, empty lines
            // included, goes out framed, so hello becomes "<name>: hello" followed by a carriage
            // return and the port's NewLine.
            if (stringComparer.Equals("quit", message))
            {
                _continue = false;
            }
            else
            {
                _serialPort.WriteLine( String.Format("<{0}>: {1}\r", m_Name, message));
            }
        }
        _serialPort.Close();
    }

    /// <summary>
    /// Raised on a thread SerialPort chooses. Each arrival stops and replaces the pending timer, so
    /// a message split over several arrivals is handled once, 500 ms after its last piece.
    /// </summary>
    private static void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
	{          
		string data = _serialPort.ReadExisting();
		lock (_inputLock)
		{
			_inputBuffer += data;
		}
		if( _timer != null)
		{
			_timer.Stop();
			_timer = null;
		}
		_timer = new System.Timers.Timer();
		_timer.AutoReset = false;
		_timer.Interval = 500;
		_timer.Elapsed += _timer_Elapsed;
		_timer.Start();
	}
		
	private static void _timer_Elapsed(object sender, ElapsedEventArgs e)
	{
		string command;
		lock (_inputLock)
		{
			// Without a carriage return the message is incomplete, so the buffer is kept for later
			// data to finish it.
			if( _inputBuffer.IndexOf( '\r') < 0 )
			{
				return;
			}
			
			// Line feeds are dropped and carriage returns are shown as newlines in the echo, so
			// CR-only and CR LF senders print alike.
			_inputBuffer = _inputBuffer.Replace( "\n", "" );
			
			Console.WriteLine();
			Console.Write( _inputBuffer.Replace( '\r', '\n'));
			Console.Write( "> ");

			command = ParseData( _inputBuffer );
			// Clearing the buffer inside the lock means data arriving afterwards starts a fresh
			// message.
			_inputBuffer = null;
		}
		StringComparer stringComparer = StringComparer.OrdinalIgnoreCase;

        // Text starting with ERROR:, matched without regard to case, is not carried out; the
        // length test keeps Substring from throwing on commands shorter than six characters, such
        // as PLAY.
        if (command != null && (command.Length < 6 || stringComparer.Compare( command.Substring(0, 6), "ERROR:" ) != 0 ))
        {
			if( _controller == null )
			{
				_controller = new Controller();	
				_controller.SetInformationDirectory( _informationDirectory );
				_controller.SetBaseDirectory( _defaultBaseDirectory );
			}
			string answer;
			try
			{
				answer = _controller.SendCommand( command );
			}
			catch (Exception ex)
			{
				// A command that throws, a word where a number is expected say, is answered as failed.
				answer = "Failure\n" + ex.Message;
			}

			// A null reply, as from GetLastError on an empty error file, sends nothing back.
			if( answer != null )
			{
				_serialPort.WriteLine( String.Format("<{0}>: {1}\r", m_Name,answer));
			}
        }		 
	}

	/// <summary>
	/// Removes CR and LF, then takes the command from a framed line by dropping the two characters
	/// after the first '&gt;', so "&lt;pc:COM1&gt;: PLAY a.mpg" yields PLAY a.mpg. Text with no
	/// '&gt;' is used whole, and a frame with at most one character after '&gt;' yields null.
	/// </summary>
	private static string ParseData( string data )
	{
		data = data.Replace( "\r", "" );
		data = data.Replace( "\n", "" );
		// Split at the first '>' only: the command after it may hold '>' too.
		string[] splitString = data.Split( new char[] { '>' }, 2 );
		
		string command = null;
		if( splitString.Length == 1 )
		{
			command = splitString[0];
		}
		else if( splitString.Length > 1 && splitString[1].Length > 1 )
		{
			command = splitString[1].Substring( 2 );
		}
		return command;
	} 
		
	/// <summary>
	/// The passed default is replaced by the first listed port; no ports ends the program, and an
	/// empty entry takes that first port.
	/// </summary>
	public static string SetPortName(string defaultPortName)
    {
        Console.WriteLine("Available Ports:");
        foreach (string s in SerialPort.GetPortNames())
        {
            Console.WriteLine("   {0}", s);
        }

        if (SerialPort.GetPortNames().Length == 0)
        {
            Console.WriteLine( "No serial ports found");
            Environment.Exit(0);
        }

        defaultPortName = SerialPort.GetPortNames()[0];
        Console.Write("COM port({0}): ", defaultPortName);
        string portName = Console.ReadLine();

        if (portName == "")
        {
            portName = defaultPortName;
        }
        return (portName);
    }

    /// <summary>
    /// An empty entry keeps the current value; anything else must parse as an integer or int.Parse
    /// throws.
    /// </summary>
    public static int SetPortBaudRate(int defaultPortBaudRate)
    {
        Console.Write("Baud Rate({0}): ", defaultPortBaudRate);
        string portBaudRate = Console.ReadLine();

		if( portBaudRate == "" )
		{
            portBaudRate = defaultPortBaudRate.ToString();
        }
        return (int.Parse(portBaudRate));
    }

    /// <summary>
    /// Enum.Parse here is case-sensitive, so the name must be typed as listed, such as None; an
    /// empty entry keeps the current value, and stop bits and handshake below work the same way.
    /// </summary>
    public static Parity SetPortParity(Parity defaultPortParity)
    {
        Console.WriteLine("Available Parity options:");
        foreach (string s in Enum.GetNames(typeof(Parity)))
        {
            Console.WriteLine("   {0}", s);
        }

        Console.Write("Parity({0}):", defaultPortParity.ToString());
        string parity = Console.ReadLine();

        if (parity == "")
        {
            parity = defaultPortParity.ToString();
        }
        return (Parity)Enum.Parse(typeof(Parity), parity);
    }

    public static int SetPortDataBits(int defaultPortDataBits)
    {
        Console.Write("Data Bits({0}): ", defaultPortDataBits);
        string dataBits = Console.ReadLine();

        if (dataBits == "")
        {
            dataBits = defaultPortDataBits.ToString();
        }
        return (int.Parse(dataBits));
    }

    public static StopBits SetPortStopBits(StopBits defaultPortStopBits)
    {
        Console.WriteLine("Available Stop Bits options:");
        foreach (string s in Enum.GetNames(typeof(StopBits)))
        {
            Console.WriteLine("   {0}", s);
        }

        Console.Write("Stop Bits({0}):", defaultPortStopBits.ToString());
        string stopBits = Console.ReadLine();

        if (stopBits == "")
        {
            stopBits = defaultPortStopBits.ToString();
        }
        return (StopBits)Enum.Parse(typeof(StopBits), stopBits);
    }

    public static Handshake SetPortHandshake(Handshake defaultPortHandshake)
    {
        Console.WriteLine("Available Handshake options:");
        foreach (string s in Enum.GetNames(typeof(Handshake)))
        {
            Console.WriteLine("   {0}", s);
        }

        Console.Write("Handshake({0}):", defaultPortHandshake.ToString());
        string handshake = Console.ReadLine();

        if (handshake == "")
        {
            handshake = defaultPortHandshake.ToString();
        }
        return (Handshake)Enum.Parse(typeof(Handshake), handshake);
    }

    /// <summary>
    /// Writes six lines, enums as their names, in the order ReadConfigurationFromFile reads them
    /// back, creating the folder first if it is missing.
    /// </summary>
    public static void SaveConfigurationToFile()
    {
        if (!Directory.Exists(Path.GetDirectoryName(_configFile)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_configFile));
        }
        StreamWriter sw = new StreamWriter(_configFile);
        sw.WriteLine(_serialPort.PortName);
        sw.WriteLine(_serialPort.BaudRate);
        sw.WriteLine(_serialPort.Parity);
        sw.WriteLine(_serialPort.DataBits);
        sw.WriteLine(_serialPort.StopBits);
        sw.WriteLine(_serialPort.Handshake);

        sw.Close();
    }

    /// <summary>
    /// Each prompt offers the port's current value as the default, and the answers are saved so the
    /// next start can offer the file.
    /// </summary>
    public static void ReadConfigurationFromConsole()
    {
        _serialPort.PortName = SetPortName(_serialPort.PortName);
        _serialPort.BaudRate = SetPortBaudRate(_serialPort.BaudRate);
        _serialPort.Parity = SetPortParity(_serialPort.Parity);
        _serialPort.DataBits = SetPortDataBits(_serialPort.DataBits);
        _serialPort.StopBits = SetPortStopBits(_serialPort.StopBits);
        _serialPort.Handshake = SetPortHandshake(_serialPort.Handshake);
        SaveConfigurationToFile();
    }

    /// <summary>
    /// Reads the six lines in the order SaveConfigurationToFile wrote them; a missing or malformed
    /// line makes Convert or Enum.Parse throw.
    /// </summary>
    public static void ReadConfigurationFromFile()
    {
        StreamReader sr = new StreamReader(_configFile);
        _serialPort.PortName = sr.ReadLine();
        _serialPort.BaudRate = Convert.ToInt32(sr.ReadLine());
        _serialPort.Parity = (Parity)Enum.Parse(typeof(Parity), sr.ReadLine());
        _serialPort.DataBits = Convert.ToInt32(sr.ReadLine());
        _serialPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), sr.ReadLine());
        _serialPort.Handshake = (Handshake)Enum.Parse(typeof(Handshake), sr.ReadLine());
        sr.Close();
    }	
}
