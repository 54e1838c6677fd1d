using System.Collections.Generic;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// The common image-quality parameters of one module mode (OP multi-mode), which the card keeps
    /// as (mode name, parameters) pairs in ReceiverCard.ModelCommonParams. The tree reads no member
    /// of it; it carries its values by name (a placeholder shape, see README).
    /// </summary>
    public class ModelCommonParam
    {
        public Dictionary<string, object> Params { get; set; } = new Dictionary<string, object>();
    }
}

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Hands image-quality collection results to the chip page that asked for them: the engine
    /// raises RetrurnResult with (kind, key, collection info, links) and the page's handler
    /// answers (accepted, result, whether to refresh). Chip pages subscribe while they live.
    /// </summary>
    public static class ConstValue_ImageQuality
    {
        public static event System.Func<System.Tuple<int, object, ImageEngineCollectInfo, System.Collections.Generic.List<Common.ImageQuality.Enum.ImageLink>>, System.Tuple<bool, object, bool>> RetrurnResult;

        /// <summary>Raises RetrurnResult; null when no page listens.</summary>
        public static System.Tuple<bool, object, bool> RaiseReturnResult(System.Tuple<int, object, ImageEngineCollectInfo, System.Collections.Generic.List<Common.ImageQuality.Enum.ImageLink>> result)
        {
            return RetrurnResult?.Invoke(result);
        }
    }
}
