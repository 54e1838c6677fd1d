/*
 * Abstract base for decode chip view models: InitParam does nothing, ChipPlugin is a plain
 * settable attribute, and GetPackage returns its argument unchanged as an object.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    using GalaSoft.MvvmLight;
    using global::ChipCommon.Attributes;
    using global::ChipCommon.Interfaces;
    using global::ChipCommon.Enums;

    /// <summary>
    /// 芯片抽象类
    /// </summary>
    public abstract class CodeChipAbstract : ViewModelBase, IDecodeChipCommon
    {
        public virtual void InitParam(TransferState transferState)
        {
            return;
        }

        public ChipPluginAttribute ChipPlugin { get; set; }

        public object GetPackage<TSource>(TSource packageRequest)
        {
            object retObj = packageRequest;
            return retObj;
        }
    }
}
