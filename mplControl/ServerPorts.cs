/*
 * Holds the state of one server port: its socket, open flags, a close mutex and a generation
 * number that TCP_Close checks. It also has helpers that copy bytes between managed arrays,
 * strings and native buffers. Close is an empty hook that port types override, and TCP_Close calls
 * it after the socket is shut.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;


class ServerPorts
{

    protected ServerPorts next = null;
    protected ServerPorts prev = null;

    protected static ServerPorts root = null;
    protected static ServerPorts tail = null;

    protected static int count = 0;

   
    public ServerTCPPorts TCPUtilities;

    public Socket TCPSocket;

    public unsafe sbyte* portname;
    public String mport;
    public int statecode;

    public volatile bool open = true;
    public volatile bool TCPSocketOpen = false;
    public ServerPorts pn;
    public Mutex Single_Close;
    public int Generation = 0;

    bool once=true;


    public virtual void Close()
    {
        //Overloaded by modules that extend this for each port type
    }


    public unsafe Byte[] ConvertCtoM(sbyte* ibuf, int length)
    {
        Byte[] Mbuf = null;
        Mbuf = new Byte[length];

        Marshal.Copy((IntPtr)ibuf, Mbuf, 0, length);

        return Mbuf;
    }


    public Byte[] ConvertStoM(String S)
    {
        int j;
        Byte[] Mbuf = null;
        int length = S.Length;
        Mbuf = new Byte[length];
        j = 0;

        while (j < length)
        {
            // Each char keeps only its low byte, so 'A' (0x41) stays 0x41 while U+0141 becomes
            // 0x41 as well.
            Mbuf[j] = (Byte)S[j];
            j++;
        }
        return Mbuf;
    }

    public unsafe int ConvertMtoC(Byte[] mbuf, sbyte** cbuf, int length)
    {
        // One extra byte is allocated for the terminating zero. The returned count excludes it,
        // and the caller owns the buffer.
        sbyte* ptr = (sbyte*)Module1.@new((uint)length + 1);

        IntPtr intptr = (IntPtr)ptr;
        Marshal.Copy(mbuf, 0, intptr, length);
        *(ptr + length) = (sbyte)0;
        *cbuf = ptr;

        return length;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool S_Lock(int delay, ref bool @lock)
    {

        int D;
        D = delay;
        bool result;
        // Waits for another thread to set the flag, checking every 100 ms. It returns false once
        // the budget is spent, so with a delay of 250 the checks fall at 150, 50 and -50 before
        // giving up. A delay of 100 or less returns false even when the flag is already true.
        while (@lock ==
           false)
        {
            D = D - 100;
            if (D <= 0)
            {
                break;
            }
            System.Threading.Thread.Sleep(100);
        }
        if (D <= 0)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    static ServerPorts()
    {
        count = 0;
    }
}
