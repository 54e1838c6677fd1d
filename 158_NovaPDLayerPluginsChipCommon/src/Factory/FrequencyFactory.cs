/*
 * Declares FrequencyFactory, a public class that has no members.
 */
using ChipCommon.Model;
using Nova.SampleFrameWork.Utilities;
using Singleton;

namespace Nova.PDLayer.Plugins.ChipCommon.Factory
{
    public class FrequencyFactory
    {
    }
}
