/*
 * Reads, writes and clears a block of sender modulation data kept in the sender's software space
 * at MODULATION_BASE_ADDRESS, and converts that block to and from local files. Each hardware
 * operation only queues a request through the server proxy and returns at once. The result arrives
 * later in RequestComplete, which tells requests apart by their string tag and reports through the
 * load, save or clear callback stored by the public entry method. Loading from hardware takes two
 * requests in sequence: a fixed-size header read, whose length field sizes a second, whole-block
 * read. SoftWareSpaceAnalyser does the conversion in both directions, so files and hardware share
 * one byte layout.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class SenderModulationInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// Marker expected at the start of the header; RequestComplete decodes the first four bytes
        /// as ASCII and compares them with this value.
        /// </summary>
        public static string SenderModulationFlag = "SSPE";
        /// <summary>
        /// Size in bytes of the first read during a hardware load. It is also added to the body
        /// length from the header, so the second read covers header and body together.
        /// </summary>
        public static int SenderModulationHeaderInfoLen = 0x100;
        public static ushort SenderModulationDataVer = 0x3ea;

        public SenderModulationInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType nSCardType, string selectedPortName) : base(serverProxy, nSCardType.GetHashCode(), selectedPortName)
        {
        }

        /// <summary>
        /// Sends a zero-filled four-byte array to the start of the modulation area, with three
        /// times the usual file timeout. Its completion comes back under the tag
        /// ClearModulationInfo.
        /// </summary>
        private void ClearModulationInfo(byte senderIndex)
        {
            PackageRequestWriteData requestEntity = TGProtocolParser.SetSender_SoftwareSpace(this._selectedPortName, senderIndex, 3 * CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ClearModulationInfo", false, SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, ScreenInfoAccessorNew.FileFlagInfoLen, new byte[4], new BeginPackageRequestEventHandler(this.BeginRequestDealing), new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(requestEntity);
            base.OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>
        /// The callback is stored before the checks, so it is replaced even when an error code is
        /// returned and no request is sent. A completion is reported through it only after an OK
        /// result.
        /// </summary>
        public HWSoftwareSpaceRes ClearHWSenderModulationInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            this._clearCompleteCallBack = callBack;
            if (!CustomTransform.IsSystemController(this._modelId))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
            if (this._serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
            // The clear addresses the sender index from GetSenderIndex, while the header and
            // whole-block reads always use index 0.
            this.ClearModulationInfo(this.GetSenderIndex());
            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>
        /// Returns false if the file is missing, cannot be read or fails to parse. On success the
        /// analyser fills senderModulationInfoList, and the version it reads from the data is
        /// discarded.
        /// </summary>
        public bool LoadSenderModulationInfoFromFile(string fileName, ref List<SenderModulationInfo> senderModulationInfoList)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            FileStream stream = null;
            bool flag = true;
            byte[] buffer;
            try
            {
                int length;
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                length = (int)stream.Length;
                buffer = new byte[length];
                // The whole file is taken with a single Read call into a buffer sized from the
                // stream length.
                stream.Read(buffer, 0, length);
            }
            catch (Exception)
            {
                flag = false;
                base.OutputDebugInfo("打开文件失败!");
                // Returning from inside the catch still runs the finally block, so the stream is
                // closed on this path as well.
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
            if (!flag)
            {
                string str = "打开文件失败！";
                base.OutputDebugInfo(str);
                return false;
            }
            ushort modulationInfoVersion = 0;
            // The raw file bytes, header included, go to the same parser that handles the buffer
            // from the hardware whole-block read.
            flag = SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(buffer, ref senderModulationInfoList, out modulationInfoVersion);
            if (!flag)
            {
                string errorMessage = "读取发送卡特性息失败！";
                base.OutputDebugInfo(errorMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// OK here only means the header read was queued. The loaded data, or the reason the load
        /// failed, reaches the stored callback later.
        /// </summary>
        public HWSoftwareSpaceRes LoadSenderModulationInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            this._loadCompleteCallBack = callBack;
            if (!CustomTransform.IsSystemController(this._modelId))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
            if (this._serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
            this.ReadModulationHeaderInfo();
            return HWSoftwareSpaceRes.OK;
        }

        private void ReadModulationHeaderInfo()
        {
            PackageRequestReadData requestEntity = TGProtocolParser.ReadSender_SoftwareSpace(this._selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadModulationHeaderInfo", SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, SenderModulationHeaderInfoLen, new BeginPackageRequestEventHandler(this.BeginRequestDealing), new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestReadData(requestEntity);
        }

        /// <summary>
        /// readLen already includes the header, so this read starts again at the base address and
        /// returns the header along with the body.
        /// </summary>
        private void ReadModulationWholeInfo(int readLen)
        {
            PackageRequestReadData requestEntity = TGProtocolParser.ReadSender_SoftwareSpace(this._selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadModulationWholeInfo", SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, readLen, new BeginPackageRequestEventHandler(this.BeginRequestDealing), new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestReadData(requestEntity);
        }

        /// <summary>
        /// Dispatches on the tag given to each request, after the base handling has run. Any failed
        /// acknowledgement, communication or package result ends the matching operation with
        /// Timeout, whatever the actual failure was. A failure under any other tag is dropped.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            if (((ackType != AckResults.OK) || (comRes != CommResults.OK)) || (packageRes != PackageResults.ok))
            {
                if ((strTag == "ReadModulationHeaderInfo") || (strTag == "ReadModulationWholeInfo"))
                {
                    this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Timeout, null), null, null);
                    return;
                }
                if (strTag == "SaveModulationWholeInfo")
                {
                    this.OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Timeout, null), null, null);
                    return;
                }
                if (strTag == "ClearModulationInfo")
                {
                    this.OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Timeout, null), null, null);
                }
                return;
            }
            if (strTag == "ReadModulationHeaderInfo")
            {
                byte[] buffer;
                if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out buffer) || (buffer == null))
                {
                    this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoResponseData, null), null, null);
                    return;
                }
                // Only the first four bytes form the marker. A mismatch ends the load with
                // FileFormatError before the length field is read.
                byte[] dest = new byte[4];
                Array.Copy(buffer, 0, dest, 0, dest.Length);
                if (Encoding.ASCII.GetString(dest) != SenderModulationFlag)
                {
                    this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileFormatError, null), null, null);
                    return;
                }
                // The body length is a 16-bit little-endian value in header bytes 8 and 9. For
                // example, buffer[8] = 0x20 and buffer[9] = 0x01 give 0x0120 = 288; adding the
                // 0x100 header gives a second read of 544 bytes.
                int readLen = (buffer[9] << 8) + buffer[8];
                readLen += SenderModulationHeaderInfoLen;
                this.ReadModulationWholeInfo(readLen);
            }
            else if (strTag == "ReadModulationWholeInfo")
            {
                byte[] wholeInfoBuffer;
                if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out wholeInfoBuffer) || (wholeInfoBuffer == null))
                {
                    this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoResponseData, null), null, null);
                    return;
                }
                ushort modulationInfoVersion;
                List<SenderModulationInfo> senderModulationInfoList = new List<SenderModulationInfo>();
                if (!SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(wholeInfoBuffer, ref senderModulationInfoList, out modulationInfoVersion))
                {
                    this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileFormatError, null), null, null);
                    return;
                }
                // Load callers receive the parsed list wrapped in this object, as
                // args.SoftwareSpaceObj, only on success; every failure path passes null.
                SenderModulationInfoObject msInfoObject = new SenderModulationInfoObject(senderModulationInfoList);
                this.OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, msInfoObject), null, null);
            }
            else if (strTag == "ClearModulationInfo")
            {
                this.OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
            }
            else if (strTag == "SaveModulationWholeInfo")
            {
                this.OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
            }
        }

        /// <summary>
        /// Serializes the list with the analyser and writes it to fileName, creating the parent
        /// directory if it is missing. FileMode.Create replaces any existing file. A null list or a
        /// failed conversion returns false without opening the file.
        /// </summary>
        public bool SaveSenderModulationInfoToFile(string fileName, List<SenderModulationInfo> senderModulationInfoList)
        {
            if (senderModulationInfoList != null)
            {
                byte[] buffer;
                bool flag = SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out buffer);
                if (flag)
                {
                    FileStream stream = null;
                    try
                    {
                        string directoryName = Path.GetDirectoryName(fileName);
                        // A bare file name yields an empty directory name, so nothing is created
                        // and the file is written relative to the current directory.
                        if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }
                        stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        stream.Write(buffer, 0, buffer.Length);
                    }
                    catch (Exception exception)
                    {
                        flag = false;
                        base.OutputDebugInfo("写入冗余信息文件失败。" + exception.Message);
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            stream.Close();
                            stream.Dispose();
                            stream = null;
                        }
                    }
                }
                if (!flag)
                {
                    string saveFailedMessage = "冗余信息文件保存失败！";
                    base.OutputDebugInfo(saveFailedMessage);
                    return false;
                }
                return true;
            }
            string noInfoMessage = "没有冗余信息！";
            base.OutputDebugInfo(noInfoMessage);
            return false;
        }

        /// <summary>
        /// Only the proxy is checked here. The list is converted first, so a conversion failure
        /// returns DataError and no request is sent.
        /// </summary>
        public HWSoftwareSpaceRes SaveSenderModulationInfoToHW(List<SenderModulationInfo> senderModulationInfoList, SaveCommonInfoCompeleteCallBack callBack)
        {
            this._saveCompeleteCallBack = callBack;
            if (this._serverProxy != null)
            {
                byte[] buffer;
                if (!SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out buffer))
                {
                    return HWSoftwareSpaceRes.DataError;
                }
                this.SaveModulationWholeInfo(buffer);
                return HWSoftwareSpaceRes.OK;
            }
            return HWSoftwareSpaceRes.NoServerObject;
        }

        /// <summary>
        /// 0xFF when the port's module ID passes IsBigHttp, 0 otherwise (also when the port is not
        /// in EquipmentTable).
        /// </summary>
        private byte GetSenderIndex()
        {
            if ((this._serverProxy != null) && this._serverProxy.EquipmentTable.ContainsKey(this._selectedPortName)
                && CustomTransform.IsBigHttp(_serverProxy.EquipmentTable[_selectedPortName].ModuleID))
            {
                return 0xff;
            }
            return 0;
        }

        private void SaveModulationWholeInfo(byte[] byteReduInfo)
        {
            // The whole serialized buffer is written from the base address in one request, with
            // its length taken from the buffer itself. The completion is reported under the tag
            // SaveModulationWholeInfo.
            PackageRequestWriteData requestEntity = TGProtocolParser.SetSender_SoftwareSpace(this._selectedPortName, this.GetSenderIndex(), CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SaveModulationWholeInfo", false, SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, byteReduInfo.Length, byteReduInfo, new BeginPackageRequestEventHandler(this.BeginRequestDealing), new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(requestEntity);
        }
    }
}
