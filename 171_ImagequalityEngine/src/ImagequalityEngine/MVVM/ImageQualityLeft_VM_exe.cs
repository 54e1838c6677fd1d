using Common.ImageQuality.CommonData;

namespace ImageQualityEngine.MVVM
{
    /// <summary>
    /// The left panel of the stand-alone image-quality window: saving merges the chosen mode's
    /// results into the data the window imported, which it sends, exports or solidifies.
    /// </summary>
    public class ImageQualityLeft_VM_exe : ImageQualityLeft_VM
    {
        public ImageEngineCollectInfo imageEngineCollectInfo;

        /// <summary>
        /// Every part that the run gave replaces the imported one; false without imported data.
        /// </summary>
        public override bool SaveData()
        {
            var collected = RightVM?.CollectInfo;
            if (imageEngineCollectInfo == null || collected == null)
                return false;
            if (collected.FineGrayInfo != null)
                imageEngineCollectInfo.FineGrayInfo = collected.FineGrayInfo;
            if (collected.ColorGamutInfo != null)
                imageEngineCollectInfo.ColorGamutInfo = collected.ColorGamutInfo;
            if (collected.LEDBrightInfo != null)
                imageEngineCollectInfo.LEDBrightInfo = collected.LEDBrightInfo;
            imageEngineCollectInfo.ImageQualityConfig.ColourGamut_ItemSource = collected.ImageQualityConfig.ColourGamut_ItemSource;
            return true;
        }
    }
}
