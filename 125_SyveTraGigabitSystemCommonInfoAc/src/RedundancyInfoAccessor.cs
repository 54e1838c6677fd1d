/*
 * Reads, writes and clears redundancy information kept in a sender's software space at
 * REDUNDANCY_BASE_ADDRESS, and copies the same data to and from a local file. A hardware load runs
 * in two stages: the first request reads the fixed header, and RequestComplete checks it and then
 * asks for the whole block. Every hardware request is sent with one of the tag constants, and
 * RequestComplete uses that tag to pick the load, save or clear completion to raise. The public
 * hardware methods return at once; their HWSoftwareSpaceRes only says whether a request went out,
 * and the real outcome arrives later as CommonInfoCompeleteArgs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using System.IO;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class RedundancyInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// Compared with the first four bytes of the header, decoded as ASCII; any other value
        /// means the area holds no redundancy data.
        /// </summary>
        public static string ReduFlag = "REDU";
        public static ushort ReduDataVer = 1001;
        /// <summary>
        /// Header size in bytes: the first request reads exactly this many, and it is added to the
        /// stored payload length to get the size of the second read.
        /// </summary>
        public static int ReduHeaderInfoLen = 10;//标志+版本+长度

        /// <summary>
        /// These tags travel with each request and come back as strTag in RequestComplete, which
        /// compares them to route the reply, so they must stay distinct from one another.
        /// </summary>
        private const string tagReadReduHeaderInfo = "ReadReduHeaderInfo";
        private const string tagReadReduWholeInfo = "ReadReduWholeInfo";
        private const string tagSaveReduWholeInfo = "SaveReduWholeInfo";
        private const string tagClearReduInfo = "ClearReduInfo";

        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType cardType, string selectedPortName)
            : base(serverProxy, cardType, selectedPortName)
        {

        }

        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {

        }

        #region 从设备读取冗余信息

        /// <summary>
        /// 从硬件中加载冗余信息
        /// </summary>
        public HWSoftwareSpaceRes LoadReduInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The callback is stored in the base-class field first, even when the method then
            // returns an error code without sending anything.
            _loadCompleteCallBack = callBack;

            int moduleID = GetPortModulelID(_serverProxy, _selectedPortName);
            // Only a port whose module ID counts as a system controller may load; for any other
            // the method returns NotSupportDevice and nothing is sent.
            if (CustomTransform.IsSystemController(moduleID))
            {
                if (_serverProxy != null)
                {
                    ReadReduHeaderInfo();

                    // OK here only means the header read was queued; success or failure of the
                    // load is reported later through RequestComplete.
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
        /// 清除冗余信息
        /// </summary>
        public HWSoftwareSpaceRes ClearHWReduInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            _clearCompleteCallBack = callBack;

            int moduleID = GetPortModulelID(_serverProxy, _selectedPortName);

            if (CustomTransform.IsSystemController(moduleID))
            {
                if (_serverProxy != null)
                {
                    // Always sends the clear with sender index 0.
                    ClearReduInfo(0);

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
        /// 保存冗余信息到硬件
        /// </summary>
        public HWSoftwareSpaceRes SaveReduInfoToHW(List<SenderRedundancyInfo> senderReduInfoList, SaveCommonInfoCompeleteCallBack callBack)
        {
            // Unlike load and clear, saving does not check the module type before sending.
            _saveCompeleteCallBack = callBack;

            if (_serverProxy != null)
            {
                byte[] byteReduInfo;

                // If serialisation fails, DataError is returned and nothing is written to the
                // device.
                bool result=SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList, out byteReduInfo);

                if (result == false)
                {
                    return HWSoftwareSpaceRes.DataError;
                }

                SaveReduWholeInfo(byteReduInfo);

                return HWSoftwareSpaceRes.OK;
            }
            else
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
        }

        #endregion

        #region 读写冗余信息文件

        /// <summary>
        /// 加载冗余信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="senderReduInfoList"></param>
        public bool LoadReduInfoFromFile(string fileName, ref List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // A missing file returns false without logging, and the caller's list is left
            // untouched.
            if (!File.Exists(fileName))
            {
                return false;
            }

            byte[] byteData;
            ushort dataLen;
            FileStream fs = null;
            bool bRet = true;

            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is read in one call, so the buffer holds the header and payload
                // together, as the analyser expects.
                int len = (int)fs.Length;
                byteData = new byte[len];
                fs.Read(byteData, 0, len);
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                bRet = false;
                OutputDebugInfo("打开文件失败!");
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

            if (!bRet)
            {
                string msg = "打开文件失败！";
                OutputDebugInfo( msg);
                return false;
            }

            // The caller's list is passed by ref and filled by the analyser; its result decides
            // the return value.
            bRet = SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(byteData, ref senderReduInfoList, out dataLen);

            if (!bRet)
            {
                string msg = "读取冗余信息失败！";
                OutputDebugInfo(msg);
                return false;
            }

            return bRet;
        }


        /// <summary>
        /// 保存冗余信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="senderReduInfoList"></param>
        public bool SaveReduInfoToFile(string fileName, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // A null list is refused with a debug message and no file is created.
            if (senderReduInfoList != null)
            {
                byte[] byteReduInfo;
                bool bRet = SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList, out byteReduInfo);

                if (bRet)
                {
                    FileStream fs = null;

                    //保存
                    try
                    {
                        string path = Path.GetDirectoryName(fileName);

                        // GetDirectoryName yields an empty string for a bare file name, so the
                        // directory step is skipped and the file goes to the working directory.
                        if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))     //如果目录不存在
                        {
                            Directory.CreateDirectory(path);     //创建该目录
                        }

                        // FileMode.Create truncates an existing file, so an old file is replaced
                        // by the new data rather than merged with it.
                        fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        fs.Write(byteReduInfo, 0, byteReduInfo.Length);
                    }
                    catch (System.Exception ex)
                    {
                        bRet = false;
                        // The exception is logged here; the debug message below is then also
                        // written because bRet is false.
                        SystemLogCtrl.Error("写入冗余信息文件失败。" + ex.Message);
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

                if (!bRet)
                {
                    string msg = "冗余信息文件保存失败！";
                    OutputDebugInfo( msg);
                    return false;
                }

                return bRet;
            }
            else
            {
                string msg = "没有冗余信息！";
                OutputDebugInfo(msg);
                return false;
            }
        } 
        #endregion

        private void ReadReduHeaderInfo()
        {
            // First stage of a load: reads ReduHeaderInfoLen bytes from the start of the
            // redundancy area, and RequestComplete handles the reply under tagReadReduHeaderInfo.
            PackageRequestReadData package = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tagReadReduHeaderInfo, SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS, ReduHeaderInfoLen, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(package);
        }

        private void ReadReduWholeInfo(int readLen)
        {
            // Second stage: readLen is the header size plus the payload length taken from the
            // header, so the reply starts with the header again and can be parsed as a whole
            // block.
            PackageRequestReadData package = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tagReadReduWholeInfo, SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS, readLen, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(package);
        }

        private void SaveReduWholeInfo(byte[] byteReduInfo)
        {
            int nIndex = 0;
            if (_serverProxy != null && _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                ushort moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;

                //控制卡
                if (CustomTransform.IsBigHttp(moduleID))
                {
                    nIndex = 0xff;
                }
                else
                {
                    nIndex = 0x00;
                }
            }

            nIndex = 0xff;//HTTP2.0
            // Writes the full serialised buffer in one request with the file-sized timeout,
            // starting at the base address, so the header and payload are replaced together.
            PackageRequestWriteData package = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, (byte)nIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, tagSaveReduWholeInfo, false, SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS, byteReduInfo.Length, byteReduInfo, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(package);
        }

        private void ClearReduInfo(byte senderIndex)
        {
            // Writes a four-byte zero buffer at the base address, the same size as the flag
            // RequestComplete checks, so a later load finds no "REDU" flag and reports
            // NotExistCommoninfo. The timeout is four times the file timeout.
            PackageRequestWriteData package = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 4, tagClearReduInfo, false, SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS, ScreenInfoAccessor.FileFlagInfoLen, new byte[4], new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(package);
            OutputDebugInfo("清除屏体信息标志！！");
        }

        #region  通信事件CallBack函数
        /// <summary>
        /// Called once per finished request; the tag decides which stage it belongs to. A reply
        /// counts as a success only when the ack, communication and package results are all ok;
        /// otherwise the matching FAIL completion is raised.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // The base class handles the reply first, and then the result is logged with its tag.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);

            SystemLogCtrl.Debug(string.Format("[{0}] packageRes:{1};comRes:{2};ackType:{3}", strTag, packageRes, comRes, ackType));

            if (ackType == AckResults.ok && comRes == CommResults.Success && packageRes == PackageResults.ok)
            {
                if (strTag == tagReadReduHeaderInfo)
                {
                    byte[] brightData;

                    // The reply data comes from the request object that has just finished, parsed
                    // the same way for both read stages.
                    bool bRet = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out brightData);
                    if (!bRet || brightData == null)
                    {
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.IllegalData, null));
                        return;
                    }

                    byte[] arrFileFlag = new byte[4];
                    Array.Copy(brightData, 0, arrFileFlag, 0, arrFileFlag.Length);
                    string strFileFlag = Encoding.ASCII.GetString(arrFileFlag);
                    if (strFileFlag != ReduFlag)
                    {
                        // A wrong flag is not treated as an error: the load completes with
                        // NotExistCommoninfo, as it does after a clear.
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NotExistCommoninfo, null));
                        return;
                    }

                    //数据长度
                    int nLen = ((ushort)(brightData[9] << 8) + (brightData[8]));

                    //加上头部
                    nLen += ReduHeaderInfoLen;

                    // No completion is raised here; the load finishes only when the whole-info
                    // reply arrives.
                    ReadReduWholeInfo(nLen);
                }
                else if (strTag == tagReadReduWholeInfo)
                {
                    byte[] brightData;

                    bool bRet = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out brightData);

                    if (!bRet || brightData == null)
                    {
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.IllegalData, null));
                        return;
                    }

                    ushort reduInfoLen;
                    List<SenderRedundancyInfo> reduInfo = new List<SenderRedundancyInfo>();
                    // The reply holds the header again, so it is parsed with the same routine as a
                    // file loaded from disk.
                    bRet = SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(brightData, ref reduInfo, out reduInfoLen);

                    if (!bRet)
                    {
                        // A parse failure is reported as NotExistCommoninfo rather than
                        // IllegalData, which is kept for a reply that could not be read at all.
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NotExistCommoninfo, null));
                        return;
                    }


                    // Only this path hands the parsed list to the caller, wrapped in a
                    // RedundancyInfoObject.
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new RedundancyInfoObject(reduInfo)));
                }
                else if (strTag == tagClearReduInfo)
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null));
                }
                else if (strTag == tagSaveReduWholeInfo)
                {
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null));
                }
            }
            else
            {
                // A failure in either read stage ends the whole load with FAIL, so the caller gets
                // one result per load. Replies whose tag matches none of the four constants raise
                // nothing.
                if (strTag == tagReadReduHeaderInfo || strTag == tagReadReduWholeInfo)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FAIL, null));
                }
                else if (strTag == tagSaveReduWholeInfo)
                {
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FAIL, null));
                }
                else if (strTag == tagClearReduInfo)
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FAIL, null));
                }
            }
        }

        #endregion
    }


}
