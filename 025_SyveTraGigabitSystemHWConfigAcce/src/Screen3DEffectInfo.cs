namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 第二代3D灯效信息：3D使能与3D参数数据 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class Screen3DEffectInfo
    {
        public bool Enable3DState { get; set; }

        public byte[] DateInfo { get; set; }
    }
}
