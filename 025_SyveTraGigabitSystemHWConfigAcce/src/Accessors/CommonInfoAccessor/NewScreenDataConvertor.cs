/*
 * Converts LED screen layouts in both directions between the editing-zone display objects
 * (ILEDDisplayInfo) and a per-controller "soft space" form keyed by a byte device ID.
 * GetScreenDataInSoftSpace first flattens each edit-zone screen into a ScreenDataInSoftSpace with
 * a fresh UUID and a running ScreenIndex, then splits multi-controller screens into one partial
 * screen per device, all sharing that UUID. GetScreenDataInEditZone goes the other way: it stamps
 * each partial screen's cabinets with the key they were stored under, merges partials with equal
 * UUID back into one screen, sorts screens by ScreenIndex and cabinets by top-left position, then
 * rebuilds the edit-zone objects. The UUID is the only link between partial screens, so it must
 * survive unchanged between the two directions. Screens whose type is not SDNormal, LargeNormal or
 * Complex are dropped by every conversion step.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// The class has no fields, so calls do not affect one another through the instance;
    /// GetScreenDataInEditZone does, however, write device IDs into the screen and cabinet objects
    /// of the dictionary it is given.
    /// </summary>
    public class NewScreenDataConvertor
    {
        /// <summary>
        /// 将显示屏在编辑区的对象列表转换到软件空间数据列表（整合所有的显示屏）
        /// </summary>
        /// <param name="screenDataInEditZoneList">显示屏在编辑区的对象列表（整合当前所有的显示屏）</param>
        /// <param name="ScreenDataInSoftSpaceDic">显示屏在软件空间表示的数据列表（整合当前所有的显示屏），按设备ID分类整合显示屏（整合包含该设备的屏体）</param>
        public bool GetScreenDataInSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out Dictionary<byte,List<ScreenDataInSoftSpace>> ScreenDataInSoftSpaceDic)
        {
            // A null list yields false with a null dictionary; an empty list passes this check and
            // yields true with an empty dictionary.
            if(screenDataInEditZoneList == null)  //输入列表为空
            {
                ScreenDataInSoftSpaceDic = null;
                return false;
            }
            List<ScreenDataInSoftSpace> screenDataInSoftSpaceList;
            // Each call creates new UUIDs, so the UUIDs in the result of one call never match
            // those of an earlier call on the same screens.
            ConvertFromEditZoneToSoftSpace(screenDataInEditZoneList, out screenDataInSoftSpaceList);   //将显示屏从编辑区数据转换为软件数据
            // The dictionary built here groups screens by controller; an SDNormal screen object is
            // stored as is, while LargeNormal and Complex screens are rebuilt as one partial
            // screen per controller.
            GetDeviceScreenData(screenDataInSoftSpaceList, out ScreenDataInSoftSpaceDic); //将转换后的显示屏软件数据列表按照设备ID整合
            // With a non-null input both helper calls return non-null outputs, so in the shown
            // code this branch is reached only through the null check above.
            if(ScreenDataInSoftSpaceDic == null)
            {
                return false;
            }
            else 
            {
                return true;
            }
        }

        /// <summary>
        /// 将软件空间数据列表转换为编辑区的屏体列表
        /// </summary>
        /// <param name="screenDataInSoftSpaceDic">软件空间数据列表（整合所有的控制器）</param>
        /// <param name="screenDataInEditZoneList">编辑区的屏体列表（整合所有的显示屏）</param>
        public bool GetScreenDataInEditZone(Dictionary<byte,List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic,out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
            // The dictionary is expected in the shape produced by GetScreenDataInSoftSpace: per
            // device ID, the screens or partial screens that device drives, with partials of one
            // physical screen sharing a UUID.
            if(screenDataInSoftSpaceDic == null)  //输入列表为空
            {
                screenDataInEditZoneList = null;
                return false;
            }
            List<ScreenDataInSoftSpace> integratedScreenDataList = null;
            // This step also writes each dictionary key into the input screens (DeviceID) or their
            // cabinets (DevID) before merging, so the caller's objects are changed.
            GetIntegratedScreenData(screenDataInSoftSpaceDic,out integratedScreenDataList);//整合多个设备下包含同一个屏体的情况

            //检测一下是否有屏体数据转换失败
            if(integratedScreenDataList == null)
            {
                // GetIntegratedScreenData sets a null list only for a null dictionary, which was
                // already rejected above.
                screenDataInEditZoneList = null;
                return false;
            }

            //按屏体序号对屏体进行排序
            integratedScreenDataList.Sort(delegate (ScreenDataInSoftSpace first, ScreenDataInSoftSpace second) {
                // Restores the order the screens had in the edit-zone list, since ScreenIndex was
                // assigned as a running counter there. List.Sort is not stable, so screens with an
                // equal ScreenIndex may come out in any order.
                if (first.ScreenIndex < second.ScreenIndex)
                    return -1;
                if (first.ScreenIndex > second.ScreenIndex)
                    return 1;
                return 0;
            });

            //对每个屏体下的箱体列表按照箱体的左上角坐标进行排序
            foreach (ScreenDataInSoftSpace screenDataInSoftSpace in integratedScreenDataList)
            {
                // Orders cabinets row by row: first by YPos, then by XPos within equal YPos. For
                // cabinets at (x=100,y=0), (x=0,y=50) and (x=0,y=0) the result is (0,0), (100,0),
                // (0,50). This order decides the order of the Complex screens' region list built
                // later; LargeNormal cabinets are placed by their row and column indices, not by
                // list order.
                screenDataInSoftSpace.CabinetInDevice.Sort(delegate (CabinetInDevice first, CabinetInDevice second) {
                    if (first.YPos < second.YPos)
                        return -1;
                    else if (first.YPos == second.YPos)
                    {
                        if (first.XPos < second.XPos)
                        {
                            return -1;
                        }
                        else if (first.XPos == second.XPos)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                        return 1;
                });
            }

            //将整合后的屏体软件数据列表转换到编辑区设备数据类型
            ConvertFromSoftSpaceToEditZone(integratedScreenDataList,out screenDataInEditZoneList);

            //检测一下是否有屏体数据转换失败
            if(screenDataInEditZoneList == null)
            {
                // Conversion returns null only for a null list, which cannot happen after the
                // check above, so a non-null dictionary always leads to true here.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 将显示屏数据按照UUID整合成列表（软件空间数据类型）
        /// </summary>
        /// <param name="screenDataInSoftSpaceDic">控制器下的显示屏数据</param>
        /// <param name="integratedScreenDataList">按UUID整合后的显示屏数据列表</param>
        private void GetIntegratedScreenData(Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            // Both callers rely on a null output meaning the dictionary was null.
            if(screenDataInSoftSpaceDic == null)  //输入数据为空
            {
                integratedScreenDataList = null;
                return;
            }

            integratedScreenDataList = new List<ScreenDataInSoftSpace>();
            // Holds UUIDs in the order their merged screens were appended, so a UUID's position
            // here is also the position of its merged screen in integratedScreenDataList.
            List<string> guidList = new List<string>();  //整合过的显示屏的UUID列表

            // Partials are merged in the order the dictionary yields its keys and each key's list;
            // the first partial seen for a UUID becomes the base copy, and only its screen-level
            // properties are kept.
            foreach (byte deviceID in  screenDataInSoftSpaceDic.Keys)  //循环所有的控制器
            {
                foreach (ScreenDataInSoftSpace screenDataInSoftSpace in screenDataInSoftSpaceDic[deviceID])  //循环一个控制器中的所有显示屏
                {
                    // The dictionary key is written back onto the input objects so that the merged
                    // screen carries the controller ID of each part: on the screen for SDNormal,
                    // and on each cabinet for the other two types.
                    if (screenDataInSoftSpace.ScrType == LEDDisplyType.SDNormal)
                    {
                        screenDataInSoftSpace.DeviceID = deviceID;
                    }
                    else if (screenDataInSoftSpace.ScrType == LEDDisplyType.LargeNormal)
                    {
                        //为每个箱体赋值设备ID（这个过程是为了保持网口和连接检测DLL提供的数据类型一致而采取的策略，后期如有更合理的解决办法应修改）
                        foreach (CabinetInDevice cabinet in screenDataInSoftSpace.CabinetInDevice)
                        {
                            // Cabinets whose DevID equals byte.MaxValue are left unchanged, so
                            // they keep that value and it is later cast into SenderIndex on the
                            // edit-zone side.
                            if (cabinet.DevID == byte.MaxValue)
                            {
                                continue;
                            }
                            cabinet.DevID = deviceID;
                        }
                    }
                    else if (screenDataInSoftSpace.ScrType == LEDDisplyType.Complex)
                    {
                        // For Complex screens every cabinet is overwritten with the key, with no
                        // special value skipped.
                        foreach (CabinetInDevice cabinet in screenDataInSoftSpace.CabinetInDevice)
                        {
                            cabinet.DevID = deviceID;
                        }
                    }
                    
                    string guid = screenDataInSoftSpace.UUID; //当前多设备控制器连接的特定显示屏的UUID

                    // First occurrence of a UUID: the screen is copied into a new object rather
                    // than added directly, so later appends of cabinets go to the copy.
                    if (!guidList.Contains(guid))  //判断这个UUID是否已经整合过
                    {
                        guidList.Add(guid);  //将这个UUID存入已经整合过的列表

                        //在整合后的列表中新建一个同样的显示屏
                        ScreenDataInSoftSpace newScreen = new ScreenDataInSoftSpace();
                        // CopyTo fills newScreen from this partial screen; later partials with the
                        // same UUID contribute only their cabinets.
                        screenDataInSoftSpace.CopyTo(newScreen);
                        integratedScreenDataList.Add(newScreen);
                    }
                    else
                    {
                        // Contains succeeded, so the index found is valid; it locates the merged
                        // screen because guidList and integratedScreenDataList grow together.
                        int screenIndex = FindScreenIndex(guidList, guid);  //找到这个屏的序号
                        // The cabinet objects themselves are appended, not copies, so a DevID
                        // written above stays visible through the merged screen. Example: device 1
                        // holds UUID U with cabinets a and b, device 2 holds U with cabinet c; the
                        // merged U ends with a and b from the copy and c appended.
                        CabinetInDevice[] c = new CabinetInDevice[screenDataInSoftSpace.CabinetInDevice.Count()];
                        for (int i = 0; i < screenDataInSoftSpace.CabinetInDevice.Count; i++)
                        {
                            c[i] = screenDataInSoftSpace.CabinetInDevice[i];
                        }
                        integratedScreenDataList[screenIndex].CabinetInDevice.AddRange(c);
                    }                   
                }
            }
        }

        /// <summary>
        /// 按控制器ID整合所有控制器数据
        /// </summary>
        /// <param name="integratedScreenDataList">整合后的所有屏体的软件空间数据列表（音视频模式的屏体已经整合）</param>
        /// <param name="screenDataInSoftSpaceDic">最后的输出结果，控制器下的软件空间数据列表</param>
        private void GetDeviceScreenData(List<ScreenDataInSoftSpace> integratedScreenDataList, out Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic)
        {
            // Null input gives a null dictionary, which GetScreenDataInSoftSpace turns into false.
            if(integratedScreenDataList == null)//输入为空
            {
                screenDataInSoftSpaceDic = null;
                return;
            }
            // Each key is a controller ID and each value lists the screens, or the parts of
            // screens, that controller drives.
            screenDataInSoftSpaceDic = new Dictionary<byte,List<ScreenDataInSoftSpace>>();
            foreach (ScreenDataInSoftSpace screenDataInSoftSpace in integratedScreenDataList)  //循环所有的屏体
            {
                switch(screenDataInSoftSpace.ScrType)
                {
                    // An SDNormal screen belongs to exactly one controller, given by its DeviceID,
                    // and the same object is added without copying.
                    case LEDDisplyType.SDNormal :
                    {
                        byte deviceID = screenDataInSoftSpace.DeviceID;  //作为索引的控制器ID
                        // The first screen of a new device ID creates that key's list; later
                        // screens of the same device are appended in input order.
                        if(!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                        {
                            List<ScreenDataInSoftSpace> screenDataInSoftSpaceList = new List<ScreenDataInSoftSpace>();
                            screenDataInSoftSpaceDic.Add(deviceID,screenDataInSoftSpaceList);  //新建一个控制器索引
                            screenDataInSoftSpaceDic[deviceID].Add(screenDataInSoftSpace);
                        }
                        else
                        {
                            screenDataInSoftSpaceDic[deviceID].Add(screenDataInSoftSpace);
                        }
                        break;
                    }
                    // A LargeNormal screen is split by cabinet: every cabinet goes to the partial
                    // screen of its controller, creating the partial the first time that
                    // controller and UUID meet. Example: cabinets with DevIDs 1, 1, 2 give key 1 a
                    // partial with two cabinets and key 2 a partial with one, both with the same
                    // UUID.
                    case LEDDisplyType.LargeNormal :
                    {
                        // This LINQ query is lazy, so it is evaluated again on each use below; it
                        // is never null, and it lists the DevIDs of cabinets other than
                        // byte.MaxValue in cabinet order.
                        var deviceIdList = from  cabinet in screenDataInSoftSpace.CabinetInDevice where cabinet.DevID != byte.MaxValue select cabinet.DevID;//有效控制器ID集合
                        foreach (CabinetInDevice cabinet in screenDataInSoftSpace.CabinetInDevice)  //循环一个屏体下的所有箱体
                        {
                            byte deviceID = (byte)cabinet.DevID;  //作为索引的控制器ID
                            // A cabinet with DevID byte.MaxValue has no controller of its own and
                            // is given one here. Example: DevIDs 255, 3, 4 send the first cabinet
                            // to device 3; if every cabinet is 255 it goes to device 0.
                            if (deviceID == byte.MaxValue)    //处理为缺省的部分箱体扫描板偶尔会出现默认控制器ID=65535的情况
                            {
                                if (deviceIdList != null && deviceIdList.Count() > 0)//得到和这个屏体相关的第一个控制器（因为每个箱体的控制器版口默认为65535，所以这里取有效的控制器中的第一个），此方法只是一种保护措施
                                {
                                    deviceID = (byte)deviceIdList.ElementAt(0);
                                }
                                else  //防止有特殊情况导致deviceIdList.Count() = 0的情况时程序崩溃，出现此情况视为默认的0控制器
                                {
                                    deviceID = 0;
                                }
                            }
                            // No list exists for this device yet, so the partial screen is created
                            // together with the key.
                            if (!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                            {
                                List<ScreenDataInSoftSpace> screenDataInSoftSpaceList = new List<ScreenDataInSoftSpace>();
                                screenDataInSoftSpaceDic.Add(deviceID, screenDataInSoftSpaceList);  //新建一个索引

                                //新建该屏体
                                ScreenDataInSoftSpace tempScreenData = new ScreenDataInSoftSpace();
                                //屏的属性赋值
                                tempScreenData.UUID = screenDataInSoftSpace.UUID;          //屏体的UUID
                                tempScreenData.ScrType = screenDataInSoftSpace.ScrType;        //屏体类型
                                tempScreenData.VirMode = screenDataInSoftSpace.VirMode;        //虚拟模式

                                tempScreenData.ScrX = screenDataInSoftSpace.ScrX;            //屏幕X坐标
                                tempScreenData.ScrY = screenDataInSoftSpace.ScrY;            //屏幕Y坐标
                                tempScreenData.CabinetCol = screenDataInSoftSpace.CabinetCol;       //箱体列数
                                tempScreenData.CabinetRow = screenDataInSoftSpace.CabinetRow;       //箱体行数
                                // Only this one cabinet is added; further cabinets of the same
                                // screen and controller are appended through the Find branch
                                // below.
                                tempScreenData.CabinetInDevice.Add(cabinet);     //箱体起始坐标列表
                                tempScreenData.ScreenIndex  = screenDataInSoftSpace.ScreenIndex;      //此屏在整个系统中对应的序号
                                tempScreenData.DVIlist  = screenDataInSoftSpace.DVIlist;          //DVI轮询列表
                                tempScreenData.DviSelect  = screenDataInSoftSpace.DviSelect;        //DVI选择方式

                                // The partial copies the screen-level values but does not set
                                // DeviceID, PortCols, PortRows, CabinetWidth, CabinetHeight or the
                                // port list, so those keep whatever a new ScreenDataInSoftSpace
                                // starts with.
                                screenDataInSoftSpaceDic[deviceID].Add(tempScreenData);
                            }
                            else
                            {
                                string guid = screenDataInSoftSpace.UUID;
                                // The device already has a list, which may hold other screens; the
                                // match is by UUID, so two different screens on one controller
                                // stay separate partials.
                                var find = screenDataInSoftSpaceDic[deviceID].Find(screen =>
                                {
                                    if (screen.UUID == guid)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                });
                                // No partial of this screen exists yet for this device, so one is
                                // created with the same values as the new-key branch.
                                if (find != null)
                                {
                                    find.CabinetInDevice.Add(cabinet);
                                }
                                else
                                {
                                    //新建该屏体
                                    ScreenDataInSoftSpace tempScreenData = new ScreenDataInSoftSpace();
                                    //屏的属性赋值
                                    tempScreenData.UUID = screenDataInSoftSpace.UUID;          //屏体的UUID
                                    tempScreenData.ScrType = screenDataInSoftSpace.ScrType;        //屏体类型
                                    tempScreenData.VirMode = screenDataInSoftSpace.VirMode;        //虚拟模式

                                    tempScreenData.ScrX = screenDataInSoftSpace.ScrX;            //屏幕X坐标
                                    tempScreenData.ScrY = screenDataInSoftSpace.ScrY;            //屏幕Y坐标
                                    tempScreenData.CabinetCol = screenDataInSoftSpace.CabinetCol;       //箱体列数
                                    tempScreenData.CabinetRow = screenDataInSoftSpace.CabinetRow;       //箱体行数
                                    tempScreenData.ScreenIndex = screenDataInSoftSpace.ScreenIndex;      //此屏在整个系统中对应的序号
                                    tempScreenData.DVIlist = screenDataInSoftSpace.DVIlist;          //DVI轮询列表
                                    tempScreenData.CabinetInDevice.Add(cabinet);//箱体起始坐标列表
                                    tempScreenData.DviSelect = screenDataInSoftSpace.DviSelect;        //DVI选择方式
                                    screenDataInSoftSpaceDic[deviceID].Add(tempScreenData);
                                }
                            }
                        }
                        break;
                    }
                    // Complex screens are split per controller like LargeNormal, but the cabinet's
                    // DevID is used as is, with no byte.MaxValue substitution.
                    case LEDDisplyType.Complex :
                    {
                        foreach (CabinetInDevice cabinet in screenDataInSoftSpace.CabinetInDevice)  //循环一个屏体下的所有箱体
                        {
                            byte deviceID = (byte)cabinet.DevID;  //作为索引的控制器ID
     
                            if(!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                            {
                                List<ScreenDataInSoftSpace> screenDataInSoftSpaceList = new List<ScreenDataInSoftSpace>();
                                screenDataInSoftSpaceDic.Add(deviceID,screenDataInSoftSpaceList);  //新建一个索引
 
                                //新建该屏体
                                ScreenDataInSoftSpace tempScreenData = new ScreenDataInSoftSpace();
                                //屏的属性赋值
                                tempScreenData.UUID = screenDataInSoftSpace.UUID;          //屏体的UUID
                                tempScreenData.ScrType = screenDataInSoftSpace.ScrType;        //屏体类型
                                tempScreenData.VirMode = screenDataInSoftSpace.VirMode;        //虚拟模式
                                tempScreenData.ScreenIndex  = screenDataInSoftSpace.ScreenIndex;      //此屏在整个系统中对应的序号
                                // Complex partials keep only UUID, type, virtual mode, ScreenIndex
                                // and their cabinets; Complex screens carry no screen-level
                                // position, size or DVI data in this form.
                                tempScreenData.CabinetInDevice.Add(cabinet);//箱体起始坐标列表

                                screenDataInSoftSpaceDic[deviceID].Add(tempScreenData);
                            }
                            else
                            {
                                string guid = screenDataInSoftSpace.UUID;
                                // Same lookup by UUID as the LargeNormal case, so cabinets of one
                                // Complex screen on one controller collect into a single partial.
                                var find = screenDataInSoftSpaceDic[deviceID].Find(screen =>
                                {
                                    if (screen.UUID == guid)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                });
                                if (find != null)
                                {
                                    find.CabinetInDevice.Add(cabinet);
                                }
                                else
                                {
                                    //新建该屏体
                                    ScreenDataInSoftSpace tempScreenData = new ScreenDataInSoftSpace();
                                    //屏的属性赋值
                                    tempScreenData.UUID = screenDataInSoftSpace.UUID;          //屏体的UUID
                                    tempScreenData.ScrType = screenDataInSoftSpace.ScrType;        //屏体类型
                                    tempScreenData.VirMode = screenDataInSoftSpace.VirMode;        //虚拟模式
                                    tempScreenData.ScreenIndex = screenDataInSoftSpace.ScreenIndex;      //此屏在整个系统中对应的序号
                                    tempScreenData.CabinetInDevice.Add(cabinet);//箱体起始坐标列表
                                    screenDataInSoftSpaceDic[deviceID].Add(tempScreenData);
                                }
                            }
                        }
                        // Any other screen type matches no case and is left out of the dictionary.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 整合后的屏体软件数据列表转换到编辑区设备数据类型
        /// </summary>
        private void ConvertFromSoftSpaceToEditZone(List<ScreenDataInSoftSpace> integratedScreenDataList,out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
            // A null input yields a null list, which GetScreenDataInEditZone turns into false.
            if(integratedScreenDataList == null)
            {
                screenDataInEditZoneList = null;
                return;
            }
            // Output screens keep the order of the input list, which the caller has already sorted
            // by ScreenIndex.
            screenDataInEditZoneList = new List<ILEDDisplayInfo>();
            foreach(ScreenDataInSoftSpace screenDataInSoftSpace in integratedScreenDataList)  //遍历所有的屏体
            {
                switch(screenDataInSoftSpace.ScrType)
                {
                    case LEDDisplyType.SDNormal :
                    {
                        // The SDNormal edit-zone object is rebuilt from screen-level values and
                        // the per-port ranges, not from cabinets.
                        VirtualModeType virMode = screenDataInSoftSpace.VirMode;            //虚拟模式；

                        //这四个值和编辑区的最大值相等
                        ushort screenX = (ushort)screenDataInSoftSpace.ScrX;                //屏体在坐标系统中的横坐标,ushort
                        ushort screenY = (ushort)screenDataInSoftSpace.ScrY;                //屏体在坐标系统中的纵坐标,ushort
                        // DeviceID was written from the dictionary key in GetIntegratedScreenData,
                        // so it reflects where the screen was stored, not necessarily its earlier
                        // value.
                        byte SenderIndex = screenDataInSoftSpace.DeviceID;           //设备ID

                        byte portCols = screenDataInSoftSpace.PortCols;                  //端口列数
                        byte portRows = screenDataInSoftSpace.PortRows;                  //端口行数
                                                                                         
                        ushort colsOfScanBoard = screenDataInSoftSpace.CabinetCol;          //扫描板列数
                        ushort rowsOfScanBoard = screenDataInSoftSpace.CabinetRow;          //扫描板行数
                                                                                         
                        ushort pixelColsInScanBoard = screenDataInSoftSpace.CabinetWidth;       //扫描板中像素的列数;
                        ushort pixelRowsInScanBoard = screenDataInSoftSpace.CabinetHeight;      //扫描板中像素的行数;

                        // Each port range is copied back field by field; this is the reverse of
                        // the port loop in ConvertFromEditZoneToSoftSpace.
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBdInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();    //所有端口的软件数据集合

                        foreach (OnePortLoadInfo onePortLoadInfo in screenDataInSoftSpace.OnePortLoadInfo)
                        {
                            //新建一个端口的软件数据
                            SimpleLEDDisplayInfo.PortScanBoardInfo portScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                            portScanBdInfo.ConnectType = onePortLoadInfo.LineType;          //端口线序模式
                            portScanBdInfo.PortIndex = onePortLoadInfo.Port;             //端口号
                            portScanBdInfo.ScanBdBegColNo = onePortLoadInfo.StartCabCol;    //扫描板起始列数
                            portScanBdInfo.ScanBdBegRowNo = onePortLoadInfo.StartCabRow;    //扫描板起始行数
                            portScanBdInfo.ScanBdEndColNo = onePortLoadInfo.EndCabCol;      //扫描板结束列数
                            portScanBdInfo.ScanBdEndRowNo = onePortLoadInfo.EndCabRow;      //扫描板结束行数
                            
                            portScanBdInfoList.Add(portScanBdInfo);
                        }

                        // The constructor takes pixel size per board, board grid size, port grid
                        // size, sender, position, virtual mode and port list in this order;
                        // swapping arguments of the same type would compile but change the layout.
                        SimpleLEDDisplayInfo screenDataInEditZone = new SimpleLEDDisplayInfo(pixelColsInScanBoard, pixelRowsInScanBoard, colsOfScanBoard, rowsOfScanBoard, portCols, portRows, SenderIndex, screenX, screenY, virMode, portScanBdInfoList);

                        screenDataInEditZoneList.Add(screenDataInEditZone);
                        break;
                    }
                    case LEDDisplyType.LargeNormal :
                    {
                        StandardLEDDisplayInfo screenDataInEditZone = new StandardLEDDisplayInfo();
                        screenDataInEditZone.VirtualMode = screenDataInSoftSpace.VirMode;              //虚拟模式
                        screenDataInEditZone.X = (ushort)screenDataInSoftSpace.ScrX;                  //屏体在坐标系统中的横坐标
                        screenDataInEditZone.Y = (ushort)screenDataInSoftSpace.ScrY;                  //屏体在坐标系统中的纵坐标
                        screenDataInEditZone.DVIOffest = screenDataInSoftSpace.DVIlist;         //DVI轮询偏移量
                        ushort cols = screenDataInSoftSpace.CabinetCol;                      //箱体列数
                        ushort rows = screenDataInSoftSpace.CabinetRow;                      //箱体行数
                        // The grid size is set before the loops below, which index into the grid
                        // using cols and rows.
                        screenDataInEditZone.SetScreenSbColsAndRows(cols, rows);          //设置SBCols和SBRows

                        //初始化所有扫描板
                        for (int i = 0; i < cols * rows; i++)
                        {
                            // Every grid slot is reset first, so a slot that receives no cabinet
                            // below ends with sender, port, connection, width and height all 0. X
                            // and Y are not reset here.
                            ScanBoardRegionInfo scanBoardRegionInfo = screenDataInEditZone[i];
                            scanBoardRegionInfo.SenderIndex = 0;
                            scanBoardRegionInfo.PortIndex = 0;
                            scanBoardRegionInfo.ConnectIndex = 0;
                            scanBoardRegionInfo.Width = 0;
                            scanBoardRegionInfo.Height = 0;
                        }

                        // Cabinets are placed by their row and column indices, not by list
                        // position, so a cabinet whose indices repeat an earlier one overwrites
                        // that slot.
                        for(int i = 0;i<screenDataInSoftSpace.CabinetInDevice.Count;i++)  //循环这个屏幕下所有的箱体
                        {
                            CabinetInDevice cabinetInDevice = screenDataInSoftSpace.CabinetInDevice[i];
                            int row = cabinetInDevice.RowIndexInScreen;
                            int col = cabinetInDevice.ColIndexInScreen;
                            //获取箱体对象
                            ScanBoardRegionInfo cabinet = screenDataInEditZone[col,row];
                            //为这个箱体设置数据
                            cabinet.SenderIndex = (byte)cabinetInDevice.DevID;
                            cabinet.PortIndex = (byte)cabinetInDevice.NetPort;
                            cabinet.ConnectIndex = (ushort)cabinetInDevice.ConnectID;
                            cabinet.X = (ushort)cabinetInDevice.XPos;
                            cabinet.Y = (ushort)cabinetInDevice.YPos;
                            cabinet.Width = (ushort)cabinetInDevice.Width;
                            cabinet.Height = (ushort)cabinetInDevice.Height;
                            cabinet.RowIndexInScreen = cabinetInDevice.RowIndexInScreen;
                            cabinet.ColIndexInScreen = cabinetInDevice.ColIndexInScreen;
                            cabinet.DVIIndex = cabinetInDevice.DviIndex;
                            // Every cabinet gets the screen-level DviSelect, which
                            // ConvertFromEditZoneToSoftSpace took from the first board of the
                            // grid.
                            cabinet.DviSelect = screenDataInSoftSpace.DviSelect;
                        }

                        screenDataInEditZoneList.Add(screenDataInEditZone);
                        break;
                    }
                    // A Complex screen has no grid: its region list is rebuilt in cabinet order,
                    // which is the YPos-then-XPos order sorted earlier.
                    case LEDDisplyType.Complex :
                    {
                        ComplexLEDDisplayInfo screenDataInEditZone = new ComplexLEDDisplayInfo();
                        screenDataInEditZone.VirtualMode = screenDataInSoftSpace.VirMode;                  //虚拟模式
                        // Clearing ensures the list holds only the cabinets added below, whatever
                        // the constructor put in it.
                        screenDataInEditZone.ScanBoardRegionInfoList.Clear();                               //初始化箱体信息列表

                        // Only sender, port, connection index, position and size are set; row,
                        // column, DVI index and DviSelect are not carried for Complex screens.
                        foreach (CabinetInDevice cabinetInDevice in screenDataInSoftSpace.CabinetInDevice)  //循环这个屏幕下所有的箱体
                        {
                            //新建箱体
                            ScanBoardRegionInfo cabinet = new ScanBoardRegionInfo();
                            //为这个箱体设置数据
                            cabinet.SenderIndex = (byte)cabinetInDevice.DevID;
                            cabinet.PortIndex = (byte)cabinetInDevice.NetPort;
                            cabinet.ConnectIndex = (ushort)cabinetInDevice.ConnectID;
                            cabinet.X = (ushort)cabinetInDevice.XPos;
                            cabinet.Y = (ushort)cabinetInDevice.YPos;
                            cabinet.Width = (ushort)cabinetInDevice.Width;
                            cabinet.Height = (ushort)cabinetInDevice.Height;

                            screenDataInEditZone.ScanBoardRegionInfoList.Add(cabinet);
                        }

                        // Each recognised screen adds exactly one edit-zone object; other types
                        // are skipped.
                        screenDataInEditZoneList.Add(screenDataInEditZone);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 将显示屏在编辑区的对象列表转换到软件空间数据列表（整合所有的显示屏）
        /// </summary>
        /// <param name="screenDataInEditZoneList">显示屏在编辑区的对象列表（整合当前所有的显示屏）</param>
        /// <param name="integratedScreenDataList">显示屏在软件空间表示的数据列表（整合当前所有的显示屏）</param>
        private void ConvertFromEditZoneToSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            // A null input yields a null list; an empty input yields an empty list.
            if(screenDataInEditZoneList == null)//输入为空的情况
            {
                integratedScreenDataList = null;
                return;
            }
            // Counts only screens of the three recognised types, so the indices stay consecutive
            // from 0 even when other types are skipped.
            int screenIndex = 0;  //这个软件数据列表中的显示屏序号
            integratedScreenDataList = new List<ScreenDataInSoftSpace>();
            foreach (ILEDDisplayInfo screenInEditZone in screenDataInEditZoneList)  //遍历所有显示屏
            {
                ScreenDataInSoftSpace screenDataInSoftSpace = new ScreenDataInSoftSpace();//软件空间的屏体对象
                LEDDisplyType ledDisplayType = screenInEditZone.Type;               //屏体类型

                // A new random GUID is the identity that ties the per-controller parts of this
                // screen together until they are merged again.
                screenDataInSoftSpace.UUID = System.Guid.NewGuid().ToString();                   //屏体的唯一标识符
                screenDataInSoftSpace.ScreenIndex = screenIndex;                           //屏体的序号

                switch(ledDisplayType)
                {
                    case LEDDisplyType.SDNormal :
                    {
                        // The cast relies on Type matching the concrete class; a mismatch throws
                        // InvalidCastException and ends the whole conversion.
                        SimpleLEDDisplayInfo screenInEditZone1 = (SimpleLEDDisplayInfo)screenInEditZone;  //编辑区的屏体对象

                        //屏的整体属性
                        screenDataInSoftSpace.ScrType = ledDisplayType;                              //类型
                        screenDataInSoftSpace.VirMode = screenInEditZone1.VirtualMode;        //虚拟模式
                        screenDataInSoftSpace.ScrX = screenInEditZone1.X;                    //显示屏体的横坐标，ushort
                        screenDataInSoftSpace.ScrY = screenInEditZone1.Y;                    //显示屏体的纵坐标，ushort
                        screenDataInSoftSpace.DeviceID = screenInEditZone1.SenderIndex;            //设备ID 
                        screenDataInSoftSpace.PortCols = screenInEditZone1.PortCols;              //端口列数
                        screenDataInSoftSpace.PortRows = screenInEditZone1.PortRows;              //端口行数
                        screenDataInSoftSpace.CabinetCol = screenInEditZone1.ScanBdCols;          //扫描板列数
                        screenDataInSoftSpace.CabinetRow = screenInEditZone1.ScanBdRows;          //扫描板行数
                        screenDataInSoftSpace.CabinetWidth = screenInEditZone1.PixelColsInScanBd;       //箱体宽
                        screenDataInSoftSpace.CabinetHeight = screenInEditZone1.PixelRowsInScanBd;      //箱体高


                        // Port ranges are rebuilt from the edit-zone list, so the soft-space
                        // screen holds exactly one entry per edit-zone port.
                        screenDataInSoftSpace.OnePortLoadInfo.Clear();  //软件数据中端口初始化

                        foreach (SimpleLEDDisplayInfo.PortScanBoardInfo portScanBdInfo in screenInEditZone1.PortScanBdInfoList)  //循环所有的端口
                        {
                            //一个端口软件数据
                            OnePortLoadInfo onePortLoadInfo = new OnePortLoadInfo();
                            onePortLoadInfo.LineType = portScanBdInfo.ConnectType;                    //端口线序模式
                            onePortLoadInfo.Port = portScanBdInfo.PortIndex;                      //端口号
                            onePortLoadInfo.StartCabCol = portScanBdInfo.ScanBdBegColNo;          //扫描板起始列数
                            onePortLoadInfo.StartCabRow = portScanBdInfo.ScanBdBegRowNo;          //扫描板起始行数
                            onePortLoadInfo.EndCabCol = portScanBdInfo.ScanBdEndColNo;            //扫描板结束列数
                            onePortLoadInfo.EndCabRow = portScanBdInfo.ScanBdEndRowNo;            //扫描板结束行数
                            
                            screenDataInSoftSpace.OnePortLoadInfo.Add(onePortLoadInfo);
                        }
                        
                        integratedScreenDataList.Add(screenDataInSoftSpace);  //将这个屏体数据添加到软件数据列表中
                        // The counter advances only after the screen is added, so ScreenIndex
                        // equals the screen's position in integratedScreenDataList.
                        screenIndex++;
                        break;
                    }
                    case LEDDisplyType.LargeNormal :
                    {
                        // Stays Zero if the grid has no boards; otherwise it is replaced by the
                        // first board's value.
                        DviSelectMode dviSelect = DviSelectMode.Zero;       //DVI选择方式
                        StandardLEDDisplayInfo screenInEditZone1 = (StandardLEDDisplayInfo)screenInEditZone;  //编辑区的屏体对象
                        //屏的整体属性
                        screenDataInSoftSpace.ScrType = ledDisplayType;                      //类型
                        screenDataInSoftSpace.VirMode = screenInEditZone1.VirtualMode;        //虚拟模式
                        screenDataInSoftSpace.ScrX = screenInEditZone1.X;                    //显示屏体的横坐标，ushort
                        screenDataInSoftSpace.ScrY = screenInEditZone1.Y;                    //显示屏体的纵坐标，ushort
                        // Cols and rows come from the same properties, and cols * rows gives the
                        // number of boards read from ScannerRegionList by position.
                        screenDataInSoftSpace.CabinetCol = screenInEditZone1.ScanBoardCols;      //箱体列数，ushort
                        screenDataInSoftSpace.CabinetRow = screenInEditZone1.ScanBoardRows;      //箱体行数，ushort
                        screenDataInSoftSpace.DVIlist = screenInEditZone1.DVIOffest;             //DVI轮询
                        ushort cols = screenInEditZone1.ScanBoardCols;                  //箱体列数
                        ushort rows = screenInEditZone1.ScanBoardRows;                  //箱体行数
                        screenDataInSoftSpace.CabinetInDevice.Clear();    //箱体信息
                        for (int i = 0; i < cols * rows; i++)  //循环每个箱体
                        {
                            // The loop reads ScannerRegionList by flat position 0 to cols*rows-1,
                            // so that list must hold at least that many entries.
                            ScanBoardRegionInfo cabinet = screenInEditZone1.ScannerRegionList[i];
                            CabinetInDevice cabinetInDevice = new CabinetInDevice();
                            //箱体属性设置
                            cabinetInDevice.DevID = cabinet.SenderIndex;                  //控制器ID
                            cabinetInDevice.NetPort = cabinet.PortIndex;                     //网口号
                            cabinetInDevice.ConnectID = cabinet.ConnectIndex;                  //网口连接序号
                            cabinetInDevice.XPos = cabinet.X;                          //箱体在屏幕坐标系下的X坐标
                            cabinetInDevice.YPos = cabinet.Y;                          //箱体在屏幕坐标系下的Y坐标
                            cabinetInDevice.Width = cabinet.Width;                        //箱体宽度
                            cabinetInDevice.Height = cabinet.Height;                       //箱体高度
                            cabinetInDevice.RowIndexInScreen = cabinet.RowIndexInScreen;    //此扫描板所在行
                            cabinetInDevice.ColIndexInScreen = cabinet.ColIndexInScreen;    //此扫描板所在列
                            cabinetInDevice.DviIndex = cabinet.DVIIndex;


                            // Only the first board's DviSelect is kept for the whole screen; it is
                            // written back to every board in ConvertFromSoftSpaceToEditZone.
                            if (i == 0)
                            {
                                dviSelect = cabinet.DviSelect;   //DVI选择
                            }
                            screenDataInSoftSpace.CabinetInDevice.Add(cabinetInDevice);     //在屏体的箱体集合中添加这个箱体
                        }

                        // Set after the loop so the value from board 0 is applied once at screen
                        // level.
                        screenDataInSoftSpace.DviSelect = dviSelect;
                        integratedScreenDataList.Add(screenDataInSoftSpace);
                        screenIndex++;
                        break;
                    }
                    // Complex screens keep only virtual mode and the cabinets' device, port,
                    // connection, position and size; no screen position or grid is stored.
                    case LEDDisplyType.Complex :
                    {
                        ComplexLEDDisplayInfo screenInEditZone1 = (ComplexLEDDisplayInfo)screenInEditZone;  //编辑区的屏体对象
                        //屏的整体属性
                        screenDataInSoftSpace.ScrType = ledDisplayType;                      //类型
                        screenDataInSoftSpace.VirMode = screenInEditZone1.VirtualMode;        //虚拟模式

                        screenDataInSoftSpace.CabinetInDevice.Clear();    //箱体信息
                        // Cabinets keep the order of ScanBoardRegionInfoList until
                        // GetScreenDataInEditZone sorts them by position.
                        foreach (ScanBoardRegionInfo cabinet in screenInEditZone1.ScanBoardRegionInfoList)  //循环每个箱体
                        {
                            CabinetInDevice cabinetInDevice = new CabinetInDevice();
                            //箱体属性设置
                            cabinetInDevice.DevID = cabinet.SenderIndex;                  //控制器ID
                            cabinetInDevice.NetPort = cabinet.PortIndex;                     //网口号
                            cabinetInDevice.ConnectID = cabinet.ConnectIndex;                  //网口连接序号
                            cabinetInDevice.XPos = cabinet.X;                          //箱体在屏幕坐标系下的X坐标
                            cabinetInDevice.YPos = cabinet.Y;                          //箱体在屏幕坐标系下的Y坐标
                            cabinetInDevice.Width = cabinet.Width;                        //箱体宽度
                            cabinetInDevice.Height = cabinet.Height;                       //箱体高度

                            screenDataInSoftSpace.CabinetInDevice.Add(cabinetInDevice);     //在屏体的箱体集合中添加这个箱体
                        }

                        // Complex screens also advance the running ScreenIndex, so the ScreenIndex
                        // order matches the input order across all three types.
                        integratedScreenDataList.Add(screenDataInSoftSpace);
                        screenIndex++;
                        break;
                    }
                }
            }            
        }

        /// <summary>
        /// Returns the position of guid in guidList, or -1 if it is absent.
        /// </summary>
        private int FindScreenIndex (List<string> guidList,string guid)
        {
            int screenIndex = -1;
            // The scan does not stop at a match, so for repeated entries the last index wins;
            // GetIntegratedScreenData adds each UUID only once, so there it finds the only match.
            for (int i = 0; i < guidList.Count; i++)
            {
                if (guid == guidList[i])
                {
                    screenIndex = i;
                }
            }
            // Example: guidList ["A","B","C"] and guid "B" give 1; a guid not in the list gives
            // -1.
            return screenIndex;
        }
    }
}
