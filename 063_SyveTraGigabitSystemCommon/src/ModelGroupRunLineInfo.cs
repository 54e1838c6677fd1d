/*
 * Holds the run-line data for a group. ModelGroupRunLineInfo pairs a start coordinate with that
 * group's point-table bytes. CabinetOneGroupRunLineInfo gathers a list of those under one group
 * index. Both types clone deeply, so editing a clone never alters its source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 存储屏体跑线信息相关信息：按点表点表跑线找到不包括扫描通道处理下的组起始点物理坐标
    /// </summary>
    class ModelGroupRunLineInfo:ICloneable
    {
        public Point GroupStartPos=new Point();//根据点表跑线计算出来的一个组的起始物理坐标点，物理坐标点的意思表示跑线时，不论列前移，列后移，第几行第几列都从行列序开始的坐标点开始，不考虑扫描通道影响

        public byte[] ModelTotalPointInTable=null;//此处存储的为一个组内的点表数据，如有2048个数据，则存储的所有数据只有2048组数据

        #region ICloneable 成员
        public object Clone()//深度拷贝
        {
            ModelGroupRunLineInfo newobj = new ModelGroupRunLineInfo();
            // Point is a struct, so this copies the coordinates.
            newobj.GroupStartPos = this.GroupStartPos;

            // A null table stays null in the clone rather than becoming an empty array.
            if(this.ModelTotalPointInTable!=null)
            {
                newobj.ModelTotalPointInTable = new byte[this.ModelTotalPointInTable.Length];
                Array.Copy(this.ModelTotalPointInTable, newobj.ModelTotalPointInTable, newobj.ModelTotalPointInTable.Length);
            }
           
            return newobj;
        }
        #endregion
    }


    /// <summary>
    /// 根据点表等数据计算出来的一个物理组的跑线信息
    /// </summary>
    class CabinetOneGroupRunLineInfo:ICloneable
    {
        /// <summary>
        /// -1 means no index has been assigned yet.
        /// </summary>
        public int GroupIndex = -1;//跑线组在跑线表中的索引
        public List<ModelGroupRunLineInfo> OneGroupModelConnectRunLine = new List<ModelGroupRunLineInfo>();//一个物理组内所以逻辑组的跑线相关信息

        #region ICloneable 成员
        public object Clone()//深度拷贝
        {
            CabinetOneGroupRunLineInfo newobj = new CabinetOneGroupRunLineInfo();
            newobj.GroupIndex = this.GroupIndex;
            
            newobj.OneGroupModelConnectRunLine = new List<ModelGroupRunLineInfo>();
            // Each element is cloned through its own Clone, so a null entry in the list would
            // throw NullReferenceException.
            for(int i=0;i<this.OneGroupModelConnectRunLine.Count;i++)
            {
                newobj.OneGroupModelConnectRunLine.Add((ModelGroupRunLineInfo)this.OneGroupModelConnectRunLine[i].Clone());
            }
            
            return newobj;
        }
        #endregion
    }
}
