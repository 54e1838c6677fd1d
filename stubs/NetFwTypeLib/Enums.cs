// Stand-in for the Windows firewall COM type library (NetFwTypeLib): the interfaces and values
// the program uses, as plain declarations. The objects come from Windows through their ProgIDs
// (HNetCfg.FwMgr, HNetCfg.FwPolicy2 ...), which exist only there.
namespace NetFwTypeLib
{
    public enum NET_FW_PROFILE_TYPE2_
    {
        NET_FW_PROFILE2_DOMAIN = 1,
        NET_FW_PROFILE2_PRIVATE = 2,
        NET_FW_PROFILE2_PUBLIC = 4
    }

    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17
    }

    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_V4 = 0,
        NET_FW_IP_VERSION_V6 = 1,
        NET_FW_IP_VERSION_ANY = 2
    }
}
