using System;
using System.Net.Sockets;
using System.Threading;

namespace mpl
{
    /// <summary>
    /// The managed side of the camera interface, made by Module1.CreateManagedCameraInterface.
    /// </summary>
    class ManagedCameraInterface
    {
    }

    /// <summary>
    /// The managed side of a TCP or serial server connection, made by
    /// Module1.CreateManagedCommunicationForTCPOrSerialServer with the port it serves.
    /// </summary>
    class ManagedCommunicationForTCPOrSerialServer
    {
        int m_Port;

        public ManagedCommunicationForTCPOrSerialServer(int port)
        {
            m_Port = port;
        }
    }

    /// <summary>
    /// Made by Module1.CreateSocketReachabilityChecker.
    /// </summary>
    class SocketReachabilityChecker
    {
    }

    /// <summary>
    /// Made by Module1.CreateWindowsReachabilityChecker.
    /// </summary>
    class WindowsReachabilityChecker
    {
    }

    /// <summary>
    /// The state handed to an asynchronous connect or send: Module1.ConnectCallback and
    /// SendCallback store the result or the exception here and set the matching event.
    /// </summary>
    class SocketData
    {
        public Socket m_Socket;
        public Exception m_Exception;
        public EventWaitHandle m_ConnectEvent;
        public EventWaitHandle m_SendEvent;
        public int m_ReturnVal;
    }
}
