/*
 * Works out where each LED display and each sender box's DVI region should start, then writes that
 * layout to the hardware as register packages. SingleDVIScreenConfigAccessor drives the flow. It
 * collects scan-board corners per sender and DVI and asks the injected helpers for DVI and port
 * regions. It then shifts each DVI start by that DVI's top-left board, adds per-DVI deviations,
 * and stores the resulting top-left X/Y on each display. Finally it sends port, DVI-region and
 * port-of-DVI packages one by one. Init must run before SendScreenInfoToHW, because the port name
 * it stores goes into every package builder. The region classes hold nested bounding boxes (board,
 * port, DVI) that are merged bottom-up through UpData and Region.ADD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Log;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common.ScreenDisplayUnit;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 发送屏体信息接口
    /// </summary>
    public abstract class ScreenConfigAccessorBase
    {
        /// <summary>
        /// The single-DVI accessor casts this directly to NormalScanBDRegionHelper in
        /// GetSenderDVIScreenOffset, so any other implementation throws there.
        /// </summary>
        protected IScanBDRegionHelper _scanBDRegionHelper = null;

        /// <summary>
        /// The single-DVI accessor reaches this only through an "as NormalDVIRegionHelper" cast.
        /// Any other implementation gives null there, the call throws, and SendScreenInfoToHW
        /// returns false from its catch.
        /// </summary>
        protected IDVIRegionHelper _dVIRegionHelper = null;

        /// <summary>
        /// The single-DVI accessor reaches this only through an "as NormalPortRegionHelper" cast,
        /// with the same outcome as the DVI helper when the type differs.
        /// </summary>
        protected IPortRegionHelper _portRegionHelper = null;

        /// <summary>
        /// Port-info packages go through the interface. DVI-region and port-of-DVI packages need
        /// this to be an E8000GetPackageHelper.
        /// </summary>
        protected IGetPackageHelper _getPackageHelper = null;

        /// <summary>
        /// Port name passed to every package builder; it is empty until Init sets it.
        /// </summary>
        protected string _com = string.Empty;

        /// <summary>
        /// Set by Init and passed unchanged to GetDVIRegionsWriteDatas.
        /// </summary>
        protected bool _isSend3D1600Height = false;

        protected ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// Invoked only through InvokeCallBack, which skips it when null.
        /// </summary>
        protected CompleteWriteConfig _callBack = null;

        /// <summary>
		/// 发送屏体信息到接口盒
		/// </summary>
		/// <param name="screenInfoList">显示屏信息</param>
		/// <param name="senderReduInfoList">发送卡冗余信息</param>
		/// <returns></returns>
        internal abstract bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList);

        /// <summary>
        /// Helpers are stored as given with no null check, so a null helper fails only when the
        /// accessor first uses it.
        /// </summary>
        public ScreenConfigAccessorBase(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper,IGetPackageHelper getPackageHelper)
        {
            this._scanBDRegionHelper = scanBDRegionHelper;
            this._dVIRegionHelper = dVIRegionHelper;
            this._portRegionHelper = portRegionHelper;
            this._getPackageHelper = getPackageHelper;
        }

        /// <summary>
        /// Sets the per-send context and must be called before SendScreenInfoToHW. Calling it again
        /// replaces all four values.
        /// </summary>
        public void Init(string COM, ILCTServerBaseProxy serverProxy,bool isSend3D1600Height, CompleteWriteConfig callBack)
        {
            this._callBack = callBack;
            this._serverProxy = serverProxy;
            this._com = COM;
            this._isSend3D1600Height = isSend3D1600Height;
        }

        /// <summary>
        /// Lets subclasses hand a WriteConfigRes to the caller's callback. It does nothing if Init
        /// was never called or was given a null callback.
        /// </summary>
        protected void InvokeCallBack(WriteConfigRes res)
        {
            if (this._callBack != null)
            {
                this._callBack(res);
            }
        }      
    }

    /// <summary>
    /// 单屏单DVI屏体配置访问类
    /// </summary>
    public class SingleDVIScreenConfigAccessor : ScreenConfigAccessorBase
    {
        public SingleDVIScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper,IGetPackageHelper getPackageHelper)
            : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper)
        { }

        #region RecombineRegion相关计算的算法

        /// <summary>
        /// Returns true only when every built package gets an OK reply. The first non-OK reply
        /// stops sending, but packages already accepted stay written. Any exception is traced and
        /// becomes false.
        /// </summary>
        internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Helper casts, region building and sending all run inside this try, so any failure
            // ends as a false return instead of an exception.
            try
            {
                #region DVI含有指定偏移量
                //初始化显示屏中，所有连接的发送盒DVI四角偏移
                Dictionary<byte, SenderDVIScreenOffset> offsetDic = GetSenderDVIScreenOffset(screenInfoList);
                //获取扫描板区域信息
                SendersScanBDRegion sendersScanBDRegion = _scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);
                //获取可显示区域
                SingleDVISendersDviRegion sendersDviRegion = (SingleDVISendersDviRegion)(_dVIRegionHelper as NormalDVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion, senderReduInfoList);
                // Port regions come from the raw scan-board regions, not from the corrected DVI
                // regions, so the offset correction below does not reach the port packages.
                SendersPortRegionBase sendersPortRegion = (_portRegionHelper as NormalPortRegionHelper).GetSendersPortRegion(sendersScanBDRegion, senderReduInfoList);

                // Keyed by sender index, then DVI index; only displays whose DVIOffest has a
                // non-zero entry contribute.
                Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic = GetDVIDeviationInfoDic(screenInfoList);
                
                // Must run before SetILEDDisplayInfoXandY and GetDVIRegionsWriteDatas, because
                // both read the DVI starts this step rewrites in place. The ref lets a null region
                // from the helper be replaced by an empty one that later steps can still receive.
                CorrectSingleDVISenderDviRegion(ref sendersDviRegion,offsetDic);

                //将满足条件的x,y坐标设置到screenInfoList里面
                SetILEDDisplayInfoXandY(screenInfoList, dVIDeviationInfoDic, sendersDviRegion);
                //获取写入数据表的集合
                List<PackageRequestWriteData> portInfoRequestWriteData = _getPackageHelper.GetportInfoWriteDatas(_com, sendersPortRegion, senderReduInfoList);
                // DVI-region packages use the corrected DVI starts plus the deviation table, so
                // they depend on the two steps above.
                List<PackageRequestWriteData> dVIRegionRequestWriteData = (_getPackageHelper as E8000GetPackageHelper).GetDVIRegionsWriteDatas(_com,_isSend3D1600Height, sendersDviRegion,dVIDeviationInfoDic, senderReduInfoList);
                List<PackageRequestWriteData> setportOfDVIPackageRegionDatas = (_getPackageHelper as E8000GetPackageHelper).GetSetPortOfDVI(_com, sendersScanBDRegion, senderReduInfoList);
                // Packages are joined in a fixed order: port info, then DVI regions, then
                // port-of-DVI settings. Null or empty lists are skipped.
                List<PackageRequestWriteData> packageRequestWriteDatas = new List<PackageRequestWriteData>();

                //组合要发送的数据
                if (portInfoRequestWriteData != null && portInfoRequestWriteData.Count != 0)
                {
                    packageRequestWriteDatas.AddRange(portInfoRequestWriteData);
                }
                if (dVIRegionRequestWriteData != null && dVIRegionRequestWriteData.Count != 0)
                {
                    packageRequestWriteDatas.AddRange(dVIRegionRequestWriteData);
                }
                if (setportOfDVIPackageRegionDatas != null && setportOfDVIPackageRegionDatas.Count != 0)
                {
                    packageRequestWriteDatas.AddRange(setportOfDVIPackageRegionDatas);
                }
                
                //发送区域数据
                if (packageRequestWriteDatas != null && packageRequestWriteDatas.Count > 0)
                {
                    for (int i = 0; i < packageRequestWriteDatas.Count; i++)
                    {
                        PackageBase package = packageRequestWriteDatas[i];
                        // Each package is sent as a gigabit-device request, and its reply is
                        // checked before the next one goes out.
                        ResultData result = CommonMethod.SendPackage(Nova.Lct.Framework.Common.SoftwareSystemType.GigabitDevice, package);
                        if (ReplyPackageResult.OK != result.ReplyPackageResult)
                        {
                            return false;
                        }
                    }
                }               
                #endregion
                // Also reached when there was nothing to send, so an empty package list counts as
                // success.
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("SendScreenInfoToHW failed: " + ex.ToString());
                return false;
            }
        }


        #region 重新计算左上角数据
        /// <summary>
        /// 获取框体化DVI的偏移值
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <returns></returns>
        public Dictionary<byte, SenderDVIScreenOffset> GetSenderDVIScreenOffset(List<ILEDDisplayInfo> screenInfoList)
        {
            // Builds, per sender index, the corners of the scan boards on each DVI. X1/Y1 are the
            // smallest board X/Y and X2/Y2 the largest board X/Y, which are board origins, not far
            // edges. Example: boards at (0,0), (128,0) and (0,64) on DVI 0 of sender 1 give sender
            // 1, DVI 0 the values X1 0, Y1 0, X2 128, Y2 64.
            Dictionary<byte, SenderDVIScreenOffset> offsetDic = new Dictionary<byte, SenderDVIScreenOffset>();
            foreach (ILEDDisplayInfo oneScreen in screenInfoList)
            {
                // A direct cast, so any helper other than NormalScanBDRegionHelper throws
                // InvalidCastException here.
                List<ScanBoardRegionInfo> regionDatas = ((NormalScanBDRegionHelper)_scanBDRegionHelper).GetOneDispalyScanBDInfo(oneScreen);
                if (regionDatas != null && regionDatas.Count > 0)
                {
                    // Boards are grouped by DVI only, so one group can span several senders, and
                    // each of those senders receives the same corner values.
                    IEnumerable<IGrouping<byte, ScanBoardRegionInfo>> DVIGroup = regionDatas.GroupBy(oneScanner => oneScanner.DVIIndex);
                    if (DVIGroup != null && DVIGroup.Count() != 0)
                    {
                        foreach (IGrouping<byte, ScanBoardRegionInfo> item in DVIGroup)
                        {
                            byte DVIIndex = item.Key;
                            // Seeding the minimum with the first board's coordinates means the
                            // smallest X/Y always comes from a real board.
                            ushort x = item.ElementAt(0).X;
                            ushort y = item.ElementAt(0).Y;
                            // Despite their names, width and heigth hold the largest board X and
                            // Y, not a size.
                            ushort width = 0; ;
                            ushort heigth = 0;
                            List<Byte> senderIndexs = new List<byte>();
                            foreach (var oneScanner in item)
                            {
                                // Sender index 255 gets no entry of its own, but its boards still
                                // widen the corners stored for the other senders in the group.
                                if (oneScanner.SenderIndex != 255 && !senderIndexs.Contains(oneScanner.SenderIndex))
                                {
                                    senderIndexs.Add(oneScanner.SenderIndex);
                                }
                                if (x > oneScanner.X)
                                {
                                    x = oneScanner.X;
                                }
                                if (y > oneScanner.Y)
                                {
                                    y = oneScanner.Y;
                                }
                                if (width < oneScanner.X)
                                {
                                    width = oneScanner.X;
                                }
                                if (heigth < oneScanner.Y)
                                {
                                    heigth = oneScanner.Y;
                                }
                            }
                            foreach (Byte oneSenderIndex in senderIndexs)
                            {
                                if (offsetDic.ContainsKey(oneSenderIndex))
                                {
                                    // When a later display shares a sender and DVI, it overwrites
                                    // the earlier corners instead of merging with them.
                                    if (offsetDic[oneSenderIndex].DVIRegions.ContainsKey(DVIIndex))
                                    {
                                        offsetDic[oneSenderIndex].DVIRegions[DVIIndex].X1 = x;
                                        offsetDic[oneSenderIndex].DVIRegions[DVIIndex].Y1 = y;
                                        offsetDic[oneSenderIndex].DVIRegions[DVIIndex].X2 = width;
                                        offsetDic[oneSenderIndex].DVIRegions[DVIIndex].Y2 = heigth;
                                    }
                                    else
                                    {
                                        offsetDic[oneSenderIndex].DVIRegions.Add(DVIIndex, new RegionInfoUpdataBase.Region() { X1 = x, Y1 = y, X2 = width, Y2 = heigth });
                                    }
                                }
                                else
                                {
                                    offsetDic.Add(oneSenderIndex, new SenderDVIScreenOffset() { SenderIndex = oneSenderIndex });
                                    offsetDic[oneSenderIndex].DVIRegions.Add(DVIIndex, new RegionInfoUpdataBase.Region() { X1 = x, Y1 = y, X2 = width, Y2 = heigth });
                                }
                            }
                        }
                    }
                }
            }
            return offsetDic;
        }

        /// <summary>
        /// Shifts each stored DVI start so it is measured from that DVI's top-left scan board:
        /// SingleDviX -= X1 and SingleDviY -= Y1, edited in place. Example: a DVI stored at X 200
        /// whose boards start at X 128 becomes 72. Senders or DVIs missing on either side are left
        /// unchanged. The fields are ushort, so in the default unchecked context an X1 larger than
        /// the stored X wraps around instead of going negative.
        /// </summary>
        public void CorrectSingleDVISenderDviRegion(ref SingleDVISendersDviRegion desregion, Dictionary<byte, SenderDVIScreenOffset> dvioffsets)
        {
            //修正发送盒的可显示区域
            if (desregion == null)
            {
                // Replacing null through the ref parameter gives the caller an empty object to
                // pass on to the later steps.
                desregion = new SingleDVISendersDviRegion();
            }

            foreach (var item in dvioffsets)
            {
                if (desregion.SingleDVIsenderDviRegionDic != null && desregion.SingleDVIsenderDviRegionDic.ContainsKey(item.Value.SenderIndex))
                {
                    SingleDVISenderDviRegion onesenderRegion = desregion.SingleDVIsenderDviRegionDic[item.Value.SenderIndex];

                    foreach (var oneDVIRegion in item.Value.DVIRegions)
                    {
                        if (onesenderRegion.SingleDVIOffsetsDic != null && onesenderRegion.SingleDVIOffsetsDic.ContainsKey(oneDVIRegion.Key))
                        {
                            onesenderRegion.SingleDVIOffsetsDic[oneDVIRegion.Key].SingleDviX -= oneDVIRegion.Value.X1;
                            onesenderRegion.SingleDVIOffsetsDic[oneDVIRegion.Key].SingleDviY -= oneDVIRegion.Value.Y1;
                        }
                    }
                }
            }
        }  
        #endregion

        /// <summary>
        /// Sets each standard display's X/Y to the smallest start among its (sender, DVI) pairs. A
        /// pair's start is its corrected DVI start (0 if absent) plus its deviation (0 if absent).
        /// Example: pair (0,0) with start (72,0) and deviation (10,5) gives (82,5), pair (1,0) with
        /// no entries gives (0,0), and the display becomes (0,0). Other display types are left
        /// untouched.
        /// </summary>
        private void SetILEDDisplayInfoXandY(List<ILEDDisplayInfo> screenInfoList,Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic,SingleDVISendersDviRegion sendersDviRegion)
        {
            if (screenInfoList == null || screenInfoList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                if (screenInfoList[i] is StandardLEDDisplayInfo)
                {
                    // MaxValue seeds the minimum. A display with no usable pairs, either none
                    // found or all on sender 255, ends with X and Y equal to ushort.MaxValue.
                    ushort x =ushort.MaxValue;
                    ushort y =ushort.MaxValue;
                    StandardLEDDisplayInfo standardLEDDisplayInfo = screenInfoList[i] as StandardLEDDisplayInfo;
                    List<DVIIndexOfSenderIndex> regionsIndex = GetDVIIndexOfSenderIndex(standardLEDDisplayInfo);
                    if (regionsIndex!=null && regionsIndex.Count!=0)
                    {
                        for (int j = 0; j < regionsIndex.Count; j++)
                        {
                            // Pairs on sender 255 are ignored, so they cannot pull the minimum
                            // down to 0.
                            if (regionsIndex[j].SenderIndex == 255)
                            {
                                continue;
                            }
                            ushort x1 = 0;
                            ushort y1 = 0;
                            if (sendersDviRegion!=null 
                                && sendersDviRegion.SingleDVIsenderDviRegionDic!=null 
                                && sendersDviRegion.SingleDVIsenderDviRegionDic.ContainsKey(regionsIndex[j].SenderIndex)
                                && sendersDviRegion.SingleDVIsenderDviRegionDic[regionsIndex[j].SenderIndex].SingleDVIOffsetsDic!=null
                                && sendersDviRegion.SingleDVIsenderDviRegionDic[regionsIndex[j].SenderIndex].SingleDVIOffsetsDic.ContainsKey(regionsIndex[j].DVIIndex))
                            {
                                x1 = sendersDviRegion.SingleDVIsenderDviRegionDic[regionsIndex[j].SenderIndex].SingleDVIOffsetsDic[regionsIndex[j].DVIIndex].SingleDviX;
                                y1 = sendersDviRegion.SingleDVIsenderDviRegionDic[regionsIndex[j].SenderIndex].SingleDVIOffsetsDic[regionsIndex[j].DVIIndex].SingleDviY;
                            }
                            // Relies on dVIDeviationInfoDic being non-null; SendScreenInfoToHW
                            // passes the dictionary GetDVIDeviationInfoDic always creates.
                            if (dVIDeviationInfoDic.ContainsKey(regionsIndex[j].SenderIndex) && dVIDeviationInfoDic[regionsIndex[j].SenderIndex] != null && dVIDeviationInfoDic[regionsIndex[j].SenderIndex].ContainsKey(regionsIndex[j].DVIIndex))
                            {
                                x1 += dVIDeviationInfoDic[regionsIndex[j].SenderIndex][regionsIndex[j].DVIIndex].X;
                                y1 += dVIDeviationInfoDic[regionsIndex[j].SenderIndex][regionsIndex[j].DVIIndex].Y;
                            }
                            x = Math.Min(x,x1);
                            y = Math.Min(y,y1);
                        }
                    }
                    standardLEDDisplayInfo.X =x;
                    standardLEDDisplayInfo.Y =y;
                }
            }
            return;
        }

        /// <summary>
        /// Turns each standard display's DVIOffest map (DVI index to Point) into a table keyed by
        /// sender index, then DVI index. The table covers every sender whose boards on that display
        /// use the DVI, including sender 255. Zero offsets are skipped, so a missing entry means no
        /// deviation.
        /// </summary>
        private Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> GetDVIDeviationInfoDic(List<ILEDDisplayInfo> screenInfoList)
        {
            Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic = new Dictionary<byte, Dictionary<byte, DVIDeviationInfo>>();
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                if (!(screenInfoList[i] is StandardLEDDisplayInfo))
                {
                    continue;
                }
                StandardLEDDisplayInfo standardLEDDisplayInfo = screenInfoList[i] as StandardLEDDisplayInfo;
                List<DVIIndexOfSenderIndex> regionsIndex = GetDVIIndexOfSenderIndex(standardLEDDisplayInfo);
                if (regionsIndex == null)
                {
                    continue;
                }
                Dictionary<int, Point> dVIDeviation = standardLEDDisplayInfo.DVIOffest;
                foreach (KeyValuePair<int,Point> oneOffest in dVIDeviation)
                {
                    if (oneOffest.Value.X != 0 || oneOffest.Value.Y != 0)
                    {
                        // The int key of DVIOffest is compared with the byte DVI index, so a key
                        // outside 0..255 never matches and is dropped.
                        List<DVIIndexOfSenderIndex> regionIndex = regionsIndex.FindAll((DVIIndexOfSenderIndex w1) => w1.DVIIndex == oneOffest.Key);
                        if (regionIndex == null || regionIndex.Count==0)
                        {
                            continue;
                        }
                        // If several displays give the same sender and DVI, the last one processed
                        // wins.
                        regionIndex.ForEach((DVIIndexOfSenderIndex w)=> {
                            if (!dVIDeviationInfoDic.ContainsKey(w.SenderIndex))
                            {
                                dVIDeviationInfoDic.Add(w.SenderIndex,new Dictionary<byte, DVIDeviationInfo>());
                            }
                            if (dVIDeviationInfoDic[w.SenderIndex].ContainsKey(w.DVIIndex))
                            {
                                // Point components are cast to ushort, so in the default unchecked
                                // context a negative offset becomes a large unsigned value.
                                dVIDeviationInfoDic[w.SenderIndex][w.DVIIndex] = new DVIDeviationInfo((ushort)oneOffest.Value.X, (ushort)oneOffest.Value.Y);
                            }
                            else
                            {
                                dVIDeviationInfoDic[w.SenderIndex].Add(w.DVIIndex, new DVIDeviationInfo((ushort)oneOffest.Value.X, (ushort)oneOffest.Value.Y));
                            }
                        } );
                     }
                }
            }
            return dVIDeviationInfoDic;
        }

        /// <summary>
        /// Lists the distinct (sender, DVI) pairs used by a display's scan boards, walking the grid
        /// column by column through the [col,row] indexer. A null display gives null. Example: a
        /// 2x2 grid with every board on sender 0, DVI 1 yields a single pair. Sender 255 pairs are
        /// kept, and callers decide whether to skip them.
        /// </summary>
        private List<DVIIndexOfSenderIndex> GetDVIIndexOfSenderIndex(StandardLEDDisplayInfo standardLEDDisplayInfo)
        {
            if (standardLEDDisplayInfo==null)
            {
                return null;
            }
            List<ScanBoardRegionInfo> regionsInfo = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < standardLEDDisplayInfo.ScanBoardCols; i++)
            {
                for (int j = 0; j < standardLEDDisplayInfo.ScanBoardRows; j++)
                {
                    regionsInfo.Add(standardLEDDisplayInfo[i, j]);
                }
            }
            IEnumerable<DVIIndexOfSenderIndex> tempdata = regionsInfo.Select((ScanBoardRegionInfo w)=> { return new DVIIndexOfSenderIndex(w.SenderIndex,w.DVIIndex);}).Distinct();
            return tempdata.ToList();
        }
    }

    /// <summary>
    /// 每个发送盒的DVI区域情况
    /// </summary>
    public class SendersDviRegionBase
    {
    }

    /// <summary>
    /// 单DVI发送盒DVIRegion信息
    /// </summary>
    public class SingleDVISendersDviRegion : SendersDviRegionBase
    {
        /// <summary>
        /// Keyed by sender index and created empty by the constructor.
        /// </summary>
        public Dictionary<byte, SingleDVISenderDviRegion> SingleDVIsenderDviRegionDic;

        public SingleDVISendersDviRegion()
        {
            this.SingleDVIsenderDviRegionDic = new Dictionary<byte, SingleDVISenderDviRegion>();
        }
    }
    /// <summary>
    /// 单DVI发送盒DVIRegion信息
    /// </summary>
    public class SingleDVISenderDviRegion
    {
        #region DVIIndex开始的长度以及第一个DVI的偏移
        /// <summary>
        /// 记录DVIRegion开始位置
        /// </summary>
        public Dictionary<byte,SingleDVIOffset> SingleDVIOffsetsDic;

        #endregion

        #region 构造函数
        /// <summary>
        /// The dictionary is keyed by DVI index. CorrectSingleDVISenderDviRegion edits the entries'
        /// SingleDviX/SingleDviY in place.
        /// </summary>
        public SingleDVISenderDviRegion()
        {
            SingleDVIOffsetsDic = new Dictionary<byte, SingleDVIOffset>();
        }
        #endregion

        #region 嵌套类
        /// <summary>
        /// A mutable class, so in-place edits made through the dictionary are seen by every holder
        /// of the same region object.
        /// </summary>
        public class SingleDVIOffset
        {
            /// <summary>
            /// DVI长度
            /// </summary>
            public ushort DviWidth;
            /// <summary>
            /// DVI高度
            /// </summary>
            public ushort DviHeight;
            /// <summary>
            /// DVI左边距
            /// </summary>
            public ushort SingleDviX;
            /// <summary>
            /// DVI上边距
            /// </summary>
            public ushort SingleDviY;
        }
        #endregion
    }

    /// <summary>
    /// 记录发送盒的DVI的可显示区域的四角偏移
    /// </summary>
    public class SenderDVIScreenOffset
    {
        /// <summary>
        /// 发送盒的索引值
        /// </summary>
        public byte SenderIndex 
        {
            get 
            {
                return this._senderIndex;
            }
            set 
            {
                this._senderIndex = value;
            }
        }

        private byte _senderIndex = 0;

        /// <summary>
        /// DVIRegion区域--区域序号，区域四角实际的坐标
        /// </summary>
        public Dictionary<byte, RegionInfoUpdataBase.Region> DVIRegions 
        {
            get 
            {
                return this._dviRegion;
            }
            set 
            {
                this._dviRegion = value;
            }
        }

        /// <summary>
        /// Initialized here so GetSenderDVIScreenOffset can Add to it right after creating the
        /// object. Keyed by DVI index.
        /// </summary>
        private Dictionary<byte, RegionInfoUpdataBase.Region> _dviRegion = new Dictionary<byte, RegionInfoUpdataBase.Region>();
    }

    /// <summary>
    /// 每一个发送盒一个DVI连接的扫描板信息
    /// </summary>
    public class SendersScanBDRegion
    {
        /// <summary>
        /// 每一个发送盒对应的扫描板信息
        /// </summary>
        public Dictionary<byte, SendersScanBDRegionOfDVI> SendersScanBDRegionDic;

        
    }

    /// <summary>
    /// 一个发送盒所有区域的四角左边--更新，一个DVI有所有网口所有连接的扫描板的最大区域四角坐标
    /// </summary>
    public class SendersScanBDRegionOfDVI : RegionInfoUpdataBase
    {
        /// <summary>
        /// 每个端口对应的扫描板的有效区域信息
        /// </summary>
        public Dictionary<byte, OneSenderScanBDRegionOfPort> SendersScanBDRegionDic;

        /// <summary>
        /// 在OnePortScanBDRegions被修改后，都去调用此函数,会将所有的扫描板区域信息收集起来，得到最大区域，并记录下来
        /// </summary>
        public override void UpData()
        {
            // Merges the per-port boxes into this DVI's box. Each child must already have run its
            // own UpData, because a child's region_All and region_Valid stay null until then and
            // ADD would throw on null. A null or empty dictionary returns early and leaves the
            // previous regions unchanged, which is null if they were never computed.
            if (SendersScanBDRegionDic == null || SendersScanBDRegionDic.Count == 0)
            {
                return;
            }

            // A fresh Region is an inverted empty box, so the first ADD simply takes the child's
            // corners.
            Region tempregion_all = new Region();

            Region tempregion_valid = new Region();

            foreach (KeyValuePair<byte,OneSenderScanBDRegionOfPort> oneSenderScanBDRegionDic in SendersScanBDRegionDic)
            {
                tempregion_all.ADD(oneSenderScanBDRegionDic.Value.region_All);
                tempregion_valid.ADD(oneSenderScanBDRegionDic.Value.region_Valid);
            }

            base.region_All = tempregion_all;

            base.region_Valid = tempregion_valid;
        }
    }
    /// <summary>
    /// 一个发送盒一个DVI,一个网口所有连接的扫描板的可显示区域
    /// </summary>
    public class OneSenderScanBDRegionOfPort : RegionInfoUpdataBase
    {
        /// <summary>
        /// 此发送盒，一个DVI,一个网口连接的所有扫描板区域
        /// </summary>
        public Dictionary<byte,ScanBDOfOneRegion> OneSenderScanBDRegionsDic;

        /// <summary>
        /// 在OnePortScanBDRegions被修改后，都去调用此函数,会将所有的扫描板区域信息收集起来，得到最大区域，并记录下来。
        /// </summary>
        public override void UpData()
        {
            // The same merge one level down: the union of every board box on this port. It relies
            // on each ScanBDOfOneRegion.UpData having run first.
            if (OneSenderScanBDRegionsDic == null || OneSenderScanBDRegionsDic.Count == 0)
            {
                return;
            }

            Region tempregion_all = new Region();

            Region tempregion_valid = new Region();

            foreach (KeyValuePair<byte, ScanBDOfOneRegion> oneSenderScanBDRegionDic in OneSenderScanBDRegionsDic)
            {
                tempregion_all.ADD(oneSenderScanBDRegionDic.Value.region_All);
                tempregion_valid.ADD(oneSenderScanBDRegionDic.Value.region_Valid);
            }

            base.region_All = tempregion_all;

            base.region_Valid = tempregion_valid;
        }
    }
    /// <summary>
    /// 一个发送盒一个DVI连接一块扫描板的区域
    /// </summary>
    public class ScanBDOfOneRegion : RegionInfoUpdataBase
    {
        /// <summary>
        /// 记录所有的连接在发送盒进而连接在DVI进而连接到网口的同一扫描板的所有Region区域四角的最小最大值
        /// </summary>
        public List<OneScanBDRegion> OnePortScanBDRegions;

        /// <summary>
        /// 在OnePortScanBDRegions被修改后，都去调用此函数,会将所有的扫描板区域信息收集起来，得到最大区域，并记录下来
        /// </summary>
        public override void UpData()
        {
            // Lowest level of the bottom-up merge: it turns each board record into corners and
            // unions them. Every board feeds region_All, but only IsValid boards feed
            // region_Valid. Example: a valid board (0,0,128,64) and an invalid board
            // (128,0,128,64) give region_All 0..256 by 0..64 and region_Valid 0..128 by 0..64.
            if (OnePortScanBDRegions == null || OnePortScanBDRegions.Count == 0)
            {
                return;
            }

            Region tempregion_all = new Region();

            Region tempregion_valid = new Region();

            for (int i = 0; i < OnePortScanBDRegions.Count; i++) 
            {
                OneScanBDRegion oneScanBDRegion = OnePortScanBDRegions[i];
                Region tempregion = new Region();
                tempregion.X1 = oneScanBDRegion.ScanBDX;
                // X2/Y2 are far edges (origin plus size). The ushort cast wraps if the sum passes
                // 65535.
                tempregion.X2 = (ushort)(oneScanBDRegion.ScanBDX + oneScanBDRegion.ScanBDWidth);
                tempregion.Y1 = oneScanBDRegion.ScanBDY;
                tempregion.Y2 = (ushort)(oneScanBDRegion.ScanBDY + oneScanBDRegion.ScanBDHeight);

                if (oneScanBDRegion.IsValid)
                {
                    tempregion_all.ADD(tempregion);
                    tempregion_valid.ADD(tempregion);
                }
                else
                {
                    tempregion_all.ADD(tempregion);
                }
            }

            base.region_All = tempregion_all;

            // With no valid boards, region_Valid keeps the sentinel X1=Y1=65535 and X2=Y2=0, so X1
            // is greater than X2.
            base.region_Valid = tempregion_valid;
        }
    }
    /// <summary>
    /// 记录一块扫描板的连接值户区域
    /// </summary>
    public class OneScanBDRegion
    {
        /// <summary>
        /// 连接序号
        /// </summary>
        public ushort ConnectIndex;

        /// <summary>
        /// 扫描板区域左上角X值
        /// </summary>
        public ushort ScanBDX;

        /// <summary>
        /// 扫描板区域左上角Y值
        /// </summary>
        public ushort ScanBDY;

        /// <summary>
        /// 扫描板的区域宽
        /// </summary>
        public ushort ScanBDWidth;

        /// <summary>
        /// 扫描板的区域高
        /// </summary>
        public ushort ScanBDHeight;

        /// <summary>
        /// 此块扫描板是否有效
        /// </summary>
        public bool IsValid;

        /// <summary>
        /// ConnectIndex and IsValid keep their defaults, 0 and false.
        /// </summary>
        public OneScanBDRegion()
        {
            this.ScanBDX = 0;
            this.ScanBDY = 0;
            this.ScanBDWidth = 0;
            this.ScanBDHeight = 0;
        }
        public OneScanBDRegion(ScanBoardRegionInfo oneScanBD)
        {
            if (oneScanBD != null)
            {
                this.ConnectIndex = oneScanBD.ConnectIndex;
                this.ScanBDX = oneScanBD.X;
                this.ScanBDY = oneScanBD.Y;
                this.ScanBDWidth = oneScanBD.Width;
                this.ScanBDHeight = oneScanBD.Height;

                // Boards on sender 255, or boards that CustomTransform.IsDefaultScanRegion flags,
                // are marked invalid. Their size still counts, but only toward region_All.
                if (oneScanBD.SenderIndex == 255 || CustomTransform.IsDefaultScanRegion(oneScanBD))
                {
                    this.IsValid = false;
                }
                else
                {
                    this.IsValid = true;
                }
            }
            else
            {
                // A null source gives an all-zero, invalid record.
                this.ConnectIndex = 0;
                this.ScanBDX = 0;
                this.ScanBDY = 0;
                this.ScanBDWidth = 0;
                this.ScanBDHeight = 0;

                this.IsValid = false;
            }
        }
    }

    /// <summary>
    /// 通过记录X1,Y1,X2,Y2的坐标更新数据的类 --声明一组字段，指定不同的取值，表示范围
    /// </summary>
    public abstract class RegionInfoUpdataBase
    {
        /// <summary>
        /// 更新数据标志--在更新类中添加，不允许在外部修改
        /// </summary>
        public Region region_All
        {
            // Null until a subclass's UpData runs with a non-empty collection; only subclasses can
            // assign it.
            get;
            protected set;
        }

        /// <summary>
        /// Follows the same lifetime as region_All, but is built only from boards marked valid.
        /// </summary>
        public Region region_Valid
        {
            get;
            protected set;
        }

        /// <summary>
        /// 子类重载，用于更新类中的数据
        /// </summary>
        public abstract void UpData();

        #region 嵌套类
        /// <summary>
        /// 建立四角坐标联系
        /// </summary>
        public class Region
        {
            public ushort X1;
            /// <summary>
            /// 指占用X的坐标
            /// </summary>
            public ushort X2;
            public ushort Y1;
            /// <summary>
            /// 指占用Y的坐标
            /// </summary>
            public ushort Y2;

            /// <summary>
            /// Grows this box to also cover bRegion by taking the smaller starts and the larger
            /// ends. Example: merging (10,20)-(30,40) into a fresh Region gives X1 10, Y1 20, X2
            /// 30, Y2 40, because the MaxValue and 0 seeds never win. bRegion must not be null.
            /// </summary>
            public void ADD(RegionInfoUpdataBase.Region bRegion) 
            {
                this.X1 = Math.Min(X1,bRegion.X1);
                this.X2 = Math.Max(X2,bRegion.X2);
                this.Y1 = Math.Min(Y1,bRegion.Y1);
                this.Y2 = Math.Max(Y2,bRegion.Y2);
            }

            /// <summary>
            /// Starts as an inverted empty box so that the first ADD replaces every corner.
            /// </summary>
            public Region()
            {
                this.X1 = ushort.MaxValue;
                this.X2 = 0;
                this.Y1 = ushort.MaxValue;
                this.Y2 = 0;
            }
        }

        #endregion
    }

    #endregion

    #region 端口的区域划分

    /// <summary>
    /// 发送盒的端口区域
    /// </summary>
    public class SendersPortRegionBase
    {
    }

    /// <summary>
    ///  所有发送盒的端口区域信息
    /// </summary>
    public class SingleDVISendersPortRegion : SendersPortRegionBase
    {
        /// <summary>
        /// 每一个发送盒的每一个DVI对应的网口区域数据
        /// </summary>
        public Dictionary<byte, OneDVIPortRegion> OneDVIPortRegionDic;

        public SingleDVISendersPortRegion()
        {
            OneDVIPortRegionDic = new Dictionary<byte, OneDVIPortRegion>();
        }
    }

    /// <summary>
    /// 每个发送盒一个DVI对应的所有网口区域数据
    /// </summary>
    public class OneDVIPortRegion
    {
        public Dictionary<byte, SenderSingleDVIPortRegion> SenderSingleDVIPortRegionDic;

        public OneDVIPortRegion()
        {
            SenderSingleDVIPortRegionDic = new Dictionary<byte, SenderSingleDVIPortRegion>();
        }
    }

    /// <summary>
    /// 发送盒一个DVI对应一个网口的区域
    /// </summary>
    public class SenderSingleDVIPortRegion
    {
        /// <summary>
        /// 端口区域的X
        /// </summary>
        public ushort PortX;

        /// <summary>
        /// 端口区域的Y
        /// </summary>
        public ushort PortY;

        /// <summary>
        /// 端口区域的宽
        /// </summary>
        public ushort PortWidth;

        /// <summary>
        /// 端口区域的高
        /// </summary>
        public ushort PortHeight;

        /// <summary>
        /// 连接的扫描板的数量
        /// </summary>
        public ushort ScanBDCount;
    }


   /// <summary>
   /// A value type with default field-by-field equality, which lets Distinct in
   /// GetDVIIndexOfSenderIndex collapse repeated pairs.
   /// </summary>
   public struct DVIIndexOfSenderIndex
   {
       public byte SenderIndex;
       public byte DVIIndex;

       public DVIIndexOfSenderIndex(byte senderIndex, byte dVIIndex)
       {
           this.SenderIndex = senderIndex;
           this.DVIIndex = dVIIndex;
       }
   }

    /// <summary>
    /// Holds a DVI's extra X/Y shift, already cast from Point to ushort. SetILEDDisplayInfoXandY
    /// adds it to the corrected DVI start.
    /// </summary>
    public struct DVIDeviationInfo
    {
        public ushort X;
        public ushort Y;

        public DVIDeviationInfo(ushort x, ushort y)
        {
            X = x;
            Y = y;
        }    
    }



    #endregion
}
