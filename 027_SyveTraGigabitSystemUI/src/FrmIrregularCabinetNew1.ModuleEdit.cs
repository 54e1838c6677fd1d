/*
 * Builds and edits the modules inside an irregular cabinet that is drawn on the
 * irregularCabinetConstruction_build control. A module goes through AddModuleInfo, which checks
 * its data group count and its match with the stored common module info, may ask how many rows and
 * columns to place, and then calls an addModule overload that lays out cloned copies in a grid and
 * hands them to the control. The _moduleCommInfo snapshot set by SetModuleCommInfo is shared
 * state: it is empty until the first module is added or a cabinet is loaded, and later additions
 * are compared against it. Loading, save validation, scrolling to new modules, and rotating,
 * mirroring, moving and cutting the selection all read and write the control's current cabinet.
 */
namespace SyveTra.GigabitSystem.UI
{
    using global::Nova.Control.Grid;    
    using global::SyveTra.GigabitSystem.Common;
    using global::SyveTra.GigabitSystem.Control;
    using global::SyveTra.GigabitSystem.Control.IrRegularCabinet;
    using global::SyveTra.GigabitSystem.Logic;
    using global::SyveTra.GigabitSystem.DataBase;
    using global::Nova.Resource.Language;
    using global::Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// 异形箱体构造
    /// </summary>
    public partial class FrmIrregularCabinetNew1 : Form,ILCTFunctionForm
    {
        /// <summary>
        ///  添加灯板到当前操作的箱体信息中
        /// </summary>
        /// <param name="startX">开始的X坐标</param>
        /// <param name="startY">开始的Y坐标</param>
        /// <param name="rowNum">添加的行数</param>
        /// <param name="colNum">添加的列数</param>
        /// <returns>true成功false失败</returns>
        private bool addModule(LEDModuleProperty moduleProperty, int startX, int startY, int rowNum = 1, int colNum = 1)
        {
            // A row or column count below one rejects the call before any module is built, so
            // nothing reaches the control.
            if (rowNum < 1 || colNum < 1)
            {
                return false;
            }
            // 创建一个灯板信息，添加到The箱体的灯板信息链表中
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> newModules = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // Cells are laid out row by row, each one module size apart. For example, a 64x32
            // module at start (10,20) with 2 rows and 3 columns gives X values 10, 74, 138 and Y
            // values 20, 52.
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet curModule = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();

                    curModule.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    // Every cell gets its own Clone of the property instead of sharing the passed
                    // object.
                    curModule.ModuleProperty = (LEDModuleProperty)moduleProperty.Clone();
                    curModule.XInCabinet = startX + j * moduleProperty.ModulePixelCols;
                    curModule.YInCabinet = startY + i * moduleProperty.ModulePixelRows;

                    curModule.PixelColInCabinet = moduleProperty.ModulePixelCols;
                    curModule.PixelRowInCabinet = moduleProperty.ModulePixelRows;
                    curModule.ModuleProperty.DataDirectType = moduleProperty.DataDirectType;
                    curModule.ModuleProperty.DataGroup = moduleProperty.DataGroup;
                    // HubIndex starts at -1 for every new module, and its group list starts empty.
                    curModule.HubIndex = -1;

                    newModules.Add(curModule);
                }
            }

            // The whole grid goes to the control in one call. If the control refuses it, an error
            // box is shown and no scrolling happens.
            if (!irRegularCabinetConstruction_build.AddModulesToCabinet(newModules))
            {
                string langStr = GetLangControlText("AddModuleFailed", "添加灯板失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            ///控制画板滚动条为最新添加灯板的信息
            IrRegularCabinetProperty.ModuleInIrRegularCabinet firstModuleInIrCabinet = newModules.First();
            // The scroll target spans the whole new block, starting at the first cell's origin.
            // Three 64-pixel columns give a width of 192.
            DetectAndSetScrollPosition(new Rectangle(firstModuleInIrCabinet.XInCabinet, firstModuleInIrCabinet.YInCabinet,
                firstModuleInIrCabinet.PixelColInCabinet * colNum, firstModuleInIrCabinet.PixelRowInCabinet * rowNum));
            return true;
        }

        /// <summary>
        /// 添加灯板到当前操作的箱体信息中
        /// </summary>
        /// <param name="irModule">灯板信息,不允许为空同时:允许修改irModule的人行列的信息也允许为空</param>
        /// <param name="startX">起始点的X坐标</param>
        /// <param name="startY">起始点的Y坐标</param>
        /// <param name="canSelectColRow">是否需要选择行列信息,默认为false直接添加一个灯板</param>
        /// <returns>添加成功返回true,失败返回false</returns>
        private bool AddModuleInfo(IrRegularCabinetProperty.ModuleInIrRegularCabinet irModule, int startX, int startY, bool canSelectColRow = false)
        {
            // Without a module or its property there is nothing to check or clone, so the call
            // fails with no message.
            if (irModule == null || irModule.ModuleProperty == null)
            {
                return false;
            }
            string strMessage = string.Empty;

            /* 数据组验证 验证 灯板数据组  - 箱体的数据组 */
            if (irModule.ModuleProperty.DataGroup > irRegularCabinetConstruction_build.CabinetGroupCount)
            {
                // Reached when the module needs more data groups than the cabinet has. For
                // example, a 4-group module is refused by a 2-group cabinet.
                strMessage = GetLangControlText("ModulDataGroupeSmaller", "灯板数据组数不能大于箱体的数据组数,无法添加该灯板!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            /* 并行扫描方式的灯板不能添加到大于31组数据的箱体中 */
            if (irModule.ModuleProperty.ScreenDriveType == ScreenDriveType.OTJ)
            {
                // For OTJ modules this compares the literal 32 with
                // MaxValue.MAX_SCANNER_DATAGROUP, so the outcome depends only on that constant.
                int dataGroupCount = 32;
                if (dataGroupCount > MaxValue.MAX_SCANNER_DATAGROUP)
                {
                    strMessage = GetLangControlText("ConcurrentMustLessThan32", "并行灯板不能用来构造大于32组数据的箱体!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return false;
                }
            }

            //首个灯板不用验证
            if (_moduleCommInfo.IsHasCommInfo)
            {
                #region 箱体构造灯板时，验证新添加灯板和之前添灯板的信息是否一致

                string msginfo = string.Empty;
                // Only data direction, decode mode, driver chip and scan type are compared here.
                // Each mismatch appends its label, and a comma is placed before every label after
                // the first, e.g. "direction,chip".
                bool IsLastInfoNotEqual = false;// 当前灯板是否满足该通讯条件，即添加的灯板与之前的灯板的通讯信息是否一致

                if (irModule.ModuleProperty.DataDirectType != _moduleCommInfo.DataDirect)
                {
                    IsLastInfoNotEqual = true;
                    msginfo += GetLangControlText("DataDirectTypeDifferent", "灯板数据传输方向");
                }
                if (irModule.ModuleProperty.DecType != _moduleCommInfo.DecodeMode)
                {
                    if (IsLastInfoNotEqual)
                    {
                        msginfo += ",";
                    }
                    IsLastInfoNotEqual = true;
                    msginfo += GetLangControlText("DecTypeDifferent", "编码方式");
                }
                if (irModule.ModuleProperty.DriverChipType != _moduleCommInfo.DriverChip)
                {
                    if (IsLastInfoNotEqual)
                    {
                        msginfo += ",";
                    }
                    IsLastInfoNotEqual = true;
                    msginfo += GetLangControlText("DriverChipTypeDifferent", "驱动芯片");
                }
                if ((irModule.ModuleProperty.ScanType) != _moduleCommInfo.ScanMode)
                {
                    if (IsLastInfoNotEqual)
                    {
                        msginfo += ",";
                    }
                    IsLastInfoNotEqual = true;
                    msginfo += GetLangControlText("ScanTypeDifferent", "扫描方式");
                }

                //不同的
                if (IsLastInfoNotEqual)
                {
                    // The dialog only lets the user look at the incoming module's details.
                    // Whatever the answer, the module is refused.
                    strMessage = GetLangControlText("SomeInfoDifferentAndCantAdd", "添加的灯板与现有灯板的信息不同，无法添加(不同的信息为:") + msginfo + GetLangControlText("IsViewAllInfo", "),是否需要查看详细信息?");
                    using (Frm_NoticeDifferentInfo frmNoticeDifferentInfo = new Frm_NoticeDifferentInfo(strMessage))
                    {
                        frmNoticeDifferentInfo.StartPosition = FormStartPosition.CenterParent;
                        frmNoticeDifferentInfo.UpdateLanguage(_lanFileName);
                        if (frmNoticeDifferentInfo.ShowDialog() == DialogResult.Yes)
                        {
                            ShowModuleInfoFrm(irModule.ModuleProperty);
                        }
                    }

                    return false;
                }

                #endregion
            }

            // One row and one column are the defaults, which places a single module when no
            // selection dialog is shown.
            int rowNum = 1, colNum = 1;
            if (canSelectColRow)
            {
                using (Frm_SelectModuleNum frmSelectModuleNum = new Frm_SelectModuleNum())
                {
                frmSelectModuleNum.UpdateLanguage(_lanFileName, _proxyLangName);

                // Cancelling the count dialog returns before any field or control state has
                // changed.
                if (frmSelectModuleNum.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                rowNum = frmSelectModuleNum.RowNum;
                colNum = frmSelectModuleNum.ColNum;
                }
            }

            // The count is read before adding, so this block runs only for the first module of an
            // empty cabinet. That module fixes _moduleProperty, the hub pop-up buttons for its
            // drive type, and the per-hub group count pushed to the control.
            if (GetCurModuleCnt() <= 0)
            {
                this._moduleProperty = irModule.ModuleProperty;
                OneHubDataGruop = (byte)(this._moduleProperty == null ? 1 : this._moduleProperty.DataGroup);
                if (_moduleProperty != null)
                {
                    InitHUBPopButtonList(_moduleProperty.ScreenDriveType);
                }
                irRegularCabinetConstruction_build.OneHubGroupCunt = OneHubDataGruop;
            }

            // 添加灯板
            if (!addModule(irModule, startX, startY, rowNum, colNum))
            {
                return false;
            }

            // The common info is stored only after the module has been added.
            SetModuleCommInfo(irModule.ModuleProperty);

            // This runs only after a successful add, together with the common info update above.
            UpdateDataGroupMode(irModule.ModuleProperty);

            // The label shows the control's count, which now includes the whole grid just placed.
            label_ModuleCntValue.Text = GetCurModuleCnt().ToString();
            ShowCabinetInfo();
            return true;
        }

        /// <summary>
        /// 添加灯板到当前操作的箱体信息中
        /// </summary>
        /// <param name="irModule">灯板信息不允许为空</param>
        /// <param name="startX">开始的X坐标</param>
        /// <param name="startY">开始的Y坐标</param>
        /// <param name="rowNum">添加的行数</param>
        /// <param name="colNum">添加的列数</param>
        /// <returns>true成功false失败</returns>
        private bool addModule(IrRegularCabinetProperty.ModuleInIrRegularCabinet irModule, int startX, int startY, int rowNum = 1, int colNum = 1)
        {
            // This works like the LEDModuleProperty overload but takes its template from
            // irModule.ModuleProperty, which must not be null. AddModuleInfo checks that before
            // calling here.
            if (rowNum < 1 || colNum < 1)
            {
                return false;
            }
            // 创建一个灯板信息，添加到The箱体的灯板信息链表中
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> newModules = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();

            // Only clones are added. Each one gets the template's size, data direction and data
            // group at its grid offset, and irModule itself is never inserted.
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet curModule = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();

                    curModule.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    curModule.ModuleProperty = (LEDModuleProperty)irModule.ModuleProperty.Clone();
                    curModule.XInCabinet = startX + j * irModule.ModuleProperty.ModulePixelCols;
                    curModule.YInCabinet = startY + i * irModule.ModuleProperty.ModulePixelRows;

                    curModule.PixelColInCabinet = irModule.ModuleProperty.ModulePixelCols;
                    curModule.PixelRowInCabinet = irModule.ModuleProperty.ModulePixelRows;
                    curModule.ModuleProperty.DataDirectType = irModule.ModuleProperty.DataDirectType;
                    curModule.ModuleProperty.DataGroup = irModule.ModuleProperty.DataGroup;
                    curModule.HubIndex = -1;
                    //扇形参数
                    curModule.IsSector = irModule.IsSector;
                    // The sector flag and sector point are copied from the template to every cell
                    // of the grid.
                    curModule.SectorPoint = irModule.SectorPoint;
                    newModules.Add(curModule);
                }
            }

            // On refusal the error box is shown and the method returns false before the view is
            // scrolled.
            if (!irRegularCabinetConstruction_build.AddModulesToCabinet(newModules))
            {
                string langStr = GetLangControlText("AddModuleFailed", "添加灯板失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            ///控制画板滚动条为最新添加灯板的信息
            IrRegularCabinetProperty.ModuleInIrRegularCabinet firstModuleInIrCabinet = newModules.First();
            // The view scrolls to the rectangle covering all rowNum by colNum cells, measured from
            // the first clone.
            DetectAndSetScrollPosition(new Rectangle(firstModuleInIrCabinet.XInCabinet, firstModuleInIrCabinet.YInCabinet,
                firstModuleInIrCabinet.PixelColInCabinet * colNum, firstModuleInIrCabinet.PixelRowInCabinet * rowNum));
            return true;
        }

        /// <summary>
        /// 比较字节数组是否相等,如果全为Null则相等
        /// </summary>
        /// <param name="bytes1">字节数组1</param>
        /// <param name="bytes2">字节数组2</param>
        /// <returns>true相等false不相等</returns>
        private bool CompareByteArrayEquals(byte[] bytes1, byte[] bytes2)
        {
            // Null and zero-length arrays count as equal to each other. For example, null and new
            // byte[0] give true, while {1,2} and {1,2,3} give false on the length check.
            if ((bytes1 == null || bytes1.Length == 0))
            {
                if (bytes2 != null && bytes2.Length != 0)
                {
                    return false;
                }
            }
            else
            {
                if (bytes2 == null || bytes2.Length == 0 || bytes1.Length != bytes2.Length)
                {
                    return false;
                }
                else
                {
                    // Arrays of equal length are compared element by element, and the first
                    // differing byte returns false.
                    for (int i = 0; i < bytes1.Length; i++)
                    {
                        if (bytes1[i] != bytes2[i])
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检测是否需要设置滚动条的位置:在当前添加灯板的时候
        /// </summary>
        /// <param name="moduleRegion">添加的灯板的补偿</param>
        private void DetectAndSetScrollPosition(Rectangle moduleRegion)
        {
            // The module rectangle and the effective region are compared in the same cabinet pixel
            // coordinates. A module that only partly overlaps the region on an axis matches
            // neither branch, so that axis keeps its scroll position.
            Rectangle effectiveRegion = irRegularCabinetConstruction_build.EffectiveRegion;
            //大于右有边缘需要右移
            if (moduleRegion.X >= effectiveRegion.Right)
            {
                // For a block to the right, the scroll start moves forward by the block width from
                // the current position. For example, a start of 0 and a width of 192 give 192.
                int beginXPos = 0;
                irRegularCabinetConstruction_build.GetHScrollPosition(out beginXPos);
                irRegularCabinetConstruction_build.SetScrollStartColumn(beginXPos + moduleRegion.Width);
            }//小于有效的区域设置到模块的精确的位置
            else if (moduleRegion.Right <= effectiveRegion.X)
            {
                // For a block entirely to the left, the scroll start jumps straight to the block's
                // X.
                irRegularCabinetConstruction_build.SetScrollStartColumn(moduleRegion.X);
            }

            //下面需要下移
            if (moduleRegion.Y >= effectiveRegion.Bottom)
            {
                // The vertical handling mirrors the horizontal one: below the region it advances
                // by the block height, and above it jumps to the block's Y.
                int beginYPos = 0;
                irRegularCabinetConstruction_build.GetVScrollPosition(out beginYPos);
                irRegularCabinetConstruction_build.SetScrollStartRow(beginYPos + moduleRegion.Height);
            }//小于有效的区域设置到精确的位置
            else if (moduleRegion.Bottom <= effectiveRegion.Y)
            {
                irRegularCabinetConstruction_build.SetScrollStartRow(moduleRegion.Y);
            }
        }

        /// <summary>
        /// 加载箱体信息
        /// </summary>
        /// <param name="cabinetInfo">加载的箱体信息</param>
        /// <returns>true成功false失败</returns>
        private bool LoadCabinetInfo(IrRegularCabinetProperty cabinetInfo)
        {
            // An empty or missing module list is refused before anything is changed.
            if (cabinetInfo == null || cabinetInfo.ModuleListInCabinet == null || cabinetInfo.ModuleListInCabinet.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
            {
                // Ids are renumbered 0..n-1 in list order. This and the conversions below change
                // the caller's object before it is cloned.
                cabinetInfo.ModuleListInCabinet[i].Id = i;
                ///不是异形屏默认转换为异形
                if (cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IsIrregular <= 0)
                {
                    // Modules not flagged as irregular are converted into the irregular form.
                    cabinetInfo.ModuleListInCabinet[i].ModuleProperty = ModuleUtil.ConvertRegularModuleToIrRegularModule(cabinetInfo.ModuleListInCabinet[i].ModuleProperty);
                }
                ///异形屏点表数据为null
                else if (cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray == null || cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.Length == 0)
                {
                    //清空数据
                    cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IsIrregular = 0;
                    // A module flagged irregular but with no point table is reset to regular and
                    // then converted the same way.
                    cabinetInfo.ModuleListInCabinet[i].ModuleProperty = ModuleUtil.ConvertRegularModuleToIrRegularModule(cabinetInfo.ModuleListInCabinet[i].ModuleProperty);
                }
            }
            // The form keeps its own clone, made after normalisation, so it carries the renumbered
            // and converted modules.
            this._cabinetInfo = (IrRegularCabinetProperty)cabinetInfo.Clone();
            //以下配置用于快速跳转到精确的位置上
            int WorkBoardWidth = Math.Max(this._cabinetInfo.Width, DefautAppWorkSize);
            int WorkBoardHeight = Math.Max(this._cabinetInfo.Height, DefautAppWorkSize);
            if (!irRegularCabinetConstruction_build.LoadDrawFieldCabinetInfo(this._cabinetInfo, WorkBoardWidth, WorkBoardHeight))
            {
                return false;
            }
            //获取灯板信息
            if (this._cabinetInfo != null && this._cabinetInfo.ModuleListInCabinet != null && this._cabinetInfo.ModuleListInCabinet.Count > 0)
            {
                // The first module's communication info becomes the reference that later additions
                // in AddModuleInfo are checked against.
                SetModuleCommInfo(this._cabinetInfo.ModuleListInCabinet[0].ModuleProperty);
            }

            ShowCabinetInfo();
            return true;
        }

        /// <summary>
        /// 用于检测当前箱体是否可以保存:空箱体不允许保存，限制灯板必须连接到箱体上
        /// </summary>
        /// <param name="cabinetInfo">当前箱体信息</param>
        private bool DetectCabinetIsValidWhenSave(IrRegularCabinetProperty cabinetInfo)
        {
            string strMessage = string.Empty;//警告的信息

            //1.限制一:灯板必须连接到箱体
            if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null && cabinetInfo.ModuleListInCabinet.Count > 0)
            {
                if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null)
                {
                    bool IsHasNoConnect = false;
                    for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
                    {
                        // A module with a null group list refuses the save without showing a
                        // message.
                        if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                        {
                            return false;
                        }
                        for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            // A group whose groupIndex is -1 counts as unconnected. The inner and
                            // outer loops both stop at the first one found.
                            if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == -1)
                            {
                                IsHasNoConnect = true;
                                break;
                            }
                        }

                        if (IsHasNoConnect) break;
                    }

                    if (IsHasNoConnect)
                    {
                        strMessage = GetLangControlText("CurHasNotConnectModuleContinue", "当前存在某些灯板未连接到箱体或灯板的某组数据未连接到箱体,请继续连接!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                }

                //2.限制二：若箱体分配的数据组数大于灯板实际连接的数据组数时，从箱体的物理数据组数中减去未连接的数据组数。
                int installGroupCount = irRegularCabinetConstruction_build.CabinetGroupCount;//箱体分配的数据组数
                int hasConnectGroupMaxindex = irRegularCabinetConstruction_build.MaxPhysicalDataGroupIndex;//灯板实际连接的数据组数
                int noconnectGroup = installGroupCount;//没有连接的数据组数
                // A maximum index of -1 leaves every allocated group counted as unconnected.
                if (hasConnectGroupMaxindex > -1)
                {
                    // The zero-based maximum index becomes a count. For example, 8 allocated
                    // groups with a maximum index of 5 give a count of 6 and 2 unconnected groups.
                    hasConnectGroupMaxindex += 1;
                    noconnectGroup = installGroupCount - hasConnectGroupMaxindex;
                }
                if (noconnectGroup > 0)
                {
                    string tempStr = "";
                    for (int i = 0; i < noconnectGroup; i++)
                    {
                        if (i > 0)
                        {
                            tempStr += ",";
                        }
                        // The listed numbers are 1-based and follow the connected ones. In the
                        // example above the text is "7,8".
                        tempStr += (hasConnectGroupMaxindex + (i + 1)).ToString();
                    }
                    strMessage = GetLangControlText("DataGroupNotConnect", "当前存在未连接的数据组数(未连接的数据组数为:") + tempStr + GetLangControlText("IsContinue", "),是否继续?");
                    // The physical group count is reduced on the passed cabinet itself, here from
                    // 8 to 6, and the check still returns true.
                    cabinetInfo.PhysicalDataGroupNum -= noconnectGroup;
                }
            }
            else
            {
                strMessage = GetLangControlText("CabinetIsEmptyIsContinue", "当前箱体未添加任何灯板,请添加灯板并设置相关信息!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取当前箱体灯板数
        /// </summary>
        /// <returns>当前箱体灯板数</returns>
        private int GetCurModuleCnt()
        {
            //若当前箱体和箱体集合列表不为null,则指向该箱体账灯板数
            if (irRegularCabinetConstruction_build.CurCabinetProperty != null && irRegularCabinetConstruction_build.CurCabinetProperty.ModuleListInCabinet != null)
            {
                // The count comes from the control's current cabinet. When that cabinet or its
                // list is null the method returns 0.
                return irRegularCabinetConstruction_build.CurCabinetProperty.ModuleListInCabinet.Count;
            }
            //否则返回
            return 0;
        }

        /// <summary>
        /// 尝试获取选中灯板信息
        /// </summary>
        /// <param name="moduleInfoList">输出参数,保存选中灯板的信息，若没有选中则返回null</param>
        /// <returns>true选中成功False选或者没有选中灯板，提示用户未选中灯板</returns>
        private bool tryGetSelectedModule(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList)
        {
            // There are three outcomes. If the control reports failure, the list is null and no
            // message is shown. If it returns an empty selection, the user is prompted and false
            // is returned. Otherwise true is returned with the list.
            if (irRegularCabinetConstruction_build.GetSelectedModuleInfo(out moduleInfoList))
            {
                if (moduleInfoList == null || moduleInfoList.Count == 0)
                {
                    moduleInfoList = null;
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, GetLangControlText("msg_SelectModules", "请先选择灯板！"));
                    return false;
                }
                return true;
            }
            moduleInfoList = null;
            return false;
        }

        /// <summary>
        /// 打开数据文件或者创建一个数据文件
        /// </summary>
        /// <param name="fileName">数据文件名字</param>
        /// <param name="fileOperateType">文件操作类型:打开或创建（FileMode.Open:表示打开 FileMode.Create创建)</param>
        /// <param name="isNoticeSuccess">是否通知操作成功,true通知操作成功,false不通知</param>
        /// <returns>true成功false失败</returns>
        private bool OpenOrCreateDataBase(string fileName, System.IO.FileMode fileOperateType, bool isNoticeSuccess)
        {
            // _moduleCabinetDB is replaced before the open check, so a failed open still leaves
            // the new, unopened object in the field.
            _moduleCabinetDB = new ModuleCabinetDataBase(fileName, fileOperateType);

            string delStr = string.Empty;
            if (!_moduleCabinetDB.IsOpenDataBase)
            {
                delStr = GetLangControlText("OpenLibraryFault", "打开灯箱库失败!") + fileName;
                // Both message boxes use ParentForm as their owner, not this form.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, delStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            if (isNoticeSuccess)
            {
                delStr = GetLangControlText("OpenLibrarySuccessful", "打开灯箱库成功!路径:") + fileName;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, delStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            return true;
        }

        /// <summary>
        /// 显示当前灯板信息的form窗口
        /// </summary>
        private bool ShowModuleInfoFrm(LEDModuleProperty moduleProp)
        {
            // The dialog works on a clone, so the chip renaming below does not touch the caller's
            // property.
            LEDModuleProperty tempModuleProp = (LEDModuleProperty)moduleProp.Clone();

            global::Nova.Control.ModuleCabinetControl.ModuleInfo moduleDataInfo = new global::Nova.Control.ModuleCabinetControl.ModuleInfo(_proxyLangName);
            global::Nova.Control.ModuleCabinetControl.Form_InputModuleInfo form_inputModuleInfo = new global::Nova.Control.ModuleCabinetControl.Form_InputModuleInfo();

            form_inputModuleInfo.StartPosition = FormStartPosition.CenterParent;
            form_inputModuleInfo.UpdateLanguage(_lanFileName, _proxyLangName);
            form_inputModuleInfo.UpdateFont(CurrentFont);
            form_inputModuleInfo.InitiDataGirdView();
            form_inputModuleInfo.ModuleNameReadOnly = true;

            // The property is shown with the chip variant that matches its DriverTypePro value.
            ResetChipName(ref tempModuleProp);
            form_inputModuleInfo.DisplayModuleInfo(tempModuleProp);

            // The using block disposes the form after the dialog closes. The return value only
            // reports whether OK was pressed, because nothing is read back from the form.
            using (form_inputModuleInfo)
            {
                if (form_inputModuleInfo.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 根据普通芯片名生成屏体包芯片名称
        /// </summary>
        /// <param name="modulePrope"></param>
        private void ResetChipName(ref LEDModuleProperty modulePrope)
        {
            // A chip is replaced by its paired variant only when DriverTypePro is 1. For example,
            // Chip_ICN2038A with 1 becomes Chip_FM6142, and any other chip or value is left as it
            // is.
            ChipType tempChipType = modulePrope.DriverChipType;
            byte tmpDrvPro = modulePrope.DriverTypePro;

            if (tempChipType == ChipType.Chip_ICN2038A)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_FM6142;
                }
            }
            else if (tempChipType == ChipType.Chip_MBI5153)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_FM6153;
                }
            }
            else if (tempChipType == ChipType.Chip_SM16237)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_SM16237DS;
                }
            }
            else if (tempChipType == ChipType.Chip_ICN2053)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_ICND2153;
                }
            }
            else if (tempChipType == ChipType.Chip_ICN2050)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_ICND2150;
                }
            }
            else if (tempChipType == ChipType.Chip_ICND2055)
            {
                if (tmpDrvPro == 1)
                {
                    tempChipType = ChipType.Chip_ICN2065;
                }
            }

            modulePrope.DriverChipType = tempChipType;
        }

        /// <summary>
        /// 设置并行的时候灯板的最小公共信息
        /// </summary>
        /// <param name="moduleProperty">灯板信息</param>
        private void SetModuleCommInfo(LEDModuleProperty moduleProperty)
        {
            // This records a snapshot of the given module as the reference for later compatibility
            // checks and sets the flag that turns those checks on.
            this._moduleCommInfo.IsHasCommInfo = true;
            this._moduleCommInfo.OEPrority = moduleProperty.OEPolarity;
            this._moduleCommInfo.DecodeMode = moduleProperty.DecType;
            this._moduleCommInfo.ScanMode = moduleProperty.ScanType;
            this._moduleCommInfo.DriverChip = moduleProperty.DriverChipType;
            this._moduleCommInfo.TotalPointInTable = moduleProperty.TotalPointInTable;
            this._moduleCommInfo.DataDirect = moduleProperty.DataDirectType;
            // The byte arrays are cloned, so later changes to the module's arrays do not alter the
            // stored snapshot.
            this._moduleCommInfo.RGBCode = moduleProperty.RGBCode == null ? null : (byte[])moduleProperty.RGBCode.Clone();
            this._moduleCommInfo.ABCDCode = moduleProperty.ScanABCDCode == null ? null : (byte[])moduleProperty.ScanABCDCode.Clone();
        }

        /// <summary>
        /// 画板上的Module组设置完成事件
        /// </summary>
        /// <param name="selectedModuleInfo">组设置Module的相关信息</param>
        private void SelectedModuleSetGroupFinish(SelectedModuleInfo selectedModuleInfo)
        {
            // A null argument leaves the cursor unchanged.
            if (selectedModuleInfo != null)
            {
               
                //修改光标图片
                Bitmap cusorImage = DrawHelper.Instance.CreateWordImage(DefaultCursorImageWidth, DefaultCursorImageHeight
                    , SpaceStr + string.Format("J{0}-{1}\r\nEsc", selectedModuleInfo.SelectedHubIndex + 1, selectedModuleInfo.SelectedConnectIndex + 1) + GetLangControlText("Exit", "退出"),
                    CursorBackgroundColor, CursorFontColor, CursorFontSize);//produce new cursor  
                // The cursor text shows the hub and connection indices 1-based, followed by Esc
                // and the exit text. For example, hub 0 and connection 2 show "J1-3".
                CursorHelper.Instance.SetCursor(this, cusorImage, new Point(0, 0));
            }
        }

        /// <summary>
        /// 编辑箱体中选中的灯板
        /// </summary>
        /// <param name="operateType">操作类型</param>
        /// <param name="angle">编辑角度</param>
        private void SelectedModuleEdit(SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType operateType, double angle)
        {
            // Cut is also the fallback for any operation value not listed.
            switch (operateType)
            {
                case SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.Rotate:
                    this.RotateSelectedModule(angle);
                    break;
                case SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.Mirror:
                    this.MirrorSelectedModule(angle);
                    break;
                case SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.Move:
                    this.MoveSelectedModule();
                    break;
                case SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.Cut:
                default:
                    this.CutSelectedModule();
                    break;
            }
        }

        /// <summary>
        /// 镜像选中模组
        /// </summary>
        private void MirrorSelectedModule(double rotateAngle)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<Rectangle> modulePosition;
            // The module list and the rectangle list are parallel, so modulePosition[i] is the
            // area of moduleList[i].
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }

            // All transforms use the bounding rectangle of the whole selection.
            Rectangle rec = ModulePixelTransform.GetRectangleSelectedModule(modulePosition);//获取选中模组对应的模组矩形

            // The pivot is the last pixel inside the rectangle, not the edge. For example, X=10
            // and Width=64 give 73.
            Point mirrorPoint = new Point { X = rec.X + rec.Width - 1, Y = rec.Y + rec.Height - 1 };

            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();

            // The background task transforms clones of the selection, so the originals stay
            // untouched. It then realigns the group to the rectangle and closes the progress form
            // at its end.
            Task.Factory.StartNew(() =>
                                        {
                                            for (int i = 0; i < moduleList.Count; i++)
                                            {
                                                IrRegularCabinetProperty.ModuleInIrRegularCabinet irRegularModule =
                                                    (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleList[i].Clone();
                                                irRegularModule = ModulePixelTransform.ModuleMirror(modulePosition[i], mirrorPoint,
                                                                                                          irRegularModule, rotateAngle);
                                                moduleListInIrRegularCabinets.Add(irRegularModule);
                                            }
                                            //同步模组整体的坐标
                                            ModulePixelTransform.ModifyModulesCorrdinate(ref moduleListInIrRegularCabinets, rec);
                                            this.CloseProcessForm();
                                        });
            string strMessage = GetLangControlText("IsEditSelectedModule", "模组转换中,请稍后...");
            this.ShowProcessForm(strMessage, false);
            // The control receives the same list the task fills, after ShowProcessForm returns.
            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleListInIrRegularCabinets);
        }

        /// <summary>
        /// 旋转灯板
        /// </summary>
        /// <param name="angle">旋转角度</param>
        private void RotateSelectedModule(double angle)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<Rectangle> modulePosition;
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }
            Rectangle rec = ModulePixelTransform.GetRectangleSelectedModule(modulePosition);//获取选中模组对应的模组矩形
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();

            // The rotation pivot is the selection's bottom-right pixel, computed as in mirroring.
            Point rotatePoint = new Point { X = rec.X + rec.Width - 1, Y = rec.Y + rec.Height - 1 };   //旋转只需要旋转一个像素

            // As with mirroring, clones are rotated one by one, the results are realigned to the
            // original rectangle, and the task closes the progress form.
            Task.Factory.StartNew(() =>
                                      {
                                          for (int i = 0; i < moduleList.Count; i++)
                                          {
                                              SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet irRegularModule =
                                                  (SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleList[i].Clone();
                                              irRegularModule = ModulePixelTransform.ModuleRotate(modulePosition[i], rotatePoint, irRegularModule, angle);
                                              moduleListInIrRegularCabinets.Add(irRegularModule);
                                          }
                                          //同步模组整体的坐标
                                          ModulePixelTransform.ModifyModulesCorrdinate(ref moduleListInIrRegularCabinets, rec);
                                          this.CloseProcessForm();
                                      });
            string strMessage = GetLangControlText("IsEditSelectedModule", "模组转换中,请稍后...");
            this.ShowProcessForm(strMessage, false);
            // The list handed to the control is the one filled by the task above.
            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleListInIrRegularCabinets);
        }

        /// <summary>
        /// 切割灯板
        /// </summary>
        private void CutSelectedModule()
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            // The success flag is not checked; the list decides. Only the first selected module is
            // cut.
            irRegularCabinetConstruction_build.GetSelectedModuleInfo(out moduleList);
            if (moduleList != null && moduleList.Count > 0)
            {
                using (FrmCutIrregularModule cutModuleForm = new FrmCutIrregularModule(moduleList[0].ModuleProperty))
                {
                cutModuleForm.UpdateLanguage(_lanFileName, _proxyLangName);
                cutModuleForm.ShowDialog(this);
                // On OK the first module takes the cut result's property, and its cell size
                // follows that property's pixel size before it is pushed back. Any other result
                // changes nothing.
                if (cutModuleForm.DialogResult == DialogResult.OK)
                {
                    moduleList[0].ModuleProperty = cutModuleForm.GetResultModuleProperty();
                    moduleList[0].PixelColInCabinet = moduleList[0].ModuleProperty.ModulePixelCols;
                    moduleList[0].PixelRowInCabinet = moduleList[0].ModuleProperty.ModulePixelRows;
                    irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleList[0]);
                }
                }
            }
        }

        /// <summary>
        /// 移动选中的灯板
        /// </summary>
        private void MoveSelectedModule()
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<Rectangle> modulePosition;
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }

            // The move dialog starts from the origin of the first selected module's rectangle.
            Point point = new Point { X = modulePosition[0].X, Y = modulePosition[0].Y };
            using (Frm_MoveSelectedModule frmMoveSelectModule = new Frm_MoveSelectedModule(point))//获取相关数据
            {
                frmMoveSelectModule.StartPosition = FormStartPosition.CenterParent;
                // The handler is attached before ShowDialog, so each result raised while the
                // dialog is open resets the coordinates of the whole selection and updates the
                // control.
                frmMoveSelectModule.OperateResult += (res) =>
                                                         {
                                                             ModulePixelTransform.ResetSelectedModulesCorrdinate(ref moduleList, res);///坐标归零
                                                             irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleList);
                                                         };
                frmMoveSelectModule.UpdateLanguage(_lanFileName, "");
                frmMoveSelectModule.ShowDialog(this);
            }
        }
    }
}
