using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

class logger
{

    public static unsafe void log(String str, [MarshalAs(UnmanagedType.U1)] bool abort)
    {
        StreamWriter w;
        bool logged;


        w = null;
        logged = false;

        try
        {
            Mutex Wl = Module1.GetTarget((gcroot<Mutex>*)Module1.LogMgdObjects);
            // The entry is written even if the mutex was not obtained within 60 seconds; it is
            // released only if it was.
            logged = Wl.WaitOne(60000, false);

            try
            {
                w = File.AppendText(Module1.GetTarget((gcroot<string>*)(Module1.LogMgdObjects + 4)));

                w.Write("\r\nLog Entry : ");
                {
                    DateTime logTime;
                    DateTime logDate = DateTime.Now;
                    logTime = DateTime.Now;
                    w.WriteLine("{0} {1}", logTime.ToLongTimeString(),
                        logDate.ToLongDateString());
                }

                w.WriteLine(" ");
                w.WriteLine("{0}", str);
                w.WriteLine("-------------------------------");
                w.Flush();
                w.Close();
            }
            finally
            {
                // Also when opening or writing the file threw: the mutex is released, then a
                // stream left open is closed.
                if (logged == true)
                {
                    Wl.ReleaseMutex();
                }
                if (w != null)
                {
                    w.Close();
                }
            }
        }
        catch (Exception)
        {
        }

        // Echoed and, if asked, the process ended even when the entry could not be written.
        Console.WriteLine(str);
        if (abort)
        {
            // Exits only once the mutex is released and the file closed.
            Module1.exit(-1);
        }
    }

}
