/*
 * Wraps an LEDModuleProperty for the drawing screen, so each change goes through a setter that
 * writes fields and then calls notifyModelChanged. That helper raises ModelChanged with the change
 * kind cast to int and marks the owning DrawController's ModuleData dirty. ModuleProperty must be
 * assigned before any setter runs, since each setter dereferences it. The setters also depend on
 * one another: SetDataGroupCount reads DriverChipType and TotalPointInTable, and
 * SetDataGroupDriverChipNum recomputes TotalPointInTable, so calling order changes the defaults
 * that result.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    public class DrawLEDModulePropertyModel : INotifyModelChanged
    {
        private LEDModuleProperty _moduleProperty;
        /// <summary>
        /// 箱体数据
        /// </summary>
        public LEDModuleProperty ModuleProperty
        {
            get { return _moduleProperty; }
            set { _moduleProperty = value; }
        }

        /// <summary>
        /// 所属的绘制控制器
        /// </summary>
        public DrawController Owner
        {
            get;
            set;
        }

        public event ModelChangedEventHandler ModelChanged;

        private void notifyModelChanged(ModelChangedEventType eventType)
        {
            // Listeners run before Dirty is set, and with no Owner only the event fires.
            if (ModelChanged != null)
            {
                ModelChanged(this, new ModelChangedEventArgs((int)eventType));
            }

            if (Owner != null)
            {
                Owner.ModuleData.Dirty = true;
            }
        }

        /// <summary>
        /// 设置驱动芯片类型
        /// </summary>
        /// <param name="chipType"></param>
        public void SetChipType(ChipType chipType)
        {
            ModuleProperty.DriverChipType = chipType;
            notifyModelChanged(ModelChangedEventType.ChipType);
        }

        /// <summary>
        /// 设置解码方式
        /// </summary>
        /// <param name="decodeType"></param>
        public void SetDecodeType(DecodeType decodeType)
        {
            ModuleProperty.DecType = decodeType;
            notifyModelChanged(ModelChangedEventType.DecodeType);
        }

        /// <summary>
        /// 设置箱体参数（绘制参数）
        /// </summary>
        /// <param name="columns">列数</param>
        /// <param name="rows">行数</param>
        public void SetModuleSize(int columns, int rows)
        {
            ModuleProperty.ModulePixelCols = columns;
            ModuleProperty.ModulePixelRows = rows;

            notifyModelChanged(ModelChangedEventType.ModuleSize);
        }

        /// <summary>
        /// 设置扫描方式
        /// </summary>
        /// <param name="scanType"></param>
        public void SetScanType(ScanType scanType)
        {
            ModuleProperty.ScanType = scanType;
            notifyModelChanged(ModelChangedEventType.ScanType);
        }

        /// <summary>
        /// 设置模组方向
        /// </summary>
        /// <param name="dataDirectionType"></param>
        public void SetDirection(DataDirectionType dataDirectionType)
        {
            ModuleProperty.DataDirectType = dataDirectionType;
            notifyModelChanged(ModelChangedEventType.ModuleDirection);
        }

        /// <summary>
        /// 设置模组中单元板个数
        /// </summary>
        /// <param name="dataGroupCount"></param>
        public void SetDataGroupCount(byte dataGroupCount)
        {
            // This byte value sets the length of the new array below, so a count of 0 leaves an
            // empty array.
            ModuleProperty.DataGroup = dataGroupCount;
            // 设置完成各单元板个数后，还要设置各单元板的信息
            // 取得当前各单元板信息列表
            IrregularDataGroupDriverChipNumPair[] lastIrregularDataGroupDriverChipNumPairs = ModuleProperty.DataGroupDriverChipNumPairArray;

            // 创建新的各单元板信息列表
            ModuleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[ModuleProperty.DataGroup];

            // 对新的列表元素赋值
            for (int i = 0; i < ModuleProperty.DataGroupDriverChipNumPairArray.Length; i++)
            {
                IrregularDataGroupDriverChipNumPair irregularDataGroupDriverChipNumPair = new IrregularDataGroupDriverChipNumPair();
                ModuleProperty.DataGroupDriverChipNumPairArray[i] = irregularDataGroupDriverChipNumPair;

                // Each entry's DataGroup is reset to its index, whatever the old entry held.
                irregularDataGroupDriverChipNumPair.DataGroup = i;

                // Indices the old array covered keep their chip count, while new indices get a
                // count derived from the chip type and TotalPointInTable. Growing from 2 to 4
                // groups keeps entries 0 and 1 and computes entries 2 and 3; shrinking from 4 to 2
                // drops entries 2 and 3.
                if (i < lastIrregularDataGroupDriverChipNumPairs.Length)
                {
                    irregularDataGroupDriverChipNumPair.DriverChipNum = lastIrregularDataGroupDriverChipNumPairs[i].DriverChipNum;
                }
                else
                {
                    irregularDataGroupDriverChipNumPair.DriverChipNum = ModuleHelper.PointNumToChannelNum(ModuleProperty.DriverChipType, ModuleProperty.TotalPointInTable);
                }
            }

            notifyModelChanged(ModelChangedEventType.DataGroupCount);
        }

        public void SetModuleName(string moduleName)
        {
            ModuleProperty.Name = moduleName;
            notifyModelChanged(ModelChangedEventType.ModuleName);
        }

        public void SetDataGroupDriverChipNum(IrregularDataGroupDriverChipNumPair[] irregularDataGroupDriverChipNumPairs)
        {
            // The caller's array is stored by reference, so later changes to it show up in
            // ModuleProperty.
            ModuleProperty.DataGroupDriverChipNumPairArray = irregularDataGroupDriverChipNumPairs;

            int moduleChannelSum = ModuleHelper.GetMaxChannelNumPerScan(ModuleProperty);
            // TotalPointInTable is set from ModuleHelper.GetMaxChannelNumPerScan on the new array,
            // and SetDataGroupCount later uses that value for the counts it computes.
            ModuleHelper.SetTotalPointInTable(ModuleProperty, moduleChannelSum);

            notifyModelChanged(ModelChangedEventType.DataGroupDriverChipNum);
        }
    }
}
