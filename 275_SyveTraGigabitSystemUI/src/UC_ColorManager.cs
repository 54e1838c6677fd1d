/*
 * A WinForms panel that wraps a colour-correction editor and sends its per-zone 3×3 colour
 * coefficients to LED hardware. Pressing send packs each zone's pixel coefficients into flat
 * ushort arrays and hands them to a DVICoefficientUpload on a thread-pool thread. The uploader's
 * completion callback is marshalled back to the UI thread, where the progress form is closed and a
 * result message shown. Pressing save issues one SPI-flash store request per sender/port of the
 * current screen, and the results come back through RequestComplete. BeginUploadCoefsEvent and
 * EndUploadCoefsEvent bracket each upload for outside listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.IO.Port;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Database;
using System.Threading;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_ColorManager : UC_CorrectionUIBase
    {
        #region Fields

        /// <summary>
        /// Its database is closed by UnInitialize.
        /// </summary>
        FullScreenAccessor _fullScreenAccessor = new FullScreenAccessor();
        List<WriteCoefficientInfo> _writeAreaInfoList = new List<WriteCoefficientInfo>();
        /// <summary>
        /// Created only by the parameterized constructor; the send button's upload path calls it,
        /// so that constructor must be used before uploads can run.
        /// </summary>
        DVICoefficientUpload _uploader = null;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Setter only: it stores the index that both button handlers use to choose the screen and
        /// its port list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override int CurrentScreenIndex
        {
            set
            {
                this._currentScreenIndex = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override List<Common.ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return base.LEDDisplayInfoList;
            }
            set
            {
                base.LEDDisplayInfoList = value;
            }
        }

        #endregion

        #region Constructors and Destructor

        public UC_ColorManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the display list, proxy and port name in base-class fields before building the
        /// uploader, because the uploader is constructed from the proxy and port name. It also
        /// subscribes to the uploader's completion event.
        /// </summary>
        public UC_ColorManager(List<Common.ILEDDisplayInfo> ledDisplayList, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();
            this._ledDisplayList = ledDisplayList;
            this._serverProxy = serverProxy;
            this._selectedPortName = selectedPortName;

            //更新控件的事件
            this.colorManagement_colorManager.ColorChangedEvent += ColorManager_ManualAdjustColorChangedEvent;

            ///更新控件的语言
            this.colorManagement_colorManager.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName);

            _uploader = new DVICoefficientUpload(_serverProxy, _selectedPortName);
            _uploader.CoefUploadCompleted += new CoefUploadCompletedEventHandler(Uploader_CoefUploadCompleted);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// After the base exit handling, the progress text is changed to the localized "Canceling"
        /// string.
        /// </summary>
        protected override void FrmProc_ExitEvent(object sender, EventArgs e)
        {
            base.FrmProc_ExitEvent(sender, e);

            string strText = Frm_CorrectionConfig.GetLanguageInfo("Canceling");
            SetProcCtrlText(strText, false);
        }

        public event EventHandler BeginUploadCoefsEvent;
        /// <summary>
        /// Copies nothing before the null check, so a handler removed on another thread between
        /// check and call is still invoked. This is raised from UploadCoefs, which runs on a
        /// thread-pool thread, not the UI thread.
        /// </summary>
        private void OnBeginUploadCoefsEvent(object sender, EventArgs e)
        {
            if (BeginUploadCoefsEvent != null)
            {
                BeginUploadCoefsEvent(sender,
                    e);
            }
        }

        public event EventHandler EndUploadCoefsEvent;
        /// <summary>
        /// Raised from Uploader_CoefUploadCompleted after the result message box returns, so
        /// listeners run on the UI thread.
        /// </summary>
        private void OnEndUploadCoefsEvent(object sender, EventArgs e)
        {
            if (EndUploadCoefsEvent != null)
            {
                EndUploadCoefsEvent(sender,
                    e);
            }
        }

        /// <summary>
        /// A request counts as successful only when the ack, communication and package results are
        /// all OK. On success, only the "_Complete" tag shows a message, once per save. On failure,
        /// both SPI tags show one, so a save over several ports can show several error boxes. The
        /// IIc tags never produce a message here.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            if ((ackType == AckResults.OK) && (comRes == CommResults.OK) && (packageRes == PackageResults.ok))
            {
                if (strTag == "SetCoefficientStore2SpiFlash_Complete")
                {
                    string res = Frm_CorrectionConfig.GetLanguageInfo("SaveCofeSuccess");
                    ShowCustomMessage(this.ParentForm, res, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                }
            }
            else
            {
                if (strTag == "SetCoefficientStore2SpiFlash_Complete" || strTag == "SetCoefficientStore2SpiFlash")
                {
                    string res = Frm_CorrectionConfig.GetLanguageInfo("SaveCofeFail");

                    ShowCustomMessage(this.ParentForm, res, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// 单线程模式下，调用这个方法
        /// </summary>
        private delegate void ShowCustomMessageDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType);

        /// <summary>
        /// When called off the UI thread, it re-enters itself through Control.Invoke. Invoke is
        /// synchronous, so the calling worker waits until the message box call returns.
        /// </summary>
        private void ShowCustomMessage(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType)
        {
            if (!this.InvokeRequired)
            {
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                ShowCustomMessageDele dele = new ShowCustomMessageDele(this.ShowCustomMessage);
                this.Invoke(dele, parent, sMsg, sTitle, Button, messageType);
            }
        }

        /// <summary>
        /// Runs the UI work only on the control's thread, re-invoking itself through Invoke
        /// otherwise. The progress form is closed before the result box is shown, and the end event
        /// fires last, once the box has returned.
        /// </summary>
        private void Uploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs args)
        {
            if (!this.InvokeRequired)
            {
                string res = "";
                Nova.Windows.Forms.MessageBoxIconType iconType = Nova.Windows.Forms.MessageBoxIconType.Info;
                if (args.Result != CoefOperationResult.Succeed)
                {
                    res = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadFail");
                    iconType = Nova.Windows.Forms.MessageBoxIconType.Error;
                }
                else
                {
                    res = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadOK");
                }
                CloseProcessForm();
                ShowCustomMessage(this.ParentForm, res, "", MessageBoxButtons.OK, iconType);
                OnEndUploadCoefsEvent(this, EventArgs.Empty);
            }
            else
            {
                Uploader_CoefUploadCompletedDele dele = new Uploader_CoefUploadCompletedDele(this.Uploader_CoefUploadCompleted);
                this.Invoke(dele, sender, args);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sorts the caller's list in place, then splits each zone's flat array into 9-value pixel
        /// groups. An array of 18 values gives two PixelCoefs, at j = 0 and j = 9. A length that is
        /// not a multiple of 9 throws IndexOutOfRangeException on the last partial group.
        /// </summary>
        public void SetCoefToColorManagerCtrl(List<WriteCoefficientInfo> infoList)
        {
            infoList.Sort();
            List<Nova.Correction.UI.ZoneCoefs> zoneCoefsList = new List<Nova.Correction.UI.ZoneCoefs>();
            for (int i = 0; i < infoList.Count; i++)
            {
                List<Nova.Correction.UI.PixelCoefs> pixelCoefsList = new List<Nova.Correction.UI.PixelCoefs>();
                ushort[] coefs = infoList[i].Coefficient;
                for (int j = 0; j < coefs.Length; )
                {
                    // The flat layout is Rr,Rg,Rb,Gr,Gg,Gb,Br,Bg,Bb, the same one
                    // crystalButton_sendCoef_Click writes. The constructor receives indices
                    // 0,3,6,1,4,7,2,5,8, that is Rr,Gr,Br,Rg,Gg,Bg,Rb,Gb,Bb.
                    Nova.Correction.UI.PixelCoefs pixelCoefs = new Nova.Correction.UI.PixelCoefs(
                         coefs[j + 0], coefs[j + 3], coefs[j + 6],
                        coefs[j + 1], coefs[j + 4], coefs[j + 7],
                       coefs[j + 2], coefs[j + 5], coefs[j + 8]);
                    j += 9;
                    pixelCoefsList.Add(pixelCoefs);
                }
                Nova.Correction.UI.ZoneCoefs zoneCoef = new Nova.Correction.UI.ZoneCoefs(infoList[i].areaRect, pixelCoefsList);
                zoneCoefsList.Add(zoneCoef);
            }
            this.colorManagement_colorManager.SetZoneCoefs(zoneCoefsList);
        }

        /// <summary>
        /// Releases the full-screen accessor's database. It is separate from Dispose, so the owner
        /// must call it.
        /// </summary>
        public void UnInitialize()
        {
            if (this._fullScreenAccessor != null)
            {
                this._fullScreenAccessor.CloseDatabase();
            }
        }

        public void UpdateLaguage(Hashtable hsTable, Hashtable hsLaguageTable)
        {
        }

        #endregion

        #region Private methods

        private string DatabaseErrorToString(DBOperationType operationRes)
        {
            string strInfo = string.Empty;
            switch (operationRes)
            {
                case DBOperationType.DB_DATALACK:
                    strInfo = "数据库错误：数据库数据有缺失！";
                    break;
                case DBOperationType.DB_INVALID_PARAS:
                    strInfo = "数据库错误：数据库参数无效！";
                    break;
                case DBOperationType.DB_INVALID_PASSWORD:
                    strInfo = "数据库错误：数据库密码无效！";
                    break;
                case DBOperationType.DB_NOCONNECTION:
                    strInfo = "数据库错误：没有与数据库建立连接！";
                    break;
                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    strInfo = "数据库错误：在数据库中没有找到对应数据！";
                    break;
                case DBOperationType.DB_OCCUPY:
                    strInfo = "数据库错误：数据库操作对象正被占用！";
                    break;
                case DBOperationType.DB_OTHERS:
                    strInfo = "数据库错误：数据库发生未知错误！";
                    break;
                case DBOperationType.DB_OVERFLOW:
                    strInfo = "数据库错误：数据溢出！";
                    break;
                default:
                    strInfo = "数据库错误：未知错误！";
                    break;
            }

            // The returned text is the language entry whose key is the enum member's name.
            strInfo = Frm_CorrectionConfig.GetLanguageInfo(operationRes.ToString());
            return strInfo;
        }


        /// <summary>
        /// 下发系数参数
        /// </summary>
        /// <param name="customObj"></param>
        private void UploadCoefs(object customObj)
        {
            if (customObj is UploadCoefParas)
            {
                OnBeginUploadCoefsEvent(this, EventArgs.Empty);

                UploadCoefParas paras = (UploadCoefParas)customObj;
                _uploader.StartUpload(paras.LedDisplayList, paras.ScreenIndex, paras.CoefficientInfo, CoefType.common);
            }
        }

        /// <summary>
        /// Bundles the three upload arguments into the single object that WaitCallback allows.
        /// </summary>
        private class UploadCoefParas
        {
            public List<ILEDDisplayInfo> LedDisplayList;
            public int ScreenIndex;
            public List<WriteCoefficientInfo> CoefficientInfo;

            public UploadCoefParas(List<ILEDDisplayInfo> ledDisplayList,
                int screenIndex, List<WriteCoefficientInfo> coefficientInfo)
            {
                this.LedDisplayList = ledDisplayList;
                this.ScreenIndex = screenIndex;
                this.CoefficientInfo = coefficientInfo;
            }
        }

        /// <summary>
        /// 发送到硬件
        /// </summary>
        private void crystalButton_sendCoef_Click(object sender, EventArgs e)
        {
            //获取学校控件中的区域系数列表
            List<Nova.Correction.UI.ZoneCoefs> coefsList;
            // The new list is assigned to UC_CoefMananger.CoefficientInfoList before it is filled.
            // Because the reference is shared, the zones added below become visible there too, and
            // an empty selection leaves it holding an empty list.
            colorManagement_colorManager.GetZoneCoefs(out coefsList);

            List<WriteCoefficientInfo> infoList = new List<WriteCoefficientInfo>();
            UC_CoefMananger.CoefficientInfoList = infoList;

            if (coefsList == null || coefsList.Count == 0)
            {
                //信息： 请首选中一个区域
                string res = GetLanguageString("MustSelectRect");
                // Falls back to built-in text when the language table has no entry for the key.
                if (res == string.Empty)
                {
                    res = "请选择首先要操作的区域，然后获取该区域的校正数据！";
                }

                ShowCustomMessage(this.ParentForm, res, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                return;
            }

            for (int i = 0; i < coefsList.Count; i++)
            {
                WriteCoefficientInfo writeInfo = new WriteCoefficientInfo();
                writeInfo.areaRect = coefsList[i].Zone;

                //系数
                int coefNum = coefsList[i].CoefsList.Count;
                List<Nova.Correction.UI.PixelCoefs> pixelCoefsList = coefsList[i].CoefsList;

                // Nine ushorts per pixel, in row order. For example, coefNum 2 gives 18 values,
                // and pixel 1's Gg lands at index 1*9+4 = 13.
                writeInfo.Coefficient = new ushort[coefNum * 9];
                for (int j = 0; j < coefNum; j++)
                {
                    writeInfo.Coefficient[j * 9] = pixelCoefsList[j].Rr;
                    writeInfo.Coefficient[j * 9 + 1] = pixelCoefsList[j].Rg;
                    writeInfo.Coefficient[j * 9 + 2] = pixelCoefsList[j].Rb;

                    writeInfo.Coefficient[j * 9 + 3] = pixelCoefsList[j].Gr;
                    writeInfo.Coefficient[j * 9 + 4] = pixelCoefsList[j].Gg;
                    writeInfo.Coefficient[j * 9 + 5] = pixelCoefsList[j].Gb;

                    writeInfo.Coefficient[j * 9 + 6] = pixelCoefsList[j].Br;
                    writeInfo.Coefficient[j * 9 + 7] = pixelCoefsList[j].Bg;
                    writeInfo.Coefficient[j * 9 + 8] = pixelCoefsList[j].Bb;
                }

                infoList.Add(writeInfo);
            }

            // The upload is queued so the UI thread is not blocked. The display list and screen
            // index are captured now, so a later change to CurrentScreenIndex does not affect an
            // upload already queued.
            ThreadPool.QueueUserWorkItem(new WaitCallback(UploadCoefs), new UploadCoefParas(this._ledDisplayList,
                this._currentScreenIndex, infoList));

            // This text is set right after queuing, while the upload may already be running; the
            // completion handler later closes the progress form.
            string strText = Frm_CorrectionConfig.GetLanguageInfo("Uploading");
            SetProcCtrlText(strText, false);
        }

        /// <summary>
        /// 保存到硬件
        /// </summary>
        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            List<ScreenPortAddrInfo> portAddrInfoList;
            // Indexes the display list with the current screen index, which must be in range. An
            // empty port list sends no requests and shows no message.
            this._ledDisplayList[this._currentScreenIndex].GetScreenPortAddrInfo(out portAddrInfoList);

            for (int i = 0; i < portAddrInfoList.Count; i++)
            {
                bool _isLast = false;
                // Only the final port gets the "_Complete" tag, so RequestComplete shows a single
                // success message for the whole save.
                if (i == (portAddrInfoList.Count - 1))
                {
                    _isLast = true;
                }
                SaveCoefsToFlash(portAddrInfoList[i].SenderIndex, portAddrInfoList[i].PortIndex, FlashType.SPIFlash, _isLast);
            }
        }

        /// <summary>
        /// 保存系数到硬件flash中
        /// </summary>
        private void SaveCoefsToFlash(byte senderIndex, byte portIndex, FlashType flashType, bool isLast)
        {
            // The tag chosen below travels with the request, and RequestComplete compares against
            // it to decide which message to show. Only SPIFlash is requested by the save button.
            PackageRequestWriteData package = null;

            if (flashType == FlashType.SPIFlash)
            {
                string strMessageTag = "SetCoefficientStore2SpiFlash";
                if (isLast)
                {
                    strMessageTag = "SetCoefficientStore2SpiFlash_Complete";
                }
                package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientStore2SpiFlash(this._selectedPortName,
                    senderIndex,
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strMessageTag,
                    false, 0, null, CompleteRequestDealing);
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string strMessageTag = "SetCoefficientStore2IIcFlash";
                if (isLast)
                {
                    strMessageTag = "SetCoefficientStore2IIcFlash_Complete";
                }
                package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientStore2IIcFlash(this._selectedPortName,
                    senderIndex,
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strMessageTag,
                    false, 0, null, CompleteRequestDealing);
            }

            this._serverProxy.SendRequestWriteData(package);
        }

        private void ColorManager_ManualAdjustColorChangedEvent(object sender, Nova.Correction.UI.ColorChangedEventArgs LedColor)
        {
        }

        #endregion

        #region IDispose interface implements

        /// <summary>
        /// Disposes designer components, if any, before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Matches Uploader_CoefUploadCompleted so that handler can pass itself to Control.Invoke.
        /// </summary>
        private delegate void Uploader_CoefUploadCompletedDele(object sender, CoefUploadCompletedEventArgs args);

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_colorLayout = new System.Windows.Forms.Panel();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.crystalButton_sendCoef = new Nova.Control.CrystalButton();
            this.colorManagement_colorManager = new Nova.Correction.UI.UC_ColorManager();
            this.panel_colorLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_colorLayout
            // 
            this.panel_colorLayout.Controls.Add(this.crystalButton_saveToHW);
            this.panel_colorLayout.Controls.Add(this.crystalButton_sendCoef);
            this.panel_colorLayout.Controls.Add(this.colorManagement_colorManager);
            this.panel_colorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_colorLayout.Location = new System.Drawing.Point(0, 0);
            this.panel_colorLayout.Name = "panel_colorLayout";
            this.panel_colorLayout.Size = new System.Drawing.Size(595, 608);
            this.panel_colorLayout.TabIndex = 1;
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 5;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(295, 356);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveToHW.TabIndex = 2;
            this.crystalButton_saveToHW.Text = "保存到硬件";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // crystalButton_sendCoef
            // 
            this.crystalButton_sendCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendCoef.ButtonCornorRadius = 5;
            this.crystalButton_sendCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendCoef.IsButtonFoucs = false;
            this.crystalButton_sendCoef.Location = new System.Drawing.Point(191, 356);
            this.crystalButton_sendCoef.Name = "crystalButton_sendCoef";
            this.crystalButton_sendCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_sendCoef.TabIndex = 1;
            this.crystalButton_sendCoef.Text = "发送到硬件";
            this.crystalButton_sendCoef.Transparency = 50;
            this.crystalButton_sendCoef.UseVisualStyleBackColor = false;
            this.crystalButton_sendCoef.Click += new System.EventHandler(this.crystalButton_sendCoef_Click);
            // 
            // colorManagement_colorManager
            // 
            this.colorManagement_colorManager.BackColor = System.Drawing.Color.AliceBlue;
            this.colorManagement_colorManager.Location = new System.Drawing.Point(0, 0);
            this.colorManagement_colorManager.Name = "colorManagement_colorManager";
            this.colorManagement_colorManager.Size = new System.Drawing.Size(595, 324);
            this.colorManagement_colorManager.TabIndex = 0;
            this.colorManagement_colorManager.ValueShow = Nova.Correction.UI.ValueShowType.Nit;
            // 
            // UC_ColorManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_colorLayout);
            this.Name = "UC_ColorManager";
            this.Size = new System.Drawing.Size(595, 608);
            this.panel_colorLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_colorLayout;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private Nova.Control.CrystalButton crystalButton_sendCoef;
        private Nova.Correction.UI.UC_ColorManager colorManagement_colorManager;

    }
}
