namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// The image-quality engine's tuning values: waits (ms) around probe readings and between
    /// collection items, speed-up switch, gray and colour-temperature iteration settings. No
    /// file in the tree holds them; every default here is a PLACEHOLDER (see README).
    /// </summary>
    public class ImageQualityConstConfigValue
    {
        public static ImageQualityConstConfigValue Instance { get; } = new ImageQualityConstConfigValue();

        public bool IsSpeedUp { get; set; }

        /// <summary>Wait after showing a gray before the probe reads, ms.</summary>
        public int LightGunThreadTime { get; set; } = 300;

        /// <summary>Wait before each colour-temperature iteration, ms.</summary>
        public int ColorGamutCollectThreadTime { get; set; } = 300;

        /// <summary>Wait between two collection items, ms.</summary>
        public int SwitchItemCollectTime { get; set; } = 1000;

        /// <summary>Gray step; negative: 2^(gray depth - 8).</summary>
        public int Gray_StepLength { get; set; } = -1;

        public double Gray_JudgeRGB { get; set; }

        public int Gray_Low_NGrayCollectNum { get; set; }

        public int Tempreture_PreTrainTimes { get; set; } = 1;

        public int Tempreture_All_Times { get; set; } = 1;

        public int Tempreture_PreTrainWhiteStartIndex { get; set; }

        public int Tempreture_FirstCollectBot { get; set; }

        public int Tempreture_FirstCollectTop { get; set; }

        public double Tempreture_JudgeX { get; set; }

        public double Tempreture_JudgeY { get; set; }

        public double Tempreture_JudgeZ { get; set; }

        public int Tempreture_WhiteLowGrayPassTime { get; set; }

        public int Tempreture_WhiteLowGray_nGray { get; set; }
    }
}
