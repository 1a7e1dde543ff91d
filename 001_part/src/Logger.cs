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
            Mutex Wl = Module1.GetTarget((hx*)Module1.LogMgdObjects);
            // The 60-second wait result is ignored, so the entry is written even if the mutex was
            // not obtained.
            Wl.WaitOne(60000, false);
            logged = true;


            w = File.AppendText(Module1.GetTarget((io*)(Module1.LogMgdObjects + 4)));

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

            // logged is always true by this point; an exception thrown before this leaves the
            // mutex held.
            if (logged == true)
            {
                Wl.ReleaseMutex();
            }
        
            Console.WriteLine(str);
            if (abort)
            {
                // Exits only after the entry is flushed and the mutex released.
                Module1.exit(-1);
            }
        }
        catch (Exception)
        {
        }
    }

}
