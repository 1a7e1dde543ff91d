// Stand-in for the native C++ half of mplControl.dll, which is not rebuilt: the native types that
// Module1 only handles by pointer (or, for mpl.Indent, passes on by value). Each is an empty
// struct; none of their layouts is known or needed here.
#pragma warning disable CS0436

// A native slot holding the handle of a managed T.
struct gcroot<T> { }
struct ih { }
struct HKEY__ { }
struct HINSTANCE__ { }
struct WSAData { }
struct _s__ThrowInfo { }
struct _EXCEPTION_POINTERS { }
struct type_info { }
struct SDTCommunicationProblemCallback { }

enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

namespace std
{
	struct allocator<T> { }
	struct bf { }
	struct exception { }
	struct fstream { }
	struct fm { }
	struct fn { }
	struct fo { }
	struct fp { }
	struct fq { }
	struct gf { }
	struct ii { }
	struct ios { }
	struct ios_base { }
	struct locale { internal struct id { } }
	struct logic_error { }
	struct ostream { }
	struct ostringstream { }
	struct ostrstream { }
	struct runtime_error { }
	struct @string { }
	struct streambuf { }
	struct stringstream { }
	struct strstreambuf { }
	struct vector<T> { }
	struct wstring { }
}

namespace boost
{
	namespace asio.detail
	{
		struct winsock_init { internal struct do_init { } }
	}
	namespace detail
	{
		struct sp_counted_impl_pd { }
	}
	namespace exception_detail
	{
		struct clone_base { }
		struct clone_impl { }
	}
	namespace system
	{
		struct error_category { }
		struct error_code { }
		struct error_condition { }
	}
}

namespace mpl
{
	struct CommunicationBase { }
	struct CrestronPassthroughSerialPort { }
	struct DeprecatedSerialPort { }
	struct DigitalProjectioniVision20Projector { }
	struct F3Projector { }
	struct FTPClient { }
	struct HardwareObject { }
	struct HitachiCPSeriesProjector { }
	struct Image { }
	struct Indent { }
	struct InterfaceToCameraServer { }
	struct ManagedCommunicationForTCPOrSerialServerWrapper { }
	struct ManagedInterfaceToCameraServer { }
	struct NECNPRemoteDisplayInterface { }
	struct Object { }
	struct ProjectionDesignProjectorBase { }
	struct ProjectorConnection { }
	struct RemoteDisplayInterface { }
	struct SerialPortCommunication { }
	struct SerialPortThroughServer { }
	struct SocketRemoteDisplayInterface { }
	struct SocketRemoteDisplayInterfaceWrapper { }
	struct SpawnThread { }
	struct StringUtil { }
	struct TCPCommunication { }
	struct TCPSocket { }
	struct TCPSocket2 { }
	struct TCPSocket2Wrapper { }
	struct TCPSocket3 { }
	struct VistaRemoteDisplayInterface { }
	struct WindowsRemoteDisplayInterface { }
	struct bh { }
	struct eq { }
	struct gc { }
	struct gd { }
}

namespace CrtImplementationDetails
{
	struct LanguageSupport { }
	struct ThisModule { }

	struct Progress
	{
		internal enum State
		{
			Uninitialized,
			Started,
			Completed
		}
	}
}
