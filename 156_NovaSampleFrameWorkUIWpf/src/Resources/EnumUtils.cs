using System;

namespace Nova.SampleFrameWork.UI.Wpf.Resources
{
    /// <summary>
    /// Text of the members of the enum T.
    /// </summary>
    public class EnumUtils<T> where T : struct
    {
        /// <summary>
        /// The member's name as written in the enum, e.g. LinkLabels_Info_Delete.
        /// </summary>
        public string ToString(T value)
        {
            return Enum.GetName(typeof(T), value) ?? value.ToString();
        }
    }
}
