using System;
using System.Collections.Generic;

namespace RalsaTia.Common
{
    /// <summary>  
    /// 用于限制插件自动解析RAM配置表中Gamma的访问方式  
    /// </summary>  
    public sealed class GammaDataConfigs : ICloneable
    {
        /// <summary>
        /// Internal constructor: instances are created inside this assembly, and outside code can
        /// only fill in routes and methods.
        /// </summary>
        internal GammaDataConfigs(int chipId, string version)
        {
            ChipId = chipId;
            ChipVersion = version;

            Routes = new List<string>();
        }
        public int ChipId { get; }

        public string ChipVersion { get; }

        /// <summary>  
        /// 可直接读取芯片属性的访问方式  
        /// </summary>  
        internal List<string> Routes { get; }
        /// <summary>  
        /// 方法获取Gamma  
        /// </summary>  
        internal GetGammaDelegate GetGammaMethod { get; private set; }
        /// <summary>  
        /// 方法推送Gamma  
        /// </summary>  
        internal SetGammaDelegate SetGammaMethod { get; private set; }


        /// <summary>  
        /// 随着系列芯片的开发，可直接获取的芯片属性可能会非常的多  
        /// 我们推荐将他们都以ScreenBuilder访问链(详见用户文档和sb插件文档)的方式返回给StudioPC  
        /// </summary>  
        /// <param name="routes"></param>  
        public void SetGammaParameterRoutes(params string[] routes)
        {
            // Routes are appended and never cleared, so repeated calls add up and duplicates are
            // kept.
            Routes.AddRange(routes);
        }


        /// <summary>  
        /// 如果有触发型Gamma请使用事件  
        /// 部分芯片需要触发方法，如发送到RAM、读取Gamma仍然出现Checksum错误触发ReLoad等  
        /// </summary>  
        /// <param name="method"></param>  
        public void SetGetGammaMethod(GetGammaDelegate method)
        {
            GetGammaMethod = method;
        }
        /// <summary>  
        /// 如果有触发型Gamma请使用事件  
        /// 部分芯片需要触发方法，如发送到RAM、读取Gamma仍然出现Checksum错误触发ReLoad等  
        /// </summary>  
        /// <param name="method"></param>  
        public void SetPushGammaMethod(SetGammaDelegate method)
        {
            SetGammaMethod = method;
        }

        public object Clone()
        {
            // The copy gets its own Routes list; the delegates are shared.
            var copy = new GammaDataConfigs(ChipId, ChipVersion);
            copy.Routes.AddRange(Routes);
            copy.GetGammaMethod = GetGammaMethod;
            copy.SetGammaMethod = SetGammaMethod;
            return copy;
        }
    }

}
