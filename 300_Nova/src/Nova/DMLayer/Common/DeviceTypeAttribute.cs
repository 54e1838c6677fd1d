/*
 * Declares two marker attributes with no members. ModuleDecodeTypeSupport tags decode-type enum
 * values.
 */
using Nova.SampleFrameWork.Common;
using System;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 光源芯片支持的解码方式
    /// </summary>
    public class ModuleDecodeTypeSupportAttribute : Attribute { }

    public class OneByteChipAttribute : Attribute { }


}
