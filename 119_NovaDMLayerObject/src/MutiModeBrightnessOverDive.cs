/*
 * Holds a list of per-mode brightness overdrive entries. CopyTo makes the target's list match this
 * one by position. Clone uses CopyTo on a new instance, so the clone gets its own list that holds
 * the same entry objects as the source. Editing an entry through a clone therefore changes the
 * original too.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 多模式亮度过冲
    /// </summary>
    public class MutiModeBrightnessOverDive : IDeepCopyReferenceType<MutiModeBrightnessOverDive>,
            IDeepCloneable<MutiModeBrightnessOverDive>
    {
        /// <summary>
        /// 亮度过冲_Setting
        /// 因为频闪值可以选择，在Edid可能由多个频闪值，因此使用一个列表
        /// </summary>
        private List<OneMutiModeBrightnessOverDive> _BrightnessOverDiveList=new List<OneMutiModeBrightnessOverDive>();
        /// <summary>
        /// The setter accepts null. CopyTo then skips the list copy but still returns true.
        /// </summary>
        public List<OneMutiModeBrightnessOverDive> BrightnessOverDiveList
        {
            get
            {
                return _BrightnessOverDiveList;
            }
            set
            {
                _BrightnessOverDiveList = value;
            }
        }

        #region IDeepCopyReferenceType
        /// <summary>
        /// Overwrites the target's entries by index and appends any extras. Target entries beyond
        /// this list's length are removed. The entries themselves are shared, not cloned. Nothing
        /// happens if either list is null.
        /// </summary>
        public bool CopyTo(MutiModeBrightnessOverDive obj)
        {
            if (obj == null)
                return false;

            if (obj.BrightnessOverDiveList != null && BrightnessOverDiveList!=null)
            {
                for (int i = 0; i < BrightnessOverDiveList.Count; i++)
                {
                    if (i < obj.BrightnessOverDiveList.Count)
                        obj.BrightnessOverDiveList[i] = BrightnessOverDiveList[i];
                    else
                        obj.BrightnessOverDiveList.Add(BrightnessOverDiveList[i]);
                }
                // Target entries past the source length are trimmed. For example, a source of 2
                // and a target of 5 call RemoveRange(2, 3).
                if (obj.BrightnessOverDiveList.Count > BrightnessOverDiveList.Count)
                    obj.BrightnessOverDiveList.RemoveRange(BrightnessOverDiveList.Count, obj.BrightnessOverDiveList.Count - BrightnessOverDiveList.Count);
            }
            return true;
        }
        #endregion

        #region IDeepCloneable
        public MutiModeBrightnessOverDive Clone()
        {
            var obj = new MutiModeBrightnessOverDive();

            // The new instance's list starts empty, so the loop in CopyTo appends every source
            // entry.
            if (!this.CopyTo(obj))
                return null;
            return obj;
        }
        #endregion

    }
}
