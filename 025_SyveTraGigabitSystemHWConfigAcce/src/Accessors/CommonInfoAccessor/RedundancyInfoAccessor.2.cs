/*
 * Reads, writes and clears sender redundancy data kept in a device's software space at
 * REDUNDANCY_BASE_ADDRESS, and saves or loads the same kind of byte image to and from a local
 * file. Device operations run in two parts: each public method stores its callback, sends a tagged
 * request through _serverProxy and returns OK once the request is sent, and RequestComplete later
 * routes the reply by that tag. A load takes two round trips. The first is a 10-byte header read
 * whose flag and length decide how many bytes the second read fetches. The second reply is parsed
 * into SenderRedundancyInfo entries. File and device data are both built by
 * SenderRedundancyInfoToArray and parsed by ArrayToSenderRedundanceInfo.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization.XmlSerializableObject;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Log;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using System.IO;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Relies on the base class for _serverProxy, _selectedPortName, the callback fields and the
    /// OnLoadComplete, OnSaveComplete and OnClearComplete notifications; each request tag string
    /// used below must match a string tested in RequestComplete, or its reply is never routed.
    /// </summary>
    public class RedundancyInfoAccessor:SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// ASCII marker expected in the first four bytes of the header; a header whose first four
        /// bytes spell anything else ends the load with NoData.
        /// </summary>
        public static string ReduFlag = "REDU";
        public static ushort ReduDataVer = 1001;
        /// <summary>
        /// Size of the header read first; it is also added to the body length found in the header,
        /// so the second read covers header plus body.
        /// </summary>
        public static int ReduHeaderInfoLen = 10;//此字段以后用做扩展支持用

        /// <summary>
        /// Passes the card type to the base as its integer value.
        /// </summary>
        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType nSCardType,
                                      string selectedPortName)
            : base(serverProxy, (int) nSCardType, selectedPortName)
        {
            //nothing to do
        }

        public RedundancyInfoAccessor(ILCTServerBaseProxy serverProxy,string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
            //nothing to do
        }

        /// <summary>
        /// Returns NotSupportDevice when the port's module is not a system controller,
        /// NoServerObject when there is no proxy, and otherwise OK once the header read is sent; OK
        /// only means the request went out, and the data or failure comes later through
        /// RequestComplete.
        /// </summary>
        public HWSoftwareSpaceRes LoadReduInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The callback is stored before the model check, so it is replaced even when the call
            // returns NotSupportDevice.
            _loadCompleteCallBack = callBack;
            int modelID = GetPortModulelID(_serverProxy, _selectedPortName);
            if (!CustomTransform.IsSystemController(modelID))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

           
            if (_serverProxy != null)
            {
                // Starts the two-step load; ReadReduWholeInfo is issued from RequestComplete only
                // after the header passes its checks.
                ReadReduHeaderInfo();
                return HWSoftwareSpaceRes.OK;
            }
            return HWSoftwareSpaceRes.NoServerObject;

        }

        /// <summary>
        /// Same device and proxy checks as the load; on OK a clear request has been sent and its
        /// outcome comes back through the clear callback.
        /// </summary>
        public HWSoftwareSpaceRes ClearHWReduInfo(ClearCommonInfoCompleteCallBack callBack)
        {
            _clearCompleteCallBack = callBack;
            int modelID = GetPortModulelID(_serverProxy, _selectedPortName);
            if (!CustomTransform.IsSystemController(modelID))
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }

            
            if (_serverProxy != null)
            {
                // Sender index 0 is passed, the same value the read and save requests use.
                ClearReduInfo(0);
                return HWSoftwareSpaceRes.OK;
            }
            return HWSoftwareSpaceRes.NoServerObject;

        }

        /// <summary>
        /// Serializes the list first, so a list that cannot be converted fails with DataError
        /// before anything is sent; the whole image then goes out in one write request.
        /// </summary>
        public HWSoftwareSpaceRes SaveReduInfoToHW(List<SenderRedundancyInfo> senderReduInfoList,
            SaveCommonInfoCompeleteCallBack callBack)
        {
            _saveCompeleteCallBack = callBack;
            if (_serverProxy!=null)
            {
                byte[] byteReduInfo;
                bool convert = SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList, out byteReduInfo);
                if (!convert)
                {
                    return HWSoftwareSpaceRes.DataError;
                }
                SaveReduWholeInfo(byteReduInfo);
                return HWSoftwareSpaceRes.OK;
            }
            return HWSoftwareSpaceRes.NoServerObject;
        }

        /// <summary>
        /// Fills senderReduInfoList from a file such as one written by SaveReduInfoToFile,
        /// returning false if the file is missing, cannot be opened or read, or its bytes do not
        /// parse; read exceptions are caught and logged through OutputDebugInfo.
        /// </summary>
        public bool LoadReduInfoFromFile(string fileName, ref List<SenderRedundancyInfo> senderReduInfoList) 
        {
            if (!File.Exists(fileName))
                return false;

            #region 从文件中分析redu
            byte[] byteReduInfo;
            ushort outreadLen;
            
            FileStream file = null;
            bool converted = true;
            try
            {
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is read into one buffer, so the parser receives a complete image
                // in the same way it receives a device read reply.
                int fileLen = (int)file.Length;
                byteReduInfo = new byte[fileLen];
                file.Read(byteReduInfo, 0, fileLen);
            }
            catch (Exception ex)
            {
                ex.ToString();
                converted = false;
                OutputDebugInfo("打开文件失败!");
                return false;
            }
            finally
            {
                // Closing in finally releases the read-shared handle whether the read succeeded or
                // threw.
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                    file = null;
                }
            }

            if (!converted)
            {
                string strError = "打开文件失败！";
                OutputDebugInfo(strError );
                return false;
            }


            // Uses the same parser as the ReadReduWholeInfo reply in RequestComplete.
            converted = SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(byteReduInfo, ref senderReduInfoList,out outreadLen);
            if (!converted)
            {
                string strError = "读取冗余信息失败！";
                OutputDebugInfo(strError );
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Writes the serialized list to fileName, returning false for a null list, a failed
        /// conversion or any exception while writing; FileMode.Create replaces an existing file's
        /// contents.
        /// </summary>
        public bool SaveReduInfoToFile(string fileName, List<SenderRedundancyInfo> senderReduInfoList)
        {
            if (senderReduInfoList != null)
            {
                #region VerifyReduInfo
                byte[] byteReduInfo;
                bool converted = SoftWareSpaceAnalyser.SenderRedundancyInfoToArray(senderReduInfoList,out byteReduInfo);
                if (converted)
                {
                    FileStream file = null;
                    try
                    {
                        // Path.GetDirectoryName returns an empty string for a bare file name; no
                        // directory is created then and the file goes to the current directory.
                        string DirPath = Path.GetDirectoryName(fileName);
                        if (!string.IsNullOrEmpty(DirPath) && !Directory.Exists(DirPath))
                        {
                            Directory.CreateDirectory(DirPath);
                        }
                        // FileShare.None keeps other handles off the file until it is closed in
                        // finally.
                        file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        file.Write(byteReduInfo, 0, byteReduInfo.Length);
                    }
                    catch (Exception ex)
                    {
                        converted = false;
                        OutputDebugInfo("写入冗余信息文件失败。"+ex.Message);
                    }
                    finally
                    {
                        if (file != null)
                        {
                            file.Close();
                            file.Dispose();
                            file = null;
                        }
                    }
                }
                // Reached both when conversion fails and when writing throws, because the catch
                // clears converted.
                if (!converted)
                {
                    string strError = "冗余信息文件保存失败！";
                    OutputDebugInfo(strError );
                    return false;
                }
                #endregion
            }
            else
            {
                string strError = "没有冗余信息！";
                OutputDebugInfo( strError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads only the fixed-size header from the redundancy base address; its reply is handled
        /// under the ReadReduHeaderInfo tag.
        /// </summary>
        private void ReadReduHeaderInfo()
        {
            PackageRequestReadData requestPackage = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, (byte)0,
                                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                              "ReadReduHeaderInfo", SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                                                                                              ReduHeaderInfoLen,
                                                                                              BeginRequestDealing,
                                                                                              CompleteRequestDealing
                                                                                              );

            _serverProxy.SendRequestReadData(requestPackage);
        }

        /// <summary>
        /// readLen is the header length plus the body length taken from the header, so this reply
        /// starts again at the header.
        /// </summary>
        private void ReadReduWholeInfo(int readLen)
        {
            PackageRequestReadData requestPackage = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, (byte)0,
                                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                              "ReadReduWholeInfo", SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                                                                                              readLen,
                                                                                              BeginRequestDealing,
                                                                                              CompleteRequestDealing
                                                                                              );

            _serverProxy.SendRequestReadData(requestPackage);
        }

        /// <summary>
        /// Writes the serialized image from the base address in one request, using the longer file
        /// timeout rather than the simple-command timeout used for reads.
        /// </summary>
        private void SaveReduWholeInfo(byte[] byteReduInfo)
        {
           
            PackageRequestWriteData requestPackage = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, (byte)0,
                                                                                              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                              "SaveReduWholeInfo", false,
                                                                                              SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                                                                                              byteReduInfo.Length,
                                                                                              byteReduInfo,
                                                                                              BeginRequestDealing,
                                                                                              CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(requestPackage);

        }

        /// <summary>
        /// Sends a four-byte zero buffer with length FileFlagInfoLen to the redundancy base
        /// address, where the header check looks for "REDU", and allows four times the file
        /// timeout.
        /// </summary>
        private void ClearReduInfo(byte senderIndex)
        {
            PackageRequestWriteData requestPackage = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex,
                                                                                              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT*4,
                                                                                              "ClearReduInfo", false,
                                                                                              SoftwareSpaceBaseAddress.REDUNDANCY_BASE_ADDRESS,
                                                                                              ScreenInfoAccessorNew.FileFlagInfoLen,
                                                                                              new byte[4],
                                                                                              BeginRequestDealing,
                                                                                              CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(requestPackage);
            OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>
        /// Runs the base handling first, logs the result, then dispatches on strTag: any failed
        /// ack, communication or package result ends the matching operation with NoAck, and
        /// successful replies either advance or finish it.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            SystemLogCtrl.Debug(string.Format("#LD >> RedundancyInfoAccessor >> RequestComplete >> [{0}] packageRes:{1};comRes:{2};ackType:{3}",
                strTag, packageRes, comRes, ackType));
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.Success)
            {
                // Header and whole-data failures both go to the load callback, so a load can end
                // with NoAck at either of its two steps.
                if (strTag == "ReadReduHeaderInfo" || strTag == "ReadReduWholeInfo")
                {
                    OnLoadComplete(this,
                                   new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAck,
                                                               null));
                }
                else if (strTag == "SaveReduWholeInfo")
                {
                    OnSaveComplete(this,
                                   new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAck,
                                                               null));
                }
                else if (strTag == "ClearReduInfo")
                {
                    OnClearComplete(this,
                                   new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAck,
                                                               null));
                }
                else
                {
                    //nothing to do
                }
                // Returning here keeps a failed reply from being parsed as data.
                return;
            }

            if (strTag == "ReadReduHeaderInfo")
            {
                #region read ReduHeaderInfo
                byte[] buffer = null;
                // A reply that cannot be parsed or has no buffer ends the load with CheckError,
                // and no second read is sent.
                bool parseAck = TGProtocolParser.ParseSender_SoftwareSpace(request as PackageRequestReadData,
                    out buffer);
                if (!parseAck || buffer == null)
                {
                    OnLoadComplete(this,
                                  new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckError,
                                                              null));
                    return;
                }
                // Bytes 0 to 3 hold the flag; other content, such as zeros left by ClearReduInfo,
                // gives NoData.
                byte[] byReduFlag = new byte[4];
                Array.Copy(buffer, 0, byReduFlag, 0, byReduFlag.Length);
                string strFilePlagCache = System.Text.Encoding.ASCII.GetString(byReduFlag);
                if (strFilePlagCache != ReduFlag)
                {
                    OnLoadComplete(this,
                                  new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoData,
                                                              null));//设备未写入冗余信息
                    return;
                }

                // Bytes 8 and 9 hold the body length, low byte first; for example buffer[8]=0x20
                // and buffer[9]=0x01 give 0x0120 = 288, and adding the 10 header bytes makes a
                // 298-byte second read, with a maximum of 65535 + 10.
                int readReduInfoLen = (ushort)((buffer[9] << 8) + buffer[8]);
                readReduInfoLen += ReduHeaderInfoLen; //总长度需要加上信息头长度
                // The load completes only after this second request returns.
                ReadReduWholeInfo(readReduInfoLen);
                #endregion
            }
            else if (strTag == "ReadReduWholeInfo")
            {
                #region read ReduWholeInfo

                byte[] buffer = null;
                bool parseAck = TGProtocolParser.ParseSender_SoftwareSpace(request as PackageRequestReadData,
                    out buffer);
                if (!parseAck || buffer == null)
                {
                    OnLoadComplete(this,
                                  new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckError,
                                                              null));
                    return;
                }
                ushort outreadLen;
                List<SenderRedundancyInfo> senderReduInfoList = new List<SenderRedundancyInfo>();
                // The whole buffer, header included, is parsed; a parse failure is reported as
                // NoData, not CheckError.
                parseAck = SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(buffer, ref senderReduInfoList, out outreadLen);
                if (!parseAck)
                {
                    OnLoadComplete(this,
                                  new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoData,
                                                              null));//设备未写入冗余信息
                    return;
                }
                // Only this success path hands data to the callback, wrapped in a
                // RedundancyInfoObject; every other load outcome passes null.
                OnLoadComplete(this,
                              new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                          new RedundancyInfoObject(senderReduInfoList)));
                #endregion
            }
            else if (strTag == "ClearReduInfo")
            {
                // Clear and save successes carry no data.
                OnClearComplete(this,new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                          null));
            }
            else if (strTag == "SaveReduWholeInfo")
            {
                OnSaveComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                            null));
            }
        }
    }
}
