using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Cabinet设置文件，包括了Cabinet的参数设置内容
    /// </summary>
    public partial class CabinetXml:Nova.Xml.XmlFile
    {

        #region 成员变量／属性

        /// <summary>
        /// .Cabinet.xml的相对位置（相对屏控制软件路径）
        /// </summary>
        public string Tag
        {
            // Auto-property with no validation, so null or any relative path is stored as given.
            get;
            set;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 取得第index 号箱体的箱体行列信息 
        /// </summary>
        /// <param name="index">第index 号箱体</param>
        /// <param name="cabinetType">箱体类型</param>
        /// <returns>true: 成功；false: 失败</returns>
        public bool GetCabinetType(int index, ref CabinetType cabinetType)
        {
            // Returns true for any index, including negative or past the end, and leaves the ref
            // argument unchanged.
            return true;
        }

        /// <summary>
        /// 把index 箱体的箱体行列信息设为cabinetType
        /// </summary>
        /// <param name="index">第index 号箱体</param>
        /// <param name="cabinetType">箱体类型</param>
        /// <returns>true: 成功；false: 失败</returns>
        public bool SetCabinetType(int index, CabinetType cabinetType)
        {
            // Accepts any index and type and reports success without changing the file.
            return true;
        }


        /// <summary>
        /// 取得箱体Item的数目
        /// </summary>
        public void GetCabinetCount(out int count)
        {
            // The count is always zero, so loops from 0 to count never run their body.
            count = 0;
        }

        /// <summary>
        /// 取得common箱体或irregular箱体的一项信息
        /// </summary>
        /// <param name="ItemIndex">index号箱体项信息</param>
        /// <param name="itemInfo">返回的箱体项信息</param>
        /// <returns>true: 成功；false: 失败</returns>
        public bool GetCabinetItem(int ItemIndex, out ICabinetProperty itemInfo)
        {
            // Required out assignment. A null item is returned together with success.
            itemInfo = null;
            // True here does not mean itemInfo is usable, so check it for null.
            return true;

        }

        /// <summary>
        /// 获取正规箱体的信息
        /// </summary>
        private bool GetRegularCabinetByIndex(int itemIndex, out ICabinetProperty itemInfo)
        {
            // Same contract as the public getter: null item with a true result for every index.
            itemInfo = null;
            return true;
        }

        /// <summary>
        /// 获取不规则箱体的信息
        /// </summary>
        private bool GetIrRegularCabinetByIndex(int itemIndex, out ICabinetProperty itemInfo)
        {
            // Every index yields a null item and a true result.
            itemInfo = null;
            return true;
        }

        /// <summary>
        /// 获取箱体模组信息
        /// </summary>
        private bool GetModuleInfoFromSting(string[] proValue,ref LEDModuleProperty moduleInfo)
        {
            // The ref argument is left as passed, so moduleInfo keeps the caller's values.
            return true;
        }

        /// <summary>
        /// Leaves the group list untouched. A null list stays null.
        /// </summary>
        private void GetDataConnectInfo(string strInfo, ref List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinet)
        {
        }

        /// <summary>
        /// 添加common箱体或irregular箱体的一项信息
        /// </summary>
        /// <param name="cabinetProperty">箱体项信息</param>
        /// <returns>true: 成功；false: 失败</returns>
        public bool AddCabinetItem(ICabinetProperty cabinetProperty)
        {
            // Success is reported for null as well as for either cabinet kind.
            return true;
         }

        /// <summary>
        /// 添加common箱体
        /// </summary>
        private bool AddRegularCabinet(ICabinetProperty cabinetProperty)
        {
            // Reports success for any argument, including null.
            return true;
        }

        /// <summary>
        /// 添加irregular箱体
        /// </summary>
        private bool AddIrRegularCabinet(ICabinetProperty cabinetProperty)
        {
            // Reports success for any argument, including null.
            return true;
        }

        /// <summary>
        /// Both ref arrays come back exactly as passed in.
        /// </summary>
        private void GetModuleProperty(LEDModuleProperty moduleProperty,ref string[] moduleProName,ref string[] moduleProValue)
        {
        }

        /// <summary>
        /// 当模组特性中的GroupInfoItem属性发生改变时，添加接口信息
        /// </summary>
        private string CombinationConnectInfo(List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinet)
        {
            // The result is null even for an empty or null list.
            return null;
        }

        /// <summary>
        /// 插入一项信息
        /// </summary>
        /// <param name="insertPos">插入位置</param>
        /// <param name="cabinetProperty">插入项信息</param>
        public bool InsertCabinetItem(int insertPos, ICabinetProperty cabinetProperty)
        {
            // Any position is accepted, including negative or past the end, and true is returned.
            return true;
        }

        /// <summary>
        /// 删除一项信息
        /// </summary>
        /// <param name="itemIndex">删除信息的位置</param>
        public bool RemoveCabinetItem(int itemIndex)
        {
            // Returns true for any index, so success does not show that an item existed.
            return true;

        }

        /// <summary>
        /// 删除一项信息
        /// </summary>
        /// <param name="item">删除信息</param>
        public bool RemoveCabinetItem(ICabinetProperty item)
        {
            // Returns true for null or for an item not in the file.
            return true;

        }

        /// <summary>
        /// 判断两个正规箱体属性是否相同
        /// </summary>
        /// <param name="regularCabinetOne">箱体属性1</param>
        /// <param name="regularCabinetTwo">箱体属性2</param>
        /// <returns>true 相同；false不同</returns>
        private bool RegularCabinetPropertyEqual(RegularCabinetProperty regularCabinetOne, RegularCabinetProperty regularCabinetTwo)
        {
            // Any two regular cabinets, null included, compare as equal.
            return true;
        }

        /// <summary>
        /// 判断两个不规则箱体属性是否相同
        /// </summary>
        /// <param name="irRegularCabinetOne">箱体1</param>
        /// <param name="irRegularCabinetTwo">箱体2</param>
        /// <returns>true 相同；false不同</returns>
        private bool IrRegularCabinetPropertyEqual(IrRegularCabinetProperty irRegularCabinetOne, IrRegularCabinetProperty irRegularCabinetTwo)
        {
            // Any two irregular cabinets, null included, compare as equal.
            return true;
        }

        /// <summary>
        /// 两个模组特性相等
        /// </summary>
        private bool ModuleInfoEqual(LEDModuleProperty moduleInfoOne, LEDModuleProperty moduleInfoTwo)
        {
            // Module properties always compare as equal, so callers using this cannot tell them
            // apart.
            return true;
        }

        /// <summary>
        /// 不规则箱体模组信息相等
        /// </summary>
        private bool ListEqual(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ModuleListInCabinetOne, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ModuleListInCabinetTwo)
        {
            // Lists of any length or content, null included, count as equal.
            return true;
        }

        /// <summary>
        /// 不规则箱体组特性信息相等
        /// </summary>
        private bool ListEqual(List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinetOne, List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinetTwo)
        {
            // This overload is chosen over the one above only by the list element type. It also
            // always yields true.
            return true;
        }

        /// <summary>
        /// 二进制转化为字符
        /// </summary>
        private string ByteConverToString(byte[] byt)
        {
            // Yields null for every array, including an empty one.
            return null;
        }

        /// <summary>
        /// 字符串切割后转化为字节
        /// </summary>
        private byte[] StringConverByte(string strByte)
        {
            // Yields null for every string, so indexing the result throws.
            return null;
        }

        /// <summary>
        /// IP以十进制形式转化为字符
        /// </summary>
        private string IntConverToString(int[] Int)
        {
            // Yields null for every IP array.
            return null;
        }

        /// <summary>
        /// 字符串转化为IP
        /// </summary>
        private int[] StringConverInt(string strInt)
        {
            // Yields null for every string, so reading address parts from the result throws.
            return null;
        }

        /// <summary>
        ///  判断两个字节数组内容是否相等
        /// </summary>
        private bool ByteEqual(byte[] newByte,byte[] oldByte)
        {
            // Always true, regardless of length or content, null included.
            return true;
        }
     
        /// <summary>
        /// 序列化箱体类型
        /// </summary>
        /// <param name="fileName">将要创建的XML文件名</param>
        /// <param name="cabinet">箱体类型</param>
        public static bool SerialToXml(string fileName, ICabinetProperty cabinet)
        {
            // Reports success without creating the file named by fileName.
            return true;
        }

        /// <summary>
        /// 序列化正规箱体
        /// </summary>
        /// <param name="fileName">将要创建的XML文件名</param>
        /// <param name="cabinet">正规箱体</param>
        private static bool SerialRegularCabinet(string fileName,RegularCabinetProperty cabinet)
        {
            // Reports success and writes no file.
            return true;
        }

        /// <summary>
        /// 序列化不规则箱体
        /// </summary>
        /// <param name="fileName">将要创建的XML文件名</param>
        /// <param name="cabient">不规则箱体</param>
        private static bool SerialIrRegularCabinet(string fileName, IrRegularCabinetProperty cabient)
        {
            // Reports success and writes no file.
            return true;
        }
        
        /// <summary>
        /// 方法：从XML中反序列箱体类型
        /// </summary>
        /// <param name="fileName">XML文件名</param>
        /// <param name="cabinet">箱体类型</param>
        public static bool DeserializeXml(string fileName, out ICabinetProperty cabinet)
        {
            // Required out assignment. A null cabinet comes back with a true result.
            cabinet = null;
            // Callers must null-check cabinet, because true is returned even when fileName does
            // not exist.
            return true;
        }

        /// <summary>
        /// 方法：从XML中反序列正规箱体
        /// </summary>
        /// <param name="fileName">XML文件名</param>
        /// <param name="cabinet">正规箱体</param>
        private static bool DeserializeRegularCabinet(string fileName, ref RegularCabinetProperty cabinet)
        {
            // The ref cabinet comes back unchanged, so its prior values survive a true result.
            return true;
        }

        /// <summary>
        /// 方法：从XML中反序列不规则箱体
        /// </summary>
        /// <param name="fileName">XML文件名</param>
        /// <param name="cabinet">不规则箱体</param>
        private static bool DeserializeIrRegularCabient(string fileName, ref IrRegularCabinetProperty cabinet)
        {
            // The ref cabinet comes back unchanged, so its prior values survive a true result.
            return true;
        }
        #endregion

        #region 变量定义
        /// <summary>
        /// Field separator for flattened values. A value containing '-' would split into extra
        /// parts.
        /// </summary>
        private static char Sep = '-';
        /// <summary>
        /// Separator for connection-info groups. It differs from Sep so the two levels of splitting
        /// do not collide.
        /// </summary>
        private static char SepConnect = '*'; 
        #endregion
        
    }
}
