/*
 * Runs the color restore page for one screen. The constructor builds a view model, hands it a
 * callback that runs work on the UI thread, and subscribes to its events. Init binds the checkbox
 * to IsUseWhenPWOn and puts the view model's eight CIE values (red, green, blue and white for the
 * original and target gamuts) into the designer's binding sources. When either gamut changes in
 * the view model, both triangles are redrawn in the gamut control and the target white point is
 * passed back. In the other direction, radio buttons, dragging the target triangle and the send,
 * save and refresh buttons call into the view model, and type-change and message-box events from
 * other threads are marshalled with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Drawing;
using Nova.Correct.ComputeCommon;
using Nova.Control.ColorGamut;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色彩还原界面
    /// </summary>
    public partial class UC_OneScr_ColorRestore : UserControl
    {
        #region 可视化表格的委托声明
        /// <summary>
        /// ChangedRGBCIETypeDele and ShowMessageBoxDele match their handlers' signatures, so a
        /// handler called from another thread can run itself again on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void ChangedRGBCIETypeDele(RGBCIEType rgbCieType);
        private delegate void ShowMessageBoxDele(object sender, VMShowDialogMessageBoxEventArgs args);
        private delegate void VMCommunicateMsgDele(object sender, OutPutCommunicateInfoEventArgs e);
        #endregion
        /// <summary>
        /// InitializeComponent must run first because Init fills the binding sources it creates.
        /// The view model must exist before DisplayInfo, SelectedProtName or ServerProxy are set,
        /// since their setters forward to it.
        /// </summary>
        public UC_OneScr_ColorRestore()
        {
            InitializeComponent();
            _viewModel = new UC_OneScr_ColorRestore_VM(InvokeUIThread);
            _viewModel.RGBCIEChanged += new RGBCIETypeChangedEventHandler(_viewModel_RGBCIEChanged);
            _viewModel.OrigannalRGBCIEChangedEvnet += new EventHandler(_viewModel_OrigannalRGBCIEChangedEvnet);
            // Original and target changes share one handler, because a change to either one means
            // both triangles must be redrawn.
            _viewModel.TargetRGBCIEChangedEvnet += new EventHandler(_viewModel_OrigannalRGBCIEChangedEvnet);
            _viewModel.VMShowDialogMessageBoxEvent += new VMShowDialogMessageBoxEventHandler(ShowMessageBox);
            _viewModel.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(_viewModel_VMCommunicateMsgEvent);
            Init();
        }

        /// <summary>
        /// ResetColorGamut ends by calling ResetWhiteCIE on the view model. If that raises a change
        /// event again, the nested call sees _isResettingUI set and returns, so the redraw does not
        /// recurse.
        /// </summary>
        private void _viewModel_OrigannalRGBCIEChangedEvnet(object sender, EventArgs e)
        {
            if (!_isResettingUI)
            {
                _isResettingUI = true;
                ResetColorGamut();
                _isResettingUI = false;
            }
        }
        /// <summary>
        /// 当控制器色彩还原类型发生改变，VM会产生事件通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _viewModel_RGBCIEChanged(object sender, RGBCIETypeChangedEventArgs args)
        {
            // Invoke is synchronous, so a worker thread that raised the event waits until the
            // radio buttons have been updated.
            if (!InvokeRequired)
            {
                ChangedRGBCIEType(args.NewRGBCIEType);
            }
            else
            {
                ChangedRGBCIETypeDele e = new ChangedRGBCIETypeDele(ChangedRGBCIEType);
                this.Invoke(e, new object[] { args.NewRGBCIEType });
            }
        }
        #region 响应事件，改变Rb值
        /// <summary>
        /// 响应事件，改变Rb值
        /// </summary>
        /// <param name="rgbCieType"></param>
        private void ChangedRGBCIEType(RGBCIEType rgbCieType)
        {
            // Setting Checked from code does not raise Click, so rb_ColorRestoreType_Click does
            // not run and nothing is sent to hardware from here. A type outside the three cases
            // leaves the radio buttons as they are.
            switch (rgbCieType)
            {
                case RGBCIEType.PAL:
                    rb_PAL.Checked = true;
                    break;
                case RGBCIEType.NTSC:
                    rb_NTSC.Checked = true;
                    break;
                case RGBCIEType.Custom:
                    rb_Custom.Checked = true;
                    break;
            }
            // This runs for every type, including one that matched no case, so any type other than
            // Custom locks the target boxes.
            SetNoCustomTypeReadOnly(rgbCieType);
        }
        #endregion
        /// <summary>
        /// VM类的模态对话框显示消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ShowMessageBox(object sender, VMShowDialogMessageBoxEventArgs args)
        {
            if (!InvokeRequired)
            {
                // The dialog result is written back into args. Because of the synchronous Invoke
                // below, the view model can read DialogRes right after raising the event, even
                // from another thread.
                args.DialogRes = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, args.StrMsg, args.StrTitle, args.MsgButton, args.MsgType);
            }
            else
            {
                ShowMessageBoxDele e = new ShowMessageBoxDele(ShowMessageBox);
                this.Invoke(e, new object[] { sender, args });
            }
        }
        /// <summary>
        /// VM中通信事件回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _viewModel_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            //加入用户界面的提示信息
            e = new OutPutCommunicateInfoEventArgs(DateTime.Now.ToString() + " " + this.SelectedProtName + "-" + this.ScrName + " " + e.Msg, e.MsgLevel);
            // The args are replaced by a new instance whose message starts with the current time,
            // the port and the screen name. The message level is kept, and the sender becomes this
            // control.
            NotifyCommunicateMsg(this, e);
        }
        #region 启用或者不启用用户编辑
        /// <summary>
        /// 启用或者不启用用户编辑
        /// </summary>
        private void SetNoCustomTypeReadOnly(RGBCIEType rgbCieType)
        {
            // Only the Cx and Cy boxes for target red, green and blue change here. The target Lum
            // boxes stay disabled from the designer, and the target white Cx and Cy boxes are not
            // touched.
            if (rgbCieType != RGBCIEType.Custom)
            {
                tb_tg_red_cx.Enabled = false;
                tb_tg_red_cy.Enabled = false;
                tb_tg_green_cx.Enabled = false;
                tb_tg_green_cy.Enabled = false;
                tb_tg_blue_cx.Enabled = false;
                tb_tg_blue_cy.Enabled = false;
            }
            else
            {
                tb_tg_red_cx.Enabled = true;
                tb_tg_red_cy.Enabled = true;
                tb_tg_green_cx.Enabled = true;
                tb_tg_green_cy.Enabled = true;
                tb_tg_blue_cx.Enabled = true;
                tb_tg_blue_cy.Enabled = true;
            }
        }
        #endregion
        #region 委托给UI线程
        /// <summary>
        /// 委托给UI线程
        /// </summary>
        /// <param name="callBack"></param>
        private void InvokeUIThread(Action<object> callBack)
        {
            // In both branches callBack runs synchronously with a null argument. Off the UI
            // thread, the calling thread blocks until the UI thread has finished it.
            if (!this.InvokeRequired)
            {
                callBack.Invoke(null);
            }
            else
            {
                this.Invoke(callBack, new object[] { null });
            }
        }
        #endregion
        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            //绑定启用色彩还原的BOOL值
            Binding bind = new Binding("Checked", _viewModel, "IsUseWhenPWOn", false, DataSourceUpdateMode.OnPropertyChanged);
            // With no formatting and OnPropertyChanged, each tick of the checkbox is pushed to the
            // view model at once, not when focus leaves.
            checkBox_enableColorRestore.DataBindings.Add(bind);
            //绑定数据
            originalRedBs.Add(_viewModel.OriganalRGBCIE.RLed);
            // Each source gets one CIEValue from the view model. The designer bindings show its
            // Cx, Cy and Y in the text boxes, and OnPropertyChanged writes edits back to it.
            originalGreenBs.Add(_viewModel.OriganalRGBCIE.GLed);
            originalBlueBs.Add(_viewModel.OriganalRGBCIE.BLed);
            originalWhiteBs.Add(_viewModel.OriganalRGBCIE.WLed);
            targetRedBs.Add(_viewModel.TargetRGBCIE.RLed);
            targetGreenBs.Add(_viewModel.TargetRGBCIE.GLed);
            targetBlueBs.Add(_viewModel.TargetRGBCIE.BLed);
            targetWhiteBs.Add(_viewModel.TargetRGBCIE.WLed);
            // rb_ColorRestoreType_Click casts Tag back to RGBCIEType, so every radio button wired
            // to that handler needs one of these tags set.
            rb_PAL.Tag = RGBCIEType.PAL;//制式类型设置为PAL
            rb_NTSC.Tag = RGBCIEType.NTSC;//Tag表示Rb对应的值
            rb_Custom.Tag = RGBCIEType.Custom;
        }
        #endregion

        #region 重新初始化色域
        /// <summary>
        /// The list order is a contract: index 0 is the original triangle and index 1 is the
        /// target. TriangleObjecIinitializedEvent reads the list back by those indexes.
        /// </summary>
        private void ResetColorGamut()
        {
            //重新初始化色彩仿真图形
            List<ColorTriangleObject> chromaList = new List<ColorTriangleObject>();
            ColorTriangleObject origannalObj = new ColorTriangleObject(new TrianglePoint(
                new PointF((float)_viewModel.OriganalRGBCIE.RLed.Cx, (float)_viewModel.OriganalRGBCIE.RLed.Cy),
                new PointF((float)_viewModel.OriganalRGBCIE.GLed.Cx, (float)_viewModel.OriganalRGBCIE.GLed.Cy),
                new PointF((float)_viewModel.OriganalRGBCIE.BLed.Cx, (float)_viewModel.OriganalRGBCIE.BLed.Cy)), Color.White, 3);
            // Only the R, G and B luminances are copied. The white point gets chromaticity only,
            // here and for the target.
            origannalObj.Triangle.Whihte = new PointF((float)_viewModel.OriganalRGBCIE.WLed.Cx, (float)_viewModel.OriganalRGBCIE.WLed.Cy);
            origannalObj.Triangle.RedLum = _viewModel.OriganalRGBCIE.RLed.Y;
            origannalObj.Triangle.GreenLum = _viewModel.OriganalRGBCIE.GLed.Y;
            origannalObj.Triangle.BlueLum = _viewModel.OriganalRGBCIE.BLed.Y;
            chromaList.Add(origannalObj);


            ColorTriangleObject targetObj = new ColorTriangleObject(new TrianglePoint(
                new PointF((float)_viewModel.TargetRGBCIE.RLed.Cx, (float)_viewModel.TargetRGBCIE.RLed.Cy),
                new PointF((float)_viewModel.TargetRGBCIE.GLed.Cx, (float)_viewModel.TargetRGBCIE.GLed.Cy),
                new PointF((float)_viewModel.TargetRGBCIE.BLed.Cx, (float)_viewModel.TargetRGBCIE.BLed.Cy)), Color.Black, 1);
            targetObj.Triangle.Whihte = new PointF((float)_viewModel.TargetRGBCIE.WLed.Cx, (float)_viewModel.TargetRGBCIE.WLed.Cy);
            chromaList.Add(targetObj);
            targetObj.Triangle.RedLum = _viewModel.TargetRGBCIE.RLed.Y;
            targetObj.Triangle.GreenLum = _viewModel.TargetRGBCIE.GLed.Y;
            targetObj.Triangle.BlueLum = _viewModel.TargetRGBCIE.BLed.Y;
            // The list is replaced as a whole, and RefreshArea is then called so the control
            // redraws with the new triangles.
            this.colorGamut_colorAdjust.ChromaList = chromaList;
            colorGamut_colorAdjust.RefreshArea();
            var whiteObj = targetObj;
            // Only the target white chromaticity is sent back, with 0 as the first CIEValue
            // argument. That is the luminance position, as the other CIEValue calls in this class
            // show.
            _viewModel.ResetWhiteCIE(new CIEValue(0, whiteObj.Triangle.Whihte.X, whiteObj.Triangle.Whihte.Y));
        }
        #endregion

        #region dataGridView输入检验事件处理函数
        /// <summary>
        /// dataGridView输入检验事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Cie_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A negative index is a header cell and is skipped. For other cells, text that
            // double.TryParse rejects cancels validation and reverts the edit: "0.64" passes,
            // "abc" does not.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                double d;
                if (!double.TryParse(e.FormattedValue.ToString(), out d))
                {
                    e.Cancel = true;
                    if (sender is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)sender;
                        dgv.CancelEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Language is applied before anything else. The hardware read only runs at run time and
        /// only once DisplayInfo has been assigned. The refresh handler is called directly with
        /// null arguments, which it ignores.
        /// </summary>
        private void UC_OneScr_ColorRestore_Load(object sender, EventArgs e)
        {
            UpdateLanguage(HsTable, HsProxyTable);
            if (!DesignMode)
            {
                if (DisplayInfo != null)
                {
                    crystalButton_refresh_Click(null, null);
                }
            }
        }
        #endregion
        #region 更新语言
        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="proxyTable"></param>
        /// <returns></returns>
        public bool UpdateLanguage(Hashtable hsTable, Hashtable proxyTable)
        {
            // 根据语言表改变相关属性值    
            string strValue = "";
            // 初始化红绿蓝变量  
            string sRed = "Red";
            string sGreen = "Green";
            string sBlue = "Blue";
            string sWhite = "White";
            // Each key is looked up in hsTable, and the English default stays when the lookup
            // fails.
            if (CustomTransform.GetLanguageString("dgv_red", hsTable, out strValue))
            {
                sRed = strValue;
            }
            if (CustomTransform.GetLanguageString("dgv_green", hsTable, out strValue))
            {
                sGreen = strValue;
            }
            if (CustomTransform.GetLanguageString("dgv_blue", hsTable, out strValue))
            {
                sBlue = strValue;
            }
            if (CustomTransform.GetLanguageString("dgv_white", hsTable, out strValue))
            {
                sWhite = strValue;
            }
            // The view model is checked for null, and the method returns true whatever the lookups
            // found.
            if (_viewModel != null)
            {
                _viewModel.UpdateLanguage(hsTable, proxyTable);
            }
            return true;
        }
        #endregion
        #region 划分色域选择NSTC等系统值
        /// <summary>
        /// 划分色域选择NSTC等系统值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_ColorRestoreType_Click(object sender, EventArgs e)
        {
            // The view model gets the new type before ResetColorGamut, so the redraw uses the
            // target values for that type. The hardware call passes true for both flags, while the
            // send button passes true and false.
            RadioButton rb = (RadioButton)sender;
            _viewModel.SetTargetType((RGBCIEType)rb.Tag);
            SetNoCustomTypeReadOnly((RGBCIEType)rb.Tag);
            ResetColorGamut();
            _viewModel.SetInfoToHW(true, true);
        }
        #endregion
        #region 发送数据
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_send_Click(object sender, EventArgs e)
        {
            // This sends with flags true and false, while a drag sends false and false and a type
            // change sends true and true.
            _viewModel.SetInfoToHW(true, false);
        }
        #endregion
        #region 发送保存
        /// <summary>
        /// 发送保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            // Saving is a separate call from sending, so the send button alone does not call
            // SendSaveToHW.
            _viewModel.SendSaveToHW();
        }
        #endregion
        #region 刷新
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_refresh_Click(object sender, EventArgs e)
        {
            // Only the read is started here. The view model's change events drive the redraw
            // through _viewModel_OrigannalRGBCIEChangedEvnet.
            _viewModel.GetInfoFromHW();
        }
        #endregion
        #region 色彩仿真控件中为拖动目标区域回调函数
        /// <summary>
        /// 根据控件信息得到对应的CIE值
        /// </summary>
        /// <param name="targetInfo"></param>
        private void colorGamut_colorAdjust_TargeInfoChangedEvent(object sender, TargetInfoChangedEventArgs targetInfo)
        {
            // If the gamut control rejects the dragged target, nothing is sent. A message is shown
            // instead, localized by the CR_TargetTooLarge key or falling back to the built-in text
            // saying the target gamut is outside the original one.
            if (targetInfo.IsReasonableData)
            {
                ColorTriangleObject obj = targetInfo.ColorTriangleObjectValue;
                // RGBCIE takes red, green, blue, white in that order, and each CIEValue takes
                // luminance first, then x and y of the triangle point.
                _viewModel.SetTargetRGBCIE(
                    new RGBCIE(
                        new CIEValue(obj.Triangle.RedLum, obj.Triangle.Red.X, obj.Triangle.Red.Y),
                        new CIEValue(obj.Triangle.GreenLum, obj.Triangle.Green.X, obj.Triangle.Green.Y),
                        new CIEValue(obj.Triangle.BlueLum, obj.Triangle.Blue.X, obj.Triangle.Blue.Y),
                        new CIEValue(obj.Triangle.WhiteLum, obj.Triangle.Whihte.X, obj.Triangle.Whihte.Y)));
                _viewModel.SetInfoToHW(false, false);
            }
            else
            {
                string strInfo = "";
                if (!CustomTransform.GetLanguageString("CR_TargetTooLarge", _viewModel.HsTable, out strInfo))
                    strInfo = "目标色域超出原始色域的范围，请在色域控件上拖动调整目标色域的范围！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        private void colorGamut_colorAdjust_TriangleObjecIinitializedEvent(object sender, TriangleObjecIinitializedEventArgs targetInfo)
        {
            if (targetInfo.IsEffectiveValue)
            {
                // Index 1 is the target and index 0 is the original, matching the order
                // ResetColorGamut builds. The target is set before the original here.
                ColorTriangleObject obj = targetInfo.ColorTriangleObjectList[1];
                _viewModel.SetTargetRGBCIE(
                    new RGBCIE(
                        new CIEValue(obj.Triangle.RedLum, obj.Triangle.Red.X, obj.Triangle.Red.Y),
                        new CIEValue(obj.Triangle.GreenLum, obj.Triangle.Green.X, obj.Triangle.Green.Y),
                        new CIEValue(obj.Triangle.BlueLum, obj.Triangle.Blue.X, obj.Triangle.Blue.Y),
                        new CIEValue(obj.Triangle.WhiteLum, obj.Triangle.Whihte.X, obj.Triangle.Whihte.Y)));
                obj = targetInfo.ColorTriangleObjectList[0];
                _viewModel.SetOriginalRGBCIE(
                    new RGBCIE(
                        new CIEValue(obj.Triangle.RedLum, obj.Triangle.Red.X, obj.Triangle.Red.Y),
                        new CIEValue(obj.Triangle.GreenLum, obj.Triangle.Green.X, obj.Triangle.Green.Y),
                        new CIEValue(obj.Triangle.BlueLum, obj.Triangle.Blue.X, obj.Triangle.Blue.Y),
                        new CIEValue(obj.Triangle.WhiteLum, obj.Triangle.Whihte.X, obj.Triangle.Whihte.Y)));
            }
        }
        #endregion
    }
}
