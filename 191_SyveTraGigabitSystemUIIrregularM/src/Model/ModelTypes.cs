namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    /// <summary>
    /// 克隆接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICloneable<T>
    {
        T Clone();
    }

    /// <summary>
    /// 复制接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICopy<T>
    {
        bool CopyTo(T obj);
    }

    /// <summary>
    /// 模型改变通知接口
    /// </summary>
    public interface INotifyModelChanged
    {
        event ModelChangedEventHandler ModelChanged;
    }

    /// <summary>
    /// 模型改变的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ModelChangedEventHandler(object sender, ModelChangedEventArgs e);

    /// <summary>
    /// 模型改变类型
    /// </summary>
    public enum ModelChangedEventType
    {
        ChipType,
        DecodeType,
        ModuleSize,
        ModuleDirection,
        ScanType,
        DataGroupCount,
        ModuleName,
        DataGroupDriverChipNum
    }
}
