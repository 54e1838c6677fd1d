/*
 * Reads a light sensor on a function card with one combined request: a write that configures the
 * output port for the sensor, then a read of its value. The read's completion handler turns the
 * reply into a LightSensorReadResult and passes it, with the caller's token, to the callback saved
 * by ReadData. An interlocked flag allows one outstanding read per monitor; ReadData claims it and
 * InvokeReadCompleted releases it, so the two must pair.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Equipment = Nova.Equipment;
using IO = Nova.IO;

namespace SyveTra.GigabitSystem.Monitor
{
    public class LightSensorMonitor:IOutDeviceMonitor
    {
        private object _userToken = null;
        private ReadOutDeviceCallback _callback = null;
        /// <summary>
        /// 1 means free, and 0 means a read is in flight.
        /// </summary>
        private int _readDataMetux = 1;
        /// <summary>
        /// Timeout passed to the value read; the configuring write uses the shared simple-command
        /// timeout instead.
        /// </summary>
        private int SetHasWaitTimeOut = 2000;
        private static string SET_LIGHTSENSOR_READ_PARAMS = "SetLightSensorReadParams";
        private static string READ_LIGHTSENSOR_READ_PARAMS = "ReadLightSensorReadParams";
        private ReadOutDeviceParams _param = null;
        
        public LightSensorMonitor(ReadOutDeviceParams param)
        {
            _param = param;
        }
        public OutDeviceType Type
        {
            get { return OutDeviceType.OutDeviceType_LightSensor; }
        }

        /// <summary>
        /// 读取该外设的参数
        /// </summary>
        public ReadOutDeviceParams DeviceParam
        {
            get { return _param; }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        public bool ReadData(ReadOutDeviceCallback callback, object userToken)
        {
            // Exchange stores 0 and returns the old value atomically, so of two racing callers
            // only the one that saw 1 proceeds; the other gets false and nothing is sent.
            if (1 != Interlocked.Exchange(ref _readDataMetux, 0))
            {
                return false;
            }
            // Stored because the completion handler receives only the reply; one pair of fields is
            // enough while the flag allows a single read.
            _callback = callback;
            _userToken = userToken;

            ReadOutDeviceParams sendParam = _param;

            PackageRequestWriteData packageWrite = null;
            PackageRequestReadData packageRead = null;
            // A direct connection addresses the card by port and card index alone; otherwise the
            // sender and port indices route the request.
            if ( sendParam.DeviceAddr.IsDirectConnectPort)
            {
                // Casting FunctionCardIndex to byte keeps only its low eight bits on this path, so
                // 300 would become 44.
                packageWrite = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_SetOutDevice(sendParam.DeviceAddr.SelectedPort,
                      (byte)sendParam.DeviceAddr.FunctionCardIndex,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                      SET_LIGHTSENSOR_READ_PARAMS, false,
                      sendParam.DeviceAddr.OutPortAddr,
                      BaudRateType.BaudRate_9600,
                      OutDeviceType.OutDeviceType_LightSensor, null, null);

                // Only the read is given ReadOutDeviceValueComplete, so the result comes from this
                // package's reply.
                packageRead = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_ReadOutDeviceValue(sendParam.DeviceAddr.SelectedPort,
                       (byte)sendParam.DeviceAddr.FunctionCardIndex,
                       SetHasWaitTimeOut,
                       READ_LIGHTSENSOR_READ_PARAMS,
                       sendParam.DeviceAddr.OutPortAddr, null, ReadOutDeviceValueComplete);
            }
            else
            {
                packageWrite = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_SetOutDevice(sendParam.DeviceAddr.SelectedPort,
                       sendParam.DeviceAddr.SenderIndex, sendParam.DeviceAddr.PortIndex,
                       sendParam.DeviceAddr.FunctionCardIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       SET_LIGHTSENSOR_READ_PARAMS, false,
                       sendParam.DeviceAddr.OutPortAddr,
                       BaudRateType.BaudRate_9600,
                       OutDeviceType.OutDeviceType_LightSensor, null, null);

                packageRead = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_ReadOutDeviceValue(sendParam.DeviceAddr.SelectedPort,
                       sendParam.DeviceAddr.SenderIndex, sendParam.DeviceAddr.PortIndex,
                       sendParam.DeviceAddr.FunctionCardIndex,
                       SetHasWaitTimeOut,
                       READ_LIGHTSENSOR_READ_PARAMS,
                       sendParam.DeviceAddr.OutPortAddr, null, ReadOutDeviceValueComplete);
            }

            PackageRequestCombination combinationPackage = new PackageRequestCombination();
            if (null == combinationPackage.PackageList)
            {
                combinationPackage.PackageList = new List<PackageBase>();
            }
            // The configuring write is added first, so it precedes the read in the combined
            // request.
            combinationPackage.PackageList.Add(packageWrite);
            combinationPackage.PackageList.Add(packageRead);
            sendParam.ServerProxy.SendCombinationRequest(combinationPackage);

            // True means the request was sent; success or failure comes later through
            // ReadOutDeviceValueComplete.
            return true;
        }

        private void ReadOutDeviceValueComplete(object sender, CompletePackageRequestEventArgs e)
        {
            string readToken = e.Request.Tag;
            LightSensorReadResult readResult = new LightSensorReadResult(Type);
            // Starts as a failure, so any failed check below reports ReadRes false with SensorLux
            // 0.
            readResult.ReadRes = false;
            
            // Success needs an ok package, a successful transfer, ack code zero, a parsed value
            // and a valid flag.
            if (e.Request.PackResult == PackageResults.ok
                && e.Request.CommResult == IO.Port.CommResults.Success
                && e.Request.AckCode == 0x00)
            {
                PackageRequestReadData requestRead = (PackageRequestReadData)e.Request;
                ValueInfo info;
                if (Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_ParseOutDeviceValue(requestRead, out info))
                {
                    if (info.IsValid)
                    {
                        readResult.SensorLux = (int)info.Value;
                        readResult.ReadRes = true;
                    }
                }
            }
            // Reached on every outcome here, so the flag is released.
            InvokeReadCompleted(readResult);
            return;
        }

        /// <summary>
        /// 当读取操作完成的时候调用
        /// </summary>
        private void InvokeReadCompleted(ReadOutDeviceResult result)
        {
            // Copied to locals first, so a new read that starts once the flag is released cannot
            // swap the callback or token this call delivers.
            ReadOutDeviceCallback callback = _callback;
            object userToken = _userToken;
            // The mutex is released before the callback runs, so a ReadData call from inside
            // it on this monitor can start a new read.
            Interlocked.Exchange(ref _readDataMetux, 1);
            if (null != callback)
            {
                callback.Invoke(result, userToken);
            }
        }

    }
}
