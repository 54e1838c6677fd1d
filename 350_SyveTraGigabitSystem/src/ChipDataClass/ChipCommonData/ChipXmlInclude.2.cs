/*
 * Provides XmlInclude attributes for the XML serializer whose registered type is looked up at run
 * time from ChipDataMaker by chip type (and optionally library version), decode type, or
 * auto-refresh-rate parameters, rather than fixed in the attribute. Each constructor first
 * registers the type it was given, then replaces it with the runtime type of the object
 * ChipDataMaker returns. If the lookup throws for any reason, including a null result rejected by
 * Type.GetTypeHandle, the attribute keeps the given type and the failure is logged, so serializer
 * setup does not fail.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// Chip-type variant; the second constructor also passes the chip library version to the
    /// lookup.
    /// </summary>
    public class ChipXmlInclude : XmlIncludeAttribute
    {
        public ChipXmlInclude(ChipType chipType, Type type)
            : base(type)
        {
            try
            {
                Type chipIncludeType = null;

                // GetTypeHandle takes an object, so the registered type is the runtime class of
                // the returned instance, not its declared return type.
                RuntimeTypeHandle roomHandle = Type.GetTypeHandle(
                    ChipDataMaker.GetExtendProperty(chipType));
                chipIncludeType = Type.GetTypeFromHandle(roomHandle);
                this.Type = chipIncludeType;
            }
            catch (Exception ex)
            {
                // Falls back to the type from the attribute declaration, so the serializer still
                // gets a usable include.
                this.Type = type;
                string sError = string.Format(
                    "Reflex chip<{0}> failure: >> {1}",
                    chipType,
                    ex.Message.ToString()
                    );
                SystemLogCtrl.Error(sError);
            }
        }

        public ChipXmlInclude(ChipType chipType, byte chipLibVer, Type type)
            : base(type)
        {
            try
            {
                Type chipIncludeType = null;

                RuntimeTypeHandle roomHandle = Type.GetTypeHandle(
                    ChipDataMaker.GetExtendProperty(chipType, chipLibVer));
                chipIncludeType = Type.GetTypeFromHandle(roomHandle);
                this.Type = chipIncludeType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                string sError = string.Format(
                    "Reflex chip<{0}> failure: >> {1}",
                    chipType,
                    ex.Message.ToString()
                    );
                SystemLogCtrl.Error(sError);
            }
        }
    }

    public class DecodeChipXmlInclude : XmlIncludeAttribute
    {
        public DecodeChipXmlInclude(DecodeType decodeType, Type type)
            :base(type)
        {
            try
            {
                Type chipIncludeType = null;
                // Same pattern, keyed by decode type, resolving the decode chip parameter class.
                RuntimeTypeHandle roomHandle = Type.GetTypeHandle(ChipDataMaker.GetDecodeChipParamBase(decodeType));
                chipIncludeType = Type.GetTypeFromHandle(roomHandle);
                this.Type = chipIncludeType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                string sError = string.Format(
                    "Reflex chip<{0}> failure: >> {1}",
                    decodeType,
                    ex.Message.ToString()
                    );
                SystemLogCtrl.Error(sError);
            }
        }
    }

    public class ChipAutoAdjustRefreshRateParamXmlInclude : XmlIncludeAttribute
    {
        public ChipAutoAdjustRefreshRateParamXmlInclude(ChipType chipType, Type type)
           : base(type)
        {
            try
            {
                Type chipIncludeType = null;

                // Same pattern, resolving the chip's auto refresh-rate parameter class.
                RuntimeTypeHandle roomHandle = Type.GetTypeHandle(
                    ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType));
                chipIncludeType = Type.GetTypeFromHandle(roomHandle);
                this.Type = chipIncludeType;
            }
            catch (Exception ex)
            {
                this.Type = type;
                string sError = string.Format(
                    "Reflex chip<{0}> failure: >> {1}",
                    chipType,
                    ex.Message.ToString()
                    );
                SystemLogCtrl.Error(sError);
            }
        }
    }
}
