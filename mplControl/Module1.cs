using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security;
using System.Text;
using System.Threading;
using Microsoft.VisualC;
[assembly: AssemblyVersion("1.2.4.0")]

internal partial class Module1
{
	/// <summary>
	/// DomainUnload sets this to 1 through Interlocked.Exchange, so its shutdown work runs at most
	/// once per domain even if the unload event fires twice; ResetUninitialized puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int Uninitialized;

	/// <summary>
	/// Progress state for vtable setup; ResetInitializedVtables returns it to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedVtables;

	/// <summary>
	/// Cleared by ResetIsDefaultDomain; nothing in this class sets it to true.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsDefaultDomain;

	/// <summary>
	/// Progress state for native setup; ResetInitializedNative returns it to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedNative;

	/// <summary>
	/// DomainUnload does its work only while this is non-zero, so a domain that never finished
	/// startup skips the shutdown counting; ResetInitialized sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int Initialized;

	/// <summary>
	/// Progress state for per-domain setup; ResetInitializedPerAppDomain returns it to
	/// Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedPerAppDomain;

	/// <summary>
	/// Progress state for per-process setup; ResetInitializedPerProcess returns it to
	/// Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedPerProcess;

	/// <summary>
	/// Capacity of the per-domain exit list in entries. _initatexit_app_domain sets it to 32, which
	/// fills the 128-byte block at 4 bytes per function pointer, the pointer width that the int
	/// casts throughout this class rely on.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in encoded form through _encode_pointer; right
	/// after setup it equals __onexitend_app_domain, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the registered per-domain entries; it starts equal to __onexitbegin_app_domain when
	/// the list is set up.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object. GetLockHandle turns it back into a GCHandle and
	/// yields null while it is null, and AddLockReference clears it before installing a new lock
	/// object.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* LockHandle;

	/// <summary>
	/// Number of lock references taken through InitializeLock; AddLockReference counts up, and
	/// RemoveLockReference frees the lock object when the count returns to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockCount;

	/// <summary>
	/// Each import that follows binds to an export of mplControl.dll by name. ThisCall entries take
	/// the native object they act on as p0, and the Construct entries receive raw storage in p0 and
	/// return the object pointer that the New helpers in this class pass back to their callers.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IntLess(int* p0, int* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IosGood(std.ios_base* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IosFlags(std.ios_base* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IosPrecision(std.ios_base* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IosPrecision(std.ios_base* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.strstreambuf* StrstreambufConstruct(std.strstreambuf* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StrstreambufDestroy(std.strstreambuf* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StrstreambufStr(std.strstreambuf* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.DeprecatedSerialPort* DeprecatedSerialPortConstruct(mpl.DeprecatedSerialPort* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeprecatedSerialPortDestroy(mpl.DeprecatedSerialPort* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StringStreamDestroy(std.stringstream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConstruct(std.@string* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConstruct(std.@string* p0, sbyte* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConstruct(std.@string* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StringDestroy(std.@string* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringAssign(std.@string* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringFill(std.@string* p0, uint p1, sbyte p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StringClear(std.@string* p0);

	/// <summary>
	/// Returns a pointer to one character of the native string; Read dereferences it once per byte
	/// and keeps the index below StringSize.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StringAt(std.@string* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StringCStr(std.@string* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint StringLength(std.@string* p0);

	/// <summary>
	/// Read and BytesAvailable both measure the buffered data string of the serial passthrough
	/// object with this call.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint StringSize(std.@string* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool StringEmpty(std.@string* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint StringFindChar(std.@string* p0, sbyte p1, uint p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringSubstr(std.@string* p0, std.@string* p1, uint p2, uint p3);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StringCompare(std.@string* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StringCompare(std.@string* p0, sbyte* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void WStringDestroy(std.wstring* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringAssign(std.wstring* p0, std.wstring* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringAssign(std.wstring* p0, char* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringAppend(std.wstring* p0, char* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringAppend(std.wstring* p0, uint p1, [MarshalAs(UnmanagedType.U2)] char p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void WStringClear(std.wstring* p0);

	/// <summary>
	/// CountWideStrings calls this on each element in turn and stops at the first one whose size is
	/// 0.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WStringSize(std.wstring* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void BasicIosDestroy(std.ios* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void BasicIosClear(std.ios* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.streambuf* BasicIosRdbuf(std.ios* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ios* BasicIosConstruct(std.ios* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamConstruct(std.ostream* p0, std.streambuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void OStreamDestroy(std.ostream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWrite(std.ostream* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamFlush(std.ostream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.stringstream* StringStreamConstruct(std.stringstream* p0, int p1, int p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringStreamStr(std.stringstream* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StreamBufPutChar(std.streambuf* p0, sbyte p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StreamBufLock(std.streambuf* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte BasicIosFill(std.ios* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StreamBufUnlock(std.streambuf* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* BasicIosTie(std.ios* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void OStreamOsfx(std.ostream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StreamBufPutN(std.streambuf* p0, sbyte* p1, int p2);

	/// <summary>
	/// Every New helper in this class gets its raw storage from this call and checks the result for
	/// null before constructing; the byte count passed must match the size the native constructor
	/// fills.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// The New helpers call this single-pointer delete only when a constructor has thrown; the
	/// two-pointer overload declared in the class body has an empty body.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ScanFormatted(sbyte* p0, sbyte** p1, sbyte* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void WriteMessage(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void WriteErrorMessage(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool UncaughtException();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ExceptionDestroy(std.exception* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWriteString(std.ostream* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ProjectorConnectionPrintSelf(mpl.ProjectorConnection* p0, std.ostream* p1, mpl.Indent p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.ProjectorConnection* ProjectorConnectionConstruct(mpl.ProjectorConnection* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ProjectorConnectionDestroy(mpl.ProjectorConnection* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IosFail(std.ios_base* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.Object* ObjectConstruct(mpl.Object* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FileStreamDestroy(std.fstream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.fstream* FileStreamConstruct(std.fstream* p0, sbyte* p1, int p2, int p3, int p4);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FileStreamClose(std.fstream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strrchr(sbyte* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ObjectPrintSelf(mpl.Object* p0, std.ostream* p1, mpl.Indent p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ObjectDestroy(mpl.Object* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetErrorMessage(int p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int @remove(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int system(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _access(sbyte* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void HardwareObjectSetName(mpl.HardwareObject* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* HardwareObjectGetName(mpl.HardwareObject* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWrite(std.ostream* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint timeGetTime();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetBuildString();

	/// <summary>
	/// Unlike the imports around it, this declaration has no DllImport attribute; the Unmanaged and
	/// PreserveSig flags make it a native method of this module's own image rather than a DLL
	/// export.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* AllocateMemory(uint p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* NumberToString(std.@string* p0, int* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.InterfaceToCameraServer* InterfaceToCameraServerConstruct(mpl.InterfaceToCameraServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void InterfaceToCameraServerDestroy(mpl.InterfaceToCameraServer* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.locale.id* LocaleIdConstruct(std.locale.id* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RemoteDisplayInterfaceInitialize(mpl.RemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void RemoteDisplayInterfacePrintSelf(mpl.RemoteDisplayInterface* p0, std.ostream* p1, mpl.Indent p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.RemoteDisplayInterface* RemoteDisplayInterfaceConstruct(mpl.RemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void RemoteDisplayInterfaceDestroy(mpl.RemoteDisplayInterface* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringAssign(std.@string* p0, sbyte* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringAppend(std.@string* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringAppend(std.@string* p0, sbyte* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint StringFind(std.@string* p0, std.@string* p1, uint p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0, char* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0, std.wstring* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* WStringCStr(std.wstring* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWriteUnsigned(std.ostream* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWrite(std.ostream* p0, void* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TlsFree(uint p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCloseKey(HKEY__* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TlsAlloc();

	/// <summary>
	/// WSAStartup must be balanced by WSACleanup; in this class that cleanup happens in Dispose and
	/// DeleteWinsockInit when the winsock init object is released.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSAStartup(ushort p0, WSAData* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ScanFormatted(sbyte* p0, bool* p1, bool* p2, bool* p3, bool* p4);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ScanFormatted(sbyte* p0, int* p1, int* p2, int* p3, int* p4);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SerializeImage(std.@string* p0, mpl.Image* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.Indent* IndentGetNextIndent(mpl.Indent* p0, mpl.Indent* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void LogMessage(sbyte* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWriteIndent(std.ostream* p0, mpl.Indent* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetVersionString();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSACleanup();

	/// <summary>
	/// SystemCategory and GenericCategory return the category objects that the
	/// InitializeSystemCategoryN and InitializeGenericCategoryN methods cache in static fields;
	/// Equivalent compares such pointers by identity, not by content.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern boost.system.error_category* SystemCategory();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern boost.system.error_category* GenericCategory();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	/// <summary>
	/// This import and the CommunicationBase Read, timeout, Close and Flush imports further down
	/// act on the base part of a communication object; the TCP and serial imports take their own
	/// pointer types, which this class reaches by casting a derived pointer, as the SetParameter
	/// and Open forwarders do.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CommunicationBaseOpen(mpl.CommunicationBase* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TCPCommunicationSetParameter(mpl.TCPCommunication* p0, std.@string* p1, std.@string* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SerialPortCommunicationSetParameter(mpl.SerialPortCommunication* p0, std.@string* p1, std.@string* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SerialPortCommunicationPrintSelf(mpl.SerialPortCommunication* p0, std.ostream* p1, mpl.Indent p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SerialPortCommunicationOpen(mpl.SerialPortCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SerialPortCommunication* SerialPortCommunicationConstruct(mpl.SerialPortCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SerialPortCommunicationDestroy(mpl.SerialPortCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TCPCommunicationOpen(mpl.TCPCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.TCPCommunication* TCPCommunicationConstruct(mpl.TCPCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TCPCommunicationDestroy(mpl.TCPCommunication* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CommunicationBaseRead(mpl.CommunicationBase* p0, int* p1, std.@string* p2);

	/// <summary>
	/// The timeout arrives by pointer, so the caller's int only has to stay valid for the duration
	/// of the call.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CommunicationBaseSetReadTimeout(mpl.CommunicationBase* p0, int* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConstruct(std.@string* p0, std.@string* p1, uint p2, uint p3);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint StringFind(std.@string* p0, sbyte* p1, uint p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWrite(std.ostream* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWriteSigned(std.ostream* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint htonl(uint p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StringConstAt(std.@string* p0, uint p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mplLock(int* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void exit(int p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* IosToPointer(std.ios_base* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IosSetf(std.ios_base* p0, int p1, int p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* OStreamWrite(std.ostream* p0, float p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TCPCommunicationPrintSelf(mpl.TCPCommunication* p0, std.ostream* p1, mpl.Indent p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConcat(std.@string* p0, sbyte* p1, std.@string* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConcat(std.@string* p0, std.@string* p1, std.@string* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ii* SetPrecision(std.ii* p0, int p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CommunicationBaseSetWriteTimeout(mpl.CommunicationBase* p0, int* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CommunicationBaseClose(mpl.CommunicationBase* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CommunicationBaseFlush(mpl.CommunicationBase* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* StringConcat(std.@string* p0, std.@string* p1, sbyte* p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern mpl.SpawnThread* SpawnThreadNew();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void OStringStreamDestroy(std.ostringstream* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostringstream* OStringStreamConstruct(std.ostringstream* p0, int p1, int p2);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.@string* OStringStreamStr(std.ostringstream* p0, std.@string* p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ScanFormatted(sbyte* p0, float* p1, float* p2, float* p3, float* p4);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SerializeImage(sbyte** p0, int* p1, mpl.Image* p2);

	/// <summary>
	/// Like AllocateMemory, this has no DllImport attribute and binds to native code inside this
	/// module.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// Initialize reports a failed load through these overloads, passing the stage message kept in
	/// the LanguageSupport string slot and the exception that caused the failure.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0, System.Exception p1);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportModuleFailure();

	/// <summary>
	/// Cleanup calls this when undoing a failed load throws again, so the caller receives both the
	/// original exception and the second one.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1);

	/// <summary>
	/// InitializeUninitializer registers DomainUnload through this call.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// _initatexit_m and _initatexit_app_domain store the start of each exit list in encoded form
	/// through this call, so any reader of those pointers has to pass them through _decode_pointer
	/// first.
	/// </summary>
	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("mplControl.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Reads the message string stored 12 bytes into the native exception object and returns its
	/// character data; the pointer belongs to the exception and stays valid only while e and that
	/// string are alive and unchanged.
	/// </summary>
	internal unsafe static sbyte* What(std.logic_error* e)
	{
		return StringCStr((std.@string*)((nint)e + 12));
	}

	/// <summary>
	/// Uses the same 12-byte offset as the logic_error overload, so both exception layouts keep
	/// their message string at that position.
	/// </summary>
	internal unsafe static sbyte* What(std.runtime_error* e)
	{
		return StringCStr((std.@string*)((nint)e + 12));
	}

	/// <summary>
	/// The stream buffer sits 4 bytes into the ostrstream object, and the returned pointer comes
	/// straight from StrstreambufStr.
	/// </summary>
	internal unsafe static sbyte* Str(std.ostrstream* e)
	{
		return StrstreambufStr((std.strstreambuf*)((nint)e + 4));
	}

	internal unsafe static mpl.CrestronPassthroughSerialPort* NewCrestronPassthroughSerialPort()
	{
		// 108 has to equal the size the native constructor writes; a smaller block would let the
		// constructor write past the allocation.
		mpl.CrestronPassthroughSerialPort* intPtr = (mpl.CrestronPassthroughSerialPort*)@new(108u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.CrestronPassthroughSerialPort* result = CrestronPassthroughSerialPortConstruct(intPtr);
				// Marking success before the return keeps the finally block from deleting an
				// object that was fully built.
				flag = true;
				return result;
			}
			// With no storage there is nothing to construct or free, so null passes straight
			// through to the caller.
			mpl.CrestronPassthroughSerialPort* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			// Reached with flag still false only when the constructor threw; the storage is
			// released here and the exception keeps going up.
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	/// <summary>
	/// Counts consecutive wide strings laid out 28 bytes apart, stopping at the first empty one,
	/// which is not counted. For sizes 3, 5 and 0 the loop counts 2; if the first string is already
	/// empty it returns 0 without stepping. The array must end with an empty string, because
	/// nothing else bounds the walk.
	/// </summary>
	internal unsafe static int CountWideStrings(std.wstring* Array)
	{
		int num = 0;
		if (WStringSize(Array) != 0u)
		{
			std.wstring* ptr = Array;
			do
			{
				num++;
				// 28 bytes is the size of one native string object, the same element stride used
				// by Tidy, Buy, Assign and CopyStrings.
				ptr = (std.wstring*)((nint)ptr + 28);
			}
			while (WStringSize(ptr) != 0u);
		}
		return num;
	}

	/// <summary>
	/// Clears the single byte at offset 104 and returns 1; the data string at offset 76 that Read
	/// and BytesAvailable use is left as it is.
	/// </summary>
	internal unsafe static int Disconnect(mpl.CrestronPassthroughSerialPort* e)
	{
		*(sbyte*)((nint)e + 104) = 0;
		return 1;
	}

	/// <summary>
	/// Copies bytes from the native string at offset 76 into buffer, writes a zero after them and
	/// returns the count copied. With 10 bytes stored and limit 4, size is 3: bytes 0 to 2 are
	/// copied, buffer[3] gets 0 and 3 is returned. The string is not shortened, so BytesAvailable
	/// still reports 10 afterwards and the next Read sees the same bytes again.
	/// </summary>
	internal unsafe static int Read(mpl.CrestronPassthroughSerialPort* e, void* buffer, int limit)
	{
		std.@string* ptr = (std.@string*)((nint)e + 76);
		int num = 0;
		// At most limit - 1 bytes are copied, so the terminating zero stays inside the buffer.
		int size = Math.Min((int)StringSize(ptr), limit - 1);
		// For an empty string or a limit of 1, size is 0 and the only write is the zero at
		// buffer[0].
		if (0 < size)
		{
			// Each byte is fetched through StringAt, one native call per byte, with num kept below
			// size and therefore below StringSize.
			do
			{
				*(sbyte*)((nint)buffer + num) = *StringAt(ptr, (uint)num);
				num++;
			}
			while (num < size);
			*(sbyte*)(size + (nint)buffer) = 0;
		}
		else
		{
			*(sbyte*)(size + (nint)buffer) = 0;
		}
		return size;
	}

	/// <summary>
	/// Reports the full stored size, not bounded by any buffer; Read copies at most limit - 1 of
	/// these bytes and consumes none of them.
	/// </summary>
	internal unsafe static int BytesAvailable(mpl.CrestronPassthroughSerialPort* e)
	{
		return (int)StringSize((std.@string*)((nint)e + 76));
	}

	/// <summary>
	/// Thin factories like this one let native code create a managed object with a single call;
	/// GetFreeTcpPort uses this one together with CreateIPEndPoint.
	/// </summary>
	internal static Socket CreateSocket(AddressFamily u, SocketType v, ProtocolType w)
	{
		return new Socket(u, v, w);
	}

	internal static IPEndPoint CreateIPEndPoint(IPAddress u, int v)
	{
		return new IPEndPoint(u, v);
	}

	/// <summary>
	/// Empty placement delete: nothing is released, whatever the arguments.
	/// </summary>
	internal unsafe static void PlacementDelete(mpl.ProjectionDesignProjectorBase* e, mpl.ProjectionDesignProjectorBase* i)
	{
	}

	/// <summary>
	/// Same allocate, construct and delete-on-throw sequence as the 108-byte helper above, here
	/// with a 140-byte object.
	/// </summary>
	internal unsafe static mpl.DigitalProjectioniVision20Projector* NewDigitalProjectioniVision20Projector()
	{
		mpl.DigitalProjectioniVision20Projector* intPtr = (mpl.DigitalProjectioniVision20Projector*)@new(140u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.DigitalProjectioniVision20Projector* result = DigitalProjectioniVision20ProjectorConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.DigitalProjectioniVision20Projector* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void PlacementDelete(mpl.DigitalProjectioniVision20Projector* e, mpl.DigitalProjectioniVision20Projector* i)
	{
	}

	/// <summary>
	/// Reports a gain range of 14 to 255 for every channel and returns 0; neither e nor
	/// ColorChannel is read.
	/// </summary>
	internal unsafe static int GetColorGainRange(mpl.DigitalProjectioniVision20Projector* e, int* ColorChannel, int* Min, int* Max)
	{
		*Min = 14;
		*Max = 255;
		return 0;
	}

	/// <summary>
	/// Prints through the ProjectorConnection base by casting the pointer, which relies on that
	/// base starting at offset 0 of the object.
	/// </summary>
	internal unsafe static void PrintSelf(mpl.DigitalProjectioniVision20Projector* e, std.ostream* os, mpl.Indent indent)
	{
		ProjectorConnectionPrintSelf((mpl.ProjectorConnection*)e, os, indent);
	}

	/// <summary>
	/// Returns a new managed control object on each call; nothing is cached or shared between
	/// calls.
	/// </summary>
	internal static miriRia.DigitalProjectioniVision20ProjectorControl CreateDigitalProjectioniVision20ProjectorControl()
	{
		return new miriRia.DigitalProjectioniVision20ProjectorControl();
	}

	/// <summary>
	/// Same sequence with a 140-byte object, the same size as the helper just above.
	/// </summary>
	internal unsafe static mpl.F3Projector* NewF3Projector()
	{
		mpl.F3Projector* intPtr = (mpl.F3Projector*)@new(140u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.F3Projector* result = F3ProjectorConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.F3Projector* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void PlacementDelete(mpl.F3Projector* e, mpl.F3Projector* i)
	{
	}

	/// <summary>
	/// Same base-class print forwarding as the projector type above.
	/// </summary>
	internal unsafe static void PrintSelf(mpl.F3Projector* e, std.ostream* os, mpl.Indent indent)
	{
		ProjectorConnectionPrintSelf((mpl.ProjectorConnection*)e, os, indent);
	}

	internal static miriRia.ProjectionDesignF3ProjectorControl CreateProjectionDesignF3ProjectorControl()
	{
		return new miriRia.ProjectionDesignF3ProjectorControl();
	}

	/// <summary>
	/// An 8-byte native object built with the same allocate, construct and delete-on-throw
	/// sequence.
	/// </summary>
	internal unsafe static mpl.FTPClient* NewFTPClient()
	{
		mpl.FTPClient* intPtr = (mpl.FTPClient*)@new(8u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.FTPClient* result = FTPClientConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.FTPClient* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void PlacementDelete(mpl.FTPClient* e, mpl.FTPClient* i)
	{
	}

	/// <summary>
	/// Prints through the Object base rather than ProjectorConnection, so only the base fields
	/// appear in the output.
	/// </summary>
	internal unsafe static void PrintSelf(mpl.FTPClient* e, std.ostream* os, mpl.Indent indent)
	{
		ObjectPrintSelf((mpl.Object*)e, os, indent);
	}

	/// <summary>
	/// Builds the FTP client from a zero-terminated 8-bit string; new string(sbyte*) decodes it
	/// with the system's default ANSI code page, and a null u yields an empty string.
	/// </summary>
	internal unsafe static EnterpriseDT.Net.Ftp.FTPClient CreateFTPClient(sbyte* u)
	{
		return new EnterpriseDT.Net.Ftp.FTPClient(new string(u));
	}

	/// <summary>
	/// 168-byte object, built with the same sequence.
	/// </summary>
	internal unsafe static mpl.HitachiCPSeriesProjector* NewHitachiCPSeriesProjector()
	{
		mpl.HitachiCPSeriesProjector* intPtr = (mpl.HitachiCPSeriesProjector*)@new(168u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.HitachiCPSeriesProjector* result = HitachiCPSeriesProjectorConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.HitachiCPSeriesProjector* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	/// <summary>
	/// The second parameter is typed as the ProjectorConnection base; the body is empty, so nothing
	/// is released either way.
	/// </summary>
	internal unsafe static void PlacementDelete(mpl.HitachiCPSeriesProjector* e, mpl.ProjectorConnection* i)
	{
	}

	/// <summary>
	/// 52-byte socket object built with the same sequence; SetPort, SetAddress, SetTimeout and
	/// Close below reach its fields by byte offset.
	/// </summary>
	internal unsafe static mpl.TCPSocket* NewTCPSocket()
	{
		mpl.TCPSocket* intPtr = (mpl.TCPSocket*)@new(52u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.TCPSocket* result = TCPSocketConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.TCPSocket* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	/// <summary>
	/// The port lives as an int at offset 8; GetPort reads that slot and AssignPort writes the same
	/// one.
	/// </summary>
	internal unsafe static void SetPort(mpl.TCPSocket* e, int* _arg)
	{
		*(int*)((nint)e + 8) = *_arg;
	}

	internal unsafe static int GetPort(mpl.TCPSocket* e)
	{
		return *(int*)((nint)e + 8);
	}

	/// <summary>
	/// Copies the address into the native string at offset 12 with StringAssign, so the caller
	/// keeps ownership of _arg and may destroy it afterwards.
	/// </summary>
	internal unsafe static void SetAddress(mpl.TCPSocket* e, std.@string* _arg)
	{
		StringAssign((std.@string*)((nint)e + 12), _arg);
	}

	/// <summary>
	/// The timeout int sits at offset 40, which is 12 plus the 28 bytes of the address string, so
	/// the two fields are adjacent.
	/// </summary>
	internal unsafe static void SetTimeout(mpl.TCPSocket* e, int* _arg)
	{
		*(int*)((nint)e + 40) = *_arg;
	}

	/// <summary>
	/// Reads back the offset-40 slot written by SetTimeout.
	/// </summary>
	internal unsafe static int GetTimeout(mpl.TCPSocket* e)
	{
		return *(int*)((nint)e + 40);
	}

	internal unsafe static void PlacementDelete(mpl.TCPSocket* e, mpl.TCPSocket* i)
	{
	}

	/// <summary>
	/// Returns 46 and leaves *Value unwritten, so a caller has to check the code before reading
	/// Value; SetColorGain, GetColorGainRange, the color offset getter and setter and
	/// GetColorTemperatureRange below return 46 the same way.
	/// </summary>
	internal unsafe static int GetColorGain(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Value)
	{
		return 46;
	}

	internal unsafe static int SetColorGain(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Value)
	{
		return 46;
	}

	internal unsafe static int GetColorGainRange(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Min, int* Max)
	{
		return 46;
	}

	/// <summary>
	/// Range 0 to 64 with return 0; the color-offset and contrast range members below report the
	/// same bounds and ignore the channel.
	/// </summary>
	internal unsafe static int GetBrightnessRange(mpl.HitachiCPSeriesProjector* e, int* Min, int* Max)
	{
		*Min = 0;
		*Max = 64;
		return 0;
	}

	internal unsafe static int GetColorOffsetRange(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Min, int* Max)
	{
		*Min = 0;
		*Max = 64;
		return 0;
	}

	internal unsafe static int GetContrastRange(mpl.HitachiCPSeriesProjector* e, int* Min, int* Max)
	{
		*Min = 0;
		*Max = 64;
		return 0;
	}

	internal unsafe static int GetColorOffset(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Value)
	{
		return 46;
	}

	internal unsafe static int SetColorOffset(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Value)
	{
		return 46;
	}

	internal unsafe static int GetColorTemperatureRange(mpl.HitachiCPSeriesProjector* e, int* ColorChannel, int* Min, int* Max)
	{
		return 46;
	}

	/// <summary>
	/// PowerOn, PowerOff and SelectInput on this type also return 46 and send nothing to any
	/// device.
	/// </summary>
	internal unsafe static int PowerOn(mpl.HitachiCPSeriesProjector* e)
	{
		return 46;
	}

	internal unsafe static int PowerOff(mpl.HitachiCPSeriesProjector* e)
	{
		return 46;
	}

	internal unsafe static int SelectInput(mpl.HitachiCPSeriesProjector* e, int InputID)
	{
		return 46;
	}

	internal unsafe static void PrintSelf(mpl.HitachiCPSeriesProjector* e, std.ostream* os, mpl.Indent indent)
	{
		ProjectorConnectionPrintSelf((mpl.ProjectorConnection*)e, os, indent);
	}

	/// <summary>
	/// The thread is only created; the caller has to call Start for u to run.
	/// </summary>
	internal static Thread CreateThread(ThreadStart u)
	{
		return new Thread(u);
	}

	/// <summary>
	/// Two-pointer delete with an empty body; the allocator Construct calls it when copy
	/// construction throws, so nothing is freed on that path.
	/// </summary>
	internal unsafe static void delete(void* e, void* i)
	{
	}

	/// <summary>
	/// 880-byte object, the largest allocation among these helpers, built with the same sequence.
	/// </summary>
	internal unsafe static mpl.ManagedInterfaceToCameraServer* NewManagedInterfaceToCameraServer()
	{
		mpl.ManagedInterfaceToCameraServer* intPtr = (mpl.ManagedInterfaceToCameraServer*)@new(880u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.ManagedInterfaceToCameraServer* result = ManagedInterfaceToCameraServerConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.ManagedInterfaceToCameraServer* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void PlacementDelete(mpl.ManagedInterfaceToCameraServer* e, mpl.ManagedInterfaceToCameraServer* i)
	{
	}

	internal static mpl.ManagedCameraInterface CreateManagedCameraInterface()
	{
		return new mpl.ManagedCameraInterface();
	}

	/// <summary>
	/// Caches the generic category pointer in its own static field; the numbered
	/// InitializeGenericCategoryN and InitializeSystemCategoryN methods each fill a separate field
	/// the same way, so each field holds null until its own initializer has run.
	/// </summary>
	internal unsafe static void InitializeGenericCategory1()
	{
		GenericCategory1 = GenericCategory();
	}

	internal unsafe static void InitializeSystemCategory1()
	{
		SystemCategory1 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory2()
	{
		SystemCategory2 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory3()
	{
		SystemCategory3 = SystemCategory();
	}

	internal unsafe static void InitializeGenericCategory2()
	{
		GenericCategory2 = GenericCategory();
	}

	internal static void EmptyInitializer()
	{
	}

	/// <summary>
	/// Fills an error condition with the value ev at offset 0 and the category pointer at offset 4,
	/// then returns i. For ev 5 and category e, i ends as 5 followed by e; the value is never
	/// mapped to another category.
	/// </summary>
	internal unsafe static boost.system.error_condition* DefaultErrorCondition(boost.system.error_category* e, boost.system.error_condition* i, int ev)
	{
		*(int*)i = ev;
		*(int*)((nint)i + 4) = (int)e;
		return i;
	}

	/// <summary>
	/// True only when the category field at offset 4 of code holds exactly e and its value at
	/// offset 0 equals condition; a code from a different category object with the same value gives
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Equivalent(boost.system.error_category* e, boost.system.error_code* code, int condition)
	{
		return (nint)e == *(int*)((nint)code + 4) && *(int*)code == condition;
	}

	internal unsafe static void InitializeGenericCategory3()
	{
		GenericCategory3 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory4()
	{
		GenericCategory4 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory5()
	{
		GenericCategory5 = GenericCategory();
	}

	/// <summary>
	/// 80-byte display interface built with the same sequence.
	/// </summary>
	internal unsafe static mpl.NECNPRemoteDisplayInterface* NewNECNPRemoteDisplayInterface()
	{
		mpl.NECNPRemoteDisplayInterface* intPtr = (mpl.NECNPRemoteDisplayInterface*)@new(80u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.NECNPRemoteDisplayInterface* result = NECNPRemoteDisplayInterfaceConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.NECNPRemoteDisplayInterface* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	/// <summary>
	/// Does nothing; the object is neither freed nor reset here.
	/// </summary>
	internal unsafe static void Release(mpl.NECNPRemoteDisplayInterface* e)
	{
	}

	/// <summary>
	/// Returns 46 and does not write *stream, so the caller's stream pointer keeps whatever value
	/// it had before.
	/// </summary>
	internal unsafe static int GetStream(mpl.NECNPRemoteDisplayInterface* e, std.bf** stream, sbyte* DNSAddress)
	{
		return 46;
	}

	/// <summary>
	/// Returns 0 yet stores no callback, so nothing is ever reported through Callback.
	/// </summary>
	internal unsafe static int SetCommunicationProblemCallback(mpl.NECNPRemoteDisplayInterface* e, SDTCommunicationProblemCallback* Callback)
	{
		return 0;
	}

	internal unsafe static int SetTimeout(mpl.NECNPRemoteDisplayInterface* e, int* TimeoutMilliseconds)
	{
		return 46;
	}

	/// <summary>
	/// Leaves the vector untouched, so a caller gets back exactly what it passed in; the host name
	/// and group id getters below behave the same way.
	/// </summary>
	internal unsafe static void GetIPAddresses(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
	}

	internal unsafe static void GetHostnames(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* Hostnames)
	{
	}

	internal unsafe static void GetGroupIds(mpl.NECNPRemoteDisplayInterface* e, std.vector<int>* GroupIds)
	{
	}

	internal unsafe static int UpdateIPAddresses(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	/// <summary>
	/// Returns 0 without keeping WinID anywhere.
	/// </summary>
	internal unsafe static int SetWindowId(mpl.NECNPRemoteDisplayInterface* e, int WinID)
	{
		return 0;
	}

	/// <summary>
	/// Returns 0 and does not write *GroupId, so the caller's value stays as it was.
	/// </summary>
	internal unsafe static int GetGroupId(mpl.NECNPRemoteDisplayInterface* e, std.@string* IPAddress, int* GroupId)
	{
		return 0;
	}

	internal unsafe static int SetVerbose(mpl.NECNPRemoteDisplayInterface* e, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		return 46;
	}

	/// <summary>
	/// SetMode, SetEnabled and Reset return 0 here and change nothing, while GetScreenExtents and
	/// the warping, mesh and image members below return 46.
	/// </summary>
	internal unsafe static int SetMode(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, int Mode)
	{
		return 0;
	}

	internal unsafe static int SetEnabled(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool IsEnabled)
	{
		return 0;
	}

	internal unsafe static int Reset(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int GetScreenExtents(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, int* x0, int* y0, int* x1, int* y1)
	{
		return 46;
	}

	internal unsafe static int SetWarpPoints(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, std.fm* X, std.fm* Y)
	{
		return 46;
	}

	internal unsafe static int SelectPoint(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point)
	{
		return 46;
	}

	internal unsafe static int MovePoint(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point, float x, float y)
	{
		return 46;
	}

	internal unsafe static int ClearPoints(mpl.NECNPRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	/// <summary>
	/// Returns 46 and leaves *supported unwritten.
	/// </summary>
	internal unsafe static int IsWarpingSupported(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, bool* supported)
	{
		return 46;
	}

	internal unsafe static int SetMeshData(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, std.@string* ScreenType, std.fn* ScreenParams, int ScreenTriangleCount, float* ScreenMeshData, std.fo* CameraProjections, std.vector<int>* ProjectorTriangleCount, std.fp* ProjectorCamIds, std.fq* ProjectorMeshData)
	{
		return 46;
	}

	internal unsafe static int SetBlendImage(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, mpl.Image* Image)
	{
		return 46;
	}

	internal unsafe static int SetCameraProjections(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, std.fo* CameraProjections)
	{
		return 46;
	}

	internal unsafe static int SetScreenMesh(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, int ScreenTriangleCount, float* ScreenMeshData)
	{
		return 46;
	}

	internal unsafe static int SetSegmentPoints(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, int NumPoints, float* Positions, int* SegmentNums)
	{
		return 46;
	}

	internal unsafe static int GetScreenImage(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping, int* __unnamed002, byte* __unnamed003)
	{
		return 46;
	}

	internal unsafe static int DisplayImage(mpl.NECNPRemoteDisplayInterface* e, mpl.Image* Image, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping)
	{
		return 46;
	}

	internal unsafe static int SetOption(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* OptionKey, sbyte* Path)
	{
		return 0;
	}

	/// <summary>
	/// Returns 1, a third code beside the 0 and 46 used by the other members; SendFile, GetEnabled
	/// and the process and window members below return 1 as well and write none of their outputs.
	/// </summary>
	internal unsafe static int SaveImage(mpl.NECNPRemoteDisplayInterface* e, mpl.Image* i, sbyte* p)
	{
		return 1;
	}

	internal unsafe static int SendFile(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, sbyte* p, sbyte* s)
	{
		return 1;
	}

	internal unsafe static int GetEnabled(mpl.NECNPRemoteDisplayInterface* e, sbyte* __unnamed000, int* IsEnabled)
	{
		return 1;
	}

	internal unsafe static int LaunchProgram(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, char* p, char* s, int* t, char* u, int* v, [MarshalAs(UnmanagedType.U1)] bool w)
	{
		return 1;
	}

	internal unsafe static int StartProcess(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, char* p, char* s, char* t, int* u)
	{
		return 1;
	}

	internal unsafe static int GetProcessState(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetProcessRunning(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetWindowRect(mpl.NECNPRemoteDisplayInterface* e, sbyte* i, int* p, int* s, int* t, int* u)
	{
		return 1;
	}

	internal unsafe static void PlacementDelete(mpl.NECNPRemoteDisplayInterface* e, mpl.NECNPRemoteDisplayInterface* i)
	{
	}

	/// <summary>
	/// Returns 0 and leaves szResponse exactly as passed.
	/// </summary>
	internal unsafe static int SendCommand(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* szSendString, sbyte* szResponse)
	{
		return 0;
	}

	internal unsafe static int ClearScreen(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	/// <summary>
	/// The drawing, refresh and file transfer members here return 0 without drawing or transferring
	/// anything.
	/// </summary>
	internal unsafe static int DrawRectangle(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, byte* color, int* x1, int* y1, int* x2, int* y2)
	{
		return 0;
	}

	internal unsafe static int DrawText(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, int* x, int* y, byte* Color, sbyte* Msg, int* FontSize, bool* UnderLined)
	{
		return 0;
	}

	internal unsafe static int Refresh(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int UploadFile(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* localFile, sbyte* remoteFile)
	{
		return 0;
	}

	internal unsafe static int DownloadFile(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* localFile, sbyte* remoteFile)
	{
		return 0;
	}

	/// <summary>
	/// Prints through the RemoteDisplayInterface base, relying on it sitting at offset 0 of the
	/// object.
	/// </summary>
	internal unsafe static void PrintSelf(mpl.NECNPRemoteDisplayInterface* e, std.ostream* os, mpl.Indent indent)
	{
		RemoteDisplayInterfacePrintSelf((mpl.RemoteDisplayInterface*)e, os, indent);
	}

	internal unsafe static int CopyRemoteFile(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* SrcFile, sbyte* DestFile)
	{
		return 0;
	}

	internal unsafe static int MoveRemoteFile(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* SrcFile, sbyte* DestFile)
	{
		return 0;
	}

	/// <summary>
	/// Reboot and PowerOff return 46, while RunRemote returns 1.
	/// </summary>
	internal unsafe static int Reboot(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int PowerOff(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int RunRemote(mpl.NECNPRemoteDisplayInterface* e, sbyte* DNSAddress, char* ExeName, char* RemoteArgs)
	{
		return 1;
	}

	/// <summary>
	/// Passes the pointer held in the first 4 bytes of e to delete; e itself is not freed, and the
	/// stored pointer is not cleared.
	/// </summary>
	internal unsafe static void Destroy(std.gf* e)
	{
		delete((void*)*(int*)e);
	}

	/// <summary>
	/// Destroys every string of the vector and frees its buffer, then zeroes the first, last and
	/// end pointers at offsets 12, 16 and 20. With three strings, last is first plus 84, so the
	/// loop runs three times. The zeroed pointers leave an empty vector, so a later Tidy or Buy
	/// finds no buffer to free.
	/// </summary>
	internal unsafe static void Tidy(std.vector<std.@string>* e)
	{
		int result = *(int*)((nint)e + 12);
		// A null first pointer means no buffer was ever bought, so only the zeroing below runs.
		if (result != 0)
		{
			int num = *(int*)((nint)e + 16);
			int num2 = result;
			// Steps in 28-byte strides until it reaches last; slots between last and end never
			// held constructed strings and are not destroyed.
			if (num2 != num)
			{
				do
				{
					StringDestroy((std.@string*)num2);
					num2 = (int)((std.@string*)((nint)num2 + 28));
				}
				while (num2 != num);
			}
			// The buffer is released only after every string in it has been destroyed.
			delete((void*)*(int*)((nint)e + 12));
		}
		*(int*)((nint)e + 12) = 0;
		*(int*)((nint)e + 16) = 0;
		*(int*)((nint)e + 20) = 0;
	}

	/// <summary>
	/// Forwards by pointer cast to the other Destroy overload with the object pointer unchanged.
	/// </summary>
	internal unsafe static void Destroy(mpl.gc* e)
	{
		Destroy((mpl.gd*)e);
	}

	/// <summary>
	/// Writes the three bytes of tuple into every 3-byte entry of the buffer whose pointer is at
	/// offset 8, for the entry count at offset 16. With a count of 2 and tuple 10, 20, 30, the
	/// buffer becomes 10, 20, 30, 10, 20, 30; a count of 0 or less writes nothing.
	/// </summary>
	internal unsafe static void Fill(mpl.eq* e, byte* tuple)
	{
		byte* ptr = (byte*)*(int*)((nint)e + 8);
		int num = 0;
		if (0 < *(int*)((nint)e + 16))
		{
			// The second and third tuple bytes are addressed once outside the loop; only the
			// destination pointer moves.
			byte* ptr2 = (byte*)((nint)tuple + 1);
			byte* ptr3 = (byte*)((nint)tuple + 2);
			do
			{
				*ptr = *tuple;
				ptr[1] = *ptr2;
				ptr[2] = *ptr3;
				ptr = (byte*)((nint)ptr + 3);
				num++;
			}
			while (num < *(int*)((nint)e + 16));
		}
	}

	/// <summary>
	/// Finds the smallest box around every pixel that has any non-zero byte in an image of 3-byte
	/// pixels. Width is read at offset 20, height at 24 and pixel data through the pointer at 8. i1
	/// and j1 end as the inclusive minimum column and row, i2 and j2 as exclusive maximums. In a 4
	/// by 3 image where only column 1 of row 2 is lit, the result is i1 1, j1 2, i2 2, j2 3, and
	/// the return is 1.
	/// </summary>
	internal unsafe static int GetBoundingBox(mpl.Image* e, int* i1, int* j1, int* i2, int* j2)
	{
		*j2 = 0;
		*i2 = 0;
		*i1 = *(int*)((nint)e + 20);
		*j1 = *(int*)((nint)e + 24);
		// The minimums were just seeded with the width and height so any lit pixel lowers them,
		// while the maximums start at 0.
		byte* ptr = (byte*)*(int*)((nint)e + 8);
		int num = 0;
		if (0 < *(int*)((nint)e + 24))
		{
			do
			{
				// num2 counts columns across one row and num counts rows; ptr advances 3 bytes per
				// pixel and never skips, so the data must hold width times height pixels packed
				// with no row padding.
				int num2 = 0;
				if (0 < *(int*)((nint)e + 20))
				{
					do
					{
						// Each of the three bytes is tested on its own with the same updates, so a
						// pixel with only its third byte set still widens the box.
						if (*ptr > 0)
						{
							if (num2 < *i1)
							{
								*i1 = num2;
							}
							if (num < *j1)
							{
								*j1 = num;
							}
							if (num2 > *i2)
							{
								*i2 = num2;
							}
							if (num > *j2)
							{
								*j2 = num;
							}
						}
						if (ptr[1] > 0)
						{
							if (num2 < *i1)
							{
								*i1 = num2;
							}
							if (num < *j1)
							{
								*j1 = num;
							}
							if (num2 > *i2)
							{
								*i2 = num2;
							}
							if (num > *j2)
							{
								*j2 = num;
							}
						}
						if (ptr[2] > 0)
						{
							if (num2 < *i1)
							{
								*i1 = num2;
							}
							if (num < *j1)
							{
								*j1 = num;
							}
							if (num2 > *i2)
							{
								*i2 = num2;
							}
							if (num > *j2)
							{
								*j2 = num;
							}
						}
						ptr = (byte*)((nint)ptr + 3);
						num2++;
					}
					while (num2 < *(int*)((nint)e + 20));
				}
				num++;
			}
			while (num < *(int*)((nint)e + 24));
		}
		*i2 = *i2 + 1;
		*j2 = *j2 + 1;
		// The maximums were just raised by one to make them exclusive. An image with no lit pixel
		// keeps i1 at the width and ends with i2 at 1, so for a width of 1 or more i1 is not below
		// i2 and 0 is returned.
		return (*i1 >= *i2) ? 0 : 1;
	}

	/// <summary>
	/// Copies three foreground bytes into offsets 12, 13 and 14 of e, in the same order as they
	/// appear in Foreground.
	/// </summary>
	internal unsafe static void SetForeground(mpl.gc* e, byte* Foreground)
	{
		*(byte*)((nint)e + 12) = *Foreground;
		*(byte*)((nint)e + 13) = *(Foreground + 1);
		*(byte*)((nint)e + 14) = *(Foreground + 2);
	}

	/// <summary>
	/// 28-byte image header built with the same sequence; the pixel buffer comes later from
	/// Allocate.
	/// </summary>
	internal unsafe static mpl.Image* NewImage()
	{
		mpl.Image* intPtr = (mpl.Image*)@new(28u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.Image* result = ImageConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.Image* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	/// <summary>
	/// Copies an object whose clone_base part lies 96 bytes into it: e points at that part, so e
	/// minus 96 is the whole source. A 100-byte block is copy-constructed from it, and the result
	/// is moved 96 bytes forward so the caller again receives the clone_base part. A null
	/// allocation returns null; a throwing constructor has its storage deleted and the exception
	/// continues.
	/// </summary>
	internal unsafe static boost.exception_detail.clone_base* Clone(boost.exception_detail.clone_impl* e)
	{
		boost.exception_detail.clone_impl* intPtr = (boost.exception_detail.clone_impl*)@new(100u);
		bool flag = false;
		boost.exception_detail.clone_impl* ptr;
		try
		{
			if (intPtr != null)
			{
				ptr = CloneImplConstruct(intPtr, (boost.exception_detail.clone_impl*)((nint)e + -96));
			}
			else
			{
				ptr = null;
			}
			// Set once construction finished, or was skipped for null storage, so the finally
			// block frees nothing on those paths.
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
		// The 96-byte shift is applied only to a real object; shifting null would produce a
		// non-null pointer to nothing.
		if (ptr != null)
		{
			return (boost.exception_detail.clone_base*)((nint)ptr + 96);
		}
		return null;
	}

	/// <summary>
	/// Adds ExitHandlerA to the managed at-exit list; the four exit handlers have empty bodies, so
	/// running them changes nothing.
	/// </summary>
	internal unsafe static void RegisterExitHandlerA()
	{
		_atexit_m(&ExitHandlerA);
	}

	internal unsafe static void RegisterExitHandlerB()
	{
		_atexit_m(&ExitHandlerB);
	}

	internal unsafe static void RegisterExitHandlerC()
	{
		_atexit_m(&ExitHandlerC);
	}

	internal unsafe static void RegisterExitHandlerD()
	{
		_atexit_m(&ExitHandlerD);
	}

	/// <summary>
	/// Stores the pixel count, height at offset 24 times width at offset 20, at offset 16, then
	/// lets the next Allocate overload turn it into a byte count. For 640 by 480, offset 16 gets
	/// 307200 and the next step sets offset 12 to 921600. Width and height have to be set before
	/// this call.
	/// </summary>
	internal unsafe static int Allocate(mpl.Image* e)
	{
		*(int*)((nint)e + 16) = *(int*)((nint)e + 24) * *(int*)((nint)e + 20);
		return Allocate((mpl.eq*)e);
	}

	internal static void ExitHandlerD()
	{
	}

	internal static void ExitHandlerC()
	{
	}

	internal static void ExitHandlerB()
	{
	}

	internal static void ExitHandlerA()
	{
	}

	/// <summary>
	/// Reads the winsock init object pointer at offset 12; when present, WSACleanup runs before the
	/// object is deleted, balancing one WSAStartup. A null pointer skips both steps.
	/// </summary>
	internal unsafe static void Dispose(boost.detail.sp_counted_impl_pd* e)
	{
		boost.asio.detail.winsock_init.do_init* ptr = (boost.asio.detail.winsock_init.do_init*)*(int*)((nint)e + 12);
		if (ptr != null)
		{
			WSACleanup();
			delete(ptr);
		}
	}

	/// <summary>
	/// Returns null for every requested type, so no deleter is ever handed out from here.
	/// </summary>
	internal unsafe static void* GetDeleter(boost.detail.sp_counted_impl_pd* e, type_info* i)
	{
		return null;
	}

	/// <summary>
	/// The byte size at offset 12 is three times the entry count at offset 16, one byte per
	/// channel; the final allocation is delegated to the next overload with that size already in
	/// place.
	/// </summary>
	internal unsafe static int Allocate(mpl.eq* e)
	{
		*(int*)((nint)e + 12) = *(int*)((nint)e + 16) * 3;
		return Allocate((mpl.bh*)e);
	}

	/// <summary>
	/// Same release as Dispose above, taking the init object directly; a null pointer does nothing.
	/// </summary>
	internal unsafe static void DeleteWinsockInit(boost.asio.detail.winsock_init.do_init* x)
	{
		if (x != null)
		{
			WSACleanup();
			delete(x);
		}
	}

	/// <summary>
	/// Gain range 0 to 255 for every channel with return 0; the color-offset range below uses the
	/// same bounds, while the brightness, contrast and input members return 46.
	/// </summary>
	internal unsafe static int GetColorGainRange(mpl.ProjectionDesignProjectorBase* e, int* ColorChannel, int* Min, int* Max)
	{
		*Min = 0;
		*Max = 255;
		return 0;
	}

	internal unsafe static int GetBrightness(mpl.ProjectionDesignProjectorBase* e, int* Value)
	{
		return 46;
	}

	internal unsafe static int SetBrightness(mpl.ProjectionDesignProjectorBase* e, int* Value)
	{
		return 46;
	}

	internal unsafe static int GetBrightnessRange(mpl.ProjectionDesignProjectorBase* e, int* Min, int* Max)
	{
		return 46;
	}

	internal unsafe static int GetContrast(mpl.ProjectionDesignProjectorBase* e, int* Value)
	{
		return 46;
	}

	internal unsafe static int SetContrast(mpl.ProjectionDesignProjectorBase* e, int* Value)
	{
		return 46;
	}

	internal unsafe static int GetContrastRange(mpl.ProjectionDesignProjectorBase* e, int* Min, int* Max)
	{
		return 46;
	}

	internal unsafe static int GetColorOffsetRange(mpl.ProjectionDesignProjectorBase* e, int* ColorChannel, int* Min, int* Max)
	{
		*Min = 0;
		*Max = 255;
		return 0;
	}

	internal unsafe static int SelectInput(mpl.ProjectionDesignProjectorBase* e, int InputID)
	{
		return 46;
	}

	internal unsafe static void PrintSelf(mpl.ProjectionDesignProjectorBase* e, std.ostream* os, mpl.Indent indent)
	{
		ProjectorConnectionPrintSelf((mpl.ProjectorConnection*)e, os, indent);
	}

	/// <summary>
	/// Decodes a zero-terminated 8-bit string with the default ANSI code page; CreateString further
	/// down does the same.
	/// </summary>
	internal unsafe static string ToManagedString(sbyte* u)
	{
		return new string(u);
	}

	/// <summary>
	/// 136-byte socket built with the same sequence; its SetParameter and Open forward to the
	/// TCPCommunication base by pointer cast.
	/// </summary>
	internal unsafe static mpl.TCPSocket3* NewTCPSocket3()
	{
		mpl.TCPSocket3* ptr = (mpl.TCPSocket3*)@new(136u);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				mpl.TCPSocket3* result = TCPSocket3Construct(ptr);
				flag = true;
				return result;
			}
			mpl.TCPSocket3* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
	}

	/// <summary>
	/// Cast-forwarding relies on the TCPCommunication base lying at offset 0 of this object, so the
	/// native call sees a valid base pointer.
	/// </summary>
	internal unsafe static int SetParameter(mpl.TCPSocket3* e, std.@string* param, std.@string* value)
	{
		return TCPCommunicationSetParameter((mpl.TCPCommunication*)e, param, value);
	}

	internal unsafe static int Open(mpl.TCPSocket3* e)
	{
		return TCPCommunicationOpen((mpl.TCPCommunication*)e);
	}

	internal unsafe static void PlacementDelete(mpl.TCPSocket3* e, mpl.TCPSocket3* i)
	{
	}

	/// <summary>
	/// 164-byte object built with the same sequence; its SetParameter, Open and PrintSelf forward
	/// to the SerialPortCommunication base.
	/// </summary>
	internal unsafe static mpl.SerialPortThroughServer* NewSerialPortThroughServer()
	{
		mpl.SerialPortThroughServer* intPtr = (mpl.SerialPortThroughServer*)@new(164u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.SerialPortThroughServer* result = SerialPortThroughServerConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.SerialPortThroughServer* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static int SetParameter(mpl.SerialPortThroughServer* e, std.@string* param, std.@string* value)
	{
		return SerialPortCommunicationSetParameter((mpl.SerialPortCommunication*)e, param, value);
	}

	internal unsafe static int Open(mpl.SerialPortThroughServer* e)
	{
		return SerialPortCommunicationOpen((mpl.SerialPortCommunication*)e);
	}

	internal unsafe static void PlacementDelete(mpl.SerialPortThroughServer* e, mpl.SerialPortThroughServer* i)
	{
	}

	internal unsafe static void PrintSelf(mpl.SerialPortThroughServer* e, std.ostream* os, mpl.Indent indent)
	{
		SerialPortCommunicationPrintSelf((mpl.SerialPortCommunication*)e, os, indent);
	}

	/// <summary>
	/// u is passed straight to the constructor without checks.
	/// </summary>
	internal static mpl.ManagedCommunicationForTCPOrSerialServer CreateManagedCommunicationForTCPOrSerialServer(int u)
	{
		return new mpl.ManagedCommunicationForTCPOrSerialServer(u);
	}

	internal unsafe static void InitializeGenericCategory6()
	{
		GenericCategory6 = GenericCategory();
	}

	internal unsafe static void InitializeSystemCategory4()
	{
		SystemCategory4 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory5()
	{
		SystemCategory5 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory6()
	{
		SystemCategory6 = SystemCategory();
	}

	internal unsafe static void InitializeGenericCategory7()
	{
		GenericCategory7 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory8()
	{
		GenericCategory8 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory9()
	{
		GenericCategory9 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory10()
	{
		GenericCategory10 = GenericCategory();
	}

	/// <summary>
	/// 68-byte display interface built with the same sequence.
	/// </summary>
	internal unsafe static mpl.SocketRemoteDisplayInterface* NewSocketRemoteDisplayInterface()
	{
		mpl.SocketRemoteDisplayInterface* intPtr = (mpl.SocketRemoteDisplayInterface*)@new(68u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.SocketRemoteDisplayInterface* result = SocketRemoteDisplayInterfaceConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.SocketRemoteDisplayInterface* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void Release(mpl.SocketRemoteDisplayInterface* e)
	{
	}

	internal unsafe static int GetStream(mpl.SocketRemoteDisplayInterface* e, std.bf** stream, sbyte* DNSAddress)
	{
		return 46;
	}

	/// <summary>
	/// Unlike the 80-byte interface above, this type returns 46 from the callback, window id, mode,
	/// enabled and option members.
	/// </summary>
	internal unsafe static int SetCommunicationProblemCallback(mpl.SocketRemoteDisplayInterface* e, SDTCommunicationProblemCallback* Callback)
	{
		return 46;
	}

	internal unsafe static int SetTimeout(mpl.SocketRemoteDisplayInterface* e, int* TimeoutMilliseconds)
	{
		return 46;
	}

	internal unsafe static void GetIPAddresses(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
	}

	internal unsafe static void GetHostnames(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* Hostnames)
	{
	}

	internal unsafe static void GetGroupIds(mpl.SocketRemoteDisplayInterface* e, std.vector<int>* GroupIds)
	{
	}

	internal unsafe static int SetWindowId(mpl.SocketRemoteDisplayInterface* e, int WinID)
	{
		return 46;
	}

	internal unsafe static int GetGroupId(mpl.SocketRemoteDisplayInterface* e, std.@string* IPAddress, int* GroupId)
	{
		return 0;
	}

	internal unsafe static int SetVerbose(mpl.SocketRemoteDisplayInterface* e, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		return 46;
	}

	internal unsafe static int SetMode(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, int Mode)
	{
		return 46;
	}

	internal unsafe static int SetEnabled(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool IsEnabled)
	{
		return 46;
	}

	/// <summary>
	/// Reset and GetGroupId return 0 without side effects or writes.
	/// </summary>
	internal unsafe static int Reset(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int GetScreenExtents(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, int* x0, int* y0, int* x1, int* y1)
	{
		return 46;
	}

	internal unsafe static int SetWarpPoints(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, std.fm* X, std.fm* Y)
	{
		return 46;
	}

	internal unsafe static int SelectPoint(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point)
	{
		return 46;
	}

	internal unsafe static int MovePoint(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point, float x, float y)
	{
		return 46;
	}

	internal unsafe static int ClearPoints(mpl.SocketRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	internal unsafe static int IsWarpingSupported(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, bool* supported)
	{
		return 46;
	}

	internal unsafe static int SetMeshData(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, std.@string* ScreenType, std.fn* ScreenParams, int ScreenTriangleCount, float* ScreenMeshData, std.fo* CameraProjections, std.vector<int>* ProjectorTriangleCount, std.fp* ProjectorCamIds, std.fq* ProjectorMeshData)
	{
		return 46;
	}

	internal unsafe static int SetBlendImage(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, mpl.Image* Image)
	{
		return 46;
	}

	internal unsafe static int SetCameraProjections(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, std.fo* CameraProjections)
	{
		return 46;
	}

	internal unsafe static int SetScreenMesh(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, int ScreenTriangleCount, float* ScreenMeshData)
	{
		return 46;
	}

	internal unsafe static int SetSegmentPoints(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, int NumPoints, float* Positions, int* SegmentNums)
	{
		return 46;
	}

	internal unsafe static int GetScreenImage(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping, int* __unnamed002, byte* __unnamed003)
	{
		return 46;
	}

	internal unsafe static int DisplayImage(mpl.SocketRemoteDisplayInterface* e, mpl.Image* Image, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping)
	{
		return 46;
	}

	internal unsafe static int SetOption(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* OptionKey, sbyte* Path)
	{
		return 46;
	}

	internal unsafe static int SaveImage(mpl.SocketRemoteDisplayInterface* e, mpl.Image* i, sbyte* p)
	{
		return 1;
	}

	internal unsafe static int SendFile(mpl.SocketRemoteDisplayInterface* e, sbyte* i, sbyte* p, sbyte* s)
	{
		return 1;
	}

	internal unsafe static int GetEnabled(mpl.SocketRemoteDisplayInterface* e, sbyte* __unnamed000, int* IsEnabled)
	{
		return 1;
	}

	internal unsafe static int LaunchProgram(mpl.SocketRemoteDisplayInterface* e, sbyte* i, char* p, char* s, int* t, char* u, int* v, [MarshalAs(UnmanagedType.U1)] bool w)
	{
		return 1;
	}

	internal unsafe static int StartProcess(mpl.SocketRemoteDisplayInterface* e, sbyte* i, char* p, char* s, char* t, int* u)
	{
		return 1;
	}

	internal unsafe static int GetProcessState(mpl.SocketRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetProcessRunning(mpl.SocketRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetWindowRect(mpl.SocketRemoteDisplayInterface* e, sbyte* i, int* p, int* s, int* t, int* u)
	{
		return 1;
	}

	internal unsafe static void PlacementDelete(mpl.SocketRemoteDisplayInterface* e, mpl.SocketRemoteDisplayInterface* i)
	{
	}

	/// <summary>
	/// 88-byte display interface built with the same sequence.
	/// </summary>
	internal unsafe static mpl.WindowsRemoteDisplayInterface* NewWindowsRemoteDisplayInterface()
	{
		mpl.WindowsRemoteDisplayInterface* intPtr = (mpl.WindowsRemoteDisplayInterface*)@new(88u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.WindowsRemoteDisplayInterface* result = WindowsRemoteDisplayInterfaceConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.WindowsRemoteDisplayInterface* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void Release(mpl.WindowsRemoteDisplayInterface* e)
	{
	}

	internal unsafe static int GetStream(mpl.WindowsRemoteDisplayInterface* e, std.bf** stream, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int SetCommunicationProblemCallback(mpl.WindowsRemoteDisplayInterface* e, SDTCommunicationProblemCallback* Callback)
	{
		return 46;
	}

	internal unsafe static int SetTimeout(mpl.WindowsRemoteDisplayInterface* e, int* TimeoutMilliseconds)
	{
		return 46;
	}

	internal unsafe static void GetIPAddresses(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
	}

	internal unsafe static void GetHostnames(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* Hostnames)
	{
	}

	internal unsafe static void GetGroupIds(mpl.WindowsRemoteDisplayInterface* e, std.vector<int>* GroupIds)
	{
	}

	internal unsafe static int SetWindowId(mpl.WindowsRemoteDisplayInterface* e, int WinID)
	{
		return 46;
	}

	internal unsafe static int GetGroupId(mpl.WindowsRemoteDisplayInterface* e, std.@string* IPAddress, int* GroupId)
	{
		return 0;
	}

	internal unsafe static int SetVerbose(mpl.WindowsRemoteDisplayInterface* e, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		return 46;
	}

	internal unsafe static int SetMode(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, int Mode)
	{
		return 46;
	}

	internal unsafe static int SetEnabled(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool IsEnabled)
	{
		return 46;
	}

	internal unsafe static int Reset(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int GetScreenExtents(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, int* x0, int* y0, int* x1, int* y1)
	{
		return 46;
	}

	internal unsafe static int SetWarpPoints(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, std.fm* X, std.fm* Y)
	{
		return 46;
	}

	internal unsafe static int SelectPoint(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point)
	{
		return 46;
	}

	internal unsafe static int MovePoint(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point, float x, float y)
	{
		return 46;
	}

	internal unsafe static int ClearPoints(mpl.WindowsRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	internal unsafe static int IsWarpingSupported(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, bool* supported)
	{
		return 46;
	}

	internal unsafe static int SetMeshData(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, std.@string* ScreenType, std.fn* ScreenParams, int ScreenTriangleCount, float* ScreenMeshData, std.fo* CameraProjections, std.vector<int>* ProjectorTriangleCount, std.fp* ProjectorCamIds, std.fq* ProjectorMeshData)
	{
		return 46;
	}

	internal unsafe static int SetBlendImage(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, mpl.Image* Image)
	{
		return 46;
	}

	internal unsafe static int SetCameraProjections(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, std.fo* CameraProjections)
	{
		return 46;
	}

	internal unsafe static int SetScreenMesh(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, int ScreenTriangleCount, float* ScreenMeshData)
	{
		return 46;
	}

	internal unsafe static int SetSegmentPoints(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, int NumPoints, float* Positions, int* SegmentNums)
	{
		return 46;
	}

	internal unsafe static int GetScreenImage(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping, int* __unnamed002, byte* __unnamed003)
	{
		return 46;
	}

	internal unsafe static int DisplayImage(mpl.WindowsRemoteDisplayInterface* e, mpl.Image* Image, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping)
	{
		return 46;
	}

	internal unsafe static int SetOption(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* OptionKey, sbyte* Path)
	{
		return 46;
	}

	internal unsafe static int SaveImage(mpl.WindowsRemoteDisplayInterface* e, mpl.Image* i, sbyte* p)
	{
		return 1;
	}

	internal unsafe static int GetEnabled(mpl.WindowsRemoteDisplayInterface* e, sbyte* DNSAddress, int* IsEnabled)
	{
		return 1;
	}

	internal unsafe static void PlacementDelete(mpl.WindowsRemoteDisplayInterface* e, mpl.WindowsRemoteDisplayInterface* i)
	{
	}

	/// <summary>
	/// True when DNSAddress equals the local host name or the text of one of the addresses that
	/// name resolves to. Matching is whole-string and case-sensitive, so a name in other case, or a
	/// loopback address the host entry does not list, gives false. A resolution failure in
	/// Dns.GetHostEntry is not caught and reaches the caller.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLocalHost(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		string address = ToManagedString(DNSAddress);
		string hostName = Dns.GetHostName();
		// The name is checked first, so a match needs no DNS lookup.
		if (string.Compare(address, hostName) == 0)
		{
			return true;
		}
		IPAddress[] addressList = Dns.GetHostEntry(hostName).AddressList;
		for (int num = 0; num < addressList.Length; num++)
		{
			// IPv4 and IPv6 entries alike are compared through their ToString text.
			if (string.Compare(address, addressList[num].ToString()) == 0)
			{
				return true;
			}
		}
		return false;
	}

	internal unsafe static void PrintSelf(mpl.SocketRemoteDisplayInterface* e, std.ostream* os, mpl.Indent indent)
	{
		RemoteDisplayInterfacePrintSelf((mpl.RemoteDisplayInterface*)e, os, indent);
	}

	internal unsafe static int Reboot(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int PowerOff(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int RunRemote(mpl.SocketRemoteDisplayInterface* e, sbyte* DNSAddress, char* ExeName, char* RemoteArgs)
	{
		return 1;
	}

	/// <summary>
	/// Frees the GCHandle stored as an int in the first 4 bytes of e and zeroes the slot; GetTarget
	/// must not be called on the slot afterwards, since 0 is no valid handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void Free(gcroot<BinaryWriter>* e)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the int slot and casts its target; a slot holding another type
	/// makes the cast throw.
	/// </summary>
	internal unsafe static BinaryWriter GetTarget(gcroot<BinaryWriter>* e)
	{
		return (BinaryWriter)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	internal unsafe static BinaryReader GetTarget(gcroot<BinaryReader>* e)
	{
		return (BinaryReader)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// Sets up an empty buffer for _Capacity strings. All three pointers are zeroed first, so a
	/// throw leaves an empty vector. Capacity 0 returns false with no allocation; above 153391689,
	/// ThrowLengthError runs, since 153391689 strings of 28 bytes take 4294967292 bytes, the most
	/// that fits in 32 bits. For capacity 3, first and last get the new buffer and end is first
	/// plus 84.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Buy(std.vector<std.@string>* e, uint _Capacity)
	{
		*(int*)((nint)e + 12) = 0;
		*(int*)((nint)e + 16) = 0;
		*(int*)((nint)e + 20) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		if (_Capacity > 153391689u)
		{
			ThrowLengthError();
		}
		// The allocator lives at offset 8, just before the three pointers at 12, 16 and 20.
		std.@string* result = AllocatorAllocate((std.allocator<std.@string>*)((nint)e + 8), _Capacity);
		*(int*)((nint)e + 12) = (int)result;
		*(int*)((nint)e + 16) = (int)result;
		*(int*)((nint)e + 20) = (int)((int)_Capacity * 28 + (nint)result);
		return true;
	}

	/// <summary>
	/// 8-byte wrapper built with the same sequence.
	/// </summary>
	internal unsafe static mpl.SocketRemoteDisplayInterfaceWrapper* NewSocketRemoteDisplayInterfaceWrapper()
	{
		mpl.SocketRemoteDisplayInterfaceWrapper* intPtr = (mpl.SocketRemoteDisplayInterfaceWrapper*)@new(8u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.SocketRemoteDisplayInterfaceWrapper* result = SocketRemoteDisplayInterfaceWrapperConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.SocketRemoteDisplayInterfaceWrapper* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal static mpl.SocketReachabilityChecker CreateSocketReachabilityChecker()
	{
		return new mpl.SocketReachabilityChecker();
	}

	/// <summary>
	/// With v true, closing the NetworkStream also closes the socket; with false the socket stays
	/// open after the stream is closed.
	/// </summary>
	internal static NetworkStream CreateNetworkStream(Socket u, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		return new NetworkStream(u, v);
	}

	/// <summary>
	/// Writers and readers built by these factories wrap the given stream and dispose it when they
	/// are disposed.
	/// </summary>
	internal static BinaryWriter CreateBinaryWriter(NetworkStream u)
	{
		return new BinaryWriter(u);
	}

	internal static BinaryReader CreateBinaryReader(NetworkStream u)
	{
		return new BinaryReader(u);
	}

	internal unsafe static string CreateString(sbyte* u)
	{
		return new string(u);
	}

	internal static BinaryWriter CreateFileBinaryWriter(FileStream u)
	{
		return new BinaryWriter(u);
	}

	/// <summary>
	/// u is the interval in milliseconds; the timer is created stopped and must be enabled before
	/// it fires.
	/// </summary>
	internal static System.Timers.Timer CreateTimer(int u)
	{
		return new System.Timers.Timer(u);
	}

	/// <summary>
	/// Wraps the function pointer u in a managed delegate through a lambda that captures it; each
	/// invocation passes the IAsyncResult on to u.
	/// </summary>
	internal unsafe static AsyncCallback CreateAsyncCallback(delegate*<System.IAsyncResult, void> u)
	{
		return new AsyncCallback(Result => u(Result));
	}

	/// <summary>
	/// Returns e without copying anything from i.
	/// </summary>
	internal unsafe static mpl.StringUtil* Assign(mpl.StringUtil* e, mpl.StringUtil* i)
	{
		return e;
	}

	internal static StringBuilder CreateStringBuilder()
	{
		return new StringBuilder();
	}

	/// <summary>
	/// Binds a fresh IPv4 TCP socket to port 0 on all interfaces so the system picks an unused
	/// port, reads that port from the bound endpoint and closes the socket. The port is free again
	/// once the socket closes, so another socket can take it before the caller binds to it.
	/// </summary>
	internal static int GetFreeTcpPort()
	{
		Socket socket = CreateSocket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		IPEndPoint localEP = CreateIPEndPoint(IPAddress.Any, 0);
		socket.Bind(localEP);
		int port = ((IPEndPoint)socket.LocalEndPoint).Port;
		socket.Close();
		return port;
	}

	internal unsafe static Mutex GetTarget(gcroot<Mutex>* e)
	{
		return (Mutex)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// u is initiallyOwned: true makes the calling thread the owner at once.
	/// </summary>
	internal static Mutex CreateMutex([MarshalAs(UnmanagedType.U1)] bool u)
	{
		return new Mutex(u);
	}

	/// <summary>
	/// u is the initial state: true creates the event already signaled.
	/// </summary>
	internal static ManualResetEvent CreateManualResetEvent([MarshalAs(UnmanagedType.U1)] bool u)
	{
		return new ManualResetEvent(u);
	}

	internal static object CreateObject()
	{
		return new object();
	}

	internal static Process CreateProcess()
	{
		return new Process();
	}

	/// <summary>
	/// Wraps the 8-bit message in a plain Exception; CreateExceptionFromMessage below does the
	/// same.
	/// </summary>
	internal unsafe static Exception CreateException(sbyte* u)
	{
		return new Exception(new string(u));
	}

	/// <summary>
	/// Writes the same offset-8 port slot as SetPort.
	/// </summary>
	internal unsafe static void AssignPort(mpl.TCPSocket* e, int* _arg)
	{
		*(int*)((nint)e + 8) = *_arg;
	}

	internal unsafe static void PrintSelf(mpl.TCPSocket* e, std.ostream* os, mpl.Indent indent)
	{
		ObjectPrintSelf((mpl.Object*)e, os, indent);
	}

	/// <summary>
	/// Shuts down and closes the managed socket held through the handle slot at offset 48, then
	/// clears that handle's target. Any other exception, including the one from a handle whose
	/// target is already null, is swallowed, so Close returns 0 in every case and a second Close
	/// has no effect.
	/// </summary>
	internal unsafe static int Close(mpl.TCPSocket* e)
	{
		try
		{
			try
			{
				GetTarget((gcroot<Socket>*)((nint)e + 48)).Shutdown(SocketShutdown.Both);
			}
			catch (SocketException)
			{
				// A socket that is not connected cannot be shut down; it is closed all the same.
			}
			GetTarget((gcroot<Socket>*)((nint)e + 48)).Close();
			// Only the target changes; the GCHandle stays allocated, so the slot can take a new
			// socket later.
			SetTarget((gcroot<Socket>*)((nint)e + 48), null);
		}
		catch (Exception)
		{
		}
		return 0;
	}

	/// <summary>
	/// Reuses the existing handle and swaps its target, so the handle value stored in the slot
	/// never changes.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static gcroot<Socket>* SetTarget(gcroot<Socket>* e, Socket t)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)e));
		handle.Target = t;
		return e;
	}

	internal unsafe static Socket GetTarget(gcroot<Socket>* e)
	{
		return (Socket)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// Sets bit 2048 and clears the rest of the 3584 mask in the stream's format flags, 3584 being
	/// 2048, 1024 and 512 together; returns the same pointer so calls can chain.
	/// </summary>
	internal unsafe static std.ios_base* Hex(std.ios_base* _Iosbase)
	{
		IosSetf(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// 136-byte socket built with the same sequence, with the same TCPCommunication forwarding as
	/// the third socket type.
	/// </summary>
	internal unsafe static mpl.TCPSocket2* NewTCPSocket2()
	{
		mpl.TCPSocket2* intPtr = (mpl.TCPSocket2*)@new(136u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.TCPSocket2* result = TCPSocket2Construct(intPtr);
				flag = true;
				return result;
			}
			mpl.TCPSocket2* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static int SetParameter(mpl.TCPSocket2* e, std.@string* param, std.@string* value)
	{
		return TCPCommunicationSetParameter((mpl.TCPCommunication*)e, param, value);
	}

	internal unsafe static int Open(mpl.TCPSocket2* e)
	{
		return TCPCommunicationOpen((mpl.TCPCommunication*)e);
	}

	internal unsafe static void PlacementDelete(mpl.TCPSocket2* e, mpl.TCPSocket2* i)
	{
	}

	internal unsafe static void PrintSelf(mpl.TCPSocket2* e, std.ostream* os, mpl.Indent indent)
	{
		TCPCommunicationPrintSelf((mpl.TCPCommunication*)e, os, indent);
	}

	/// <summary>
	/// Completes an asynchronous connect; AsyncState must be the SocketData that started it. An
	/// exception from EndConnect is stored in m_Exception instead of escaping on the completion
	/// thread, and the connect event is signaled in both cases, so the waiting thread wakes and has
	/// to check m_Exception. A null event means nobody is signaled.
	/// </summary>
	internal static void ConnectCallback(System.IAsyncResult Result)
	{
		mpl.SocketData socketData = (mpl.SocketData)Result.AsyncState;
		try
		{
			socketData.m_Socket.EndConnect(Result);
		}
		catch (Exception exception)
		{
			socketData.m_Exception = exception;
		}
		EventWaitHandle connectEvent = socketData.m_ConnectEvent;
		if (connectEvent != null)
		{
			connectEvent.Set();
		}
	}

	/// <summary>
	/// Completes an asynchronous send the same way: the byte count goes to m_ReturnVal on success,
	/// and on failure m_ReturnVal keeps its earlier value while m_Exception holds the error. The
	/// send event is signaled either way.
	/// </summary>
	internal static void SendCallback(System.IAsyncResult Result)
	{
		mpl.SocketData socketData = (mpl.SocketData)Result.AsyncState;
		try
		{
			socketData.m_ReturnVal = socketData.m_Socket.EndSend(Result);
		}
		catch (Exception exception)
		{
			socketData.m_Exception = exception;
		}
		EventWaitHandle sendEvent = socketData.m_SendEvent;
		if (sendEvent != null)
		{
			sendEvent.Set();
		}
	}

	/// <summary>
	/// Same handle release as the other Free overloads: free the handle, then zero the slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void Free(gcroot<mpl.SocketData>* e)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Free();
		*(int*)e = 0;
	}

	internal unsafe static mpl.SocketData GetTarget(gcroot<mpl.SocketData>* e)
	{
		return (mpl.SocketData)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// Same release for this slot type: free the handle in the first 4 bytes, then zero them.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void Free(ih* e)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// 8-byte wrapper built with the same sequence.
	/// </summary>
	internal unsafe static mpl.TCPSocket2Wrapper* NewTCPSocket2Wrapper()
	{
		mpl.TCPSocket2Wrapper* intPtr = (mpl.TCPSocket2Wrapper*)@new(8u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.TCPSocket2Wrapper* result = TCPSocket2WrapperConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.TCPSocket2Wrapper* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal static mpl.SocketData CreateSocketData()
	{
		return new mpl.SocketData();
	}

	/// <summary>
	/// u is the initial signaled state and v chooses automatic or manual reset.
	/// </summary>
	internal static EventWaitHandle CreateEventWaitHandle([MarshalAs(UnmanagedType.U1)] bool u, EventResetMode v)
	{
		return new EventWaitHandle(u, v);
	}

	internal unsafe static void PrintSelf(mpl.TCPSocket3* e, std.ostream* os, mpl.Indent indent)
	{
		TCPCommunicationPrintSelf((mpl.TCPCommunication*)e, os, indent);
	}

	/// <summary>
	/// A 4-byte object whose only content is a GCHandle with no target: instead of a native
	/// constructor, the handle is allocated here and its value written to the first 4 bytes, as
	/// Construct does for a string slot. If GCHandle.Alloc throws, flag stays false and the storage
	/// is deleted.
	/// </summary>
	internal unsafe static mpl.ManagedCommunicationForTCPOrSerialServerWrapper* NewManagedCommunicationForTCPOrSerialServerWrapper()
	{
		mpl.ManagedCommunicationForTCPOrSerialServerWrapper* intPtr = (mpl.ManagedCommunicationForTCPOrSerialServerWrapper*)@new(4u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				*(int*)intPtr = (int)(IntPtr)GCHandle.Alloc(null);
				flag = true;
				return intPtr;
			}
			mpl.ManagedCommunicationForTCPOrSerialServerWrapper* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void InitializeGenericCategory11()
	{
		GenericCategory11 = GenericCategory();
	}

	internal unsafe static void InitializeSystemCategory7()
	{
		SystemCategory7 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory8()
	{
		SystemCategory8 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory9()
	{
		SystemCategory9 = SystemCategory();
	}

	internal unsafe static void InitializeGenericCategory12()
	{
		GenericCategory12 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory13()
	{
		GenericCategory13 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory14()
	{
		GenericCategory14 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory15()
	{
		GenericCategory15 = GenericCategory();
	}

	/// <summary>
	/// 60-byte display interface built with the same sequence.
	/// </summary>
	internal unsafe static mpl.VistaRemoteDisplayInterface* NewVistaRemoteDisplayInterface()
	{
		mpl.VistaRemoteDisplayInterface* intPtr = (mpl.VistaRemoteDisplayInterface*)@new(60u);
		bool flag = false;
		try
		{
			if (intPtr != null)
			{
				mpl.VistaRemoteDisplayInterface* result = VistaRemoteDisplayInterfaceConstruct(intPtr);
				flag = true;
				return result;
			}
			mpl.VistaRemoteDisplayInterface* result2 = null;
			flag = true;
			return result2;
		}
		finally
		{
			if (!flag)
			{
				delete(intPtr);
			}
		}
	}

	internal unsafe static void Release(mpl.VistaRemoteDisplayInterface* e)
	{
	}

	internal unsafe static int GetStream(mpl.VistaRemoteDisplayInterface* e, std.bf** stream, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int SetCommunicationProblemCallback(mpl.VistaRemoteDisplayInterface* e, SDTCommunicationProblemCallback* Callback)
	{
		return 46;
	}

	internal unsafe static int SetTimeout(mpl.VistaRemoteDisplayInterface* e, int* TimeoutMilliseconds)
	{
		return 46;
	}

	internal unsafe static void GetIPAddresses(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
	}

	internal unsafe static void GetHostnames(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* Hostnames)
	{
	}

	internal unsafe static void GetGroupIds(mpl.VistaRemoteDisplayInterface* e, std.vector<int>* GroupIds)
	{
	}

	internal unsafe static int UpdateIPAddresses(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	internal unsafe static int SetWindowId(mpl.VistaRemoteDisplayInterface* e, int WinID)
	{
		return 46;
	}

	internal unsafe static int GetGroupId(mpl.VistaRemoteDisplayInterface* e, std.@string* IPAddress, int* GroupId)
	{
		return 0;
	}

	internal unsafe static int SetVerbose(mpl.VistaRemoteDisplayInterface* e, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		return 46;
	}

	internal unsafe static int SetMode(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, int Mode)
	{
		return 46;
	}

	internal unsafe static int SetEnabled(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool IsEnabled)
	{
		return 46;
	}

	internal unsafe static int Reset(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int GetScreenExtents(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, int* x0, int* y0, int* x1, int* y1)
	{
		return 46;
	}

	internal unsafe static int SetWarpPoints(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, std.fm* X, std.fm* Y)
	{
		return 46;
	}

	internal unsafe static int SelectPoint(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point)
	{
		return 46;
	}

	internal unsafe static int MovePoint(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses, int point, float x, float y)
	{
		return 46;
	}

	internal unsafe static int ClearPoints(mpl.VistaRemoteDisplayInterface* e, std.vector<std.@string>* IPAddresses)
	{
		return 46;
	}

	internal unsafe static int IsWarpingSupported(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, bool* supported)
	{
		return 46;
	}

	internal unsafe static int SetMeshData(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, std.@string* ScreenType, std.fn* ScreenParams, int ScreenTriangleCount, float* ScreenMeshData, std.fo* CameraProjections, std.vector<int>* ProjectorTriangleCount, std.fp* ProjectorCamIds, std.fq* ProjectorMeshData)
	{
		return 46;
	}

	internal unsafe static int SetBlendImage(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, mpl.Image* Image)
	{
		return 46;
	}

	internal unsafe static int SetCameraProjections(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, std.fo* CameraProjections)
	{
		return 46;
	}

	internal unsafe static int SetScreenMesh(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, int ScreenTriangleCount, float* ScreenMeshData)
	{
		return 46;
	}

	internal unsafe static int SetSegmentPoints(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, int NumPoints, float* Positions, int* SegmentNums)
	{
		return 46;
	}

	internal unsafe static int GetScreenImage(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping, int* __unnamed002, byte* __unnamed003)
	{
		return 46;
	}

	internal unsafe static int DisplayImage(mpl.VistaRemoteDisplayInterface* e, mpl.Image* Image, sbyte* DNSAddress, [MarshalAs(UnmanagedType.U1)] bool performSDKWarping)
	{
		return 46;
	}

	internal unsafe static int SetOption(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* OptionKey, sbyte* Path)
	{
		return 46;
	}

	internal unsafe static int SaveImage(mpl.VistaRemoteDisplayInterface* e, mpl.Image* i, sbyte* p)
	{
		return 1;
	}

	internal unsafe static int SendFile(mpl.VistaRemoteDisplayInterface* e, sbyte* i, sbyte* p, sbyte* s)
	{
		return 1;
	}

	internal unsafe static int GetEnabled(mpl.VistaRemoteDisplayInterface* e, sbyte* __unnamed000, int* IsEnabled)
	{
		return 1;
	}

	internal unsafe static int LaunchProgram(mpl.VistaRemoteDisplayInterface* e, sbyte* i, char* p, char* s, int* t, char* u, int* v, [MarshalAs(UnmanagedType.U1)] bool w)
	{
		return 1;
	}

	internal unsafe static int StartProcess(mpl.VistaRemoteDisplayInterface* e, sbyte* i, char* p, char* s, char* t, int* u)
	{
		return 1;
	}

	internal unsafe static int GetProcessState(mpl.VistaRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetProcessRunning(mpl.VistaRemoteDisplayInterface* e, sbyte* i, int* p, bool* s)
	{
		return 1;
	}

	internal unsafe static int GetWindowRect(mpl.VistaRemoteDisplayInterface* e, sbyte* i, int* p, int* s, int* t, int* u)
	{
		return 1;
	}

	internal unsafe static void PlacementDelete(mpl.VistaRemoteDisplayInterface* e, mpl.VistaRemoteDisplayInterface* i)
	{
	}

	/// <summary>
	/// Drawing and file members on this type return 0 and do nothing.
	/// </summary>
	internal unsafe static int ClearScreen(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int DrawRectangle(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, byte* color, int* x1, int* y1, int* x2, int* y2)
	{
		return 0;
	}

	internal unsafe static int DrawText(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, int* x, int* y, byte* Color, sbyte* Msg, int* FontSize, bool* UnderLined)
	{
		return 0;
	}

	/// <summary>
	/// Always false, unlike the socket interface's IsLocalHost, which compares against the local
	/// name and addresses.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLocalHost(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return false;
	}

	internal unsafe static int Refresh(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 0;
	}

	internal unsafe static int UploadFile(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* localFile, sbyte* remoteFile)
	{
		return 0;
	}

	internal unsafe static int DownloadFile(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* localFile, sbyte* remoteFile)
	{
		return 0;
	}

	internal unsafe static void PrintSelf(mpl.VistaRemoteDisplayInterface* e, std.ostream* os, mpl.Indent indent)
	{
		RemoteDisplayInterfacePrintSelf((mpl.RemoteDisplayInterface*)e, os, indent);
	}

	internal unsafe static int CopyRemoteFile(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* SrcFile, sbyte* DestFile)
	{
		return 0;
	}

	internal unsafe static int MoveRemoteFile(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, sbyte* SrcFile, sbyte* DestFile)
	{
		return 0;
	}

	internal unsafe static int Reboot(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int PowerOff(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress)
	{
		return 46;
	}

	internal unsafe static int RunRemote(mpl.VistaRemoteDisplayInterface* e, sbyte* DNSAddress, char* ExeName, char* RemoteArgs)
	{
		return 1;
	}

	internal static UdpClient CreateUdpClient()
	{
		return new UdpClient();
	}

	/// <summary>
	/// Same construction and string decoding as CreateFTPClient.
	/// </summary>
	internal unsafe static EnterpriseDT.Net.Ftp.FTPClient CreateRemoteFTPClient(sbyte* u)
	{
		return new EnterpriseDT.Net.Ftp.FTPClient(new string(u));
	}

	internal unsafe static void InitializeGenericCategory16()
	{
		GenericCategory16 = GenericCategory();
	}

	internal unsafe static void InitializeSystemCategory10()
	{
		SystemCategory10 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory11()
	{
		SystemCategory11 = SystemCategory();
	}

	internal unsafe static void InitializeSystemCategory12()
	{
		SystemCategory12 = SystemCategory();
	}

	internal unsafe static void InitializeGenericCategory17()
	{
		GenericCategory17 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory18()
	{
		GenericCategory18 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory19()
	{
		GenericCategory19 = GenericCategory();
	}

	internal unsafe static void InitializeGenericCategory20()
	{
		GenericCategory20 = GenericCategory();
	}

	internal unsafe static void PrintSelf(mpl.WindowsRemoteDisplayInterface* e, std.ostream* os, mpl.Indent indent)
	{
		RemoteDisplayInterfacePrintSelf((mpl.RemoteDisplayInterface*)e, os, indent);
	}

	/// <summary>
	/// Makes e hold copies of the strings in _Right, choosing one of three paths by size. If _Right
	/// has no more strings than e, they are assigned over e's first ones and the surplus is
	/// destroyed. If it has more but e's capacity suffices, e's strings are assigned and the rest
	/// copy-constructed after them. Otherwise e is emptied and a buffer of exactly the needed size
	/// is bought. Assigning e to itself changes nothing.
	/// </summary>
	internal unsafe static std.vector<std.@string>* Assign(std.vector<std.@string>* e, std.vector<std.@string>* _Right)
	{
		if ((nint)e != (nint)_Right)
		{
			int num = *(int*)((nint)_Right + 16);
			int num2 = *(int*)((nint)_Right + 12);
			// Counts come from byte distances divided by the 28-byte string size; a distance of 84
			// bytes gives 3.
			int num3 = (num - num2) / 28;
			// An empty source clears e through VectorClear and keeps no strings.
			if (num3 == 0)
			{
				VectorClear(e);
			}
			else
			{
				int num4 = *(int*)((nint)e + 16);
				int num5 = *(int*)((nint)e + 12);
				int num6 = (num4 - num5) / 28;
				// Example: e has 5 strings and _Right has 3; three are assigned, e's last two are
				// destroyed, and last becomes first plus 84.
				if ((uint)num3 <= (uint)num6)
				{
					// CopyStrings returns the end of the assigned range, which is where
					// destruction of e's surplus strings starts.
					std.@string* ptr = CopyStrings((std.@string*)num2, (std.@string*)num, (std.@string*)num5);
					std.@string* ptr2 = (std.@string*)*(int*)((nint)e + 16);
					std.@string* ptr3 = ptr;
					if ((nint)ptr != (nint)ptr2)
					{
						do
						{
							StringDestroy(ptr3);
							ptr3 = (std.@string*)((nint)ptr3 + 28);
						}
						while ((nint)ptr3 != (nint)ptr2);
					}
					*(int*)((nint)e + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 28 * 28 + *(int*)((nint)e + 12);
				}
				else
				{
					int num7;
					// A vector with no buffer has capacity 0, which forces the reallocation path.
					if (num5 == 0)
					{
						num7 = 0;
					}
					else
					{
						num7 = (*(int*)((nint)e + 20) - num5) / 28;
					}
					// Example: e holds 2 strings with room for 4 and _Right has 3; two are
					// assigned in place and the third is copy-constructed into the raw slot after
					// e's last.
					if ((uint)num3 <= (uint)num7)
					{
						int num8 = *(int*)((nint)_Right + 12);
						// num9 marks the first source string that has no constructed counterpart
						// in e.
						int num9 = num6 * 28 + num8;
						CopyStrings((std.@string*)num8, (std.@string*)num9, (std.@string*)num5);
						*(int*)((nint)e + 16) = VectorUninitializedCopy(e, num9, *(int*)((nint)_Right + 16), *(int*)((nint)e + 16));
					}
					else
					{
						// The existing strings are destroyed before their buffer is deleted, in
						// the same order Tidy uses.
						if (num5 != 0)
						{
							std.@string* ptr4 = (std.@string*)num4;
							std.@string* ptr5 = (std.@string*)num5;
							if ((nint)ptr5 != (nint)ptr4)
							{
								do
								{
									StringDestroy(ptr5);
									ptr5 = (std.@string*)((nint)ptr5 + 28);
								}
								while ((nint)ptr5 != (nint)ptr4);
							}
							delete((void*)*(int*)((nint)e + 12));
						}
						uint num10 = (uint)((num - num2) / 28);
						// Buy zeroes e's pointers before allocating, so if it throws, e is left
						// empty rather than pointing at the buffer just deleted; num10 is never 0
						// here, so Buy either returns true or throws.
						if (Buy(e, num10))
						{
							*(int*)((nint)e + 16) = VectorUninitializedCopy(e, *(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)e + 12));
						}
					}
				}
			}
		}
		return e;
	}

	internal static BinaryReader CreateFileBinaryReader(FileStream u)
	{
		return new BinaryReader(u);
	}

	internal unsafe static Exception CreateExceptionFromMessage(sbyte* u)
	{
		return new Exception(new string(u));
	}

	internal static ListDictionary CreateListDictionary()
	{
		return new ListDictionary();
	}

	internal static BinaryClientFormatterSinkProvider CreateBinaryClientFormatterSinkProvider()
	{
		return new BinaryClientFormatterSinkProvider();
	}

	internal static BinaryServerFormatterSinkProvider CreateBinaryServerFormatterSinkProvider()
	{
		return new BinaryServerFormatterSinkProvider();
	}

	internal static TcpChannel CreateTcpChannel(ListDictionary u, BinaryClientFormatterSinkProvider v, BinaryServerFormatterSinkProvider w)
	{
		return new TcpChannel(u, v, w);
	}

	internal unsafe static string ToManagedWideString(char* u)
	{
		return new string(u);
	}

	internal static mpl.WindowsReachabilityChecker CreateWindowsReachabilityChecker()
	{
		return new mpl.WindowsReachabilityChecker();
	}

	/// <summary>
	/// Assigns each string in the range from _First to _Last onto the matching already-constructed
	/// string at _Dest and returns _Dest advanced by the same number of strings. The return value
	/// is computed before the loop, so an empty range returns _Dest with no call made. Three source
	/// strings copied to D return D plus 84.
	/// </summary>
	internal unsafe static std.@string* CopyStrings(std.@string* _First, std.@string* _Last, std.@string* _Dest)
	{
		std.@string* value = (std.@string*)(((nint)_Last - (nint)_First) / 28 * 28 + (nint)_Dest);
		std.@string* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			// ptr2 holds the distance from source to destination, so ptr2 plus ptr is the
			// destination string matching ptr throughout the loop.
			std.@string* ptr2 = (std.@string*)((nint)_Dest - (nint)_First);
			do
			{
				// StringAssign assigns rather than constructs, so the destination strings must
				// already exist; Assign uses VectorUninitializedCopy for raw space instead.
				StringAssign((std.@string*)((nint)ptr2 + (nint)ptr), ptr);
				ptr = (std.@string*)((nint)ptr + 28);
			}
			while ((nint)ptr != (nint)_Last);
		}
		return value;
	}

	/// <summary>
	/// Copy-constructs _Val into _Ptr, skipping a null _Ptr. If the constructor throws, the finally
	/// block calls the two-pointer delete, whose body is empty, and the exception continues.
	/// </summary>
	internal unsafe static void Construct(std.allocator<std.@string>* e, std.@string* _Ptr, std.@string* _Val)
	{
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			StringConstruct(_Ptr, _Val);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Reports whether managed code may run in the current loader state. No DllMain reason recorded
	/// (uint.MaxValue), or any recorded vcclrit reason, gives true; otherwise the answer is false
	/// only while the DllMain reason is 1 or 0, the process attach and detach codes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when the default domain still owes per-process initialization, or owes native
	/// initialization that native startup has not begun either.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationNeeded()
	{
		return (DefaultDomainHasPerProcess() && !DefaultDomainInitializedPerProcess) || (DefaultDomainHasNative() && !DefaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Each Reset method puts one flag or progress state back to its starting value; none of them
	/// touches the lock or the exit lists.
	/// </summary>
	internal static void ResetInitialized()
	{
		Initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		Uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		IsDefaultDomain = false;
	}

	internal static void ResetInitializedPerAppDomain()
	{
		InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Uninitialized;
	}

	internal static void ResetInitializedNative()
	{
		InitializedNative = CrtImplementationDetails.Progress.State.Uninitialized;
	}

	internal static void ResetInitializedPerProcess()
	{
		InitializedPerProcess = CrtImplementationDetails.Progress.State.Uninitialized;
	}

	internal static void ResetInitializedVtables()
	{
		InitializedVtables = CrtImplementationDetails.Progress.State.Uninitialized;
	}

	/// <summary>
	/// Stores a stage message in the LanguageSupport string slot before starting, so if this step
	/// throws, Initialize's handler reports this message through GetTarget.
	/// </summary>
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* e)
	{
		SetTarget((gcroot<string>*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		_InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Same stage-message pattern, after which DomainUnload is registered to run when the domain
	/// unloads.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* e)
	{
		SetTarget((gcroot<string>*)e, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	internal static void AppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Calls _exit_callback and clears the per-process flag. CRT teardown with _cexit, and the
	/// reset of the native startup state, happen only when native startup was done from the class
	/// constructor, so a native start done elsewhere is left alone. Returns 0.
	/// </summary>
	internal unsafe static int ExitCallback(void* cookie)
	{
		_exit_callback();
		DefaultDomainInitializedPerProcess = false;
		if (DefaultDomainInitializedNativeFromCCTOR)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			DefaultDomainInitializedNativeFromCCTOR = false;
		}
		DefaultDomainInitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Runs at most once per domain: it needs Initialized non-zero and must be the first caller to
	/// swap Uninitialized from 0 to 1. It then runs the domain exit callbacks, and the domain whose
	/// decrement brings AllDomainsCount to 0 also uninitializes the default domain. With two
	/// domains loaded, the first unload drops the count to 1 and the second to 0, which triggers
	/// the teardown.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
		{
			int num = Interlocked.Decrement(ref AllDomainsCount);
			_app_exit_callback();
			if (num == 0)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count after a failed load, with the same last-domain teardown as
	/// DomainUnload. If that teardown throws, a nested module load exception carries both the
	/// original failure and the new one, or null for a throw that is not an Exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* e, Exception innerException)
	{
		try
		{
			int num = Interlocked.Decrement(ref AllDomainsCount);
			AppExitCallback();
			if (num == 0)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Counts this domain in AllDomainsCount and then runs _Initialize. On any failure, Cleanup
	/// undoes the count only if the increment happened, and a module load exception is thrown with
	/// the message currently held in the string slot.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Initialize(CrtImplementationDetails.LanguageSupport* e)
	{
		bool flag = false;
		// Constrained regions are prepared ahead of time so the handler and finally code cannot
		// fail for lack of preparation.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetTarget((gcroot<string>*)e, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try so a thread abort cannot separate
			// it from setting flag; flag then tells the handlers whether Cleanup has a count to
			// undo.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref AllDomainsCount);
				flag = true;
			}
			_Initialize(e);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Cleanup(e, ex);
			}
			ThrowModuleLoadException(GetTarget((gcroot<string>*)e), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(e, null);
			}
			ThrowModuleLoadException(GetTarget((gcroot<string>*)e), (Exception)null);
		}
	}

	/// <summary>
	/// The LanguageSupport object begins with a string slot, and constructing it allocates that
	/// slot's GCHandle.
	/// </summary>
	internal unsafe static CrtImplementationDetails.LanguageSupport* Construct(CrtImplementationDetails.LanguageSupport* e)
	{
		Construct((gcroot<string>*)e);
		return e;
	}

	/// <summary>
	/// Releases the same handle that Construct allocated.
	/// </summary>
	internal unsafe static void Destroy(CrtImplementationDetails.LanguageSupport* e)
	{
		Free((gcroot<string>*)e);
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its value as an int in the first 4 bytes;
	/// SetTarget later changes the target without changing this value, and Free releases it.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static gcroot<string>* Construct(gcroot<string>* e)
	{
		*(int*)e = (int)(IntPtr)GCHandle.Alloc(null);
		return e;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot; GetTarget and SetTarget must not be used on the slot
	/// afterwards, since 0 is no valid handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void Free(gcroot<string>* e)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Free();
		*(int*)e = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static gcroot<string>* SetTarget(gcroot<string>* e, string t)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)e));
		handle.Target = t;
		return e;
	}

	/// <summary>
	/// Returns null until SetTarget has stored a message in the slot.
	/// </summary>
	internal unsafe static string GetTarget(gcroot<string>* e)
	{
		return (string)GCHandle.FromIntPtr(new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// Returns the lock handle boxed as a GCHandle, or null while LockHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (LockHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(LockHandle));
		}
		return null;
	}

	/// <summary>
	/// Reports whether GetLockObject currently yields an object; the enter, exit and reference
	/// methods below all branch on it.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// The first reference creates the lock object and resets LockCount to 0 before counting; every
	/// call adds one. After two calls the count is 2, and RemoveLockReference must run twice before
	/// the object is freed.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			object value = new object();
			LockHandle = null;
			SetLockObject(value);
			LockCount = 0;
		}
		LockCount = LockCount + 1;
	}

	/// <summary>
	/// Locks only when the lock object exists and reports whether it did; ExitLock belongs only
	/// after a true result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal unsafe static bool EnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Leaves the monitor on the same lock object; false means no lock object existed and nothing
	/// was released.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference and confirms the lock object now exists; both exit-list setups proceed
	/// only on a true result.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	/// <summary>
	/// Each call drops one reference; the call that brings LockCount to 0 frees the lock object.
	/// </summary>
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		LockCount = LockCount - 1;
		if (LockCount == 0)
		{
			FreeLockObject();
		}
	}

	/// <summary>
	/// Sets up an empty managed exit list: 128 bytes from the unmanaged heap, stored encoded as
	/// both start and end pointers, with room for 32 entries. Returns 1 on success and 0 when the
	/// lock could not be set up, in which case the list fields keep their earlier values.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, but it returns 1 even when the lock setup fails, leaving
	/// the list fields unchanged.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Finds the module that holds this code through a type declared in it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the value of methodToken as a metadata token, resolves it to a method of this module
	/// and returns that method's native entry point.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}
}
