/*
 * Turns one text command into an action on a local movie player window, an external calibration
 * script or a projector control program, and answers with a reply string. SendCommand splits the
 * command at its first space, matches the command word case-insensitively and hands the rest to a
 * private method. Most replies start with "Success" or "Failure"/"Failed" plus a newline and
 * detail, but DIR answers with a file list and GET_LAST_ERROR with raw file text. Three fields
 * carry state across calls: the base directory is prefixed to file names, the information
 * directory locates the lock, error and script files, and the warp number is added to calibration
 * arguments. The player is driven by looking up its window by class name, then sending
 * WM_COPYDATA, WM_COMMAND or simulated keystrokes.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;


class Controller
{
    /// <summary>
    /// Mirrors the Win32 block that WM_COPYDATA carries: dwData is a message kind the receiving
    /// window switches on, and cbData is the byte count of the block at lpData. The field order
    /// must match the native layout, because it is marshalled sequentially by reference.
    /// </summary>
    public struct COPYDATASTRUCT
    {
    public int      dwData;
    public int      cbData;
    public IntPtr    lpData;
    };

    /// <summary>
    /// Standard Windows message ids; the three IDM values below are menu command ids sent to the
    /// player as the wParam of WM_COMMAND.
    /// </summary>
    const int WM_COPYDATA = 0x004A;
    const int WM_COMMAND = 0x111;
    const int IDM_PLAYER_STOP = 40010;
    const int IDM_PLAYER_PLAY = 40011;
    const int IDM_PLAYER_PAUSE = 40012;

    /// <summary>
    /// -1 means unset, and the calibration wrappers add -WarpNumber only when it is positive; once
    /// SetWarpNumber runs, the value is within 2..9.
    /// </summary>
    int m_WarpNumber = -1;
    /// <summary>
    /// File names are joined to this with plain concatenation, so it needs a trailing backslash;
    /// the BASE command adds one, SetBaseDirectory does not.
    /// </summary>
    string m_BaseDirectory;
    string m_InformationDirectory;

    /// <summary>
    /// The cmd.exe running the calibration script; RunCalibration sets it to null again once the
    /// script exits, and GetLastError uses it to report progress.
    /// </summary>
    Process m_ActiveProcess;
  

    [DllImport("USER32.DLL")]
    public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
    [DllImport("USER32.DLL")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);
    [DllImport("USER32.DLL")]
    public static extern bool IsIconic(IntPtr hWnd);

    [DllImport("User32.dll")]
    public static extern int SendMessage(int hwnd, int uMsg, int wParam, ref COPYDATASTRUCT lParam);

    public void SetInformationDirectory(string InformationDirectory)
    {
        m_InformationDirectory = InformationDirectory;
    }

    public void SetBaseDirectory(string BaseDirectory)
    {
        m_BaseDirectory = BaseDirectory;

    }

    /// <summary>
    /// Exceptions from Int32.Parse on non-numeric arguments, or from file and process calls, are
    /// not caught here and pass to the caller.
    /// </summary>
    public string SendCommand(string Command)
    {
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;

        // Only the first space splits: "PLAY my clip.wmv" gives CmdWord "PLAY" and Args "my
        // clip.wmv", so file names may hold spaces; "PLAY " gives an empty Args, not null.
        int SepIdx = Command.IndexOf(" ");
        string CmdWord, Args;
        string RetString = null;

        // Parse the Command into Its Command and Args Parts

        if (SepIdx < 0)
        {
            CmdWord = Command;
            Args = null;
        }
        else
        {
            CmdWord = Command.Substring(0, SepIdx);

            Args = Command.Substring(SepIdx + 1);
        }


        if (comparer.Compare(CmdWord, "BASE") == 0)
        {
            // Rejecting empty text here keeps the last-character index below valid.
            if (String.IsNullOrEmpty(Args))
            {
                RetString = "Failure\n Base directory not specified";

                return RetString;
            }

            m_BaseDirectory = Args;

            // "BASE C:\Movies" stores "C:\Movies\", while "BASE C:\Movies\" is kept as given.
            if (m_BaseDirectory[m_BaseDirectory.Length - 1] != '\\')
            {
                m_BaseDirectory += '\\';
            }

            RetString = "Success";

        }

        else if (comparer.Compare(CmdWord, "DIR") == 0)
        {
            // Lists files only, not subfolders, as full paths each followed by a space, e.g.
            // "C:\M\a.wmv C:\M\b.wmv ".
            String[] files = Directory.GetFiles(m_BaseDirectory);
            // An empty folder answers with an empty list.
            RetString = "";

            foreach (String file in files)
            {

                RetString = RetString + file + " ";

            }

        }
        else if (comparer.Compare(CmdWord, "PLAY") == 0)
        {
            // The calibration run keeps this lock file while it works, so its presence blocks
            // playback commands; RunCalibration also counts a leftover lock file as failure.
            String LockfilePath = m_InformationDirectory + "CalibrationLockFile";

            if (File.Exists(LockfilePath))
            {
                RetString = "Failure\nCalibration in progress.";
                return RetString;
            }

            // Null only when the command had no space; "PLAY " passes an empty name, which
            // resolves to the base folder itself and fails PlayFile's file check.
            if (Args == null)
            {
                RetString = "Failure\nFile not specified";
                return RetString;
            }

            RetString = PlayFile(Args);

        }
        else if (comparer.Compare(CmdWord, "PLAYIT") == 0)
        {
            String LockfilePath = m_InformationDirectory + "CalibrationLockFile";

            if (File.Exists(LockfilePath))
            {
                RetString = "Failure\n Calibration in progress.";
                return RetString;
            }

            // PLAYIT takes no file; it only sends the play keystroke to an already running player.
            RetString = Play();
        }
        else if (comparer.Compare(CmdWord, "OPENFILE") == 0)
        {
            String LockfilePath = m_InformationDirectory + "CalibrationLockFile";

            if (File.Exists(LockfilePath))
            {
                RetString = "Failure\nCalibration in progress.";
                return RetString;
            }

            if (Args == null)
            {
                RetString = "Failure\nFile not specified";
                return RetString;
            }

            RetString = OpenFile(Args);


        }

        else if (comparer.Compare(CmdWord, "PAUSE") == 0)
        {
            RetString = PausePlayback();

        }
        else if (comparer.Compare(CmdWord, "RESUME") == 0)
        {
            RetString = ResumePlayback();

        }
        else if (comparer.Compare(CmdWord, "STOP") == 0)
        {


            RetString = StopPlayback();
        }
        else if (comparer.Compare(CmdWord, "QUIT_PLAYER") == 0)
        {
            RetString = QuitMoviePlayer();
        }
        else if (comparer.Compare(CmdWord, "SET_WARP_NUMBER") == 0)
        {
            if (Args != null)
            {
                // A non-number throws FormatException here; an out-of-range number is clamped by
                // SetWarpNumber instead of rejected.
                RetString = SetWarpNumber(Int32.Parse(Args));
            }
            else
            {
                RetString = "Failure\nMust specify warp number.";
            }
        }
        else if (comparer.Compare(CmdWord, "CALIBRATE") == 0)
        {
            RetString = RunCalibration();
        }
        else if (comparer.Compare(CmdWord, "CALIBRATE_GEOMETRY") == 0)
        {
            RetString = RunGeometryCalibration();
        }
        else if (comparer.Compare(CmdWord, "CALIBRATE_COLOR") == 0)
        {
            RetString = RunColorCalibration();
        }
        else if (comparer.Compare(CmdWord, "GET_LAST_ERROR") == 0)
        {
            RetString = GetLastError();
        }
        else if (comparer.Compare(CmdWord, "INPUT") == 0)
        {
            // When only one parameter is given, the control program selects input only
            // on the first projector.  To act as expected, use -1 as the projector id here
            // when only selecting an input ID.

            if (Args == null)
            {
                RetString = "Failure\nProjector Input ID not specified";
                return RetString;
            }

            // Worked cases: "INPUT 3" gives projector -1 and input 3; "INPUT 2 5" gives projector
            // 2 and input 5; "INPUT 3 " splits into "3" and "", so the whole Args is parsed and
            // its trailing space is allowed.
            int ProjectorID = -1;
            int InputID;
            string[] Values = Args.Split(' ');

            if (Values.Length < 2 || Values[1] == "")
            {
                ProjectorID = -1;
                InputID = Int32.Parse(Args);
            }
            else
            {
                ProjectorID = Int32.Parse(Values[0]);
                InputID = Int32.Parse(Values[1]);
            }

            RetString = SelectVideoInput(ProjectorID, InputID);
        }
        else if (comparer.Compare(CmdWord, "POWER_ON") == 0)
        {
            int ProjectorID = -1;

            // With no argument the id stays -1, and the projector methods then leave the projector
            // index out of the helper's arguments.
            if (Args != null)
                ProjectorID = Int32.Parse(Args);

            RetString = PowerOn(ProjectorID);
        }
        else if (comparer.Compare(CmdWord, "POWER_OFF") == 0)
        {
            int ProjectorID = -1;

            if (Args != null)
                ProjectorID = Int32.Parse(Args);

            RetString = PowerOff(ProjectorID);
        }

        else if (comparer.Compare(CmdWord, "SHUTTER_ON") == 0)
        {
            int ProjectorID = -1;

            if (Args != null)
                ProjectorID = Int32.Parse(Args);

            RetString = ShutterOn(ProjectorID);
        }
        else if (comparer.Compare(CmdWord, "SHUTTER_OFF") == 0)
        {
            int ProjectorID = -1;

            if (Args != null)
                ProjectorID = Int32.Parse(Args);

            RetString = ShutterOff(ProjectorID);
        }
        else if (comparer.Compare(CmdWord, "RESTART_COMPUTER") == 0)
        {
            RetString = RestartComputer();
        }
        else if (comparer.Compare(CmdWord, "LAUNCH_PLAYER") == 0)
        {
            RetString = LaunchPlayer();
        }
        else if (comparer.Compare(CmdWord, "QUEUE_CONTENT") == 0)
        {
            RetString = Queue(Args);
        }
        else if (comparer.Compare(CmdWord, "LOOPING") == 0)
        {
            RetString = SetLoopingState(Args);
        }
        else
        {
            // The unknown word is echoed back as typed, without its arguments.
            RetString = "Failure\nNo Such Command:" + CmdWord;
        }

        return RetString;
    }

    /// <summary>
    /// Finds the top-level window by class and title; when it exists, it is also brought to the
    /// foreground, because StartSlideShow sends keystrokes, which go to the foreground window.
    /// </summary>
    private IntPtr GetGUIWindowHandle()
    {

        IntPtr hWnd = FindWindow("SunAwtDialog", "Scalable Display");

        if (hWnd == IntPtr.Zero)
        {
            return hWnd;
        }

        SetForegroundWindow(hWnd);
        return hWnd;
    }

    /// <summary>
    /// Bringing the player window forward is what makes the SendKeys calls in Play and
    /// QuitMoviePlayer reach it; zero comes back when no player window exists.
    /// </summary>
    private IntPtr GetMoviePlayerWindowHandle()
    {
        IntPtr hWnd = FindWindow("VMR_RenderlessPlayer_CLASS", null);

        if (hWnd == IntPtr.Zero)
        {
            return hWnd;
        }

        SetForegroundWindow(hWnd);
        return hWnd;

    }
    /// <summary>
    /// In SendKeys "%" means Alt, so this presses Alt+L then Alt+T; null is returned on success,
    /// unlike the other methods.
    /// </summary>
    private string StartSlideShow()
    {
        IntPtr hWnd = GetGUIWindowHandle();

        if (hWnd == IntPtr.Zero)
        {
            return "Failure\nThe EasyBlend calibration application is not running";
        }

        SendKeys.SendWait("%l");
        SendKeys.SendWait("%t");
        return null;
    }

    /// <summary>
    /// A minimized player is killed and treated as absent; an absent one is started through the
    /// launcher, which is looked up in the working directory. The file path is then sent as
    /// zero-terminated ANSI text in a WM_COPYDATA message, and the player's return of 0 counts as
    /// success.
    /// </summary>
    private string PlayFile(string FileName)
    {
        IntPtr hWnd = FindWindow("VMR_RenderlessPlayer_CLASS", null);

    // A minimized player window is not reused: every process with the player's name is killed and
    // the handle cleared so a fresh one is launched.
    if(IsIconic(hWnd))
    {
        Process[] Players = Process.GetProcessesByName("ScalablePlayer");

            foreach(Process p in Players)
            {
                p.Kill();
            }

            hWnd = IntPtr.Zero;
    }

        if (hWnd == IntPtr.Zero)
        {

            string MoviePlayerLauncher = "LaunchMoviePlayer.exe";

            if (!File.Exists(MoviePlayerLauncher))
            {
                return "FAILURE\n" + MoviePlayerLauncher + " could not be found";
            }

            Process.Start(MoviePlayerLauncher);

            // A fixed wait for the launched player to create its window before it is looked up
            // again.
            Thread.Sleep(3000);

            hWnd = GetMoviePlayerWindowHandle();
        }

        string FullFilePath = m_BaseDirectory + FileName;
        if (!File.Exists(FullFilePath))
        {
            return "FAILURE\n " + FullFilePath + " could not be found";
        }

        IntPtr ptrCopyData = Marshal.StringToHGlobalAnsi(FullFilePath);

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();
        oCopyData.dwData = 6;
        // The count includes the terminating zero: "C:\M\a.wmv" has 10 characters, so cbData is
        // 11.
        oCopyData.cbData = FullFilePath.Length + 1;
        oCopyData.lpData = ptrCopyData;
        int dwReturn = SendMessage((int)hWnd, WM_COPYDATA, 0, ref oCopyData);
        // SendMessage returns only after the window has handled the message, so the block can be
        // freed right away.
        Marshal.FreeHGlobal(ptrCopyData);

        if(dwReturn == 0)
        {
            return "Success";
        }

        return "Failure\nSendMessage PlayFile returned " + dwReturn;
    }

    /// <summary>
    /// Sends the "p" key to the player, which GetMoviePlayerWindowHandle has just brought to the
    /// foreground; a minimized player is killed and reported as not running.
    /// </summary>
    private string Play()
    {
        IntPtr hWnd = GetMoviePlayerWindowHandle();

        string ret = "Success";

 if(IsIconic(hWnd))
    {
        Process[] Players = Process.GetProcessesByName("ScalablePlayer");

            foreach(Process p in Players)
            {
                p.Kill();
            }

        hWnd = IntPtr.Zero;

 }

        if (hWnd == IntPtr.Zero)
        {

            ret = "Failure\n Play with no Player Running";
            return ret;

        }

        SendKeys.SendWait("p");

        return ret;
    }

    /// <summary>
    /// Works like PlayFile with message kind 3, but it looks the window up again after any launch,
    /// and the reply is "Success" whatever SendMessage returns.
    /// </summary>
    private string OpenFile(string FileName)
    {

        IntPtr hWnd = GetMoviePlayerWindowHandle();

if (IsIconic(hWnd))
    {
        Process[] Players = Process.GetProcessesByName("ScalablePlayer");

            foreach(Process p in Players)
            {
                p.Kill();
            }
        hWnd = IntPtr.Zero;

    }

        if (hWnd == IntPtr.Zero)
        {

            string MoviePlayerLauncher = "LaunchMoviePlayer.exe";

            if (!File.Exists(MoviePlayerLauncher))
            {
                return "Failure\n" + MoviePlayerLauncher + " could not be found";
            }
            Process.Start(MoviePlayerLauncher);

            Thread.Sleep(3000);

        }

            string FullFilePath = m_BaseDirectory + FileName;
            if (!File.Exists(FullFilePath))
            {
                return "Failure\n" + FullFilePath + " could not be found";
            }


            // A fresh lookup is needed because hWnd is zero after the player has been launched
            // above.
            IntPtr hWnd2 = FindWindow("VMR_RenderlessPlayer_CLASS", null);

            IntPtr ptrCopyData = Marshal.StringToHGlobalAnsi(FullFilePath);

            COPYDATASTRUCT oCopyData;
            oCopyData = new COPYDATASTRUCT();
            oCopyData.dwData = 3;
            oCopyData.cbData = FullFilePath.Length + 1;
            oCopyData.lpData = ptrCopyData;
            SendMessage((int)hWnd2, WM_COPYDATA, 0, ref oCopyData);
            Marshal.FreeHGlobal(ptrCopyData);
            

        return "Success";
    }

    /// <summary>
    /// Pause, resume and stop share one pattern: find the player window, then send WM_COMMAND with
    /// the matching menu id and an empty lParam struct.
    /// </summary>
    private string PausePlayback()
    {

        IntPtr hWnd = FindWindow("VMR_RenderlessPlayer_CLASS", null);

        if (hWnd == IntPtr.Zero)
        {
            return "Failure\nCould not Find Running Instance of Player";
        }

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();
        SendMessage((int)hWnd, WM_COMMAND, IDM_PLAYER_PAUSE, ref oCopyData);

        return "Success";
    }

    private string ResumePlayback()
    {

        IntPtr hWnd = FindWindow("VMR_RenderlessPlayer_CLASS", null);

        if (hWnd == IntPtr.Zero)
        {
            return "Failure\nCould not Find Running Instance of Player";
        }

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();

        SendMessage((int)hWnd, WM_COMMAND, IDM_PLAYER_PLAY, ref oCopyData);

        return "Success";

    }

    private string StopPlayback()
    {

        IntPtr hWnd = FindWindow("VMR_RenderlessPlayer_CLASS", null);

        if (hWnd == IntPtr.Zero)
        {
            return "Failure\nCould not Find Running Instance of Player";
        }

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();
        SendMessage((int)hWnd, WM_COMMAND, IDM_PLAYER_STOP, ref oCopyData);

        return "Success";

    }

    /// <summary>
    /// Stores the value, then clamps it: 5 stays 5 with "Success", while 1 or 12 become 2 and the
    /// warning text is returned instead.
    /// </summary>
    private string SetWarpNumber(int i)
    {
        m_WarpNumber = i;

        string ret = "Success";
        if (m_WarpNumber < 2 || m_WarpNumber > 9)
        {
            ret = "Warp number is out of range.  Using default value 2";
            m_WarpNumber = 2;
        }

        return ret;
    }
    /// <summary>
    /// Closes the player, clears any earlier run and starts the batch script through cmd /C, then
    /// blocks the calling thread, polling once a second, until the script exits. Success needs both
    /// the lock file to be gone and the first error-file line to equal "All is Good".
    /// </summary>
    private string RunCalibration(string args)
    {

        QuitMoviePlayer();

        // The script's path is quoted, so a space in the information folder keeps it whole.
        string Args = "/C \"" + m_InformationDirectory + "..\\release\\ScalableJavaCalibration.bat\" " + args;
        // This is non-null only while another call still waits on its run, or after a wait that
        // ended before the reset below; that process and all processes with the name given below
        // are killed first.
        if(m_ActiveProcess != null)
        {
            if (!m_ActiveProcess.HasExited)
            {
                m_ActiveProcess.Kill();
            }

            Process[] p = Process.GetProcessesByName("java");
            
            foreach (Process i in p)
            {
                i.Kill();
            }
        }

        // With information directory "..\DEI\" and geometry mode at warp 3, the arguments are /C
        // "..\DEI\..\release\ScalableJavaCalibration.bat" -Automatic -GeometryOnly -WarpNumber=3.
        m_ActiveProcess  = System.Diagnostics.Process.Start("C:\\Windows\\System32\\cmd.exe", Args);
        
        string LockfilePath = m_InformationDirectory + "CalibrationLockFile";

        while (!m_ActiveProcess.HasExited)
        {
            Thread.Sleep(1000); // Do nothing... 
        }

        m_ActiveProcess = null;

        // A missing error file makes GetLastError return one of its "Success\n..." texts, which
        // never equals "All is Good", so that case reports "Failed".
        if (!File.Exists(LockfilePath) && GetLastError().CompareTo("All is Good") == 0)
        {
            return "Success";
        }


        return "Failed";
    }

    /// <summary>
    /// The three wrappers differ only in the mode flag: with warp number 4 this passes "-Automatic
    /// -GeometryAndColor -WarpNumber=4", and while it is unset at -1 the flag is left out.
    /// </summary>
    private string RunCalibration()
    {

        string CalArgs = "-Automatic -GeometryAndColor";
        
        if (m_WarpNumber > 0)
        {
            CalArgs += " -WarpNumber=" + m_WarpNumber;
        }

        return RunCalibration(CalArgs);

    }

    private string RunGeometryCalibration()
    {
        string CalArgs = "-Automatic -GeometryOnly";

        if (m_WarpNumber > 0)
        {
            CalArgs += " -WarpNumber=" + m_WarpNumber;
        }

        return RunCalibration(CalArgs);
    }

    private string RunColorCalibration()
    {
        string CalArgs = "-Automatic -ColorOnly";
        if (m_WarpNumber > 0)
        {
            CalArgs += " -WarpNumber=" + m_WarpNumber;
        }

        return RunCalibration(CalArgs);



    }

    /// <summary>
    /// Answers the GET_LAST_ERROR command and RunCalibration's success check: the first line of the
    /// error file when it exists, otherwise whether a calibration process is still running.
    /// </summary>
    private string GetLastError()
    {

        // Check if the error file exists:

        String ErrorfilePath = m_InformationDirectory + "LastErrorMessage";
        if (File.Exists(ErrorfilePath))
        {
            StreamReader FileIn = new StreamReader(ErrorfilePath);

            string Msg = FileIn.ReadLine();

            FileIn.Close();

            return Msg;
        }

        // check if the java process exists:
        if (m_ActiveProcess != null && !m_ActiveProcess.HasExited)
        {
            return "Success\nCalibration is in progress.";
        }

        return "Success\nThe program aborted.";
    }


    /// <summary>
    /// A minimized player is killed, and a visible one gets the "q" key; "Success" is returned even
    /// when no player was found.
    /// </summary>
    private string QuitMoviePlayer()
    {
        IntPtr hWnd = GetMoviePlayerWindowHandle();

    if (IsIconic(hWnd))
    {
        Process[] Players = Process.GetProcessesByName("ScalablePlayer");

            foreach(Process p in Players)
            {
                p.Kill();
            }
        hWnd = IntPtr.Zero;

    }

        if (hWnd != IntPtr.Zero)
        {
            SendKeys.SendWait("q");
        }
        return "Success";
    }

    /// <summary>
    /// Projector ids arrive one-based and are passed zero-based: "INPUT 2 5" runs "-SelectInput 1
    /// 5", projector -1 runs "-SelectInput 5". It then waits a second and polls until no process
    /// with the helper's name remains, including instances not started here.
    /// </summary>
    private string SelectVideoInput(int ProjectorID, int InputID)
    {

        string Args = "-SelectInput " + InputID;


        if (ProjectorID >= 0)
        {
            Args = "-SelectInput " + (ProjectorID - 1) + " " + InputID;
        }

        System.Diagnostics.Process.Start("ProjectorControl.exe", Args);

        Thread.Sleep(1000);

        Process[] p = Process.GetProcessesByName("ProjectorControl");

        while (p.Length > 0)
        {
            Thread.Sleep(1000); // Do nothing... 
            p = Process.GetProcessesByName("ProjectorControl");
        }

        return "Success";
    }

    /// <summary>
    /// Same start-and-wait pattern as SelectVideoInput: "POWER_ON 3" runs the helper with
    /// "-LightBulbOn 2", and the reply is "Success" whatever the helper did.
    /// </summary>
    private string PowerOn(int ProjectorID)
    {

        string Args = "-LightBulbOn";

        if (ProjectorID >= 0)
        {
            Args = "-LightBulbOn " + (ProjectorID - 1);
        }

        System.Diagnostics.Process.Start("ProjectorControl.exe", Args);

        Thread.Sleep(1000);

        Process[] p = Process.GetProcessesByName("ProjectorControl");

        while (p.Length > 0)
        {
            Thread.Sleep(1000); // Do nothing... 
            p = Process.GetProcessesByName("ProjectorControl");
        }

        return "Success";
    }

    /// <summary>
    /// Mirrors PowerOn with -LightBulbOff; the id is shifted down by one in the same way.
    /// </summary>
    private string PowerOff(int ProjectorID)
    {

        string Args = "-LightBulbOff";

        if (ProjectorID >= 0)
        {
            Args = "-LightBulbOff " + (ProjectorID - 1);
        }

        System.Diagnostics.Process.Start("ProjectorControl.exe", Args);

        Thread.Sleep(1000);

        Process[] p = Process.GetProcessesByName("ProjectorControl");

        while (p.Length > 0)
        {
            Thread.Sleep(1000); // Do nothing... 
            p = Process.GetProcessesByName("ProjectorControl");
        }

        return "Success";
    }

    /// <summary>
    /// Same pattern with -ShutterProjector; "SHUTTER_ON 1" passes index 0.
    /// </summary>
    private string ShutterOn(int ProjectorID)
    {

        string Args = "-ShutterProjector";


        if (ProjectorID >= 0)
        {
            Args = "-ShutterProjector " + (ProjectorID - 1);
        }

        System.Diagnostics.Process.Start("ProjectorControl.exe", Args);

        Thread.Sleep(1000);

        Process[] p = Process.GetProcessesByName("ProjectorControl");

        while (p.Length > 0)
        {
            Thread.Sleep(1000); // Do nothing... 
            p = Process.GetProcessesByName("ProjectorControl");
        }

        return "Success";
    }

    /// <summary>
    /// Same pattern with -UnShutterProjector.
    /// </summary>
    private string ShutterOff(int ProjectorID)
    {
        string Args = "-UnShutterProjector";

        if (ProjectorID >= 0)
        {
            Args = "-UnShutterProjector " + (ProjectorID - 1);
        }

        System.Diagnostics.Process.Start("ProjectorControl.exe", Args);

        Thread.Sleep(1000);

        Process[] p = Process.GetProcessesByName("ProjectorControl");

        while (p.Length > 0)
        {
            Thread.Sleep(1000); // Do nothing... 
            p = Process.GetProcessesByName("ProjectorControl");
        }

        return "Success";
    }

    /// <summary>
    /// Runs shutdown on its own thread and returns at once so the reply can still go out; the 10 in
    /// the shutdown arguments is the delay named in the reply.
    /// </summary>
    private string RestartComputer()
    {
        Thread TimerThread = new Thread(new ThreadStart(RestartThread));
        TimerThread.Start();
        return "Success\nThe system is going down in 10 seconds.";
    }

    public void RestartThread()
    {
        Process.Start("shutdown", "-r -t 10");
    }

    /// <summary>
    /// Unlike PlayFile, this kills every player process with no window check, then starts the
    /// launcher from the working directory and gives it three seconds.
    /// </summary>
    private string LaunchPlayer()
    {
        Process[] Players = Process.GetProcessesByName("ScalablePlayer");

        foreach(Process p in Players)
        {
            p.Kill();
        }

        string MoviePlayerLauncher = "LaunchMoviePlayer.exe";

        if (!File.Exists(MoviePlayerLauncher))
        {
            return "Failure\n" + MoviePlayerLauncher + " could not be found";
        }
        Process.Start(MoviePlayerLauncher);

        Thread.Sleep(3000);

        return "Success";
    }

    /// <summary>
    /// Parses the argument as an int and sends its four bytes to the player window as message kind
    /// 4; "QUEUE_CONTENT 30" sends a block holding 30. The reply is "Success" whether or not the
    /// message was delivered.
    /// </summary>
    private string Queue(string Args)
    {
        string ret = "Success";

        if (Args == null)
        {
            ret = "Failed\nQueue Time Not Specified";
            return ret;
        }

        int value = Int32.Parse(Args);

        int[] iarray = new int[1];
        iarray[0] = value;

        IntPtr RenderlessPlayer = FindWindow("VMR_RenderlessPlayer_CLASS", null);
        // Four bytes hold exactly one int, matching cbData below; the block is freed once the
        // synchronous SendMessage returns.
        IntPtr unmanagedPointer = Marshal.AllocHGlobal(4);
        Marshal.Copy(iarray, 0, unmanagedPointer, 1);

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();
        oCopyData.dwData = 4;//QUEUE_TIME_MESSAGE;
        oCopyData.cbData = 4;
        oCopyData.lpData = unmanagedPointer;
        SendMessage((int)RenderlessPlayer, WM_COPYDATA, 0, ref oCopyData);
        Marshal.FreeHGlobal(unmanagedPointer);

        return ret;
    }



    /// <summary>
    /// "on" and "OFF" match case-insensitively and map to 1 and 0; any other text is rejected
    /// before a message is sent.
    /// </summary>
    private string SetLoopingState(string Args)
    {
        string ret = "Success";

        if (Args == null)
        {
            ret = "Failed\nLoop State Not Specified";
            return ret;
        }

        StringComparer comparer = StringComparer.OrdinalIgnoreCase;


        int value = 0;

        if (comparer.Compare(Args, "Off") == 0)
        {
            value = 0;
        }

        else if (comparer.Compare(Args, "On") == 0)
        {
            value = 1;
        }
        else
        {
            return "Failure\n Bad Args " + Args;
        }

        int[] iarray = new int[1];
        iarray[0] = value;

        IntPtr RenderlessPlayer = FindWindow("VMR_RenderlessPlayer_CLASS", null);
        IntPtr unmanagedPointer = Marshal.AllocHGlobal(4);
        Marshal.Copy(iarray, 0, unmanagedPointer, 1);

        COPYDATASTRUCT oCopyData;
        oCopyData = new COPYDATASTRUCT();
        oCopyData.dwData = 7; //LOOPING_STATE_MESSAGE;
        oCopyData.cbData = 4;
        oCopyData.lpData = unmanagedPointer;
        SendMessage((int)RenderlessPlayer, WM_COPYDATA, 0, ref oCopyData);
        Marshal.FreeHGlobal(unmanagedPointer);

        return ret;
    }
}
