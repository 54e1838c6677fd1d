/*
 * Reads, writes and clears the redundancy-info block in a sending card's software space, and loads
 * or saves the same list of SenderRedundancyInfo to a local file. Hardware work is asynchronous. A
 * public method stores its callback, checks the device and the proxy, and queues a request tagged
 * with a string, and RequestComplete branches on that tag when the reply arrives. Loading takes
 * two requests: first a 10-byte header at REDUNDANCY_BASE_ADDRESS is read and its flag and length
 * checked, then the header plus payload is read and parsed. File loading and saving run
 * synchronously and use the same SoftWareSpaceAnalyser conversions as the hardware path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// The tag strings passed to the request builders must match the literals tested in
    /// RequestComplete exactly. A reply whose tag matches no branch passes through the base handler
    /// and raises no completion here.
    /// </summary>
    public class RedundancyInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// Compared with the first four header bytes, decoded as ASCII, to decide whether the
        /// redundancy area holds data.
        /// </summary>
        public static string ReduFlag = "REDU";
        public static UInt16 ReduDataVer = 1001;
        /// <summary>
        /// Size of the first read. Bytes 8 and 9 of it hold the payload length, and this value is
        /// added back so that the second read covers header plus payload.
        /// </summary>
        public static Int32 ReduHeaderInfoLen = 10;

        #region 构造函数
        /// <summary>
        /// 发送卡配置信息
        /// </summary>
        /// <param name="selectedPortName">选择的端口号</param>
        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType nSCardType, string selectedPortName)
            : base(serverProxy, (int)nSCardType, selectedPortName)
        {

        }

        /// <summary>
        /// 发送卡配置信息
        /// </summary>
        /// <param name="selectedPortName">选择的端口号</param>
        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }
        #endregion

        //读
        public HWSoftwareSpaceRes LoadReduInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The callback is stored before the checks, so it is set even when an error code is
            // returned. An early error code means no request was queued and this class raises no
            // completion for it.
            _loadCompleteCallBack = callBack;

            // Only system-controller devices are read. Any other module ID gets NotSupportDevice.
            if (
                !CustomTransform.IsSystemController(GetPortModulelID(_serverProxy,
                                                                     _selectedPortName)))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
            //读冗余信息标记
            ReadReduHeaderInfo();

            // OK only means the header read was queued. The parsed list is delivered later through
            // OnLoadComplete from RequestComplete.
            return HWSoftwareSpaceRes.OK;
        }

        //清除
        public HWSoftwareSpaceRes ClearHWReduInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            _clearCompleteCallBack = callBack;

            if (
                !CustomTransform.IsSystemController(GetPortModulelID(_serverProxy,
                                                                     _selectedPortName)))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
            // Sender index 0 is passed as the card index of the clear request.
            ClearReduInfo(0);
            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>
        /// Save does not check for a system controller, unlike load and clear. It serializes first
        /// and sends only if that succeeds.
        /// </summary>
        public HWSoftwareSpaceRes SaveReduInfoToHW(List<SenderRedundancyInfo> senderReduInfoList,
            SaveCommonInfoCompeleteCallBack callBack)
        {
            _saveCompeleteCallBack = callBack;

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            byte[] hwFileData;
            // When the list cannot be serialized, DataError is returned and nothing is sent.
            if (!SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList, out hwFileData))
            {
                return HWSoftwareSpaceRes.DataError;
            }

            SaveReduWholeInfo(hwFileData);

            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>
        /// The caller's list is passed by ref and filled by the analyser. A false return covers a
        /// missing file, an I/O exception, or bytes the analyser rejects.
        /// </summary>
        public bool LoadReduInfoFromFile(string fileName, ref List<SenderRedundancyInfo> senderReduInfoList)
        {
            bool res = true;
            if (!File.Exists(fileName))
            {
                return false;
            }

            byte[] hwFileData;
            UInt16 dataVer;
            FileStream saveFileStream = null;
            try
            {
                saveFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                int length = (int)saveFileStream.Length;
                hwFileData = new byte[length];
                saveFileStream.Read(hwFileData, 0, length);
            }
            catch (Exception ex)
            {
                ex.ToString();
                res = false;
                OutputDebugInfo("打开文件失败!");
                return false;
            }
            finally
            {
                // Runs on both the success and the exception path, so the file handle is released
                // before parsing starts.
                if (saveFileStream != null)
                {
                    saveFileStream.Close();
                    saveFileStream.Dispose();
                    saveFileStream = null;
                }
            }

            if (!res)
            {
                string tempStr = "打开文件失败！";
                OutputDebugInfo(tempStr);
                return false;
            }

            // Parses the same byte layout that SaveReduInfoToFile writes.
            res = SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(hwFileData, ref senderReduInfoList, out dataVer);
            if (!res)
            {
                string tempStr = "读取冗余信息失败！";
                OutputDebugInfo(tempStr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null list is rejected before serializing. A missing directory in the path is created,
        /// and FileMode.Create overwrites an existing file.
        /// </summary>
        public bool SaveReduInfoToFile(string fileName, List<SenderRedundancyInfo> senderReduInfoList)
        {
            byte[] hwFileData;
            bool res;
            FileStream saveFileStream;
            if (senderReduInfoList == null)
            {
                string tempStr = "没有冗余信息！";
                OutputDebugInfo(tempStr);
                return false;
            }

            res = SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList, out hwFileData);
            if (res)
            {
                saveFileStream = null;

                try
                {
                    string dir = Path.GetDirectoryName(fileName);
                    // Path.GetDirectoryName yields null or an empty string for a root or bare file
                    // name. In that case no directory is created and the path is used as given.
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    saveFileStream = new FileStream(fileName, FileMode.Create,
                                                    FileAccess.ReadWrite, FileShare.None);
                    saveFileStream.Write(hwFileData, 0, hwFileData.Length);
                }
                catch (Exception ex)
                {
                    res = false;
                    OutputDebugInfo("写入冗余信息文件失败。" + ex.Message);
                }
                finally
                {
                    if (saveFileStream != null)
                    {
                        saveFileStream.Close();
                        saveFileStream.Dispose();
                        saveFileStream = null;
                    }
                }
            }

            // res is false here when serialization failed or when creating or writing the file
            // threw.
            if (!res)
            {
                string tempStr = "冗余信息文件保存失败！";
                OutputDebugInfo(tempStr);
                return false;
            }

            return true;
        }

        private void ReadReduHeaderInfo()
        {
            // Reads ReduHeaderInfoLen bytes from the start of the redundancy area. The tag sends
            // the reply to the header branch of RequestComplete.
            PackageRequestReadData request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadReduHeaderInfo",
                SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                ReduHeaderInfoLen,
                BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Called only from the header branch of RequestComplete, after the flag matched. readLen
        /// includes the header, so the analyser receives the block from its first byte, flag
        /// included.
        /// </summary>
        private void ReadReduWholeInfo(Int32 readLen)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadReduWholeInfo",
                SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                readLen,
                BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        private void SaveReduWholeInfo(byte[] byteReduInfo)
        {
            int cardIndex = 0;
            if (_serverProxy != null && _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                if (CustomTransform.IsBigHttp(_serverProxy.EquipmentTable[_selectedPortName].ModuleID))
                {
                    cardIndex = 0xFF;
                }
                else
                {
                    cardIndex = 0x0;
                }
            }

            cardIndex = 0xFF;

            // The whole serialized block goes out in one write request at the redundancy base
            // address, with card index 0xFF as set just above.
            PackageRequestWriteData request = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName,
                (byte)cardIndex,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SaveReduWholeInfo",
                false,
                SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                byteReduInfo.Length,
                byteReduInfo,
                BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        private void ClearReduInfo(byte senderIndex)
        {
            // Writes zero bytes at the start of the redundancy area so the first four bytes no
            // longer read as REDU. A later load then reports FileFlagErr. The timeout is four
            // times the usual file timeout.
            byte[] clearArry = new byte[4];
            PackageRequestWriteData request = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName,
                senderIndex,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 4,
                "ClearReduInfo",
                false,
                SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                ScreenInfoAccessorNew.FileFlagInfoLen,
                clearArry,
                BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
            OutputDebugInfo("清除屏体信息标志！！");
        }

        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType,
                                                string strTag, PackageBase request)
        {
            // The base handler runs first, before this class reports any result.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);

            SystemLogCtrl.Debug(string.Format("#LD >> RedundancyInfoAccessor >> RequestComplete >> [{0}] packageRes:{1};comRes:{2};ackType:{3}", strTag, packageRes, comRes, ackType));
            // Any failure in transport, acknowledgement or package reports Failed to the
            // completion that matches the tag, and stops there.
            if ((ackType != AckResults.OK) || (comRes != CommResults.OK) || (packageRes != PackageResults.ok))
            {
                if (strTag == "ReadReduHeaderInfo" || strTag == "ReadReduWholeInfo")
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null), null, null);
                    return;
                }
                else if (strTag == "SaveReduWholeInfo")
                {
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null), null, null);
                    return;
                }
                else if (strTag == "ClearReduInfo")
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null), null, null);
                    return;
                }
            }

            // Header reply: check the flag, compute the full length, then queue the second read.
            if (strTag == "ReadReduHeaderInfo")
            {
                byte[] resultData;
                if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out resultData) || resultData == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LoadFiailed, null), null, null);
                    return;
                }
                // The first four bytes hold the flag. The reply must hold the full 10 header bytes
                // for the length read below.
                byte[] senderOrRSVr = new byte[4];
                Array.Copy(resultData, 0, senderOrRSVr, 0, senderOrRSVr.Length);
                string tempStr = (new ASCIIEncoding()).GetString(senderOrRSVr);
                if (tempStr != ReduFlag)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileFlagErr, null), null, null);
                    return;
                }
                // Little-endian length in bytes 8 and 9. For example, byte 8 = 0x20 and byte 9 =
                // 0x01 give 0x0120 = 288, plus the 10-byte header gives 298 bytes for the second
                // read.
                Int32 dataLen = (UInt16)((resultData[9] << 8) + resultData[8]);
                dataLen += ReduHeaderInfoLen;

                ReadReduWholeInfo(dataLen);
                return;
            }
            else if (strTag == "ReadReduWholeInfo")
            {
                // Full-block reply: a reply that cannot be extracted reports LoadFiailed.
                byte[] resultData;
                if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out resultData) || resultData == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LoadFiailed, null), null, null);
                    return;
                }
                UInt16 dataVer;
                List<SenderRedundancyInfo> senderReduInfoList = new List<SenderRedundancyInfo>();

                // If the analyser rejects the bytes, FileFlagErr is reported. This is separate
                // from LoadFiailed, which means the reply itself could not be extracted.
                if (!SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(resultData, ref senderReduInfoList, out dataVer))
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileFlagErr, null), null, null);
                    return;
                }

                // The parsed list is wrapped so that it travels in CommonInfoCompeleteArgs to the
                // load completion.
                RedundancyInfoObject redundanceInfoObj = new RedundancyInfoObject(senderReduInfoList);

                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Succeed, redundanceInfoObj), null, null);
                return;
            }
            else if (strTag == "ClearReduInfo")
            {
                // Clear and save complete in a single request, so a good reply reports Succeed
                // directly.
                OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Succeed, null), null, null);
            }
            else if (strTag == "SaveReduWholeInfo")
            {
                OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Succeed, null), null, null);
            }
        }
    }
}
