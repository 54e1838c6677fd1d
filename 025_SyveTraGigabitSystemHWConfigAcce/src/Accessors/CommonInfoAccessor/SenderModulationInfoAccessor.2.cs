/*
 * Loads, saves and clears the sender card's modulation block in the controller's software space,
 * and can also load or save the same block as a local file. Hardware calls only check their
 * preconditions and queue a request tagged with a string. RequestComplete routes each reply by
 * that tag and reports the result to the callback stored by the public method that started it. A
 * load takes two requests: the fixed-size header is read first, and its length field decides how
 * many bytes the second read fetches. The file methods run synchronously and use the same
 * SoftWareSpaceAnalyser conversions, so a block saved to file has the same byte layout as one sent
 * to hardware.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Assistant;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>调制报头信息 </summary>
    public class SenderModulationInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>调制报头信息标识 </summary>
        public static string SenderModulationFlag = "SSPE";

        /// <summary>调制块数据格式版本 说明: 报头与调制统为1002 1：字节Word0高位; 2:字节Word0低位; 3:字节Word1高位; 4:字节Word1低位 </summary>
        public static ushort SenderModulationDataVer = 1002;

        /// <summary>实际报头长度 256字节 </summary>
        public static int SenderModulationHeaderInfoLen = 256;

        /// <summary>构造函数 </summary>
        /// <param name="serverProxy"> 服务器代理 </param>
        /// <param name="nSCardType"> 发送卡主控型号 </param>
        /// <param name="selectedPortName"> 端口名称 </param>
        public SenderModulationInfoAccessor(
                                                ILCTServerBaseProxy serverProxy,
                                                NSCardType nSCardType,
                                                string selectedPortName)
            : base(serverProxy, nSCardType.GetHashCode(), selectedPortName)
        {
        }

        /// <summary>从硬件加载调制方式信息 </summary>
        /// <param name="callBack"> 调制方式软件结构信息完成回调</param>
        /// <returns> 结果存储 </returns>
        public HWSoftwareSpaceRes LoadSenderModulationInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The callback is stored before any check, so it replaces the previous one even when
            // this method returns early; on those early returns it is never invoked, and the
            // caller has to act on the returned code instead.
            _loadCompleteCallBack = callBack;
            // _modelId comes from the card type's hash code passed to the constructor; a device
            // that is not a system controller gets NotSupportDevice and no request is sent.
            if (CustomTransform.IsSystemController(_modelId) == false)
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // 只有系统类控制器有内置的屏体信息和调制方式
            ReadModulationHeaderInfo();
            // OK only means the header read was queued. The load finishes later in
            // RequestComplete, which reports success or failure through _loadCompleteCallBack.
            return HWSoftwareSpaceRes.OK;
        }

        /// <summary> 清空调制方式硬件信息 </summary>
        /// <param name="callBack"> 调制方式软件结构信息清空完成回调</param>
        /// <returns> 结果存储 </returns>
        public HWSoftwareSpaceRes ClearHWSenderModulationInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            _clearCompleteCallBack = callBack;
            if (CustomTransform.IsSystemController(_modelId) == false)
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // The clear writes a zeroed buffer at the start of the modulation block for sender
            // index 0, where the load path expects the flag; the write length comes from
            // ScreenInfoAccessorNew.FileFlagInfoLen.
            ClearModulationInfo(0);
            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>保存调制方式信息到硬件 </summary>
        /// <param name="senderModulationInfoList"> 发送卡调制信息列表 </param>
        /// <param name="callBack"> 调制方式软件结构信息保存完成回调</param>
        /// <returns> 结果存储 </returns>
        public HWSoftwareSpaceRes SaveSenderModulationInfoToHW(List<SenderModulationInfo> senderModulationInfoList, SaveCommonInfoCompeleteCallBack callBack)
        {
            // Unlike load and clear, saving does not check for a system controller; only the proxy
            // is required.
            _saveCompeleteCallBack = callBack;

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            byte[] byteMoInfo;
            // The list is serialized before any request is made, so a list the analyser rejects
            // returns DataError and nothing is written to hardware.
            bool bOK = SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out byteMoInfo);
            if (bOK == false)
            {
                return HWSoftwareSpaceRes.DataError;
            }

            // The whole serialized block, header included, is written in one request at the base
            // address. The result arrives later through RequestComplete under the tag
            // "SaveModulationWholeInfo".
            SaveModulationWholeInfo(byteMoInfo);

            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>从本地文件加载调制方式信息 </summary>
        /// <param name="fileName"> 文件名称 </param>
        /// <param name="senderModulationInfoList"> 发送卡调制信息列表 </param>
        /// <returns> 结果存储 </returns>
        public bool LoadSenderModulationInfoFromFile(string fileName, ref List<SenderModulationInfo> senderModulationInfoList)
        {
            // A missing file returns false without logging anything.
            if (File.Exists(fileName) == false)
            {
                return false;
            }

            byte[] dataByte;
            UInt16 reduVersion;                     // 用于返回特性的子版本
            FileStream fs = null;
            bool bOK = true;

            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is buffered and passed to the same parser the hardware load uses.
                int fileLength = (int)fs.Length;
                dataByte = new Byte[fileLength];
                fs.Read(dataByte, 0, fileLength);
            }
            catch (Exception ex)
            {
                ex.ToString();
                bOK = false;
                OutputDebugInfo("打开文件失败!");
                // Any open or read failure returns false here; the finally block still closes and
                // disposes the stream before the method exits.
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

            if (bOK == false)
            {
                string strInfo = "打开文件失败！";
                OutputDebugInfo(strInfo);
                return false;
            }

            // The analyser fills the list passed by ref; the sub-version it returns is not used by
            // this method.
            bOK = SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(dataByte, ref senderModulationInfoList, out reduVersion);
            if (bOK == false)
            {
                string strInfo2 = "读取发送卡特性息失败！";
                OutputDebugInfo(strInfo2);
                return false;
            }

            return true;
        }

        /// <summary>从本地文件保存调制方式信息 </summary>
        /// <param name="fileName"> 文件名称 </param>
        /// <param name="senderModulationInfoList"> 发送卡调制信息列表 </param>
        /// <returns> 结果存储 </returns>
        public bool SaveSenderModulationInfoToFile(string fileName, List<SenderModulationInfo> senderModulationInfoList)
        {
            // A null list is refused before serializing; an empty list is passed on to the
            // analyser.
            if (senderModulationInfoList == null)
            {
                string strInfo = "没有冗余信息！";
                OutputDebugInfo(strInfo);
                return false;
            }

            byte[] byteMoInfo;
            // If serialization fails, the file is never opened or created, and control drops to
            // the failure message below.
            bool bOK = SoftWareSpaceAnalyser.SenderModulationInfoToArray(senderModulationInfoList, out byteMoInfo);

            // 处理冗余信息  保存到客户机中
            FileStream fs = null;
            if (bOK == true)
            {
                try
                {
                    // Missing parent directories are created first. A bare file name gives an
                    // empty directory, so the file is written relative to the current directory.
                    string directory = Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    // FileMode.Create overwrites any existing file, and FileShare.None blocks
                    // other opens while the block is written.
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    fs.Write(byteMoInfo, 0, byteMoInfo.Length);
                }
                catch (Exception ex)
                {
                    bOK = false;
                    // Any exception, including one from directory creation, leaves bOK false, so
                    // the general failure message below is logged as well.
                    OutputDebugInfo("写入冗余信息文件失败。" + ex.Message);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                        fs = null;
                    }
                }
            }

            if (bOK == false)
            {
                string strInfo = "冗余信息文件保存失败！";
                OutputDebugInfo(strInfo);
                return false;
            }

            return true;
        }

        #region 与硬件交互的具体私有方法实现

        /// <summary>读取调制设置文件头</summary>
        private void ReadModulationHeaderInfo()
        {
            // Reads the fixed 256-byte header from the block's base address. The tag string must
            // match the string compared in RequestComplete, because that match is the only way the
            // reply is routed.
            PackageRequestReadData data = TGProtocolParser.ReadSender_SoftwareSpace(
                                                                                        _selectedPortName,
                                                                                        0x00,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "ReadModulationHeaderInfo",
                                                                                        SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS,
                                                                                        SenderModulationHeaderInfoLen,
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(data);
        }

        /// <summary>读取调制设置文件(全部)</summary>
        /// <param name="readLen"> 读取长度 </param>
        private void ReadModulationWholeInfo(int readLen)
        {
            // The second read starts again at the base address, so readLen must cover both the
            // header and the body, and the reply holds the whole block.
            PackageRequestReadData data = TGProtocolParser.ReadSender_SoftwareSpace(
                                                                                        _selectedPortName,
                                                                                        0x00,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "ReadModulationWholeInfo",
                                                                                        SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS,
                                                                                        readLen,
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(data);
        }

        /// <summary> 保存调制方式信息(全部) </summary>
        /// <param name="byteReduInfo"> 字节调制信息 </param>
        private void SaveModulationWholeInfo(byte[] byteReduInfo)
        {
            PackageRequestWriteData data = TGProtocolParser.SetSender_SoftwareSpace(
                                                                                        _selectedPortName,
                                                                                        0x00,
                                                                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                        "SaveModulationWholeInfo",
                                                                                        false,
                                                                                        SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS,
                                                                                        byteReduInfo.Length,
                                                                                        byteReduInfo,
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(data);
        }

        /// <summary>清除调制方式信息</summary>
        /// <param name="senderIndex"> 发送卡索引</param>
        private void ClearModulationInfo(byte senderIndex)
        {
            // Clearing uses three times the file timeout, while saving uses the plain file
            // timeout.
            PackageRequestWriteData data = TGProtocolParser.SetSender_SoftwareSpace(
                                                                                        _selectedPortName,
                                                                                        senderIndex,
                                                                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 3,
                                                                                        "ClearModulationInfo",
                                                                                        false,
                                                                                        SoftwareSpaceBaseAddress.MODULATION_BASE_ADDRESS,
                                                                                        ScreenInfoAccessorNew.FileFlagInfoLen,
                                                                                        new byte[4],
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(data);

            OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>端口包处理完成 </summary>
        /// <param name="packageRes">端口返回包执行状态结果</param>
        /// <param name="comRes">端口通讯状态结果</param>
        /// <param name="ackType">返回协议包类型(Mcu, Fpga, 或者是无协议)</param>
        /// <param name="strTag">打包时携带的标记标识</param>
        /// <param name="request">返回的原始包</param>
        protected override void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // The base class handles every reply first, whether it succeeded or failed.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);

            // 超时处理
            if (ackType != AckResults.OK || comRes != Nova.IO.Port.CommResults.OK || packageRes != PackageResults.OK)
            {
                // If any of the three results is not OK, the tag decides which callback receives
                // CommunicationError. Both load reads report to the load callback, and a tag that
                // matches none of these gets no callback.
                if (strTag == "ReadModulationHeaderInfo" || strTag == "ReadModulationWholeInfo")
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationError));
                }
                else if (strTag == "SaveModulationWholeInfo")
                {
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationError));
                }
                else if (strTag == "ClearModulationInfo")
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationError));
                }

                return;
            }

            // 端口正常返回包处理
            if (strTag == "ReadModulationHeaderInfo")
            {
                // 处理本端口的读回的调制报头信息
                byte[] content;
                // The payload of the header read is extracted from the returned request; a parse
                // failure ends the load with ReadDataError.
                bool bOK = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out content);
                if (bOK == false || content == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadDataError));
                    return;
                }

                // The first four bytes, decoded as ASCII, must equal SenderModulationFlag. If they
                // do not, the load ends with ParseError and the second read is never sent.
                byte[] flag = new byte[4];
                System.Array.Copy(content, 0, flag, 0, flag.Length);
                string strFlag = Encoding.ASCII.GetString(flag);
                if (strFlag != SenderModulationFlag)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseError));
                    return;
                }

                // The body length is stored little-endian at offsets 8 (low byte) and 9 (high
                // byte). For example, content[8]=0x10 and content[9]=0x02 give 0x0210 = 528, and
                // adding the 256-byte header requests 784 bytes.
                int readLen = ((content[9] << 0x08) + content[8]);      // 报文实际长度
                readLen += SenderModulationHeaderInfoLen;

                // The load callback has not fired yet; it fires only when this second read
                // completes.
                ReadModulationWholeInfo(readLen);
            }
            else if (strTag == "ReadModulationWholeInfo")
            {
                // 处理本端口的读回的调制挫方式信息
                byte[] content;

                bool bOK = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out content);
                if (bOK == false || content == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadDataError));
                    return;
                }

                ushort reduVersion;                     // 冗余信息子版本(暂时没用)

                List<SenderModulationInfo> senderModulationInfoList = new List<SenderModulationInfo>();     // 发送卡调制信息
                // The analyser receives the whole block, header included, which is the same layout
                // that SenderModulationInfoToArray produces when saving.
                bOK = SoftWareSpaceAnalyser.ArrayToSenderModulationInfo(content, ref senderModulationInfoList, out reduVersion);
                if (bOK == false)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseError));
                    return;
                }

                // On success the list is wrapped in a SenderModulationInfoObject, which callers
                // read back from SoftwareSpaceObj.
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new SenderModulationInfoObject(senderModulationInfoList)));
            }
            else if (strTag == "ClearModulationInfo")
            {
                // Clear and save replies carry no payload to check, so a clean reply is reported
                // as OK.
                OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK));
            }
            else if (strTag == "SaveModulationWholeInfo")
            {
                OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK));
            }
        }

        #endregion
    }
}
