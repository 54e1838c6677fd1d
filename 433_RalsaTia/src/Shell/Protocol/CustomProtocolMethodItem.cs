using RalsaTia.Common;

namespace RalsaTia.Shell.Protocol
{
    /// <summary>
    /// 协议配置中的自定义方法：名称、方法类型和请求方法
    /// </summary>
    public sealed class CustomProtocolMethodItem
    {
        public CustomProtocolMethodItem(string name, EProtocolProxyMethodsType methodType, RequestDelegate request)
        {
            Name = name;
            MethodType = methodType;
            Request = request;
        }

        public string Name { get; }

        public EProtocolProxyMethodsType MethodType { get; }

        public RequestDelegate Request { get; }
    }
}
