/*
 * Stores function card records in an XML file through the XmlFile base class's scale-indexed
 * element calls. Each record is a child of the root node and holds three values: name, FPGA file
 * name and model. The record methods write a path into the shared _scaleIndex array and then call
 * the base, all inside lock(this), so concurrent calls cannot overwrite each other's path. The Ver
 * property reads and writes a note on the root.
 */
using System;
using Nova.Xml;

namespace DistributeLoadProgram
{
    public partial class DistributeProgramInfoFile : XmlFile
    {
        static DistributeProgramInfoFile()
        {
            ProgramInfoField = new string[] { "Name", "FuncCardFPGA", "FuncCardModel" };
        }
        public string Ver
        {
            get
            {
                this._scaleIndex[0] = 0;
                this.GetCommonNote(0, this._scaleIndex, this.VerTitle, ref this._ver);
                return this._ver;
            }
            set
            {
                this._ver = value;
                this._scaleIndex[0] = 0;
                this.SetCommonNote(0, this._scaleIndex, this.VerTitle, this._ver);
            }
        }

        // 获取总功能卡数
        public void GetProgramInfoCount(out int count)
        {
            lock (this)
            {
                this._scaleIndex[0] = 0;
                count = this.GetXmlScaleChildCount(0, this._scaleIndex);
            }
        }

        // 获取功能卡信息
        public bool GetProgramInfo(int itemIndex, ref DistributeProgramInfo itemInfo)
        {
            string[] childNode = null;
            string[] nodeValue = null;
            int iChildCount = 0;
            lock (this)
            {
                this._scaleIndex[0] = 0;
                this._scaleIndex[1] = itemIndex;
                // Level 1 with path [0, itemIndex] selects one record under the root.
                bool bRet = this.GetXmlScaleElement(1, this._scaleIndex, ref iChildCount,
                    ref childNode, ref nodeValue);
                if (!bRet)
                {
                    return false;
                }

                // Fewer than three values would leave the reads below short of fields, so the
                // record is rejected.
                bRet = iChildCount >= 3;
                if (!bRet)
                {
                    return false;
                }
            }

            // The copy runs outside the lock because it only reads the local arrays the base call
            // returned.
            try
            {
                itemInfo.Name = nodeValue[0];
                itemInfo.DistributeFPGAFileName = nodeValue[1];
                itemInfo.DistributeModel = nodeValue[2];
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // 增加一个功能卡
        public bool AddProgramInfo(DistributeProgramInfo itemInfo)
        {
            int nProgramInfoCount;
            lock (this)
            {
                nProgramInfoCount = 0;
                // Monitor locks are reentrant, so this nested locking call does not deadlock.
                this.GetProgramInfoCount(out nProgramInfoCount);

                this._scaleIndex[0] = 0;
                // The current count becomes the new record's index; with two records, the new one
                // goes at index 2, after the last.
                this._scaleIndex[1] = nProgramInfoCount;
                this._programInfoValue[0] = itemInfo.Name;
                this._programInfoValue[1] = itemInfo.DistributeFPGAFileName;
                this._programInfoValue[2] = itemInfo.DistributeModel;
                return this.AddXmlScaleElement(1, this._scaleIndex, 3, this._pragramInfoName, this._programInfoValue);
            }
        }

        // 删除某一个功能卡
        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (this)
            {
                this._scaleIndex[0] = 0;
                this._scaleIndex[1] = itemIndex;
                return this.RemoveXmlScaleElement(1, this._scaleIndex);
            }
        }
    }
}
