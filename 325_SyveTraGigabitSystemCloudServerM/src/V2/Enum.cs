namespace SyveTra.GigabitSystem.CloudServerManager.V2
{
  /// <summary>
  /// 代表文件树内的节点类型
  /// </summary>
  public enum TreeNodeType
  {
    /// <summary>
    /// Only Directory nodes have their Childs searched during filtering.
    /// </summary>
    Directory=0,
    RcfgxFile=1,
    UpdateFile=2
  }

  /// <summary>
  /// 当前云端节点所属的位置
  /// </summary>
  public enum LocationType 
  { 
    Cloud=0,
    Local=1
  }
}
