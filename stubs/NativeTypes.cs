// Stand-in for the native C++ half of mplControl.dll, which is not rebuilt: the native types that
// Module1 only handles by pointer (or, for mpl.Indent, passes on by value). Each is an empty
// struct; none of their layouts is known or needed here.
#pragma warning disable CS0436

struct hm { }
struct hn { }
struct hx { }
struct ic { }
struct ig { }
struct ih { }
struct io { }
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
	struct az { }
	struct ba { }
	struct bb { }
	struct bc { }
	struct bd { }
	struct be { }
	struct bf { }
	struct bg { }
	struct cz { }
	struct exception { }
	struct fk { }
	struct fl { }
	struct fm { }
	struct fn { }
	struct fo { }
	struct fp { }
	struct fq { }
	struct gf { }
	struct gh { }
	struct ii { }
	struct ios_base { }
	struct locale { internal struct id { } }
	struct logic_error { }
	struct ostrstream { }
	struct runtime_error { }
	struct strstreambuf { }
}

namespace boost
{
	namespace asio.detail
	{
		struct fs { internal struct do_init { } }
	}
	namespace detail
	{
		struct go { }
	}
	namespace exception_detail
	{
		struct clone_base { }
		struct gi { }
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
	struct ep { }
	struct eq { }
	struct gc { }
	struct gd { }
}

namespace b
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
