/*
 * A hook that receives the command-line arguments; the core keeps one instance, and each set
 * replaces it.
 */
using System;
using System.Collections.Concurrent;

namespace Nova.SampleFrameWork.ApplicationCore
{
    /// <summary>
    /// 该扩展点可以最终在项目启动之后执行动作，
    /// 如果其它模块需要依赖项目启动最终阶段后的组件，需要实现该接口
    /// </summary>
    public interface IApplicationBootstrapFinishedListener
    {
        void Run(String[] args);
    }
}
