/*
 * Stores a list of program records and a version string in an XML file through the base class's
 * scaled-element calls, with each record addressed by a path in the shared _scaleIndex buffer.
 * Level 0 is the root and level 1 is the record position. Each record holds three values in a
 * fixed order: name, FPGA file name and model. Records are appended at the end, read by position
 * and removed by position, and all record methods lock on the instance while they fill
 * _scaleIndex.
 */
using System;
using Nova.Xml;
using SyveTra.GigabitSystem;

namespace DistributeLoadProgram
{
    public partial class DistributeProgramInfoFile : XmlFile
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string Ver
        {
            get
            {
                // The version note lives at the root, so only the first slot of the shared path is
                // reset before the base class reads the note into _ver.
                _scaleIndex[0] = 0;
                GetCommonNote(0, _scaleIndex, DistributeProgramInfoFile.VerTitle, ref _ver);
                return _ver;
            }
            set
            {
                _ver = value;
                _scaleIndex[0] = 0;
                SetCommonNote(0, _scaleIndex, DistributeProgramInfoFile.VerTitle, _ver);
            }
        }

        /// <summary>
        /// 获取DistributeProgram项目数
        /// </summary>
        /// <param name="count">项目数</param>
        public void GetProgramInfoCount(out int count)
        {
            // Locking keeps another caller from overwriting _scaleIndex between setting the path
            // and the count call.
            lock (this)
            {
                _scaleIndex[0] = 0;
                count = GetXmlScaleChildCount(0, _scaleIndex);
            }
        }

        /// <summary>
        /// 获取单个程序信息
        /// </summary>
        public bool GetProgramInfo(int itemIndex, ref DistributeProgramInfo itemInfo)
        {
            string[] attribute = null;
            string[] values = null;
            int count = 0;
            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;
                // Returns false when the element at root child itemIndex cannot be read or has
                // fewer than three values, so values[0..2] exist below.
                if (!GetXmlScaleElement(1, _scaleIndex, ref count, ref attribute, ref values)) return false;
                if (count < 3) return false;
            }

            try
            {
                // The value order matches AddProgramInfo. If any assignment throws, the method
                // returns false.
                itemInfo.Name = values[0];
                itemInfo.DistributeFPGAFileName = values[1];
                itemInfo.DistributeModel = values[2];
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 添加单个程序信息
        /// </summary>
        public bool AddProgramInfo(DistributeProgramInfo itemInfo)
        {
            int programcount;
            lock (this)
            {
                programcount = 0;
                // C# locks are re-entrant, so this nested lock on the same instance does not
                // block. The count becomes the new index: with 2 records the new one goes to
                // position 2.
                GetProgramInfoCount(out programcount);
                _scaleIndex[0] = 0;
                _scaleIndex[1] = programcount;
                _programInfoValue[0] = itemInfo.Name;
                _programInfoValue[1] = itemInfo.DistributeFPGAFileName;
                _programInfoValue[2] = itemInfo.DistributeModel;
                return AddXmlScaleElement(1, _scaleIndex, 3, _pragramInfoName, _programInfoValue);
            }
        }

        /// <summary>
        /// 删除单个程序信息
        /// </summary>
        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;
                // The deleted position comes straight from the caller and is not checked against
                // the record count here.
                return RemoveXmlScaleElement(1, _scaleIndex);
            }
        }

        static DistributeProgramInfoFile()
        {
            // Field names for the three record values, in the same order as the values written and
            // read above.
            DistributeProgramInfoFile.ProgramInfoField = new string[] { "Name", "FuncCardFPGA", "FuncCardModel"};
        }
    }
}
