/*
 * Identifies an LED screen by the serial string SN: either the first sender's serial plus a
 * two-digit hex screen index, or, for a super display, the given serial alone with ScreenIndex
 * fixed at 0xff. Equals, ==, !=, GetHashCode and GetDBKey all depend only on SN. Name, Com and
 * ScreenGuid are carried along but never affect identity. The parameterless constructor leaves SN
 * null, so callers set it themselves, as Clone does through an object initializer.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Monitor.BLL.Common
{
    public class ScreenAddress:ICloneable
    {

        /// <summary>
        /// 获取或设置Scree名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置SN
        /// </summary>
        public string SN { get; set; }

        /// <summary>
        /// 获取或设置串口
        /// </summary>
        public string Com { get; set; }

        /// <summary>
        /// 列表中使用的Guid
        /// </summary>
        public string ScreenGuid { get; set; }



        /// <summary>
        /// 首发送器序列号
        /// </summary>
        public string FirstSenderSN { get; set; }

        /// <summary>
        /// 获取或设置索引
        /// </summary>
        public byte ScreenIndex { get; set; }

        /// <summary>
        /// 实例化
        /// </summary>
        public ScreenAddress()
        {

        }

        /// <summary>
        /// 构造函数：构造超级屏
        /// </summary>
        /// <param name="supperDisplaySN">超级屏的SN</param>
        public ScreenAddress(string supperDisplaySN)
        {
            this.FirstSenderSN = supperDisplaySN;

            // 0xff marks a super display; ordinary screens get their index from the caller
            // instead.
            this.ScreenIndex = 0xff;

            // The SN is the supplied serial unchanged, with no "-xx" suffix as ordinary screens
            // have.
            this.SN = CreateSupperDisplaySN(supperDisplaySN);
        }

        /// <summary>
        /// 构造函数：构建普通屏
        /// </summary>
        /// <param name="firstSenderSN">首卡的SN</param>
        /// <param name="screenIndex">屏的索引</param>
        public ScreenAddress(string firstSenderSN, byte screenIndex)
        {
            this.FirstSenderSN = firstSenderSN;

            this.ScreenIndex = screenIndex;

            // SN is derived once here; later changes to FirstSenderSN or ScreenIndex through the
            // setters do not update it.
            this.SN = CreateScreenSN(firstSenderSN, screenIndex);
        }

        /// <summary>
        /// 获取库中的主键
        /// </summary>
        /// <returns></returns>
        public string GetDBKey()
        {
            // The database key is the same value that defines equality, so two equal addresses map
            // to the same stored record.
            return SN;
        }

        /// <summary>
        /// 创建普通屏序列号
        /// </summary>
        /// <param name="firstSenderSN"></param>
        /// <param name="screenIndex"></param>
        /// <returns></returns>
        public static string CreateScreenSN(string firstSenderSN, byte screenIndex)
        {
            // The index is written as two lowercase hex digits, e.g. serial "ABC" with index 10
            // gives "ABC-0a" and index 255 gives "ABC-ff".
            return String.Format("{0}-{1}", firstSenderSN, screenIndex.ToString("x2"));
        }

        /// <summary>
        /// 创建超级屏序列号
        /// </summary>
        /// <param name="supperDisplaySN"></param>
        /// <returns></returns>
        public static string CreateSupperDisplaySN(string supperDisplaySN)
        {
            return supperDisplaySN;
        }

        /// <summary>
        /// 判等重载：仅根据SN判等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            ScreenAddress pThis = this;

            // Compared as objects: the overloaded == calls Equals again.
            if ((object)pThis == null || obj == null || !(obj is ScreenAddress))
            {
                return false;
            }

            ScreenAddress target = obj as ScreenAddress;

            // Only SN is compared, and string == treats two null SNs as equal, so two addresses
            // built with the parameterless constructor compare equal.
            if (target.SN == SN)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 获取唯一HashCode
        /// </summary>      
        public override int GetHashCode()
        {
            MD5 md5 = MD5.Create();
            // SN must be set before hashing: UTF8.GetBytes throws ArgumentNullException on a null
            // string.
            byte[] srcFileBytes = Encoding.UTF8.GetBytes(SN);
            byte[] md5Bytes = md5.ComputeHash(srcFileBytes);
            // Takes the first four digest bytes as an int in machine byte order, so equal SNs
            // always give equal hashes, consistent with Equals.
            return BitConverter.ToInt32(md5Bytes, 0);
        }

        /// <summary>
        /// 获取克隆值
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // All six properties are strings or a byte, so this field-by-field copy shares no
            // mutable state with the source.
            ScreenAddress newScreenInfo = new ScreenAddress
            {
                Com = this.Com,
                FirstSenderSN = this.FirstSenderSN ,
                Name = this.Name,
                ScreenGuid = this.ScreenGuid,
                ScreenIndex = this.ScreenIndex,
                SN = this.SN
            };

            return newScreenInfo;

        }


        /// <summary>
        /// 重载==
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public static bool operator ==(ScreenAddress lhs, ScreenAddress rhs)
        {
            // ReferenceEquals avoids calling this operator recursively; a null left side equals
            // only a null right side.
            if (object.ReferenceEquals(lhs, null))
            {
                if (object.ReferenceEquals(rhs, null))
                {
                    return true;
                }
                return false;
            }
            // A null rhs reaches Equals and yields false.
            return lhs.Equals(rhs);
        }

        /// <summary>
        /// 重载！=
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public static bool operator !=(ScreenAddress lhs, ScreenAddress rhs)
        {
            return !(lhs == rhs);
        }
    }
}
