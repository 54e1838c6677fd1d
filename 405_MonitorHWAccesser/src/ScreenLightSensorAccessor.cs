/*
 * Reads ambient light sensors and turns their readings into one environment brightness.
 * ReadReadLightSensor walks the configured sensor locations and, by location type, calls one of
 * three readers: a sensor on the sender, one behind a function card on the comm port, or one on a
 * function card in a sender port. Each reader sends a request through the proxy and blocks on an
 * empty task, which the reply callback starts after parsing the value.
 * CalcEnvironmentBrightValueInfos then averages the valid readings with CalcEnvironmentBright.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace Monitor.HWAccesser
{
    /// <summary>
    ///读亮度sensor访问类
    /// </summary>
    public class ScreenLightSensorAccessor : BaseAccesser
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenLightSensorAccessor() : base(ServerProxy.ServiceProxyManager.ProxtManager.GetProxy(),new Log4NetLibrary.Log4netService("ScreenLightSensorAccessor"))
        { }

        /// <summary>
        /// 读亮度
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<ValueInfo> ReadReadLightSensor(List<SensorLocation> location)
        {
            // Gets at most one value per enabled location, and only values marked valid are added.
            // Disabled locations and unknown location types add nothing.
            List<ValueInfo> res = new List<ValueInfo>();
            foreach (var sensorlocation in location)
            {
                if (!sensorlocation.IsEnable)
                    continue;
                switch (sensorlocation.LocationType)
                {
                    // This type has no redundant fallback; a failed read just leaves the sensor
                    // out.
                    case SensorLocationType.LightSensorOnComm:
                        {
                            var v = ReadLightSendsorComm(sensorlocation.COM, sensorlocation.FuncCardIndex, sensorlocation.SensorIndex);
                            if (v.IsValid)
                            {
                                res.Add(v);
                            }
                        }
                        break;

                    case SensorLocationType.LightSensorOnSender:
                        {
                            var v = ReadLightSensorOnSender(sensorlocation.COM, sensorlocation.SensorIndex);
                            if (v.IsValid)
                            {
                                res.Add(v);
                            }
                            else
                            {
                                // The fallback reads the same sensor index through SlaveCom.
                                if (sensorlocation.IsHasRedu)
                                {
                                    v = ReadLightSensorOnSender(sensorlocation.SlaveCom, sensorlocation.SensorIndex);
                                    if (v.IsValid)
                                    {
                                        res.Add(v);
                                    }
                                }
                            }
                        }
                        break;
                    case SensorLocationType.LightSensorOnFuncCardInPort:
                        {
                            var v = ReadLightSendsorOnFunc(sensorlocation.COM, sensorlocation.SenderIndex, sensorlocation.PortIndex, sensorlocation.FuncCardIndex, sensorlocation.SensorIndex);
                            if (v.IsValid)
                            {
                                res.Add(v);
                            }
                            else
                            {
                                // The fallback keeps the COM, card and sensor indexes and swaps in
                                // SlaveSenderIndex and SlavePortIndex.
                                if (sensorlocation.IsHasRedu)
                                {
                                    v = ReadLightSendsorOnFunc(sensorlocation.COM, sensorlocation.SlaveSenderIndex, sensorlocation.SlavePortIndex, sensorlocation.FuncCardIndex, sensorlocation.SensorIndex);
                                    if (v.IsValid)
                                    {
                                        res.Add(v);
                                    }


                                }
                            }

                        }
                        break;
                    default:
                        break;
                }
            }
            return res;
        }
        /// <summary>
        /// 根据有效的传感器数值计算环境亮度
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ValueInfo CalcEnvironmentBrightValueInfos(List<ValueInfo> info)
        {
            //屏幕卡传感器采集环境亮度流程

            ValueInfo vinfo=new ValueInfo();

            // Only valid readings count. With none, the method returns the newly constructed
            // ValueInfo without setting IsValid or Value.
            var valu = info.Where(a => a.IsValid).Select(a => a.Value);
            if (valu != null && valu.Count() > 0)
            {
                var vls = valu.ToList();
                // CalcEnvironmentBright sorts and trims the list it gets. Here that is a fresh
                // list from ToList, so the input infos are untouched.
                int val = CalcEnvironmentBright(vls, AutoBrightCalcType.JUNZHI);
                vinfo.IsValid = true;
                vinfo.Value = val;
                return vinfo;
            }

            return vinfo;

        }
        /// <summary>
        /// 根据Sender 的序号去指定读亮度
        /// </summary>
        /// <returns></returns>
        public ValueInfo ReadLightSensorOnSender(string com, int sendrindex)
        {
            Task task = new Task(() =>
                  {
                  });
            ValueInfo valInfo=new ValueInfo();
            // Uses timeout 1000 and casts the sender index to byte. The callback parses the reply
            // into valInfo and then starts the task.
            PackageRequestReadData data = TGProtocolParser.ReadSenderBrightnessLux(com, (byte)sendrindex, 1000, "ReadLightSensorOnSender", null, (sender, e) =>
            {
                ValueInfo t = new ValueInfo();
                TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)e.Request, out t);
                valInfo = t;
                task.Start();
            });
            // Waits only if the proxy accepted the request, and then with no timeout. If sending
            // fails, the unset ValueInfo is returned.
            if (Proxy.SendRequestReadData(data))
            {
                task.Wait();
            }
            return valInfo;
        }

        /// <summary>
        /// 读取功能卡内四个亮度传感器的亮度值
        /// </summary>
        public ValueInfo ReadLightSendsorComm(string com, int funindex, int sensorindex)
        {
            Task task = new Task(() =>
            {
            });
            ValueInfo valInfo= new ValueInfo();
            // Before reading, configures the function card's output device at this sensor index as
            // a light sensor at OutDeviceBaud_600. The result of this write is not checked.
            PackageRequestWriteData ckIN = TGProtocolParser.FuncCard_SetOutDevice(com, (byte)funindex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)sensorindex, BaudRateType.OutDeviceBaud_600, OutDeviceType.OutDeviceType_LightSensor, null, null);
            PackageRequestReadData data = TGProtocolParser.FuncCard_ReadOutDeviceValue(com, (byte)funindex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorComm", (byte)sensorindex, null, (sender, e) =>
            {
                ValueInfo t = new ValueInfo();
                // The reply is parsed with the same ParseSenderBrightnessLux used for sender
                // sensors.
                TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)e.Request, out t);
                valInfo = t;
                task.Start();
            });
            Proxy.SendRequestWriteData(ckIN);
            if (Proxy.SendRequestReadData(data))
            {
                task.Wait();
            }
            return valInfo;
        }

        /// <summary>
        /// 根据Sender 的序号  portindex  funcard index去指定读亮度
        /// </summary>
        /// <returns></returns>
        public ValueInfo ReadLightSendsorOnFunc(string com, int senderindex, int portindex, int funcindex, int sensorindex)
        {
            Task task = new Task(() =>
            {
            });
            ValueInfo valInfo=new ValueInfo();
            // Same setup write as ReadLightSendsorComm, but the card is addressed by sender, port
            // and function card index.
            PackageRequestWriteData ckIN = TGProtocolParser.FuncCard_SetOutDevice(com, (byte)senderindex,(byte)portindex,(ushort)funcindex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)sensorindex, BaudRateType.OutDeviceBaud_600, OutDeviceType.OutDeviceType_LightSensor, null, null);
            PackageRequestReadData data = TGProtocolParser.FuncCard_ReadOutDeviceValue(com, (byte)senderindex,(byte)portindex,(ushort)funcindex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "FuncCard_ReadOutDeviceValue", (byte)sensorindex, null, (sender, e) =>
            {
                ValueInfo t = new ValueInfo();
                TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)e.Request, out t);
                valInfo = t;
                task.Start();
            });
            Proxy.SendRequestWriteData(ckIN);
            // As in the other readers, a failed send returns without waiting and the value stays
            // unset.
            if (Proxy.SendRequestReadData(data))
            {
                task.Wait();
            }
            return valInfo;
        }

        /// <summary>
        /// 亮度计算方式
        /// </summary>
        /// <param name="sensorValue"></param>
        /// <param name="ctype"></param>
        /// <returns></returns>
        public int CalcEnvironmentBright(List<float> sensorValue, AutoBrightCalcType ctype)
        {
            // Sorts the caller's list in place. For JUNZHI with three or more values, it also
            // removes the smallest and largest entries.
            sensorValue.Sort();
            float sum = 0.0f;
            int cnt = sensorValue.Count;
            // Example: [5, 1, 9, 3] sorts to [1, 3, 5, 9], and trimming leaves [3, 5], so sum 8,
            // cnt 2, result 4. With only two values no trimming happens, so [2, 7] gives 4.
            if (ctype == AutoBrightCalcType.JUNZHI && cnt >= 3)
            {
                sensorValue.RemoveAt(cnt - 1);
                sensorValue.RemoveAt(0);
                cnt = cnt - 2;
            }

            // An empty list returns 0 instead of dividing by zero.
            if (cnt == 0)
                return 0;

            for (int i = 0; i < cnt; i++)
            {
                sum += sensorValue[i];
            }
            // The cast truncates toward zero, so an average of 7.9 becomes 7.
            return (int)(sum / cnt);
        }
    }
}
