/*
 * Implements IParamReadCommand with PackageRequestV4 reads through its own DataAccessor. Only the
 * function list, video source format and Low_Effect reads reach the device; the other members
 * throw NotImplementedException or return false or null.
 */
using FourthGenProtocolLib;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object;
using ProtocalLibComomon;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;

namespace ScanBoardAccessor
{
    public class ProtocolLibV4ReadCommand:IParamReadCommand
    {

        /// <summary>
        /// Reads through to the shared CommonConstValue card on each access instead of holding a
        /// card of its own.
        /// </summary>
        public ReceiverCard card { get { return CommonConstValue.Instance.ReceiverCardInstance; } }
        public byte IsSupportFlashOrProgram()
        {
            throw new NotImplementedException();
        }

        public Tuple<string, string> ReadCabIdBatId()
        {
            throw new NotImplementedException();
        }

        public PackageReadResult ReadFlashCheck()
        {
            throw new NotImplementedException();
        }

        public string ReadModuleId()
        {
            throw new NotImplementedException();
        }

        public string ReadModuleProgramVersion()
        {
            throw new NotImplementedException();
        }

        public bool ReadProgramVerInfo(BRARARIO.ControllerMode.Equipment.MxControllerEquipment equip)
        {
            return false;
        }

        /// <summary>
        /// 读取功能列表
        /// </summary>
        /// <returns></returns>
        public Tuple<PackageResult, byte[]> ReadFunctionList()
        {
            // The 128-byte read holds the 64-byte function list starting at byte 10, so Data needs
            // at least 74 bytes or Array.Copy throws. On failure, the read's state is returned
            // with null data.
            var dataout = dataAccessor.ReadData(new PackageRequestV4() { Offset = -1, TagAddr = 1, Length = 128 });
            if (dataout.State == PackageResult.Success
                && dataout.Data != null)
            {
                byte[] func = new byte[64];
                Array.Copy(dataout.Data, 10, func, 0, 64);
                return new Tuple<PackageResult, byte[]>(PackageResult.Success, func);
            }
            else
                return new Tuple<PackageResult, byte[]>(dataout.State, null);
        }

        /// <summary>
        /// Each instance creates its own DataAccessor, unlike the V3 commands, which SetCommand
        /// gives a shared accessor.
        /// </summary>
        public IDataAccessor dataAccessor = new DataAccessor();

        public List<PackageRequestV4> tlvBinPackage = new List<PackageRequestV4>();
        public PackageReadResult ReadVideoSourceFormat()
        {
            PackageReadResult result = new PackageReadResult();
            // Reads one byte at offset 263 of tag 0xA0. Data is filled only on success, so on
            // failure the caller gets the state with Data left at its default.
            var dataout = dataAccessor.ReadData(new PackageRequestV4() { Offset = 263, TagAddr = 0x0A0, Length = 1 });
            result.State = dataout.State;
            if (dataout.State == PackageResult.Success)
            {
                result.Data = dataout.Data;
            }

            return result;
        }

        public PackageReadResult ReadLow_Effect()
        {
            PackageReadResult result = new PackageReadResult();
            // Same one-byte read as ReadVideoSourceFormat, at offset 473 of the same tag.
            var dataout = dataAccessor.ReadData(new PackageRequestV4() { Offset = 473, TagAddr = 0x0A0, Length = 1 });
            result.State = dataout.State;
            if (dataout.State == PackageResult.Success)
            {
                result.Data = dataout.Data;
            }

            return result;
        }

        public PackageReadResult ReadReceiverCardParam()
        {
            return null;
        }
        public PackageReadResult ReadReceiverCardParam(string fileName)
        {
            return null;
        }
        public PackageReadResult ReadReceiverCardParam(byte[] binData)
        {
            return null;
        }
    }
}
