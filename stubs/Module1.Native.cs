// Stand-in for the native C++ half of mplControl.dll, which is not rebuilt: the rest of partial
// class Module1 that Module1.cs calls and does not hold, declared the way Module1.cs declares its
// own: the native functions as imports of mplControl.dll, the native globals as static fields.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	// The log's native block: the handle of its Mutex, then at + 4 the handle of the log file's name.
	internal unsafe static sbyte* LogMgdObjects;

	internal unsafe static boost.system.error_category* xa;
	internal unsafe static boost.system.error_category* xd;
	internal unsafe static boost.system.error_category* wy;
	internal unsafe static boost.system.error_category* zd;
	internal unsafe static boost.system.error_category* zb;
	internal unsafe static boost.system.error_category* ain;
	internal unsafe static boost.system.error_category* aip;
	internal unsafe static boost.system.error_category* ail;
	internal unsafe static boost.system.error_category* aiz;
	internal unsafe static boost.system.error_category* aix;
	internal unsafe static boost.system.error_category* aoo;
	internal unsafe static boost.system.error_category* aoq;
	internal unsafe static boost.system.error_category* aom;
	internal unsafe static boost.system.error_category* aoz;
	internal unsafe static boost.system.error_category* aox;
	internal unsafe static boost.system.error_category* are;
	internal unsafe static boost.system.error_category* arg;
	internal unsafe static boost.system.error_category* arc;
	internal unsafe static boost.system.error_category* arp;
	internal unsafe static boost.system.error_category* arn;
	internal unsafe static boost.system.error_category* wi;
	internal unsafe static boost.system.error_category* vc;
	internal unsafe static boost.system.error_category* zj;
	internal unsafe static boost.system.error_category* ahy;
	internal unsafe static boost.system.error_category* ahs;
	internal unsafe static boost.system.error_category* ajc;
	internal unsafe static boost.system.error_category* aoh;
	internal unsafe static boost.system.error_category* aod;
	internal unsafe static boost.system.error_category* apc;
	internal unsafe static boost.system.error_category* aqy;
	internal unsafe static boost.system.error_category* aqt;
	internal unsafe static boost.system.error_category* ars;

	internal static uint __native_dllmain_reason;
	internal static uint __native_vcclrit_reason;
	internal static __enative_startup_state __native_startup_state;

	internal static bool atb;
	internal static bool atd;
	internal static bool ath;
	internal static int ate;
	internal unsafe static delegate*<void>* ato;
	internal unsafe static delegate*<void>* atp;
	internal static uint atn;

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.CrestronPassthroughSerialPort* auq(mpl.CrestronPassthroughSerialPort* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.DigitalProjectioniVision20Projector* avq(mpl.DigitalProjectioniVision20Projector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.F3Projector* awa(mpl.F3Projector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.FTPClient* awi(mpl.FTPClient* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.HitachiCPSeriesProjector* awt(mpl.HitachiCPSeriesProjector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket* axe(mpl.TCPSocket* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.ManagedInterfaceToCameraServer* ayp(mpl.ManagedInterfaceToCameraServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.NECNPRemoteDisplayInterface* bcj(mpl.NECNPRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.ep* bfd(mpl.ep* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket3* bhl(mpl.TCPSocket3* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SerialPortThroughServer* bhs(mpl.SerialPortThroughServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SocketRemoteDisplayInterface* bke(mpl.SocketRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.WindowsRemoteDisplayInterface* blp(mpl.WindowsRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SocketRemoteDisplayInterfaceWrapper* bni(mpl.SocketRemoteDisplayInterfaceWrapper* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket2* boj(mpl.TCPSocket2* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket2Wrapper* bon(mpl.TCPSocket2Wrapper* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.VistaRemoteDisplayInterface* brp(mpl.VistaRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bem(mpl.gd* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern boost.exception_detail.gi* bes(boost.exception_detail.gi* p0, boost.exception_detail.gi* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int bfy(mpl.bh* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bmx();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.az* bmy(std.gh* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bue(std.fk* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int buq(std.fk* p0, int p1, int p2, int p3);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _atexit_m(delegate*<void> p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _app_exit_callback();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _exit_callback();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool buv();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool buw();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void buy();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bvm(b.LanguageSupport* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bvp();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bwb(object p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern object bwc();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bwd();
}
