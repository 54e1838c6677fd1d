// Stand-in for the Windows firewall COM type library (NetFwTypeLib): the interfaces and values
// the program uses, as plain declarations. The objects come from Windows through their ProgIDs
// (HNetCfg.FwMgr, HNetCfg.FwPolicy2 ...), which exist only there.
using System.Collections;

namespace NetFwTypeLib
{
    public interface INetFwPolicy2
    {
        /// <summary>Whether the firewall is on for the profile.</summary>
        bool this[NET_FW_PROFILE_TYPE2_ profileType] { get; set; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwProfile
    {
        INetFwOpenPorts GloballyOpenPorts { get; }

        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwOpenPorts : IEnumerable
    {
        void Add(INetFwOpenPort port);

        void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
    }

    public interface INetFwAuthorizedApplications : IEnumerable
    {
        void Add(INetFwAuthorizedApplication app);

        void Remove(string imageFileName);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }

        int Port { get; set; }

        NET_FW_IP_PROTOCOL_ Protocol { get; set; }

        NET_FW_SCOPE_ Scope { get; set; }

        bool Enabled { get; set; }
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }

        string ProcessImageFileName { get; set; }

        NET_FW_SCOPE_ Scope { get; set; }

        NET_FW_IP_VERSION_ IpVersion { get; set; }

        bool Enabled { get; set; }
    }
}
