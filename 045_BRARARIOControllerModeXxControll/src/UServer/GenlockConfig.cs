namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// 同步锁定配置 (/unico/v1/ledscreen/sync-lock); property names are the JSON keys.
    /// </summary>
    public class GenlockConfig
    {
        public float frameRate { get; set; }

        public int syncLockType { get; set; }

        public int ledScreenID { get; set; }
    }
}
