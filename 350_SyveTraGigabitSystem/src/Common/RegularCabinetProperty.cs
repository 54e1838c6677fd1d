/*
 * Describes a regular cabinet as a grid of identical LED modules. SetProperty stores the module
 * column and row counts and a private copy of the module property, and it is called from the
 * three-argument constructor and from CopyTo. Width and Height are not stored: they are computed
 * from the module's pixel size and the counts on every read. Clone and CopyTo replay SetProperty
 * on the target, then copy the version, cascade direction and name.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 屏体配置信息
    /// </summary>
    [Serializable]
    public class RegularCabinetProperty : ICabinetProperty, ICopy, ICloneable
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Starts as an empty string, so Name is never null on a new instance unless it is set to
        /// null.
        /// </summary>
        private string _name = "";  //名称


        /// <summary>
        /// 箱体类型版本号。
        /// </summary>
        public string CabinetVersion
        {
            get { return _cabinetVersion; }
            set { _cabinetVersion = value; }
        }
        /// <summary>
        /// New instances report version "2.0" until CopyTo or the setter overwrites it.
        /// </summary>
        private string _cabinetVersion = "2.0";

        /// <summary>
        /// A public field with no other use in this class. CopyTo copies it to the target.
        /// </summary>
        public  ModuleCascadeDiretion ModCascadeType;

        /// <summary>
        /// 箱体类型
        /// </summary>
        public CabinetType CabinetType
        {
            // Always Regular, whatever the grid contents are.
            get { return CabinetType.Regular; }
        }

        /// <summary>
        /// 箱体宽度
        /// </summary>
        public int Width
        {
            // Computed on each read, so a later SetProperty changes it at once.
            get { return GetWidth(); }
        }

        /// <summary>
        /// 箱体高度
        /// </summary>
        public int Height
        {
            get { return GetHeight(); }
        }

        /// <summary>
        /// 箱体点阵表
        /// </summary>
        public byte[] PointTableData
        {
            get { return _pointTableData; }
        }

        /// <summary>
        /// 箱体模组列数
        /// </summary>
        public byte ModColsInCabinet
        {
            get { return _modCols; }
        }
        private byte _modCols = 0;  //箱体模组列数

        /// <summary>
        /// 箱体模组行数
        /// </summary>
        public byte ModRowsInCabinet
        {
            get { return _modRows; }
        }
        private byte _modRows = 0;  //箱体模组行数

        /// <summary>
        /// 箱体模组属性
        /// </summary>
        public LEDModuleProperty ModuleProperty
        {
            get { return _moduleProp; }
        }
        private LEDModuleProperty _moduleProp = null;   //箱体模组属性

        /// <summary>
        /// 箱体点阵表
        /// </summary>
        private byte[] _pointTableData = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RegularCabinetProperty()
        {
            
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="module">箱体模组属性</param>
        /// <param name="modCols">箱体模组列数</param>
        /// <param name="modRows">箱体模组行数</param>
        public RegularCabinetProperty(LEDModuleProperty module, byte modCols, byte modRows)
        {
            SetProperty(module, modCols, modRows);
        }

        /// <summary>
        /// 设置箱体模组属性
        /// </summary>
        /// <param name="module">箱体模组属性</param>
        /// <param name="modCols">箱体模组列数</param>
        /// <param name="modRows">箱体模组行数</param>
        public void SetProperty(LEDModuleProperty module, byte modCols, byte modRows)
        {
            // Both counts are bytes, so a cabinet holds at most 255 modules per row or column.
            _modCols = modCols;
            _modRows = modRows;

            // A null module leaves any earlier _moduleProp in place. On a fresh instance it stays
            // null, and then Width and Height both read 0.
            if (module != null)
            {
                // The cabinet keeps its own instance, filled through the module's CopyTo, rather
                // than holding the caller's object.
                _moduleProp = new LEDModuleProperty();
                module.CopyTo(_moduleProp);                                 
            }

            GetPointTable();
        }

        /// <summary>
        /// 获取箱体宽度
        /// </summary>
        /// <returns>箱体宽度</returns>
        private int GetWidth()
        {
            if (_moduleProp != null)
            {
                // Example: modules 64 pixels wide in 4 columns give a width of 64 * 4 = 256.
                return _moduleProp.ModulePixelCols * _modCols;
            }
            return 0;
        }

        /// <summary>
        /// 获取箱体高度
        /// </summary>
        /// <returns>箱体高度</returns>
        private int GetHeight()
        {
            if (_moduleProp != null)
            {
                // Example: modules 32 pixels high in 3 rows give a height of 32 * 3 = 96.
                return _moduleProp.ModulePixelRows * _modRows;
            }
            return 0;
        }

        /// <summary>
        /// 获取箱体点阵表
        /// </summary>
        private void GetPointTable()
        {
        }

        public object Clone()
        {
            RegularCabinetProperty cloneCabinetProp = new RegularCabinetProperty();

            if (!CopyTo(cloneCabinetProp))
            {
                return null;
            }

            return cloneCabinetProp;
        }

        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The type check means the casts below never yield null. A target of another type
            // returns false and is left unchanged.
            if (!(obj is RegularCabinetProperty ))
            {
                return false;
            }

            (obj as RegularCabinetProperty).SetProperty(this.ModuleProperty, this.ModColsInCabinet, this.ModRowsInCabinet);

            (obj as RegularCabinetProperty).CabinetVersion = CabinetVersion;

            (obj as RegularCabinetProperty).ModCascadeType = ModCascadeType;

            (obj as RegularCabinetProperty).Name = Name;
           
            return true;
        }
    }
}
