/*
 * Names the two kinds of protocol proxy methods: UserDefine and APIInject.
 */
using RalsaTia.Data;

namespace RalsaTia
{
    public enum EProtocolProxyMethodsType
    {
        UserDefine,
        APIInject
    }
}
