// Stand-in for the player device access layer (an outside host library): signing in to an
// asynchronous player and keeping its session. No player is reachable here: no session is ever
// alive, a connect attempt does nothing, and every sign-in is refused.
namespace Evtavo.Platform.DAL.Player.Access.Model
{
    public enum LoginType
    {
        Local,
    }
}

namespace Evtavo.Public.Net.Tcp
{
    public class ConnectionInfo
    {
        public ConnectionInfo(string ip, int port, string sn)
        {
            Ip = ip;
            Port = port;
            Sn = sn;
        }

        public string Ip { get; }

        public int Port { get; }

        public string Sn { get; }
    }
}

namespace Evtavo.Platform.DAL.Player.Access.SysOuter
{
    using System;
    using Evtavo.Platform.DAL.Player.Access.Model;
    using Evtavo.Public.Net.Tcp;

    public class LoginManager
    {
        public bool IsSessionAlive(string sn)
        {
            return false;
        }

        public void TryLoginSys(string sn, string innerSn, string userName, string password, LoginType type,
            string ip, int port, bool isEncrypt, Action<object> onSucceed, Action<object> onFailed, object state)
        {
            onFailed?.Invoke(state);
        }
    }

    public class SessionManager
    {
        public bool IsSessionAlive(string sn)
        {
            return false;
        }

        public void ConnectAsync(string sn, ConnectionInfo connection)
        {
        }
    }

    public class SessionGroupManager
    {
        public static SessionGroupManager Instance { get; } = new SessionGroupManager();

        public SessionManager LCTSessionManager { get; } = new SessionManager();
    }
}
