/*
 * Turns one text command into an action on local programs and returns a reply string, such as
 * Success, or Failure followed by a newline and a reason. SendCommand splits the text at its first
 * space into a command word and an argument, then hands off to a private helper. Movie player
 * control looks the player window up through Win32 and sends it WM_COPYDATA or WM_COMMAND
 * messages, or keystrokes once it is the foreground window. Calibration and projector commands
 * start external programs and block until they end. The base folder, the information folder, the
 * warp number and the running calibration process are kept between calls, so BASE and
 * SET_WARP_NUMBER change how later commands behave.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

internal class Controller
{
	/// <summary>
	/// Mirrors the Win32 structure passed by reference with WM_COPYDATA. dwData tells the receiving
	/// window which request this is, cbData is the byte count of the buffer, and lpData points at
	/// unmanaged memory that must stay allocated until SendMessage returns.
	/// </summary>
	public struct COPYDATASTRUCT
    {
        public int dwData;
        public int cbData;
        public IntPtr lpData;
    }
    
	private const int WM_COPYDATA = 0x004A;
	private const int WM_COMMAND  = 0x0111;

	/// <summary>
	/// Menu command identifiers sent as the wParam of WM_COMMAND to the player window for stop,
	/// play (used to resume) and pause.
	/// </summary>
	private const int IDM_PLAYER_STOP		= 0x9C4A;
	private const int IDM_PLAYER_PLAY		= 0x9C4B;
	private const int IDM_PLAYER_PAUSE		= 0x9C4C;

    /// <summary>
    /// -1 means unset: the calibration commands add -WarpNumber only when this is above zero, and
    /// once SetWarpNumber has run it holds a value from 2 to 9.
    /// </summary>
    private int m_WarpNumber                    = -1;
	/// <summary>
	/// Prefix for the file names given to PLAY and OPENFILE, and the folder DIR lists; BASE keeps a
	/// trailing backslash on it so plain concatenation forms a path.
	/// </summary>
	private string m_BaseDirectory;
	/// <summary>
	/// Folder holding CalibrationLockFile and LastErrorMessage, and the base of the calibration
	/// script's relative path; it is concatenated directly, so it must end with a separator.
	/// </summary>
	private string m_InformationDirectory;
	/// <summary>
	/// The cmd.exe process running a calibration; it is set only while RunCalibration waits for it,
	/// which is what lets GetLastError report a calibration in progress.
	/// </summary>
	private Process m_ActiveProcess;


    [DllImport("USER32.DLL")]
    public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    [DllImport("USER32.DLL")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("USER32.DLL")]
    public static extern bool IsIconic(IntPtr hWnd);

    /// <summary>
    /// hwnd is declared as an int, so callers convert window handles with ToInt32; lParam carries
    /// the COPYDATASTRUCT for WM_COPYDATA and is a zeroed, unused structure for WM_COMMAND.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern int SendMessage(int hwnd, int uMsg, int wParam, ref COPYDATASTRUCT lParam);

	public void SetInformationDirectory( string InformationDirectory )
	{
		m_InformationDirectory = InformationDirectory;
	}
	
	public void SetBaseDirectory( string BaseDirectory )
	{
		m_BaseDirectory = BaseDirectory;
	}

	/// <summary>
	/// Command words match ordinally without regard to case, so play and PLAY are handled alike.
	/// </summary>
	private StringComparer m_Comparer = StringComparer.OrdinalIgnoreCase;

	/// <summary>
	/// Everything after the first space, inner spaces included, is the argument, and text with no
	/// space gives a null argument. For example "PLAY clip.mpg" gives cmd PLAY and arg clip.mpg,
	/// while "PLAY " gives an empty argument rather than null. int.Parse throws on a non-numeric
	/// argument, and the exception leaves this method.
	/// </summary>
	public string SendCommand(string Command)
    {

		string answer = null;

        int index = Command.IndexOf(" ");
		string cmd;
		string arg;
		
		if( index < 0 )
		{
			cmd = Command;
			arg = null;
		}
		else
		{
			cmd = Command.Substring( 0, index ); 
			arg = Command.Substring( index + 1 );
		}
		
        if (m_Comparer.Compare( cmd, "BASE" ) == 0 )
        {
            // An empty argument, as from "BASE ", fails here, which also keeps the last-character
            // check below from indexing an empty string.
            if (String.IsNullOrEmpty(arg))
			{
                 answer = "Failure\n Base directory not specified";
             }
            else
			{	
                m_BaseDirectory = arg;
                // For example C:\Media becomes C:\Media\, so file names can later be appended
                // directly.
                if (m_BaseDirectory[m_BaseDirectory.Length-1] != '\\')
                {
                    m_BaseDirectory = m_BaseDirectory + "\\";
                }
                answer = "Success";
            }
        }
        else if( m_Comparer.Compare( cmd, "DIR" ) == 0)
        {
			// GetFiles returns full paths, and each is followed by a space, so the list ends with
			// a trailing space.
			string[] files = Directory.GetFiles(m_BaseDirectory);
			// An empty folder answers with an empty list.
			answer = "";
			foreach( string file in files )
			{
				answer = answer + file + " ";
			}
        }
		else if (m_Comparer.Compare( cmd, "PLAY" ) == 0)
		{
            // An existing lock file in the information folder means a calibration is under way, so
            // playback requests are refused before the player is touched.
            string path = m_InformationDirectory + "CalibrationLockFile";
            if (System.IO.File.Exists(path))
            {
                answer = "Failure\nCalibration in progress.";
                return (answer);
            }

			if( arg == null )
			{
                answer = "Failure\nFile not specified";
				return( answer );
			}
			
			answer = PlayFile( arg );
        }
        else if (m_Comparer.Compare( cmd, "PLAYIT" ) == 0)
        {
            string path = m_InformationDirectory + "CalibrationLockFile";
            if (System.IO.File.Exists(path))
            {
                answer = "Failure\n Calibration in progress.";
                return (answer);
            }
            // Unlike PLAY, this takes no argument and only presses play in a player that is
            // already running.
            answer = Play();
        }
        else if (m_Comparer.Compare( cmd, "OPENFILE") == 0)
        {
            string path = m_InformationDirectory + "CalibrationLockFile";
            if (System.IO.File.Exists(path))
            {
                answer = "Failure\nCalibration in progress.";
                return (answer);
            }

            if (arg == null)
			{
                answer = "Failure\nFile not specified";
				return( answer );
			}
			
			answer = OpenFile( arg );
			
		}
        else if (m_Comparer.Compare( cmd, "PAUSE") == 0)
        {
            answer = PausePlayback();
        }
        else if (m_Comparer.Compare( cmd, "RESUME") == 0)
        {
            answer = ResumePlayback();
        }
        else if (m_Comparer.Compare( cmd, "STOP") == 0)
        {
            answer = StopPlayback();
        } 
        else if (m_Comparer.Compare( cmd, "QUIT_PLAYER") == 0)
        {
            answer = QuitMoviePlayer();
        }
        else if ( m_Comparer.Compare( cmd, "SET_WARP_NUMBER" ) == 0)
        {
            if( arg != null )
            {
                // Any integer is accepted here; SetWarpNumber replaces values outside 2 to 9 with
                // 2 and says so in the reply.
                answer = SetWarpNumber( int.Parse( arg ) );
            }
            else
            {
                answer = "Failure\nMust specify warp number.";
            }
        }
        else if ( m_Comparer.Compare( cmd, "CALIBRATE" ) == 0)
        {
            answer = RunCalibration();
        }
        else if ( m_Comparer.Compare( cmd, "CALIBRATE_GEOMETRY" ) == 0)
        {
            answer = RunGeometryCalibration();
        }
        else if ( m_Comparer.Compare( cmd, "CALIBRATE_COLOR" ) == 0)
        {
            answer = RunColorCalibration();
        }
        else if ( m_Comparer.Compare( cmd, "GET_LAST_ERROR" ) == 0)
        {
            answer = GetLastError();
        }
		else if( m_Comparer.Compare( cmd, "INPUT" ) == 0 )
		{
			if( arg == null )
			{
                answer = "Failure\nProjector Input ID not specified";
				return( answer );
			}
            // INPUT takes either one number (the input) or two (projector, then input): "INPUT 2
            // 5" gives projector 2 and input 5, and "INPUT 5" gives projector -1 and input 5.
            char[] s = {' '};
            string[] split = arg.Split(s);
            int inputNumber;
            int projectorNumber;
            // A trailing space, as in "5 ", splits into "5" and an empty string, so it is still
            // read as a single input number; int.Parse accepts the trailing space in arg.
            if( split.Length < 2 || split[1] == "" )
            {
               projectorNumber = -1;
               inputNumber = int.Parse(arg);
            }
            else
            {
              projectorNumber = int.Parse(split[0]);
              inputNumber = int.Parse(split[1]);
            }
            
			answer = SelectVideoInput(projectorNumber,inputNumber);
		}
        else if (m_Comparer.Compare( cmd, "POWER_ON" ) == 0)
        {
            // With no argument the value stays -1, which the projector helpers turn into a switch
            // with no projector index.
            int projectorNumber = -1;
            if( arg != null )
            {
				projectorNumber = int.Parse(arg);
            }			
			
			answer = PowerOn( projectorNumber );
        }
        else if (m_Comparer.Compare( cmd, "POWER_OFF" ) == 0)
        {
            int projectorNumber = -1;
            if( arg != null )
            {
				projectorNumber = int.Parse(arg);
            }			
			
			answer = PowerOff( projectorNumber );
        }
        else if (m_Comparer.Compare( cmd, "SHUTTER_ON" ) == 0)
        {
            int projectorNumber = -1;
            if( arg != null )
            {
				projectorNumber = int.Parse(arg);
            }			
			
			answer = ShutterOn( projectorNumber );
        }
        else if (m_Comparer.Compare( cmd, "SHUTTER_OFF" ) == 0)
        {
            int projectorNumber = -1;
            if( arg != null )
            {
				projectorNumber = int.Parse(arg);
            }			
			
			answer = ShutterOff( projectorNumber );
        }
        // device control commands    
        else if (m_Comparer.Compare( cmd, "RESTART_COMPUTER" ) == 0)
        {
            answer = RestartComputer();
        }  
        else if (m_Comparer.Compare( cmd, "LAUNCH_PLAYER" ) == 0)
        {
			answer = LaunchPlayer();
        } 
        else if (m_Comparer.Compare( cmd, "QUEUE_CONTENT" ) == 0)
        {
			answer = Queue( arg );
        } 
        else if (m_Comparer.Compare( cmd, "LOOPING" ) == 0)
        {
            answer = SetLoopingState(arg);
        }
        
        else
        {
             answer = "Failure\nNo Such Command:" + cmd;
        }
		
		return( answer );
    }

	/// <summary>
	/// Finds the window by class and title and, when found, brings it to the foreground so that
	/// SendKeys keystrokes reach it; a zero handle means the window is not open.
	/// </summary>
	private IntPtr GetGUIWindowHandle()
	{
		IntPtr hWnd = FindWindow( "SunAwtDialog", "Scalable Display");
		if( hWnd == System.IntPtr.Zero )
		{
			return( hWnd );
		}
		SetForegroundWindow( hWnd );
		return( hWnd );
	}
	
	/// <summary>
	/// Same pattern for the player window, found by class alone; callers that send keystrokes rely
	/// on the foreground switch made here.
	/// </summary>
	private IntPtr GetMoviePlayerWindowHandle()
	{
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		if( hWnd == System.IntPtr.Zero )
		{
			return( hWnd );
		}
		SetForegroundWindow( hWnd );
		return( hWnd );
	}

    /// <summary>
    /// Sends Alt+L and then Alt+T to the foreground window after GetGUIWindowHandle has raised it;
    /// success is reported as null rather than Success.
    /// </summary>
    private string StartSlideShow()
    {
        // bring the calibration application to the foreground
		IntPtr hWnd = GetGUIWindowHandle();
		if( hWnd == System.IntPtr.Zero )
		{
			return( "Failure\nThe EasyBlend calibration application is not running" );
		}

        //send the run slide show command to the window  
        SendKeys.SendWait("%l");
        SendKeys.SendWait("%t");
        return null;
    }

	/// <summary>
	/// Makes sure a usable player window exists, then sends it the file's full path in a
	/// WM_COPYDATA message with dwData 6. The integer SendMessage returns decides the reply: zero
	/// is taken as success.
	/// </summary>
	private string PlayFile(string FileName)
	{
		// if you minimize and then restore the player it will crash and
		// and be unusable so this asumption can only cause problems that' easy to fix
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		// A minimized player is treated as unusable: every process named ScalablePlayer is killed
		// and the handle is cleared, so the launch branch below starts a fresh player.
		if( IsIconic( hWnd ) )
		{
			Process[] ps  = Process.GetProcessesByName( "ScalablePlayer" );
			foreach( Process p in ps )
			{
				p.Kill();
			}
			hWnd = System.IntPtr.Zero;
		}
		
		
		if( hWnd == System.IntPtr.Zero )
		{
			string path = @"LaunchMoviePlayer.exe";
			if( ! File.Exists( path ) )
			{
				return( "FAILURE\n" + path + " could not be found" );
			}
			// Process.Start returns without waiting, so a fixed three-second pause gives the
			// player time to create its window before it is looked up again.
			Process.Start( path );
			Thread.Sleep( 3000 );
			hWnd = GetMoviePlayerWindowHandle();
		}
		
		// FileName is appended to the base folder as it is, so it may name a file in a subfolder
		// of it.
		string file = m_BaseDirectory + FileName;
		// make sure the file exists: 
		if( ! File.Exists( file ) )
		{
			return( "FAILURE\n " + file + " could not be found"  );
		}
			
        // StringToHGlobalAnsi writes a terminating zero, which is why cbData is the length plus
        // one; for C:\M\a.mpg the path has 10 characters and cbData is 11.
        IntPtr data = Marshal.StringToHGlobalAnsi(file);
        COPYDATASTRUCT messageData;
        messageData.dwData = 6;
        messageData.cbData = file.Length + 1;
        messageData.lpData = data;
		int iResult = SendMessage( hWnd.ToInt32(), WM_COPYDATA, 0, ref messageData);
		// Freeing straight away is possible because SendMessage does not return until the player
		// has handled WM_COPYDATA.
		Marshal.FreeHGlobal(data);
		if( iResult == 0 )
			return("Success");
		else
			return( "Failure\nSendMessage PlayFile returned " + iResult.ToString() );

	}

	/// <summary>
	/// Presses p in the player, which GetMoviePlayerWindowHandle has already made the foreground
	/// window that SendKeys types into; unlike PlayFile it never starts a player and fails when
	/// none is running.
	/// </summary>
	private string Play()
	{
		// if you minimize and then restore the player it will crash and
		// and be unusable so this asumption can only cause problems that' easy to fix
        string successMessage = "Success";
		IntPtr hWnd				= GetMoviePlayerWindowHandle();
		if( IsIconic( hWnd ) )
		{
			Process[] ps  = Process.GetProcessesByName( "ScalablePlayer" );
			foreach( Process p in ps )
			{
				p.Kill();
			}
			hWnd = System.IntPtr.Zero;
		}
		
		if( hWnd == System.IntPtr.Zero )
		{
            successMessage = "Failure\n Play with no Player Running";
			return( successMessage );
		}

		SendKeys.SendWait( "p" );
		return( successMessage );
	}

	/// <summary>
	/// Follows the same steps as PlayFile but sends dwData 3, and reports Success once the file
	/// exists, whatever SendMessage returns.
	/// </summary>
	private string OpenFile(string FileName)
	{
		// if you minimize and then restore the player it will crash and
		// and be unusable so this asumption can only cause problems that' easy to fix
		IntPtr hWnd = GetMoviePlayerWindowHandle();
		if( IsIconic( hWnd ) )
		{
			Process[] ps  = Process.GetProcessesByName( "ScalablePlayer" );
			foreach( Process p in ps )
			{
				p.Kill();
			}
			hWnd = System.IntPtr.Zero;
		}
		
		// make sure the player is running, if not run it:
		if( hWnd == System.IntPtr.Zero )
		{
			string path = @"LaunchMoviePlayer.exe";
			if( ! File.Exists( path ) )
			{
				return( "Failure\n" + path + " could not be found" );
			}
			Process.Start( path );
			Thread.Sleep( 3000 );
		}
		
		string file = m_BaseDirectory + FileName;
		// make sure the file exists: 
		if( ! File.Exists( file ) )
		{
			return( "Failure\n" + file + " could not be found" );

		}
			
		// The handle is looked up again here because the launch branch above does not refresh
		// hWnd.
		IntPtr intPtrFile = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		IntPtr data = Marshal.StringToHGlobalAnsi(file);
        COPYDATASTRUCT messageData;
        messageData.dwData = 3;
        messageData.cbData = file.Length + 1;
        messageData.lpData = data;
        SendMessage(intPtrFile.ToInt32(), WM_COPYDATA, 0, ref messageData);
		Marshal.FreeHGlobal(data);
		return("Success");
	}

	/// <summary>
	/// Pause, resume and stop each send a WM_COMMAND with the matching menu identifier; the zeroed
	/// structure only fills the by-reference parameter that this SendMessage declaration requires.
	/// </summary>
	private string PausePlayback()
    {
        COPYDATASTRUCT messageData = default(COPYDATASTRUCT);
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		if( hWnd == System.IntPtr.Zero )
		{
			return( "Failure\nCould not Find Running Instance of Player" );
		}
		SendMessage( hWnd.ToInt32(), WM_COMMAND, IDM_PLAYER_PAUSE, ref messageData);
		return("Success");
    }
	
	/// <summary>
	/// Resuming sends the play menu identifier.
	/// </summary>
	private string ResumePlayback()
    {
        COPYDATASTRUCT messageData = default(COPYDATASTRUCT);
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		if( hWnd == System.IntPtr.Zero)
		{
			return( "Failure\nCould not Find Running Instance of Player" );
		}
		SendMessage( hWnd.ToInt32(), WM_COMMAND, IDM_PLAYER_PLAY, ref messageData);
		return("Success");
    }
	
	private string StopPlayback()
    {
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		if( hWnd == System.IntPtr.Zero )
		{
			return( "Failure\nCould not Find Running Instance of Player" );
		}

        COPYDATASTRUCT messageData = default(COPYDATASTRUCT);
		SendMessage( hWnd.ToInt32(), WM_COMMAND, IDM_PLAYER_STOP, ref messageData);
		return("Success");
    }
    
    /// <summary>
    /// For example, 5 is kept with Success, while 1 or 12 is replaced by 2 and the reply says so,
    /// without a Failure prefix.
    /// </summary>
    private string SetWarpNumber(int i)
    {
        m_WarpNumber = i;
        
        string answer = "Success";
        if( m_WarpNumber < 2 || m_WarpNumber > 9 )
        {
            answer = "Warp number is out of range.  Using default value 2";
            m_WarpNumber = 2;
        }
        return( answer );
    }

    /// <summary>
    /// Quits the movie player, then runs the calibration script through cmd.exe and blocks,
    /// checking once a second, until it exits. Success needs both the lock file to be gone and the
    /// first line of LastErrorMessage to read exactly All is Good; otherwise the reply is Failed.
    /// </summary>
    private string RunCalibration(string args)
    {
		QuitMoviePlayer();
        // The script's path is quoted, so a space in the information folder keeps it whole.
        string arg = "/C \"" + m_InformationDirectory + "..\\release\\ScalableJavaCalibration.bat\" " + args;
		
		// A process left from an earlier run is killed before a new run starts, together with
		// every process named java.
		if( m_ActiveProcess != null )
		{
			if( ! m_ActiveProcess.HasExited )
			{
				m_ActiveProcess.Kill();
			}	
			Process[] ps  = Process.GetProcessesByName( "java" );
			foreach( Process p in ps )
			{
				p.Kill();
			}
		}

		// For example, with information folder D:\Info\ and GeometryOnly, cmd receives /C
		// "D:\Info\..\release\ScalableJavaCalibration.bat" -Automatic -GeometryOnly.
		m_ActiveProcess = Process.Start(@"C:\Windows\System32\cmd.exe",arg);
        string path = m_InformationDirectory + "CalibrationLockFile";

		while( ! m_ActiveProcess.HasExited )
		{
			Thread.Sleep( 1000 );
		}
		// Clearing the field after the wait means GetLastError reports the run as ended from here
		// on.
		m_ActiveProcess = null;
		if( ! System.IO.File.Exists( path ) && GetLastError().CompareTo( "All is Good" ) == 0)
		{
			return( "Success" );
		}
		return( "Failed");
    }

    /// <summary>
    /// -WarpNumber is added only once SET_WARP_NUMBER has set the field; with warp 3 the arguments
    /// are -Automatic -GeometryAndColor -WarpNumber=3, and the geometry and color variants below
    /// build theirs the same way.
    /// </summary>
    private string RunCalibration()
    {
        string args = "-Automatic -GeometryAndColor";
        if (m_WarpNumber > 0)
        {
            args = args + " -WarpNumber=" + m_WarpNumber;
        }  
		return( RunCalibration( args ) );
    }
    private string RunGeometryCalibration()
    {
        string args = "-Automatic -GeometryOnly";
        if (m_WarpNumber > 0)
        {
            args = args + " -WarpNumber=" + m_WarpNumber;
        }
		return( RunCalibration( args ) );
    }
    private string RunColorCalibration()
    {
        string args = "-Automatic -ColorOnly";
        if (m_WarpNumber > 0)
        {
            args = args + " -WarpNumber=" + m_WarpNumber;
        }
		
	
		return( RunCalibration( args ) );
    }
    
    /// <summary>
    /// Returns the first line of LastErrorMessage when that file exists, which is null for an empty
    /// file. Without the file it reports, under Success, a calibration in progress while
    /// m_ActiveProcess is set and running, and otherwise that the program aborted.
    /// </summary>
    private string GetLastError()
    {
        string path = m_InformationDirectory + "LastErrorMessage";

        if (System.IO.File.Exists(path))
        {
            StreamReader sr = new StreamReader(path);
            string answer = sr.ReadLine();
            sr.Close();
            return ( answer );
        }
		else
		{
			if( m_ActiveProcess != null && ! m_ActiveProcess.HasExited )
			{
				return( "Success\nCalibration is in progress." );
			}
			else
			{
            	return ( "Success\nThe program aborted.");
			}
		}

    }

	/// <summary>
	/// Sends q to the player that GetMoviePlayerWindowHandle has made the foreground window; a
	/// missing player counts as already quit, and a minimized one is killed instead of asked.
	/// </summary>
	private string QuitMoviePlayer()
	{
		// if you minimize and then restore the player it will crash and
		// and be unusable so this asumption can only cause problems that' easy to fix
		IntPtr hWnd = GetMoviePlayerWindowHandle();
		
		if( IsIconic( hWnd ) )
		{
			Process[] ps  = Process.GetProcessesByName( "ScalablePlayer" );
			foreach( Process p in ps )
			{
				p.Kill();
			}
			hWnd = System.IntPtr.Zero;
		}
		// make sure the player is running, if not quit is a success
		if( hWnd == System.IntPtr.Zero )
		{
			return( "Success" );
		}
			
		SendKeys.SendWait( "q" );
		return("Success");
	}
	
	/// <summary>
	/// Projector numbers arrive counting from 1 and are passed on counting from 0: projector 2,
	/// input 5 gives -SelectInput 1 5, while a negative projector leaves the index out.
	/// </summary>
	private string SelectVideoInput(int ProjectorID,int InputID)
	{	
        string args;
        if (ProjectorID < 0)
        {
            args = "-SelectInput " + InputID;
        }
	    else
	    {
            args = "-SelectInput " + (ProjectorID-1) + " " + InputID;
	    }
		Process.Start("ProjectorControl.exe",args);
		// After a one-second head start it waits until no process named ProjectorControl remains,
		// whichever instance that is, and reports Success without checking the exit code.
		Thread.Sleep(1000);
		while(Process.GetProcessesByName( "ProjectorControl").Length > 0)
		{
			Thread.Sleep(1000);
		}
		return( "Success" );
	}
	
	/// <summary>
	/// Same start-and-wait pattern as SelectVideoInput, using -LightBulbOn; projector 1 becomes
	/// index 0.
	/// </summary>
	private string PowerOn(int ProjectorID)
	{	
        string args;
		if (ProjectorID < 0)
		{
            args = "-LightBulbOn";
		}
	    else
	    {
            args = "-LightBulbOn " + (ProjectorID-1) ;
	    }
		
		Process.Start( "ProjectorControl.exe",args );
		Thread.Sleep(1000);
		while(Process.GetProcessesByName( "ProjectorControl").Length > 0)
		{
			Thread.Sleep(1000);
		}
		return( "Success" );
	}
	
	/// <summary>
	/// Same pattern, using -LightBulbOff.
	/// </summary>
	private string PowerOff(int ProjectorID)
	{	
        string args;
		if (ProjectorID < 0)
		{
            args = "-LightBulbOff";
		}
	    else
	    {
            args = "-LightBulbOff " + (ProjectorID-1) ;
	    }
		
		Process.Start("ProjectorControl.exe",args);
		Thread.Sleep(1000);
		while(Process.GetProcessesByName( "ProjectorControl").Length > 0)
		{
			Thread.Sleep(1000);
		}
		return( "Success" );
	}
	
	/// <summary>
	/// Same pattern, using -ShutterProjector.
	/// </summary>
	private string ShutterOn(int ProjectorID)
	{	
        string args;
		if (ProjectorID < 0)
		{
            args = "-ShutterProjector";
		}
	    else
	    {
            args = "-ShutterProjector " + (ProjectorID-1);
	    }
		
		Process.Start("ProjectorControl.exe",args);
		Thread.Sleep(1000);
		while(Process.GetProcessesByName( "ProjectorControl").Length > 0)
		{
			Thread.Sleep(1000);
		}
		return( "Success" );
	}
	
	/// <summary>
	/// Same pattern, using -UnShutterProjector.
	/// </summary>
	private string ShutterOff(int ProjectorID)
	{	
        string args;
		if (ProjectorID < 0)
		{
            args = "-UnShutterProjector";
		}
	    else
	    {
            args = "-UnShutterProjector " + (ProjectorID-1);
	    }
		
		Process.Start("ProjectorControl.exe",args);
		
		Thread.Sleep(1000);
		while(Process.GetProcessesByName( "ProjectorControl").Length > 0)
		{
			Thread.Sleep(1000);
		}
		return( "Success" );
	}
  
    /// <summary>
    /// The shutdown is started on a separate thread and the reply is returned without waiting for
    /// it; shutdown -r -t 10 restarts the machine after a ten-second delay.
    /// </summary>
    private string RestartComputer()
	{
		Thread t = new Thread(new ThreadStart(this.RestartThread));
		t.Start();
		return("Success\nThe system is going down in 10 seconds.");
	}
     
	public void RestartThread()
	{
		Process.Start("shutdown","-r -t 10");
	}
    
	/// <summary>
	/// Kills every ScalablePlayer process, even one that is working, then starts the launcher found
	/// relative to the current directory and waits three seconds for it.
	/// </summary>
	private string LaunchPlayer()
	{
		Process[] ps  = Process.GetProcessesByName( "ScalablePlayer" );
		foreach( Process p in ps )
		{
			p.Kill();
		}

		string path   = @"LaunchMoviePlayer.exe";
		if( ! File.Exists( path ) )
		{
			return( "Failure\n" + path + " could not be found" );
		}
		Process.Start( path );
		Thread.Sleep( 3000 );
		return( "Success"  );
	}
	
	/// <summary>
	/// Sends the integer argument as four bytes in a WM_COPYDATA message with dwData 4; for
	/// QUEUE_CONTENT 30 the buffer holds the int 30. A non-numeric argument makes int.Parse throw,
	/// and the SendMessage result is not checked.
	/// </summary>
	private string Queue( string Args)
	{
		string Answer = "Success";
		if( Args == null )
		{
			Answer = "Failed\nQueue Time Not Specified";
			return( Answer );
		}
	
		int queueTime = int.Parse(Args);
		int[] sendTime = new int[1];
		sendTime[0] = queueTime;
	
		IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
		
		IntPtr data;			
		// Four bytes hold exactly one int, which Marshal.Copy writes from the one-element array.
		data = Marshal.AllocHGlobal(4);
		Marshal.Copy(sendTime, 0, data, 1);
        COPYDATASTRUCT messageData;
        messageData.dwData = 4;
        messageData.cbData = 4;
        messageData.lpData = data;
		SendMessage( hWnd.ToInt32(), WM_COPYDATA, 0, ref messageData );
		Marshal.FreeHGlobal(data);
			
		return( Answer );
	}
    
    /// <summary>
    /// Maps On to 1 and Off to 0, matched without regard to case, and sends that int the same way
    /// Queue does but with dwData 7; any other word fails before the player is contacted.
    /// </summary>
    private string SetLoopingState (string Args)
    {
        string Answer = "Success";
        if( Args == null )
        {
            Answer = "Failed\nLoop State Not Specified";
            return( Answer );
        }
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;
        int iArg;
        if( comparer.Compare( Args, "Off" ) == 0 )
        {
            iArg = 0;
        }
        else if( comparer.Compare( Args, "On" ) == 0 )
        {
            iArg = 1;
        }
        else
        {
            return("Failure\n Bad Args " + Args); 
        }
        int[] loopTime = new int[1];
        loopTime[0] = iArg;
    
        IntPtr hWnd = FindWindow( "VMR_RenderlessPlayer_CLASS", null);
        
        IntPtr data;            
        data = Marshal.AllocHGlobal(4);
        Marshal.Copy(loopTime, 0, data, 1);
        COPYDATASTRUCT messageData;
        messageData.dwData = 7;
        messageData.cbData = 4;
        messageData.lpData = data;
        SendMessage( hWnd.ToInt32(), WM_COPYDATA, 0, ref messageData );
        Marshal.FreeHGlobal(data);
         
        return( Answer );
    }    
}
