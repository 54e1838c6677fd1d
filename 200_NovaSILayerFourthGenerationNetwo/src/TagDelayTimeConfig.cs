/*
 * Singleton holding a delay time per protocol tag. GetDelayTimeByTag returns a tag's stored delay,
 * or 0 when the tag has no entry.
 */
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class TagDelayTimeConfig : NormalSingleton<TagDelayTimeConfig>
    {
        Dictionary<uint, int> _tagDelayTimeTable = new Dictionary<uint, int>(); // 协议对应的延时时间 默认延迟为0


        public int GetDelayTimeByTag(uint protocolTag)
        {
            if (_tagDelayTimeTable.ContainsKey(protocolTag))
            {
                return _tagDelayTimeTable[protocolTag];
            }
            return 0;
        }
    }
}
