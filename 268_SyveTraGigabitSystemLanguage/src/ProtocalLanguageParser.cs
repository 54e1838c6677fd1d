/*
 * Turns protocol interface names, enum names and package outcomes into display text, using five
 * lookup tables read from sections of one language file when the object is built. Every lookup
 * lower-cases its key and returns the table's text, or the unchanged name when the table is null
 * or lacks the key. GetPackageResultInfo picks which of a package's three result fields to report,
 * then passes it to the matching result lookup.
 */
using System;
using System.Collections;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.Language
{
    public class ProtocalLanguageParser
    {
        /// <summary>
        /// Each table is set through an out parameter in the constructor; lookups treat a null
        /// table the same as a missing key.
        /// </summary>
        Hashtable _protocalLangTable = null;
        Hashtable _packageResLanTable = null;
        Hashtable _comResLanTable = null;
        Hashtable _ackResLanTable = null;
        Hashtable _proctocalEnumLangTable = null;

        /// <summary>
        /// 语言解析类构造函数
        /// </summary>
        /// <param name="lanFileName">需要解析的语言文件</param>
        public ProtocalLanguageParser(string lanFileName)
        {
            // Each table stays empty if its section cannot be read, and every lookup then falls
            // back to the untranslated name.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Protocol_Interface", out _protocalLangTable);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "PackageResults", out _packageResLanTable);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "CommResults", out _comResLanTable);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "AckResults", out _ackResLanTable);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "ProtocolEnum_Interface", out _proctocalEnumLangTable);
        }

        /// <summary>
        /// Reads from the enum section, not the interface section that GetProtocalParseString uses.
        /// </summary>
        public string GetProtocalEnumParseString(string interfaceName)
        {
            // Keys are looked up in lower case, so the resource tables are expected to hold
            // lower-case keys; a null interfaceName throws here.
            if (_proctocalEnumLangTable != null && _proctocalEnumLangTable.Contains(
                interfaceName.ToLower()))
            {
                return (string)(_proctocalEnumLangTable[interfaceName.ToLower()]);
            }
            return interfaceName;
        }

        /// <summary>
        /// 返回通讯接口对应的语言文件
        /// </summary>
        /// <param name="interfaceName">接口名称</param>
        /// <returns>返回解析后的语言，若不包含则返回原语言</returns>
        public string GetProtocalParseString(string interfaceName)
        {
            if (_protocalLangTable != null && _protocalLangTable.Contains(
                interfaceName.ToLower()))
            {
                return (string)(_protocalLangTable[interfaceName.ToLower()]);
            }
            return interfaceName;
        }


        /// <summary>
        /// 返回包指令执行的错误返回
        /// </summary>
        /// <param name="package">执行后的数据包</param>
        /// <returns></returns>
        public string GetPackageResultInfo(PackageBase package)
        {
            // A null package gives an empty string rather than translated text.
            if (package == null)
            {
                return "";
            }
            else if (package.PackResult == PackageResults.ok && package.CommResult
                == CommResults.Ok && package.AckCode == 0)
            {
                return GetPackageResultString(PackageResults.ok);//无错
            }

            string rt = "";
            // Only the first failure is reported, in the order packing, communication, then
            // acknowledgement. For example, a package with PackResult ok, a failed CommResult and
            // AckCode 3 returns the communication text, and the ack code is ignored.
            if (package.PackResult != PackageResults.ok)
            {
                rt = GetPackageResultString(package.PackResult);
            }
            else if (package.CommResult != CommResults.Ok)
            {
                rt = GetComResultString(package.CommResult);
            }
            else if (package.AckCode != 0)
            {
                // A code with no matching AckResults member turns into its digits through
                // ToString, so the lookup falls back to returning that number as text.
                rt = GetAckResultString((AckResults)package.AckCode);
            }
            return rt;
        }

        /// <summary>
        /// The key is the member name in lower case, so PackageResults.ok looks up "ok"; the
        /// fallback keeps the name's original casing.
        /// </summary>
        public string GetPackageResultString(Nova.Message.Common.PackageResults res)
        {
            if (_packageResLanTable != null && _packageResLanTable.Contains(
                res.ToString().ToLower()))
            {
                return (string)(_packageResLanTable[res.ToString().ToLower()]);
            }
            return res.ToString();
        }

        public string GetComResultString(Nova.IO.Port.CommResults res)
        {
            if (_comResLanTable != null && _comResLanTable.Contains(
                res.ToString().ToLower()))
            {
                return (string)(_comResLanTable[res.ToString().ToLower()]);
            }
            return res.ToString();
        }

        public string GetAckResultString(SyveTra.GigabitSystem.Common.AckResults res)
        {
            if (_ackResLanTable != null && _ackResLanTable.Contains(
                res.ToString().ToLower()))
            {
                return (string)(_ackResLanTable[res.ToString().ToLower()]);
            }
            return res.ToString();
        }
    }
}
