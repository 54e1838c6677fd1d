/*
 * Reads and writes single device settings by splitting a 32-bit address into a remote/register
 * pair and sending a write or read package through Proxy on the port named by SelectCom. The
 * settings are 3D on/off, 3D source layout, eye order, four DVI offsets, DVI source bytes, DVI
 * select mode, low delay and two EMT200 extend settings. Each request goes through SetWriteData,
 * SetWriteEmtData or GetReadData, or builds its own save package, and each first checks
 * DetectServerIsValid. So Proxy and SelectCom must be set, and the port registered, before any
 * call. Results are RSG promises settled in the package callback: writes resolve false on failure,
 * reads reject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using RSG;

namespace SyveTra.GigabitSystem.UI
{
    public class Sender3DService
    {
        /// <summary>
        /// Transport for every request, and the source of the lock object and equipment table
        /// checked in DetectServerIsValid; while null, every request fails without sending.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _proxy;

        public SyveTra.Message.Client.ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        public string SelectCom {
            get { return _selectCom; }
            set { _selectCom = value; }
        }
        
        /// <summary>
        /// Port each request targets and the key looked up in the proxy's equipment table; it
        /// starts empty, so requests fail validation until it is set.
        /// </summary>
        private string _selectCom = string.Empty;

        public Sender3DService()
		{
		}

        /// <summary>
        /// Writes one byte to register 0x0039 of remote block 0x0200: 0xA8 when isopen3D is true,
        /// else 0x28; Get3DEnable maps the same two values back.
        /// </summary>
        public IPromise<bool> Set3DEnable(bool isopen3D)//true:3D左右  false:2D单图像 
        {
            uint address = 0x02000039;
            byte data = 0xA8;
            if (!isopen3D)
            {
                data = 0x28;
            }
            return SetWriteData(address, new byte[] { data });
        }

        public IPromise<bool> Get3DEnable()//true:3D左右  false:2D单图像 
        {
            uint address = 0x02000039;
            int readLength = 1;
            byte openValue = 0xA8;
            byte closeValue = 0x28;
            Promise<bool> repromise = new Promise<bool>();
            // Any byte other than 0xA8, including 0x28 or an unknown value, resolves to false; the
            // promise rejects only when the read itself fails.
            this.GetReadData(address, readLength).Then((data) =>
                {
                    if (data != null && data[0] == openValue)
                    {
                        repromise.Resolve(true);
                    }
                    else if (data != null && data[0] == closeValue)
                    {
                        repromise.Resolve(false);
                    }
                    else {
                        repromise.Resolve(false);
                    }
                }, (ex) =>
                {
                    repromise.Reject(ex);
                });
            return repromise;
        }

        /// <summary>
        /// Encodes the layout as one byte: UpDownType 0x08, BeforeAfterType 0x18, and every other
        /// type 0x28, which Get3DModel reads back as LeftRightType.
        /// </summary>
        public IPromise<bool> Set3DModel(VideoSourceType videtype)
        {
            uint address = 0x02000042;
            byte mode = 0;
            if (videtype == VideoSourceType.UpDownType)
            {
                mode = 0x08;
            }
            else if (videtype == VideoSourceType.BeforeAfterType)
            {
                mode = 0x18;
            }
            else
            {
                mode = 0x28;
            }
            byte[] data = new byte[] { mode };
            return SetWriteData(address, data);
        }

        public IPromise<VideoSourceType> Get3DModel()
        {
            uint address = 0x02000042;
            Promise<VideoSourceType> repromise = new Promise<VideoSourceType>();
            int readLength = 1;
            this.GetReadData(address, readLength).Then((data) => {
                if (data != null)
                {
                    // Unknown bytes fall through to LeftRightType instead of rejecting, so this
                    // rejects only when no data came back or the read failed.
                    switch (data[0])
                    {
                        case 0x08:
                            repromise.Resolve(VideoSourceType.UpDownType);
                            break;
                        case 0x18:
                            repromise.Resolve(VideoSourceType.BeforeAfterType);
                            break;
                        case 0x28:
                        default:
                            repromise.Resolve(VideoSourceType.LeftRightType);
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

        /// <summary>
        /// RightFrist writes 50 and LeftFrist writes 100; any other enum value leaves eye at 0.
        /// </summary>
        public IPromise<bool> SetEyeType(LeftRightEyeType etype)
        {
            uint address = 0x02000041;
            byte eye = 0;
            if (etype == LeftRightEyeType.RightFrist)
            {
                eye = 50;
            }
            else if (etype == LeftRightEyeType.LeftFrist)
            {
                eye = 100;
            }
            byte[] data = new byte[] { eye };
            return SetWriteData(address, data);
        }
        
        public IPromise<LeftRightEyeType> GetEyeType()
        {
            uint address = 0x02000041;
            Promise<LeftRightEyeType> repromise = new Promise<LeftRightEyeType>();
            int readLength = 1;
            this.GetReadData(address, readLength).Then((data) => {
                if (data != null)
                {
                    // 50 and 100 map back as in SetEyeType; any other byte, including the 0
                    // written for other enum values, becomes LeftFrist.
                    switch (data[0])
                    {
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

        /// <summary>
        /// Packs only the X of each offset, dvi1 to dvi4 in order, as two bytes with the low byte
        /// first; Y is not sent. For X = 300 the pair is 300 % 256 = 44, then 300 / 256 = 1.
        /// </summary>
        public IPromise<bool> SetDviOffset(DVIOffset dvi1, DVIOffset dvi2, DVIOffset dvi3, DVIOffset dvi4)
        {
            uint address = 0x02000089;
            byte[] data = new byte[8];
            data[0] = (byte)(dvi1.X % 256);
            data[1] = (byte)(dvi1.X / 256);
            data[2] = (byte)(dvi2.X % 256);
            data[3] = (byte)(dvi2.X / 256);
            data[4] = (byte)(dvi3.X % 256);
            data[5] = (byte)(dvi3.X / 256);
            data[6] = (byte)(dvi4.X % 256);
            data[7] = (byte)(dvi4.X / 256);
            return SetWriteData(address, data);
        }

        /// <summary>
        /// Same eight-byte, low-byte-first layout as the DVIOffset overload, taking the four X
        /// values directly.
        /// </summary>
        public IPromise<bool> SetDviOffset(int d1,int d2,int d3,int d4)
        {
            uint address = 0x02000089;
            byte[] data = new byte[8];
            data[0] = (byte)(d1 % 256);
            data[1] = (byte)(d1 / 256);
            data[2] = (byte)(d2 % 256);
            data[3] = (byte)(d2 / 256);
            data[4] = (byte)(d3 % 256);
            data[5] = (byte)(d3 / 256);
            data[6] = (byte)(d4 % 256);
            data[7] = (byte)(d4 / 256);
            return SetWriteData(address, data);
        }

        public IPromise<List<DVIOffset>> GetDviOffset()
        {
            uint address = 0x02000089;
            Promise<List<DVIOffset>> repromise = new Promise<List<DVIOffset>>();
            int readLength = 8;
            // Requires exactly eight bytes and rebuilds each X as low + high * 256 from
            // consecutive pairs, the inverse of SetDviOffset, with Y set to 0; a reply starting
            // 44, 1 gives a first X of 44 + 256 = 300.
            this.GetReadData(address, readLength).Then((data) => {
                if (data != null && data.Length == 8)
                {
                    List<DVIOffset> offlist = new List<DVIOffset>();
                    int i = 0;
                    offlist.Add(new DVIOffset() { X = data[i] + data[i + 1] * 256, Y = 0});
                    i = i + 2;
                    offlist.Add(new DVIOffset() { X = data[i] + data[i + 1] * 256, Y = 0 });
                    i = i + 2;
                    offlist.Add(new DVIOffset() { X = data[i] + data[i + 1] * 256, Y = 0 });
                    i = i + 2;
                    offlist.Add(new DVIOffset() { X = data[i] + data[i + 1] * 256, Y = 0 });
                    i = i + 2;
                    repromise.Resolve(offlist);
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

        /// <summary>
        /// The caller's array is written unchanged, so its length decides how many bytes are
        /// written starting at 0x01E3; GetDVISource reads back four.
        /// </summary>
        public IPromise<bool> SetDVISource(byte[] sourcbyte)
        {
            uint address = 0x020001E3;
            return SetWriteData(address, sourcbyte);
        }

        public IPromise<byte[]> GetDVISource()
        {
            uint address = 0x020001E3;
            int readLength = 4;
            Promise<byte[]> repromise = new Promise<byte[]>();
            // Any non-empty reply is returned as it is, without checking that four bytes arrived.
            this.GetReadData(address, readLength).Then((data) => {
                if (data != null && data.Length!=0)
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

        /// <summary>
        /// Only the first of the four bytes read is used; C# casts any byte to DviSelectMode, even
        /// one with no named member.
        /// </summary>
        public IPromise<DviSelectMode> GetDviSelectMode()
        {
            uint address = 0x02000023;
            int readLength = 4;
            Promise<DviSelectMode> repromise = new Promise<DviSelectMode>();
            this.GetReadData(address, readLength).Then((data) => {
                if (data != null && data.Length != 0)
                {
                    repromise.Resolve((DviSelectMode)data[0]);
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

        /// <summary>
        /// Shared write path: resolves false if the port check fails, otherwise sends a write
        /// package whose callback resolves true only when VerifyRequestPackageIsOk passes. It never
        /// rejects, so callers must test the bool.
        /// </summary>
        private IPromise<bool> SetWriteData(uint address, byte[] data)
        {
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }
            // The high 16 bits become the remote address and the low 16 bits the register address;
            // 0x02000039 gives rmtAddr 0x0200 and regAddr 0x0039.
            ushort rmtAddr = (ushort)(address >> 16);
            ushort regAddr = (ushort)address;

            PackageRequestWriteData request = new PackageRequestWriteData(
                SelectCom,
                (byte)254,
                (byte)255,
                (byte)0, 
                (byte)255,
                (ushort)65535,
                rmtAddr,
                regAddr,
                (byte)0,
                3000,
                "",
                false,
                data,
                data.Length,
                null,
                delegate(object sender, CompletePackageRequestEventArgs e)
                {
                    if (this.VerifyRequestPackageIsOk(e.Request))
                    {
                        repromise.Resolve(true);
                    }
                    else
                    {
                        repromise.Resolve(false);
                    }
                });
            // If the proxy refuses the send, the promise resolves false at once; otherwise it
            // stays pending until the callback runs.
            if(!_proxy.SendRequestWriteData(request)){
                repromise.Resolve(false);
            }
            return repromise;
        }

        /// <summary>
        /// Unlike writes, reads reject with an exception on failure. An exception thrown while
        /// building or sending the request is logged and then rejects the promise if it is
        /// still pending.
        /// </summary>
        private IPromise<byte[]> GetReadData(uint address, int readlength)
        {
            Promise<byte[]> repromise = new Promise<byte[]>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Reject(new Exception("获取数据失败!"));
                return repromise;
            }
            ushort rmtAddr = (ushort)(address >> 16);
            ushort regAddr = (ushort)address;
            try
            {
                // Uses the same port, address split and 3000 timeout as writes, but passes 0 in
                // the four fields after 254 where SetWriteData passes 255, 0, 255 and 65535.
                PackageRequestReadData request = new PackageRequestReadData(
                    SelectCom,
                    (byte)254,
                    (byte)0,
                    (byte)0,
                    (byte)0,
                    (ushort)0,
                    rmtAddr,
                    regAddr,
                    (byte)0,
                    3000,
                    "",
                    readlength,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs e)
                    {
                        // The reply bytes are read from the completed request object, so the data
                        // is returned only when it comes back as a PackageRequestReadData.
                        if (this.VerifyRequestPackageIsOk(e.Request))
                        {
                            if (e.Request is PackageRequestReadData)
                            {
                                PackageRequestReadData re = e.Request as PackageRequestReadData;
                                repromise.Resolve(re.Data);
                            }
                            else {
                                repromise.Reject(new Exception("获取数据失败!"));
                            }
                        }
                        else
                        {
                            repromise.Reject(new Exception("获取数据失败!"));
                        }
                    });
                if (!_proxy.SendRequestReadData(request))
                {
                    repromise.Reject(new Exception("获取数据失败!"));
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("Ex:{0}", ex.ToString()));
                if (repromise.CurState == PromiseState.Pending)
                {
                    repromise.Reject(ex);
                }
            }
            return repromise;
        }

        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            // Success needs both the package result NormalReceived and a successful port-level
            // CommResult; either one alone counts as failure.
            if (requestpack.PackResult == (PackageResults)SendResults.NormalReceived && requestpack.CommResult == Nova.IO.Port.CommResults.Success)
            {
                return true;
            }
            return false;
        }

        private bool DetectServerIsValid(string commPortName)
        {
            if (_proxy == null)
            {
                return false;
            }
            // The registration flag and the port entry are read together while the proxy's own
            // equipment lock is held.
            lock (_proxy.EquimentObject)
            {
                // Fails if the proxy is unregistered, has no equipment, has no entry for this
                // port, or that entry reports no equipment types.
                if (!_proxy.IsRegisted || _proxy.EquipmentTable == null || _proxy.EquipmentTable.Count <= 0
                    || !_proxy.EquipmentTable.ContainsKey(commPortName)
                    || _proxy.EquipmentTable[commPortName].EquipTypeCount <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #region emt200
        /// <summary>
        /// Writes 0x01 to enable extension or 0x00 to disable it, through the EMT200 write path.
        /// </summary>
        public IPromise<bool> SetEMT200ExtendEnable(bool isopenExtend)//true 扩展使能  false不扩展
        {
            uint address = 0x02000001;
            byte data = 0x01;
            if (!isopenExtend)
            {
                data = 0x00;
            }
            return SetWriteEmtData(address, new byte[] { data });
        }

        public IPromise<bool> SetEMT200DelayTime(EmtDelayTime dtime)//扩展时间
        {
            uint address = 0x02000002;
            // Converts milliseconds and microseconds to a count of 8 ns units, splits it into
            // three high-first bytes, then reverses them so the low byte is sent first. For Ms = 1
            // and Us = 500: (1000000 + 500000) / 8 = 187500, which splits into 2, 220, 108 and is
            // sent as 108, 220, 2. Only counts up to 0xFFFFFF fit in the three bytes.
            int data = (dtime.Ms*1000000+dtime.Us*1000)/8;//8纳秒单位
            byte[] daa = new byte[] { (byte)(data/65536),(byte)(data%65536/256),(byte)(data%256) };
            daa = daa.Reverse().ToArray();//反转
            return SetWriteEmtData(address, daa);
        }
        /// <summary>
        /// Sends a save-parameters package built by TGProtocolParser with the SystemAddress
        /// broadcast values for sender, port and scan board, marked with SAVE_PARAMS_ID in
        /// Reserved2. Failures are handled as in SetWriteData, by resolving false.
        /// </summary>
        public IPromise<bool> SetParameterSender3D()
        {
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }
            PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterSender3D(
                SelectCom,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "SetParameterSender3D",
                false,
                0,
                null,
                delegate(object sender, CompletePackageRequestEventArgs e)
                {
                    if (this.VerifyRequestPackageIsOk(e.Request))
                    {
                        repromise.Resolve(true);
                    }
                    else
                    {
                        repromise.Resolve(false);
                    }
                });
            request.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
            if (!_proxy.SendRequestWriteData(request))
            {
                repromise.Resolve(false);
            }
            return repromise;
        }

        /// <summary>
        /// The only difference from SetWriteData is the fourth package field, which is 4 here
        /// instead of 0.
        /// </summary>
        private IPromise<bool> SetWriteEmtData(uint address, byte[] data)
        {
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(SelectCom))
            {
                repromise.Resolve(false);
                return repromise;
            }
            ushort rmtAddr = (ushort)(address >> 16);
            ushort regAddr = (ushort)address;

            PackageRequestWriteData request = new PackageRequestWriteData(
                SelectCom,
                (byte)254,
                (byte)255,
                (byte)4,
                (byte)255,
                (ushort)65535,
                rmtAddr,
                regAddr,
                (byte)0,
                3000,
                "",
                false,
                data,
                data.Length,
                null,
                delegate(object sender, CompletePackageRequestEventArgs e)
                {
                    if (this.VerifyRequestPackageIsOk(e.Request))
                    {
                        repromise.Resolve(true);
                    }
                    else
                    {
                        repromise.Resolve(false);
                    }
                });
            if (!_proxy.SendRequestWriteData(request))
            {
                repromise.Resolve(false);
            }
            return repromise;
        }
        #endregion


        /// <summary>
        /// Reads one byte at 0x0074 and reports true only when it equals 0x78; any other byte gives
        /// false, and the promise rejects only when the read fails.
        /// </summary>
        public IPromise<bool> GetSenderLowDelayEnable()
        {
            uint address = 0x02000074;
            int readLength = 1;
            byte lowDelay = 0x78;
            Promise<bool> repromise = new Promise<bool>();
            this.GetReadData(address, readLength).Then((data) =>
            {
                if (data != null && data[0] == lowDelay)
                {
                    repromise.Resolve(true);
                }
                else if (data != null && data[0] != lowDelay)
                {
                    repromise.Resolve(false);
                }
                else
                {
                    repromise.Resolve(false);
                }
            }, (ex) =>
            {
                repromise.Reject(ex);
            });
            return repromise;
        }
    }
}
