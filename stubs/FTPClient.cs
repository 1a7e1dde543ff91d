// Stand-in for the outside FTP library's client class (no package serves it here): only the
// constructor that Module1.CreateFTPClient and CreateRemoteFTPClient call. It opens the control
// connection to the host's FTP port and reads the server's greeting.
using System.IO;
using System.Net.Sockets;

namespace EnterpriseDT.Net.Ftp
{
    class FTPClient
    {
        TcpClient m_Control;

        public FTPClient(string remoteHost)
        {
            m_Control = new TcpClient(remoteHost, 21);
            string reply = new StreamReader(m_Control.GetStream()).ReadLine();
            if (reply == null || !reply.StartsWith("220"))
            {
                m_Control.Close();
                throw new IOException("FTP server " + remoteHost + " did not greet: " + reply);
            }
        }
    }
}
