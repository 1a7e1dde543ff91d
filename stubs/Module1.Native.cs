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

	internal unsafe static boost.system.error_category* GenericCategory1;
	internal unsafe static boost.system.error_category* GenericCategory2;
	internal unsafe static boost.system.error_category* GenericCategory3;
	internal unsafe static boost.system.error_category* GenericCategory4;
	internal unsafe static boost.system.error_category* GenericCategory5;
	internal unsafe static boost.system.error_category* GenericCategory6;
	internal unsafe static boost.system.error_category* GenericCategory7;
	internal unsafe static boost.system.error_category* GenericCategory8;
	internal unsafe static boost.system.error_category* GenericCategory9;
	internal unsafe static boost.system.error_category* GenericCategory10;
	internal unsafe static boost.system.error_category* GenericCategory11;
	internal unsafe static boost.system.error_category* GenericCategory12;
	internal unsafe static boost.system.error_category* GenericCategory13;
	internal unsafe static boost.system.error_category* GenericCategory14;
	internal unsafe static boost.system.error_category* GenericCategory15;
	internal unsafe static boost.system.error_category* GenericCategory16;
	internal unsafe static boost.system.error_category* GenericCategory17;
	internal unsafe static boost.system.error_category* GenericCategory18;
	internal unsafe static boost.system.error_category* GenericCategory19;
	internal unsafe static boost.system.error_category* GenericCategory20;
	internal unsafe static boost.system.error_category* SystemCategory1;
	internal unsafe static boost.system.error_category* SystemCategory2;
	internal unsafe static boost.system.error_category* SystemCategory3;
	internal unsafe static boost.system.error_category* SystemCategory4;
	internal unsafe static boost.system.error_category* SystemCategory5;
	internal unsafe static boost.system.error_category* SystemCategory6;
	internal unsafe static boost.system.error_category* SystemCategory7;
	internal unsafe static boost.system.error_category* SystemCategory8;
	internal unsafe static boost.system.error_category* SystemCategory9;
	internal unsafe static boost.system.error_category* SystemCategory10;
	internal unsafe static boost.system.error_category* SystemCategory11;
	internal unsafe static boost.system.error_category* SystemCategory12;

	internal static uint __native_dllmain_reason;
	internal static uint __native_vcclrit_reason;
	internal static __enative_startup_state __native_startup_state;

	internal static bool DefaultDomainInitializedPerProcess;
	internal static bool DefaultDomainInitializedNative;
	internal static bool DefaultDomainInitializedNativeFromCCTOR;
	internal static int AllDomainsCount;
	internal unsafe static delegate*<void>* __onexitbegin_m;
	internal unsafe static delegate*<void>* __onexitend_m;
	internal static uint __exit_list_size;

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.CrestronPassthroughSerialPort* CrestronPassthroughSerialPortConstruct(mpl.CrestronPassthroughSerialPort* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.DigitalProjectioniVision20Projector* DigitalProjectioniVision20ProjectorConstruct(mpl.DigitalProjectioniVision20Projector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.F3Projector* F3ProjectorConstruct(mpl.F3Projector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.FTPClient* FTPClientConstruct(mpl.FTPClient* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.HitachiCPSeriesProjector* HitachiCPSeriesProjectorConstruct(mpl.HitachiCPSeriesProjector* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket* TCPSocketConstruct(mpl.TCPSocket* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.ManagedInterfaceToCameraServer* ManagedInterfaceToCameraServerConstruct(mpl.ManagedInterfaceToCameraServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.NECNPRemoteDisplayInterface* NECNPRemoteDisplayInterfaceConstruct(mpl.NECNPRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.Image* ImageConstruct(mpl.Image* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket3* TCPSocket3Construct(mpl.TCPSocket3* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SerialPortThroughServer* SerialPortThroughServerConstruct(mpl.SerialPortThroughServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SocketRemoteDisplayInterface* SocketRemoteDisplayInterfaceConstruct(mpl.SocketRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.WindowsRemoteDisplayInterface* WindowsRemoteDisplayInterfaceConstruct(mpl.WindowsRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SocketRemoteDisplayInterfaceWrapper* SocketRemoteDisplayInterfaceWrapperConstruct(mpl.SocketRemoteDisplayInterfaceWrapper* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket2* TCPSocket2Construct(mpl.TCPSocket2* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPSocket2Wrapper* TCPSocket2WrapperConstruct(mpl.TCPSocket2Wrapper* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.VistaRemoteDisplayInterface* VistaRemoteDisplayInterfaceConstruct(mpl.VistaRemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void Destroy(mpl.gd* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern boost.exception_detail.clone_impl* CloneImplConstruct(boost.exception_detail.clone_impl* p0, boost.exception_detail.clone_impl* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int Allocate(mpl.bh* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowLengthError();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* AllocatorAllocate(std.allocator<std.@string>* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VectorClear(std.vector<std.@string>* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VectorUninitializedCopy(std.vector<std.@string>* p0, int p1, int p2, int p3);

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
	public static extern bool DefaultDomainHasPerProcess();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool DefaultDomainHasNative();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _InitializeDefaultAppDomain();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _Initialize(CrtImplementationDetails.LanguageSupport* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void UninitializeDefaultDomain();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetLockObject(object p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern object GetLockObject();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FreeLockObject();
}
