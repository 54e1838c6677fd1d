/*
 * Attributes that tell XmlSerializer which derived type to accept for a chip or decode parameter,
 * with the type picked at run time rather than fixed in the declaration. Each constructor first
 * gives the base a fallback type. It then asks ChipDataMaker for an instance that matches the chip
 * type, chip library version or decode type, and sets Type to that instance's runtime class. If
 * the lookup throws, Type goes back to the fallback and the error is logged through SystemLogCtrl,
 * so the attribute constructor never throws.
 */
using System;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
	public  class ChipXmlInclude : System.Xml.Serialization.XmlIncludeAttribute
	{
        public ChipXmlInclude(ChipType chipType, Type type)
            : base(type)
        {
            try
            {
                Type tmpType = null;
                // GetTypeHandle followed by GetTypeFromHandle yields the runtime class of the
                // returned object, so the concrete derived parameter class is included rather than
                // the method's declared return type.
                tmpType = System.Type. GetTypeFromHandle(System.Type.GetTypeHandle(ChipDataMaker.GetExtendProperty(chipType)));
                this.Type = tmpType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                SystemLogCtrl.Error(string.Format("Reflex chip<{0}> failure: >> {1}", chipType.ToString(), ex.Message.ToString()));
            }
        }
        /// <summary>
        /// Same lookup as the constructor above, but chipLibVer is also passed to ChipDataMaker;
        /// the error log still names only the chip type, not the version.
        /// </summary>
        public ChipXmlInclude(ChipType chipType, byte chipLibVer, Type type)
            : base(type)
        {
            try
            {
                Type tmpType = null;
                tmpType = System.Type.GetTypeFromHandle(System.Type.GetTypeHandle(ChipDataMaker.GetExtendProperty(chipType,chipLibVer)));
                this.Type = tmpType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                SystemLogCtrl.Error(string.Format("Reflex chip<{0}> failure: >> {1}", chipType.ToString(), ex.Message.ToString()));
            }
        }
	}
    public class DecodeChipXmlInclude : System.Xml.Serialization.XmlIncludeAttribute
    {
        public DecodeChipXmlInclude(DecodeType decodeType, Type type = null)
            : base(type)
        {
            try
            {
                Type tmpType = null;
                DecodeChipParamBase decodeParam = ChipDataMaker.GetDecodeChipParamBase(decodeType);
                // A code that no loaded class declares includes the fallback or the base class itself, never null.
                tmpType = decodeParam == null ? type ?? typeof(DecodeChipParamBase) : System.Type.GetTypeFromHandle(System.Type.GetTypeHandle(decodeParam));
                this.Type = tmpType;
            }
            catch (Exception ex)
            {
                // Unlike the null branch above, this path can leave Type null, because type
                // defaults to null when the caller gives no fallback.
                this.Type = type;
                SystemLogCtrl.Error(string.Format("Reflex chip<{0}> failure: >> {1}", decodeType.ToString(), ex.Message.ToString()));
            }
        }
    }

    public class ChipAutoAdjustRefreshRateParamXmlInclude : System.Xml.Serialization.XmlIncludeAttribute
    {
        public ChipAutoAdjustRefreshRateParamXmlInclude(Common.ChipType chipType, Type type)
            : base(type)
        {
            try
            {
                Type tmpType = null;
                tmpType = System.Type.GetTypeFromHandle(System.Type.GetTypeHandle(ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType)));
                this.Type = tmpType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                SystemLogCtrl.Error(string.Format("Reflex chip<{0}> failure: >> {1}", chipType.ToString(), ex.Message.ToString()));
            }
        }
        /// <summary>
        /// The int is cast to ChipType without a range check, and the log prints the raw number, so
        /// 7 is logged as chip&lt;7&gt; rather than as an enum name.
        /// </summary>
        public ChipAutoAdjustRefreshRateParamXmlInclude(int chipType, Type type)
            : base(type)
        {
            try
            {
                Type tmpType = null;
                ChipAutoAdjustRefreshRateParamBase refreshRateParam = ChipDataMaker.GetChipAutoRefreshRateParamProperty((ChipType)chipType);
                // A chip that no loaded class declares includes the fallback or the base class itself, never null.
                tmpType = refreshRateParam == null ? type ?? typeof(ChipAutoAdjustRefreshRateParamBase) : System.Type.GetTypeFromHandle(System.Type.GetTypeHandle(refreshRateParam));
                this.Type = tmpType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                SystemLogCtrl.Error(string.Format("Reflex chip<{0}> failure: >> {1}", chipType.ToString(), ex.Message.ToString()));
            }
        }
    }
}
