/*
 * Describes a regular LED cabinet as a grid of identical modules, where the module property and
 * the column and row counts set through SetProperty give the pixel Width and Height. SetProperty
 * stores its own instance of the module property, so later changes to the caller's module do not
 * reach the cabinet. Clone and CopyTo rebuild a target through SetProperty, then copy the version,
 * cascade direction and name, which SetProperty does not touch. Width and Height read 0 until a
 * module property has been set.
 */
using System;



namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 普通箱体属性类
    /// 任意模组连接， 不处理重叠信息，接受导入模组属性
    /// </summary>
    [Serializable]
    public class RegularCabinetProperty : ICabinetProperty, ICopy
    {
        /// <summary>
        /// Order in which modules are chained inside the cabinet; here it is only carried across by
        /// CopyTo and plays no part in sizing.
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType = ModuleCascadeDiretion.RightUp;
        
        /// <summary>
        /// As bytes, the counts allow at most 255 module columns and rows; a count of 0 makes the
        /// matching pixel dimension 0.
        /// </summary>
        private byte _modCols = 0;  // 箱体含的模组列数
        private byte _modRows = 0;  // 箱体含的模组行数
        private string _name = "";
        private string _cabinetVersion = "2.0";
        
        private LEDModuleProperty _moduleProp = null;
        private byte[] _pointTableData = null;    // 箱体点表数据

        // Constructor
        /// <summary>
        /// 一定有设定过ModProperty，再设置其他。
        /// </summary>
        public RegularCabinetProperty()
        {

        }

        public RegularCabinetProperty(LEDModuleProperty module, byte modCols, byte modRows)
        {
            SetProperty(module, modCols, modRows);
        }

        /// <summary>
        /// A null module leaves any module property stored earlier in place rather than clearing
        /// it, while the column and row counts are always overwritten.
        /// </summary>
        public void SetProperty(LEDModuleProperty module, byte modCols, byte modRows)
        {
            _modCols = modCols;
            _modRows = modRows;
            if (module != null)
            {
                // The copy goes into a fresh instance so the cabinet never holds the caller's
                // module object itself.
                _moduleProp = new LEDModuleProperty();
                module.CopyTo(_moduleProp);
            }
            GetPointTable();
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string CabinetVersion
        {
            get { return _cabinetVersion; }
            set { _cabinetVersion = value; }
        }

        /// <summary>
        /// Fixed at Regular for every instance, whatever the module or grid.
        /// </summary>
        public CabinetType CabinetType
        {
            get { return CabinetType.Regular; }
        }

        public int Width
        {
            get { return GetWidth(); }
        }

        public int Height
        {
            get { return GetHeight(); }
        }
        
        public byte[] PointTableData
        {
            get { return _pointTableData; }
        }

        /// <summary>
        /// 组成箱体的模组列数
        /// </summary>
        public byte ModColsInCabinet
        {
            get { return _modCols; }
        }

        /// <summary>
        /// 组成箱体的模组行数
        /// </summary>
        public byte ModRowsInCabinet
        {
            get { return _modRows; }
        }

        public LEDModuleProperty ModuleProperty
        {
            get { return _moduleProp; }
        }

        /// <summary>
        /// Module pixel columns times module columns, e.g. 128-pixel-wide modules in 4 columns give
        /// 512; returns 0 when no module has been set.
        /// </summary>
        private int GetWidth()
        {
            if (_moduleProp != null)
            {
                return _moduleProp.ModulePixelCols * _modCols;
            }
            else
                return 0;
        }

        /// <summary>
        /// Same rule vertically, e.g. 64-pixel-tall modules in 3 rows give 192.
        /// </summary>
        private int GetHeight()
        {
            if (_moduleProp != null)
            {
                return _moduleProp.ModulePixelRows * _modRows;
            }
            else
                return 0;
        }

        private void GetPointTable()
        {
        }

        #region 接口 ICopy 的实现 : 复制、克隆
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>返回克隆的对象, 失败返回 null</returns>
        public Object Clone()
        {
            // Built with the parameterless constructor, so the new object has no module until
            // CopyTo supplies one.
            RegularCabinetProperty anotherObj = new RegularCabinetProperty();
            if (!CopyTo(anotherObj))
            {
                return null;
            }
            return anotherObj;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any other ICopy type is rejected with false instead of being partly filled.
            if (!(obj is RegularCabinetProperty))
            {
                return false;
            }
            RegularCabinetProperty newCabinetProperty = obj as RegularCabinetProperty;
            // SetProperty copies the module property again, so source and target end up with
            // separate module instances; if the source has none, the target keeps whatever module
            // it already had.
            newCabinetProperty.SetProperty(this.ModuleProperty, this.ModColsInCabinet, this.ModRowsInCabinet);
            newCabinetProperty.CabinetVersion = this.CabinetVersion;
            newCabinetProperty.ModCascadeType = this.ModCascadeType;
            newCabinetProperty.Name = this.Name;
            return true;
        }
        #endregion
    }
}
