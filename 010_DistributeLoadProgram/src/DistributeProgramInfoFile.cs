/*
 * Keeps a list of program entries, each holding a name, an FPGA file name and a model, as child
 * elements under node 0 of an XML file, along with a version note. Every access builds a path in
 * the shared _scaleIndex array: slot 0 is always 0 and slot 1 is the entry index. The path is then
 * passed with a depth to the base-class scale helpers. The item methods lock on this, so one
 * caller's path is not overwritten by another's.
 */
using System;
using System.Xml;
using SyveTra.GigabitSystem.ProtocalLanguageParser.SendData;

namespace DistributeLoadProgram
{
    /// <summary>
    /// 信息文件类DistributeProgramInfoFile
    /// </summary>
    public partial class DistributeProgramInfoFile : Nova.Xml.XmlFile
    {
        private static string[] ProgramInfoField = new string[] {"Name", "FuncCardFPGA", "FuncCardModel" };
       
        #region 信息文件的数据项属性
        /// <summary>
        ///  信息文件的版本属性
        /// </summary>
        public string Ver
        {
            get
            {
                // Reads the note named VerTitle at the root into the _ver field through ref, and
                // returns that field.
                _scaleIndex[0] = 0;
                GetCommonNote(0, _scaleIndex, VerTitle, ref _ver);
                return _ver;
            }

            set
            {
                // Caches the value in _ver before writing the note, so a later get starts from it.
                _ver = value;
                _scaleIndex[0] = 0;
                SetCommonNote(0, _scaleIndex, VerTitle, _ver);
            }
        }      

        #endregion

        #region 信息文件的项目方法
        /// <summary>
        /// 信息文件获取负载当前下发文件列表数量
        /// </summary>
        /// <param name="count">返回是目录下文件数量</param>
        public void GetProgramInfoCount(out int count)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                // The count is the number of child elements under node 0; three stored entries
                // give 3.
                count = GetXmlScaleChildCount(0, _scaleIndex);
            }
        }

        /// <summary>
        /// 获取单个节点的详尽信息
        /// </summary>
        /// <param name="itemIndex">此节点所在的列表Id</param>
        /// <param name="itemInfo">返回信息</param>
        /// <returns>成功标识</returns>
        public bool GetProgramInfo(int itemIndex, ref DistributeProgramInfo itemInfo)
        {
            string[] mValueName = null;
            string[] mValue = null;
            int mValueCount = 0;
            lock (this)
            {
                _scaleIndex[0] = 0;
                // Depth 1 with path [0, itemIndex] addresses one entry.
                _scaleIndex[1] = itemIndex;
                if (!GetXmlScaleElement(1, _scaleIndex, ref mValueCount, ref mValueName, ref mValue))
                {
                    return false;
                }
                // An entry with fewer than three values counts as a failure, and itemInfo is left
                // untouched.
                if (mValueCount < 3)
                {
                    return false;
                }
            }
            try
            {
                // Values are taken by position only; the names returned in mValueName are not
                // checked.
                itemInfo.Name = mValue[0];
                itemInfo.DistributeFPGAFileName = mValue[1];
                itemInfo.DistributeModel = mValue[2];
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 信息文件用于加一条参数
        /// </summary>
        /// <param name="itemInfo">加一条信息文件的详细信息</param>
        /// <returns>成功返回true失败返回false</returns>
        public bool AddProgramInfo(DistributeProgramInfo itemInfo)
        {
            lock (this)
            {
                int j = 0;
                // Locking again inside this lock is allowed for the same thread. With 3 entries j
                // is 3, so the new entry is appended at index 3.
                GetProgramInfoCount(out j);
                _scaleIndex[0] = 0;
                _scaleIndex[1] = j;
                _programInfoValue[0] = itemInfo.Name;
                _programInfoValue[1] = itemInfo.DistributeFPGAFileName;
                _programInfoValue[2] = itemInfo.DistributeModel;

                return AddXmlScaleElement(1, _scaleIndex, 3, _pragramInfoName, _programInfoValue);
            }
        }

        /// <summary>
        /// 信息文件用于删除指定文件的参数
        /// </summary>
        /// <param name="itemIndex">要删除文件在列表中的Id</param>
        /// <returns>成功返回true失败返回false</returns>
        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (this)
            {
                // Removes the whole entry at path [0, itemIndex].
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;

                return RemoveXmlScaleElement(1, _scaleIndex);
            }
        }      

        #endregion
    }
}
