namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检类型枚举
    /// 灯板点的属性
    /// 
    /// 0： 开路
    /// 1： 短路
    /// 3 ： 早衰
    /// 4： 实时
    /// 5： 高温运行
    /// 6： 低电流
    /// </summary>
    public enum HWDetectPointType
    {
        /**
         * 开路
         */
        OpenCircuit=0,

        /**
         * 短路
         */
        ShortCircuit=1,
        
        /*3 ： 早衰*/
        EarlyDeath=3,
         /*4 ： 实时*/
        RealTime=4,
        
        /*5 ： 高温*/
        OverTemperature=5,
        
        /*6： 低电流*/
        LowElectricity=6,

        // Names the monitor spot check (405) sends: single detection is the open-circuit detection that
        // DetectConfigParams starts with, bright-point (short-circuit) detection the short-circuit one.
        DetectSingle = OpenCircuit,
        DetectBright = ShortCircuit,
    }
}
