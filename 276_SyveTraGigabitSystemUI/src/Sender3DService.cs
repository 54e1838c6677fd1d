/*
 * Reads and writes single-register settings on sender devices through a message proxy, and wraps
 * each asynchronous request in an RSG promise. The public setters turn an enum choice, a flag or
 * an integer into bytes at a fixed register address. The public getters decode the reply bytes
 * back into values. All traffic goes through the private helpers, which split the 32-bit address
 * into two 16-bit halves, build a read or write package and settle the promise from its completion
 * callback. Each helper first calls DetectServerIsValid, so Proxy and SelectCom must be set before
 * any call. Write helpers report failure by resolving false; read helpers reject.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Linq;
using RSG;

namespace SyveTra.GigabitSystem.UI
{
    public class Sender3DService
    {
        #region Field Members
        /// <summary>
        /// Proxy that sends every package; while it is null, DetectServerIsValid returns false, so
        /// writes resolve false and reads reject without sending anything.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        public ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// Port name used as the key into the proxy's EquipmentTable and passed as the first
        /// argument of every request package.
        /// </summary>
        public String SelectCom
        {
            get { return _selectCom; }
            set { _selectCom = value; }
        } //选择的串口
        private String _selectCom = string.Empty;
        #endregion
        public Sender3DService()
        {
        }
        public IPromise<bool> Set3DEnable(bool isopen3D)
        {
            // 3D on is written as 0xA8 and off as 0x28, both to this register; Get3DEnable reads
            // the same register and compares against the same two bytes.
            uint address = 0x02000039;
            Byte 写值 = 0xA8;
            if (isopen3D == false)
            {
                写值 = 0x28;
            }
            return SetWriteData(address, new byte[] { 写值 });
        }
        public IPromise<bool> Get3DEnable()
        {
            uint address = 0x02000039;
            int readlength = 1;
            Byte openValue = 0xA8;
            Byte closeValue = 0x28;
            Promise<bool> repromise = new Promise<bool>();
            GetReadData(address, readlength).Then(data =>
            {
                // Any byte other than the open value, including the close value or an unexpected
                // one, resolves false, so false does not prove the register holds 0x28.
                if (data != null && data[0] == openValue)
                {
                    repromise.Resolve(true);
                }
                else if (data != null && data[0] == closeValue)
                {
                    repromise.Resolve(false);
                }
                else
                {
                    repromise.Resolve(false);
                }

            }, (ex) =>
            {
                SystemLogCtrl.Error(string.Format("Get3DEnable ex:{0}.", ex));
                repromise.Reject(ex);
            });
            return repromise;
        }
        //扩展口3D发送模式
        public IPromise<bool> Set3DModel(VideoSourceType videtype)
        {
            // UpDownType writes 0x08 and BeforeAfterType writes 0x18; every other enum value
            // writes 0x28. Get3DModel decodes these as the decimal cases 8, 24 and 40.
            uint address = 0x02000042;
            Byte 写值 = 00;
            if (videtype == VideoSourceType.UpDownType)
            {
                写值 = 0x08;
            }
            else if (videtype == VideoSourceType.BeforeAfterType)
            {
                写值 = 0x18;
            }
            else
            {
                写值 = 0x28;
            }
            return SetWriteData(address, new byte[] { 写值 });
        }
        public IPromise<VideoSourceType> Get3DModel()
        {
            uint address = 0x02000042;
            int readlength = 1;
            Promise<VideoSourceType> repromise = new Promise<VideoSourceType>();
            GetReadData(address, readlength).Then(data =>
            {
                if (data != null)
                {
                    // Cases are the decimal forms of the bytes written by Set3DModel (0x08=8,
                    // 0x18=24, 0x28=40); an unrecognised byte falls back to LeftRightType, while a
                    // null reply is logged and rejected.
                    switch (data[0])
                    {
                        case 8:
                            repromise.Resolve(VideoSourceType.UpDownType);
                            break;
                        case 24:
                            repromise.Resolve(VideoSourceType.BeforeAfterType);
                            break;
                        case 40:
                            repromise.Resolve(VideoSourceType.LeftRightType);
                            break;
                        default:
                            repromise.Resolve(VideoSourceType.LeftRightType);
                            break;
                    }
                }
                else
                {
                    SystemLogCtrl.Error("Get3DModel fail.");
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, (ex) =>
            {
                SystemLogCtrl.Error(string.Format("Get3DModel ex:{0}.", ex));
                repromise.Reject(ex);
            });
            return repromise;
        }
        //扩展口3D发送模式
        public IPromise<bool> SetEyeType(LeftRightEyeType etype)
        {
            // RightFrist writes 0x32 (50) and LeftFrist writes 0x64 (100); any other enum value
            // leaves the byte at 0. GetEyeType decodes 50 and 100 and maps every other byte to
            // LeftFrist.
            uint address = 0x02000041;
            Byte 写值 = 00;
            if (etype == LeftRightEyeType.RightFrist)
            {
                写值 = 0x32;
            }
            else if(etype == LeftRightEyeType.LeftFrist)
            {
                写值 = 0x64;
            }
            return SetWriteData(address, new byte[] { 写值 });
        }
        public IPromise<LeftRightEyeType> GetEyeType()
        {
            uint address = 0x02000041;
            int readlength = 1;
            Promise<LeftRightEyeType> repromise = new Promise<LeftRightEyeType>();
            GetReadData(address, readlength).Then(data =>
            {
                if (data != null)
                {
                    switch (data[0])
                    {
                        // A null reply rejects here without logging, unlike Get3DModel.
                        case 50:
                            repromise.Resolve(LeftRightEyeType.RightFrist);
                            break;
                        case 100:
                            repromise.Resolve(LeftRightEyeType.LeftFrist);
                            break;
                        default:
                            repromise.Resolve(LeftRightEyeType.LeftFrist);
                            break;
                    }
                }
                else
                {
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, (ex) =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }
        public IPromise<bool> SetDviOffset(int d1,int d2,int d3,int d4)
        {
            uint address = 0x02000089;
            var buffer = new byte[8];
            // Each of the four values is packed low byte first into two bytes starting at
            // 0x02000089, the same layout GetDviOffset and GetDviOffsetsFromSender decode. For
            // example, d1=300 gives 300%256=44 and 300/256=1, so the bytes are 44,1. Only 0–65535
            // round-trips: for 70000 the high byte 273 is cast to 17, and the value reads back as
            // 112+17*256=4464.
            buffer[0] = (Byte)(d1 % 256);
            buffer[1] = (Byte)(d1 / 256);
            buffer[2] = (Byte)(d2 % 256);
            buffer[3] = (Byte)(d2 / 256);
            buffer[4] = (Byte)(d3 % 256);
            buffer[5] = (Byte)(d3 / 256);
            buffer[6] = (Byte)(d4 % 256);
            buffer[7] = (Byte)(d4 / 256);
            return SetWriteData(address, buffer);
        }
        public IPromise<System.Collections.Generic.List<int>> GetDviOffsetsFromSender(byte senderAddr, int dviChannelCount)
        {
            uint addr = 0x02000089;
            const int bytesPerChannel = 2;

            // The channel count is clamped to 1..4 to match the four two-byte slots of the
            // register block. A request for 6 channels reads 4 (8 bytes), and a request for 0
            // still reads 1 channel (2 bytes).
            var channels = dviChannelCount;
            if (channels < 1)
            {
                channels = 1;
            }
            else if (channels > 4)
            {
                channels = 4;
            }

            int readlength = channels * bytesPerChannel;

            Promise<System.Collections.Generic.List<int>> repromise = new Promise<System.Collections.Generic.List<int>>();

            GetReadDataFromSender(senderAddr, addr, readlength).Then(data =>
            {
                // A reply longer than requested is accepted, and only its first readlength bytes
                // are decoded; a shorter or null reply rejects.
                if (data != null && data.Length >= readlength)
                {
                    var offsets = new System.Collections.Generic.List<int>();
                    for (int i = 0; i < channels; i++)
                    {
                        var baseIdx = i * bytesPerChannel;
                        // Little-endian decode: bytes 44,1 give 44+1*256=300, the inverse of the
                        // split in SetDviOffset.
                        offsets.Add(data[baseIdx] + data[baseIdx + 1] * 256);
                    }

                    repromise.Resolve(offsets);
                }
                else
                {
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, ex =>
            {
                repromise.Reject(ex);
            });

            return repromise;
        }

        public IPromise<System.Collections.Generic.List<System.Collections.Generic.List<int>>> GetDviOffsetMatrixForAllSenders(int senderCount, int dviChannelCount)
        {
            var repromise = new Promise<System.Collections.Generic.List<System.Collections.Generic.List<int>>>();
            var matrix = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
            // A non-positive count resolves an empty matrix at once, without any device request.
            if (senderCount <= 0)
            {
                repromise.Resolve(matrix);
                return repromise;
            }
            // Rows are filled in sender order 0..senderCount-1 by the chain below, and matrix is
            // shared by every step.
            ReadDviOffsetMatrixChain(0, senderCount, dviChannelCount, matrix, repromise);
            return repromise;
        }

        /// <summary>
        /// Reads one sender per step and starts the next read only inside the previous read's
        /// success callback, so requests never overlap and row i always belongs to sender address
        /// i. The first failed read rejects finalPromise and stops the chain, and the rows already
        /// collected are dropped.
        /// </summary>
        private void ReadDviOffsetMatrixChain(int index, int senderCount, int dviChannelCount, System.Collections.Generic.List<System.Collections.Generic.List<int>> matrix, Promise<System.Collections.Generic.List<System.Collections.Generic.List<int>>> finalPromise)
        {
            // Termination: once every sender has been read, the accumulated matrix is delivered.
            if (index >= senderCount)
            {
                finalPromise.Resolve(matrix);
                return;
            }

            GetDviOffsetsFromSender((byte)index, dviChannelCount).Then(row =>
            {
                matrix.Add(row);
                ReadDviOffsetMatrixChain(index + 1, senderCount, dviChannelCount, matrix, finalPromise);
            }, ex =>
            {
                finalPromise.Reject(ex);
            });
        }

        public IPromise<bool> SetDviOffsetForSenderChannel(byte senderAddr, int dviIndex, int offset)
        {
            // The index is clamped to 0..3, so out-of-range channels write to the first or last
            // slot instead of past the four-slot block.
            if (dviIndex < 0)
            {
                dviIndex = 0;
            }
            if (dviIndex > 3)
            {
                dviIndex = 3;
            }
            // Each channel owns two bytes, so index 2 targets 0x02000089+4 = 0x0200008D. Unlike
            // SetDviOffset, this writes one channel to one chosen sender, not all four channels to
            // the default write address.
            uint address = 0x02000089 + (uint)(dviIndex * 2);
            var buffer = new byte[2];
            buffer[0] = (Byte)(offset % 256);
            buffer[1] = (Byte)(offset / 256);
            return SetWriteDataToSender(senderAddr, address, buffer);
        }
        public IPromise<System.Collections.Generic.List<DVIOffset>> GetDviOffset()
        {
            uint address = 0x02000089;
            int readlength = 8;
            Promise<System.Collections.Generic.List<DVIOffset>> repromise = new Promise<System.Collections.Generic.List<DVIOffset>>();
            // Reads through the default read address 0x00, not the 0xff address that SetDviOffset
            // writes to.
            GetReadData(address, readlength).Then(data =>
            {
                // Exactly 8 bytes are required; any other length, or null, rejects. Each DVIOffset
                // takes X from one little-endian pair, and Y is always 0.
                if (data != null && data.Length == 8)
                {
                    var offsets = new System.Collections.Generic.List<DVIOffset>();
                    var baseIndex = 0;
                    offsets.Add(new DVIOffset()
                    {
                        X = data[baseIndex] + data[baseIndex + 1] * 256,
                        Y = 0
                    });
                    baseIndex += 2;
                    offsets.Add(new DVIOffset()
                    {
                        X = data[baseIndex] + data[baseIndex + 1] * 256,
                        Y = 0
                    });
                    baseIndex += 2;
                    offsets.Add(new DVIOffset()
                    {
                        X = data[baseIndex] + data[baseIndex + 1] * 256,
                        Y = 0
                    });
                    baseIndex += 2;
                    offsets.Add(new DVIOffset()
                    {
                        X = data[baseIndex] + data[baseIndex + 1] * 256,
                        Y = 0
                    });
                    baseIndex += 2;
                    repromise.Resolve(offsets);
                }
                else
                {
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, (ex) =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }
        public IPromise<bool> SetDVISource(byte[] sourcbyte)
        {
            uint address = 0x020001E3;
            // The caller's bytes are written unchanged, with the length taken from the array;
            // GetDVISource reads 4 bytes back from this register.
            return SetWriteData(address, sourcbyte);
        }
        public IPromise<byte[]> GetDVISource()
        {
            uint address = 0x020001E3;
            int readlength = 4;
            Promise<byte[]> repromise = new Promise<byte[]>();
            GetReadData(address, readlength).Then(data =>
            {
                // Any non-empty reply is passed through as is, without checking that it holds the
                // 4 requested bytes.
                if (data != null && data.Length != 0)
                {
                    repromise.Resolve(data);
                }
                else 
                {
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, (ex) =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }

        public IPromise<SyveTra.GigabitSystem.Common.DviSelectMode> GetDviSelectMode()
        {
            uint address = 0x02000023;
            int readlength = 4;
            Promise<SyveTra.GigabitSystem.Common.DviSelectMode> repromise = new Promise<SyveTra.GigabitSystem.Common.DviSelectMode>();
            GetReadData(address, readlength).Then(data =>
            {
                if (data != null && data.Length != 0)
                {
                    // Four bytes are requested, but only the first is used. It is cast straight to
                    // the enum, so a byte with no named member still resolves as that numeric
                    // value.
                    repromise.Resolve((SyveTra.GigabitSystem.Common.DviSelectMode)data[0]);
                }
                else
                {
                    repromise.Reject(new Exception("读取失败!"));
                }
            }, ex =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }

        #region 通用接收数据与读取数据
        //写d
        private IPromise<bool> SetWriteData(uint address, byte[] data)
        {
            // Default writes go to sender address 0xff, while GetReadData reads from 0x00; the
            // per-sender DVI methods pass an explicit address instead.
            return SetWriteDataToSender(0xff, address, data);
        }
        /// <summary>
        /// Resolves false, never rejects, for every outcome the method handles: an unusable port, a
        /// rejected send, or a completion whose result check fails. Success is reported only from
        /// the completion callback after VerifyRequestPackageIsOk passes.
        /// </summary>
        private IPromise<bool> SetWriteDataToSender(byte senderAddr, uint address, byte[] data)
        {
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }
            // The 32-bit register address is split into high and low halves for the package, e.g.
            // 0x02000089 gives pp1=0x0200 and pp2=0x0089.
            ushort pp1 = (ushort)(address >> 16);
            ushort pp2 = (ushort)address;
            Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(SelectCom, 0xFE, senderAddr, 0x00, 0xff, 0xFFFF, pp1, pp2, 0, 3000, "", false, data, data.Length, null, (object sender, Nova.Message.Common.CompletePackageRequestEventArgs e) =>
            {
                if (VerifyRequestPackageIsOk(e.Request))
                {
                    repromise.Resolve(true);
                }
                else
                {
                    repromise.Resolve(false);
                }
            });
            //发送请求包    
            if (!_proxy.SendRequestWriteData(request))
            {
                // A send the proxy refuses settles the promise here, because no completion
                // callback can be relied on to do it.
                repromise.Resolve(false);
            }
            return repromise;
        }

        //读取屏控制卡
        private IPromise<byte[]> GetReadData(uint address, int readlength)
        {
            return GetReadDataFromSender(0x00, address, readlength);
        }

        /// <summary>
        /// Same flow as SetWriteDataToSender, but each failure is logged and rejected with an
        /// exception, so callers see failure in their error handler, not as a value. The reply
        /// bytes come from the Data of the completed request.
        /// </summary>
        private IPromise<byte[]> GetReadDataFromSender(byte senderAddr, uint address, int readlength)
        {
            Promise<byte[]> repromise = new Promise<byte[]>();
            if (!DetectServerIsValid(SelectCom))
            {
                SystemLogCtrl.Error("GetReadData SelectCom fail.");
                repromise.Reject(new Exception("获取数据失败!"));
                return repromise;
            }
            ushort pp1 = (ushort)(address >> 16);
            ushort pp2 = (ushort)address;
            SystemLogCtrl.Info(string.Format("GetReadData address{0} sender{1}", address, senderAddr));
            try
            {
                Nova.Message.Common.PackageRequestReadData request = new Nova.Message.Common.PackageRequestReadData(SelectCom, 0xFE, senderAddr, 0x00, 0x00, 0, pp1, pp2, 0, 3000, "", readlength, null, (object sender, Nova.Message.Common.CompletePackageRequestEventArgs e) =>
                {
                    if (VerifyRequestPackageIsOk(e.Request))
                    {
                        var readrequest = e.Request as Nova.Message.Common.PackageRequestReadData;
                        // The completed request is cast back to the read type to reach its Data;
                        // if the cast fails, the promise rejects instead of resolving null.
                        if (readrequest != null)
                        {
                            repromise.Resolve(readrequest.Data);
                        }
                        else
                        {
                            SystemLogCtrl.Error("GetReadData readrequest null.");
                            repromise.Reject(new Exception("获取数据失败!"));
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Error("GetReadData VerifyRequestPackageIsOk false.");
                        repromise.Reject(new Exception("获取数据失败!"));
                    }
                });
                //发送请求包    
                if (!_proxy.SendRequestReadData(request))
                {
                    SystemLogCtrl.Error("GetReadData SendRequestReadData .");
                    repromise.Reject(new Exception("获取数据失败!"));
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("Ex:{0}", ex.ToString()));
                // The completion callback may already have settled the promise before an exception
                // is thrown, so the reject is guarded by the pending-state check to avoid settling
                // it twice.
                if (repromise.CurState == PromiseState.Pending)
                {
                    repromise.Reject(ex);
                }
            }

            return repromise;
        }

        //校验请求包是否成功返回
        private bool VerifyRequestPackageIsOk(Nova.Message.Common.PackageBase requestpack)
        {
            // 读返回帧
            if (requestpack.PackResult == Nova.Message.Common.PackageResults.ok &&
                requestpack.CommResult == Nova.IO.Port.CommResults.Success)
            {
                // Both the package result and the port communication result must report success;
                // either failing alone counts as a failed request.
                return true;
            }
            return false;
        }

        //判断可用性
        private bool DetectServerIsValid(string commPortName)
        {
            // A port is usable only when the proxy exists and is registered, and its equipment
            // table is non-empty, contains this port name and lists at least one equipment type
            // there.
            if (_proxy == null)
            {
                return false;
            }

            // The checks run while holding the proxy's EquimentObject lock, so the registration
            // flag and the table are read together as one snapshot.
            lock (_proxy.EquimentObject)
            {
                if (!_proxy.IsRegisted || _proxy.EquipmentTable == null || _proxy.EquipmentTable.Count <= 0)
                {
                    return false;
                }

                if (!_proxy.EquipmentTable.ContainsKey(commPortName) || _proxy.EquipmentTable[commPortName].EquipTypeCount <= 0)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion

        #region 新设置参数
        public IPromise<bool> SetEMT200ExtendEnable(bool isopenExtend)
        {
            // The extend flag is written as 1 for on and 0 for off through SetWriteEmtData, not
            // through the sender write path used by the 3D setters.
            uint address = 0x02000001;
            Byte 写值 = 0x01;
            if (isopenExtend == false)
            {
                写值 = 0;
            }
            return SetWriteEmtData(address, new byte[] { 写值 });
        }

        public IPromise<bool> SetEMT200DelayTime(EmtDelayTime dtime)
        {
            uint address = 0x02000002;
            // Ms is scaled by 1,000,000 and Us by 1,000, then the sum is divided by 8. For Ms=1
            // and Us=500: (1,000,000+500,000)/8 = 187,500. Ms above 2147 overflows the int
            // multiplication.
            int delaytime = (dtime.Ms * 1000000 + dtime.Us * 1000) / 8;
            // The value is split into three bytes, most significant first: 187,500 gives 2, 220,
            // 108. Only the low 24 bits fit, and the top byte cast drops anything above.
            var 写值 = new Byte[] { (Byte)(delaytime / 65536), (Byte)(delaytime % 65536 / 256), (Byte)(delaytime % 256) };
            // Reversing puts the least significant byte first (108, 220, 2), the same low-first
            // order as the DVI offsets.
            写值 = Enumerable.Reverse(写值).ToArray();
            return SetWriteEmtData(address, 写值);
        }

        public IPromise<bool> SetParameterSender3D()
        {
            Promise<bool> repromise = new Promise<bool>();

            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }

            // The package is built with broadcast sender, port and scan-board addresses and a
            // save-parameters timeout. Reserved2 is then replaced with the save-params ID, and
            // this must happen before SendRequestWriteData for the device to receive it.
            var request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterSender3D(
                SelectCom,
                Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "SetParameterSender3D",
                false,
                0,
                null,
                (object sender, Nova.Message.Common.CompletePackageRequestEventArgs e) =>
                {
                    // Results are mapped exactly as in the write helpers: true only when
                    // VerifyRequestPackageIsOk passes, otherwise false.
                    if (VerifyRequestPackageIsOk(e.Request))
                    {
                        repromise.Resolve(true);
                    }
                    else
                    {
                        repromise.Resolve(false);
                    }
                }
            );
            //保存参数保用原帧号
            request.Reserved2 = Common.SpecialPackID.SAVE_PARAMS_ID;

            //发送请求包    
            if (!_proxy.SendRequestWriteData(request))
            {
                repromise.Resolve(false);
            }
            return repromise;
        }

        private IPromise<bool> SetWriteEmtData(uint address, byte[] data)
        {
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }
            ushort pp1 = (ushort)(address >> 16);
            ushort pp2 = (ushort)address;
            // Matches SetWriteDataToSender except that the sender address is fixed at 0xff and the
            // fourth package argument is 0x04 instead of 0x00. Only the EMT200 setters use this
            // path.
            Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(SelectCom, 0xFE, 0xff, 0x04, 0xff, 0xFFFF, pp1, pp2, 0, 3000, "", false, data, data.Length, null, (object sender, Nova.Message.Common.CompletePackageRequestEventArgs e) =>
            {
                if (VerifyRequestPackageIsOk(e.Request))
                {
                    repromise.Resolve(true);
                }
                else
                {
                    repromise.Resolve(false);
                }
            });
            //发送请求包    
            if (!_proxy.SendRequestWriteData(request))
            {
                repromise.Resolve(false);
            }
            return repromise;
        }
       
        public IPromise<bool> GetSenderLowDelayEnable()
        {
            uint address = 0x02000074;
            int readlength = 1;
            // Only this exact byte counts as enabled.
            byte lowDelay = 0x78;

            Promise<bool> repromise = new Promise<bool>();
            GetReadData(address, readlength).Then(data =>
            {
                // Any other byte resolves false. A failed read rejects here without logging,
                // unlike Get3DEnable.
                if (data != null && data[0] == lowDelay)
                    repromise.Resolve(true);
                else if (data != null && data[0] != lowDelay)
                    repromise.Resolve(false);
                else
                    repromise.Resolve(false);

            }, (ex) =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }
        #endregion

    }
}
