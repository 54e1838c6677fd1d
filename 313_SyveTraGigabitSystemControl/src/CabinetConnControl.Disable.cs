/*
 * Names the kinds of editing operation on modules, connections and cabinet info as one enum.
 */
namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Members get implicit integer values from zero, so reordering or inserting members changes
    /// those values.
    /// </summary>
    public enum OperateType
    {
        AddModule,
        DeleteAllModule,
        DeleteSeletedModule,
        MoveModule,
        ConnectModule,
        UndoConnect, //撤消
        ClearAllConnection,
        ClearSelectedModuleConnection,   //清除所选屏体级连关系
        ClearModuleConnectionOfCabinetGroup,   //清除屏体组级连关系
        LoadCabinetInfo
    };
}
