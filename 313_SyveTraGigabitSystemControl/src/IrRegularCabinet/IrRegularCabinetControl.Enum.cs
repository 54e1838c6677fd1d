namespace SyveTra.GigabitSystem.Control.IrRegularCabinet
{
    /// <summary>
    /// 对齐方式(选中多个模组将一些公共项设置相同)
    /// </summary>
    public enum AlignStyle
    {
        /// <summary>
        /// Left, Right and CenterV line modules up on x; Top, Bottom and CenterH line them up on y.
        /// </summary>
        Left,
        Right,
        CenterV,
        Top,
        Bottom,
        CenterH
    }

    /// <summary>
    /// 连线生成方向
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Sets the axis along which a generated connection line runs from module to module.
        /// </summary>
        Horizontal,
        Vertical
    }

    /// <summary>
    /// 模组屏幕的摆放方向
    /// </summary>
    public enum OrientationStyle
    {
        /// <summary>
        /// Tells which side of the screen a module faces, which is independent of the Direction
        /// used for wiring.
        /// </summary>
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// 空间样式
    /// </summary>
    public enum SpaceStyle
    {
        //相同空间
        SameSpace,
        //间隔空间
        ClearSpace
    }

    /// <summary>
    /// 快捷操作样式：模组优先；柜体优先
    /// </summary>
    public enum FastOpStyle
    {
        /// <summary>
        /// 模组优先
        /// </summary>
        ModuleFirst,
        /// <summary>
        /// 柜体优先
        /// </summary>
        GroupFirst
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// 添加模组
        /// </summary>
        AddModule,
        /// <summary>
        /// 删除所有模组
        /// </summary>
        DeleteAllModule,
        /// <summary>
        /// 删除选择模组
        /// </summary>
        DeleteSeletedModule,
        /// <summary>
        /// 移动模组
        /// </summary>
        MoveModule,
        /// <summary>
        /// 连接模组
        /// </summary>
        ConnectModule,
        /// <summary>
        /// 撤销连线
        /// </summary>
        UndoConnect,
        /// <summary>
        /// 清除当前全部连线
        /// </summary>
        ClearAllConnection,
        /// <summary>
        /// 清除选中模组的连线
        /// </summary>
        ClearSelectedModuleConnection,
        /// <summary>
        /// 清除当前柜体组内模组的连线
        /// </summary>
        ClearModuleConnectionOfCabinetGroup,
        /// <summary>
        /// 加载柜体信息
        /// </summary>
        LoadCabinetInfo,
        /// <summary>
        /// 切割
        /// </summary>
        CutModuel,
        /// <summary>
        /// 旋转
        /// </summary>
        RotateModuel,
        /// <summary>
        /// 镜像
        /// </summary>
        MirrorModuel,
        // Names the irregular-cabinet editor (027) uses for the module edits, and the merge and add operations it reports.
        Rotate = RotateModuel,
        Mirror = MirrorModuel,
        Move = MoveModule,
        Cut = CutModuel,
        OpSelectedMerge = 13,
        OpModuleAdd = 14,
        OpModuleAddNextRow = 15
    }
}
