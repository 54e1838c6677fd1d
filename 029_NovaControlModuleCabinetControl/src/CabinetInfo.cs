using System.Collections.Generic;
using SyveTra.GigabitSystem.Language;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 箱体列表中的一行：箱体库中的ID加箱体属性，供表格绑定显示
    /// </summary>
    public class CabinetInfo
    {
        /// <summary>
        /// 箱体类型显示文本，下标为CabinetType的值（UC_Cabinet按语言文件CabinetStr0..更新）
        /// </summary>
        public static string[] CabinetStr = new string[] { "规则箱体", "异型箱体" };

        private string _proxyLanName = "";
        private int _id = 0;
        private ICabinetProperty _cabinetPro = null;
        private List<string> _modCascadeStr = new List<string>();

        public CabinetInfo()
            : this("")
        {
        }

        public CabinetInfo(string proxyLanName)
        {
            _proxyLanName = proxyLanName;
            UpDateLanguage();
        }

        public CabinetInfo(int id, ICabinetProperty cabinetPro, string proxyLanName)
            : this(proxyLanName)
        {
            _id = id;
            _cabinetPro = cabinetPro;
        }

        public string ID
        {
            get { return _id.ToString(); }
        }

        public string Name
        {
            get { return _cabinetPro.Name; }
        }

        public string CabinetType
        {
            get
            {
                int index = (int)_cabinetPro.CabinetType;
                return index < CabinetStr.Length ? CabinetStr[index] : _cabinetPro.CabinetType.ToString();
            }
        }

        public int Width
        {
            get { return _cabinetPro.Width; }
        }

        public int Height
        {
            get { return _cabinetPro.Height; }
        }

        public ICabinetProperty CabinetPro
        {
            get { return _cabinetPro; }
        }

        /// <summary>
        /// 灯板级联方向文本，下标为ModuleCascadeDiretion的值
        /// </summary>
        public List<string> ModCascadeStr
        {
            get { return _modCascadeStr; }
        }

        /// <summary>
        /// 按代理语言文件重建枚举显示文本
        /// </summary>
        public void UpDateLanguage()
        {
            ProtocalLanguageParser parser = new ProtocalLanguageParser(_proxyLanName);
            _modCascadeStr = EnumTextList.Build(typeof(ModuleCascadeDiretion), 0, parser);
        }
    }
}
