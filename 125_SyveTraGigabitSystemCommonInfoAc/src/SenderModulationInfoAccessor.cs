/*
 * Reads, writes and clears the sender-card characteristic block stored at MODULATION_BASE_ADDRESS
 * in a sending card's software space, and moves the same block to and from a local file. Each
 * hardware operation sends one tagged request through the server proxy and returns at once.
 * RequestComplete later routes the reply by its tag to the load, save or clear completion. Loading
 * takes two requests in order: a fixed 256-byte header read, whose flag and length field size a
 * second read of the whole block. SoftWareSpaceAnalyser does every byte-to-list conversion in both
 * directions, so the file and the hardware use the same byte layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 发送卡特性信息访问类
    /// </summary>
    public class SenderModulationInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// 发送卡信息头标志
        /// </summary>
        public static string SenderModulationFlag = "SSPE";
        /// <summary>
        /// 版本发送卡特性信息版本号 -- 2012 10 11
        /// </summary>
        public static ushort SenderModulationDataVer = 1002;

        /// <summary>
        /// 发送卡特性信息头，信息头长度
        /// </summary>
        public static int SenderModulationHeaderInfoLen = 256;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="serverProxy">serverProxy对象</param>
        /// <param name="cardType">板卡类型</param>
        /// <param name="selectedPortName">选择的端口名 这里是为了硬件空间信息和通讯传递而设定</param>
        public SenderModulationInfoAccessor(Message.Client.ILCTServerBaseProxy serverProxy, NSCardType cardType, string selectedPortName)
            : base(serverProxy, cardType, selectedPortName)
        {

        }

        #region 公共方法
        /// <summary>
        /// 从发送卡中读取发送卡特性信息
        /// </summary>
        /// <param name="callBack">读取完成后回调函数</param>
        /// <returns>功能是否正常启动</returns>
        public HWSoftwareSpaceRes LoadSenderModulationInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The callback is stored before any check, so even a call refused with
            // NotSupportDevice or NoServerObject replaces the previously stored load callback.
            _loadCompleteCallBack = callBack;
            //系统控制卡支持下读取
            if (CustomTransform.IsSystemController((int)_cardType))
            {
                if (_serverProxy != null)
                {
                    // Only the header request goes out here; the full read is chained from
                    // RequestComplete once the header's flag and length are known. OK means the
                    // request was sent, not that data was loaded.
                    ReadModulationHeaderInfo();
                    return HWSoftwareSpaceRes.OK;
                }
                else
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }
            }
            else
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }

        /// <summary>
        /// 清除发送卡上的发送卡特性信息
        /// </summary>
        /// <param name="callBack">保存完成的回调函数</param>
        /// <returns>功能是否正常启动</returns>
        public HWSoftwareSpaceRes ClearHWSenderModulationInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            // As with loading, the callback field is overwritten before the card-type and proxy
            // checks.
            _clearCompleteCallBack = callBack;
            //系统控制卡支持下读取
            if (CustomTransform.IsSystemController((int)_cardType))
            {
                if (_serverProxy != null)
                {
                    // Clearing uses the same sender index as saving, which may switch to 0xff
                    // for some models.
                    ClearModulationInfo(GetSenderIndex());
                    // OK only means the clear request was queued; the real outcome arrives through
                    // the clear completion with OK or NETWORK_ERROR.
                    return HWSoftwareSpaceRes.OK;
                }
                else
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }
            }
            else
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }

        /// <summary>
        /// 发送卡特性信息到硬件空间
        /// </summary>
        /// <param name="senderModulationInfoList">发送卡特性信息</param>
        /// <param name="callBack">保存完成的回调函数</param>
        /// <returns>是否操作成功</returns>
        public HWSoftwareSpaceRes SaveSenderModulationInfoToHW(List<SenderModulationInfo>
            senderModulationInfoList, SaveCommonInfoCompeleteCallBack callBack)
        {
            // Unlike load and clear, saving does not check for a system-controller card type; it
            // needs only a server proxy.
            _saveCompeleteCallBack = callBack;
            if (_serverProxy != null)
            {
                byte[] byteSenderModulationInfo;
                // The list is serialised into one buffer, header included, in the same layout that
                // the load path later parses.
                bool res = SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out byteSenderModulationInfo);
                // A serialisation failure returns DataError without sending anything to the card.
                if (!res) return HWSoftwareSpaceRes.DataError;
                SaveModulationWholeInfo(byteSenderModulationInfo);
                return HWSoftwareSpaceRes.OK;
            }
            else
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
        }

        /// <summary>
        /// 从文件中读取发送卡特性信息
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="senderModulationInfoList">发送卡特性信息</param>
        /// <returns>是否读取成功</returns>
        public bool LoadSenderModulationInfoFromFile(string fileName, ref List<SenderModulationInfo> senderModulationInfoList)
        {
            // A missing file returns false at once, without debug output.
            if (!File.Exists(fileName))
            {
                return false;
            }

            byte[] byteRedulInfoFile;
            ushort chkSum;
            FileStream loadFileStream = null;
            bool res = true;
            try
            {
                // FileShare.Read lets other readers keep the file open while it is loaded.
                loadFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is read into one buffer; the file length is cast to int.
                int loadFileLen = (int)loadFileStream.Length;
                byteRedulInfoFile = new byte[loadFileLen];

                loadFileStream.Read(byteRedulInfoFile, 0, loadFileLen);
            }
            catch (System.Exception ex)
            {
                //此处是读取此过程偶尔出现未能找到路径，其实程序运行的时候根本没有丢失，现在改成用try--catch
                //因为数据量比较小，所以从文件中读取数据的工作不占用线程时间
                ex.ToString();
                res = false;
                OutputDebugInfo("打开文件失败!");
                return false;
            }
            finally
            {
                if (loadFileStream != null)
                {
                    loadFileStream.Close();
                    loadFileStream.Dispose();
                    loadFileStream = null;
                }
            }
            if (!res)
            {
                string debugString = "打开文件失败！";
                OutputDebugInfo(debugString);
                return false;
            }

            //读取界面信息内容
            res = SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(byteRedulInfoFile, ref senderModulationInfoList, out chkSum);
            // The checksum from the parse is discarded; success depends only on the boolean
            // returned by ArrayToSenderModulationInfo.
            if (!res)
            {
                string debugString = "读取发送卡特性息失败！";
                OutputDebugInfo(debugString);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存发送卡特性信息至文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="senderModulationInfoList">发送卡特性信息</param>
        /// <returns>是否保存成功</returns>
        public bool SaveSenderModulationInfoToFile(string fileName, List<SenderModulationInfo> senderModulationInfoList)
        {
            if (senderModulationInfoList != null)
            {
                byte[] byteSenderModulationInfo;
                bool res = SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out byteSenderModulationInfo);
                if (res)
                {
                    FileStream saveFile = null;
                    try
                    {
                        // GetDirectoryName yields an empty or null folder for a bare file name,
                        // and then no directory is created.
                        string folder = Path.GetDirectoryName(fileName);
                        if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }
                        // FileMode.Create truncates an existing file, so the file ends up holding
                        // exactly the serialised buffer.
                        saveFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        saveFile.Write(byteSenderModulationInfo, 0, byteSenderModulationInfo.Length);
                    }
                    catch (System.Exception exc)//已经出现过写入失败问题。
                    {
                        res = false;
                        SystemLogCtrl.Error("写入冗余信息文件失败。" + exc.Message);
                    }
                    finally
                    {
                        if (saveFile != null)
                        {
                            saveFile.Close();
                            saveFile.Dispose();
                            saveFile = null;
                        }
                    }
                }
                if (!res)
                {
                    string debugString = "冗余信息文件保存失败！";
                    OutputDebugInfo(debugString);
                    return false;
                }

                return true;
            }
            else
            {
                string debugString = "没有冗余信息！";
                OutputDebugInfo(debugString);
                return false;
            }
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 从发送卡读取发送卡特性信息头
        /// </summary>
        private void ReadModulationHeaderInfo()
        {
            // The header is read with sender index 0 and the short command timeout, always taking
            // SenderModulationHeaderInfoLen (256) bytes from the block's base address. The tag
            // string must match the one RequestComplete tests.
            PackageRequestReadData request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadModulationHeaderInfo", SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, SenderModulationHeaderInfoLen, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 从发送卡读取发送卡特性信息
        /// </summary>
        /// <param name="readLen">读取数据的长度</param>
        private void ReadModulationWholeInfo(int readLen)
        {
            // readLen already includes the 256-byte header, so this read starts again at the base
            // address and fetches header plus body in one buffer for ArrayToSenderModulationInfo.
            PackageRequestReadData request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadModulationWholeInfo", SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, readLen, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 向发送卡写入发送卡特性信息
        /// </summary>
        /// <param name="byteReduInfo">要保存的数据流</param>
        private void SaveModulationWholeInfo(byte[] byteReduInfo)
        {
            // Writes use GetSenderIndex rather than 0, and the longer file timeout, since the
            // whole block is sent in one request.
            PackageRequestWriteData request = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, GetSenderIndex(), CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SaveModulationWholeInfo", false, SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, byteReduInfo.Length, byteReduInfo, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// The sender index that writes to the sending card's software space use.
        /// </summary>
        private byte GetSenderIndex()
        {
            //特殊情况，对于大象和大象HTTP卡，需要通过0xff写模式，进行dualport的切换才能写入数据
            int senderIndex = 0;
            // If there is no proxy or the port is not in the equipment table, the index stays 0.
            if (_serverProxy != null && _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                //dualport特殊情况,wMysterCode2为0xff才能写
                ushort modelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                // Example: a port whose ModuleID satisfies IsBigHttp gets 0xff; any other model
                // gets 0. The value is truncated to a byte, so 0xff stays 255.
                senderIndex = CustomTransform.IsBigHttp(modelId) ? 0xff : 0;
            }
            return (byte)senderIndex;
        }

        /// <summary>
        /// 清除发送卡特性信息
        /// </summary>
        private void ClearModulationInfo(byte senderIndex)
        {
            // Four zero bytes are written at the block's base address, where the load path expects
            // the SSPE flag. A later header read then fails the flag check and reports DATA_ERROR.
            // The timeout is three times the file timeout.
            PackageRequestWriteData request = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 3, "ClearModulationInfo", false, SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS, ScreenInfoAccessor.FileFlagInfoLen, new byte[4], BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
            OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>
        /// 某一请求的请求完成处理
        /// </summary>
        /// <param name="packageRes">请求处理结果</param>
        /// <param name="comRes">通信结果</param>
        /// <param name="ackType">响应类型</param>
        /// <param name="strTag">StrTag标志</param>
        /// <param name="request">请求数据包</param>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType,
            string strTag, PackageBase request)
        {
            // The base handling runs first, before this class inspects the result.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            //有错误直接输出
            if ((ackType != AckResults.ok) || (comRes != CommResults.Success) || packageRes != PackageResults.ok)
            {
                // Any failed ack, communication or package result is reported as NETWORK_ERROR to
                // the completion that matches the tag. A tag not handled here is ignored, and the
                // method returns either way.
                if (strTag == "ReadModulationHeaderInfo" || strTag == "ReadModulationWholeInfo")
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NETWORK_ERROR, null), null, null);
                }
                else if (strTag == "SaveModulationWholeInfo")
                {
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NETWORK_ERROR, null), null, null);
                }
                else if (strTag == "ClearModulationInfo")
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NETWORK_ERROR, null), null, null);
                }
                return;
            }
            // Tags are compared as exact strings, so the tag names in the request builders and
            // here must stay identical.
            if (strTag == "ReadModulationHeaderInfo")//如果是读取调制信息头
            {
                byte[] byteData;
                if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out byteData) || byteData == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.PROTOCOL_ERROR, null), null, null);
                    return;
                }

                // The first four header bytes are decoded as ASCII and must equal
                // SenderModulationFlag ("SSPE"); otherwise the load ends with DATA_ERROR and no
                // second read is sent.
                byte[] byteFlag = new byte[4];//取数据头标志------前4字节
                Array.Copy(byteData, 0, byteFlag, 0, byteFlag.Length);
                string strFlag = Encoding.ASCII.GetString(byteFlag);
                if (strFlag != SenderModulationFlag)//数据头不正确
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DATA_ERROR, null), null, null);
                    return;
                }
                else
                {
                    // Bytes 8 and 9 form a little-endian body length. Example: byteData[8] = 0x34
                    // and byteData[9] = 0x12 give 0x1234 = 4660, plus the 256-byte header = 4916
                    // bytes to read. The ushort cast keeps the body length within 0 to 65535.
                    int readLen = (ushort)((byteData[9] << 8) + byteData[8]);//数据长度
                    readLen += SenderModulationHeaderInfoLen;
                    // Continues the load chain; its reply comes back to this method under the
                    // ReadModulationWholeInfo tag.
                    ReadModulationWholeInfo(readLen);
                }
            }
            else if (strTag == "ReadModulationWholeInfo")//如果是读取调制信息
            {
                byte[] byteData;
                bool res = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out byteData);
                if (!res || byteData == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.PROTOCOL_ERROR, null), null, null);
                    return;
                }


                ushort chkSum;
                List<SenderModulationInfo> senderModulationInfoList = new List<SenderModulationInfo>();
                // The buffer holds header plus body, and the analyser parses both. A false result
                // becomes DATA_ERROR, and the checksum output is not used.
                res = SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(byteData, ref senderModulationInfoList, out chkSum);
                if (!res)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DATA_ERROR, null), null, null);
                    return;
                }

                // Only this branch delivers data; the list is wrapped in a
                // SenderModulationInfoObject as the completion's payload.
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                    new SenderModulationInfoObject(senderModulationInfoList)), null, null);
            }
            else if (strTag == "ClearModulationInfo")
            {
                OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
            }
            else if (strTag == "SaveModulationWholeInfo")
            {
                OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
            }
        }

        #endregion
    }
}
