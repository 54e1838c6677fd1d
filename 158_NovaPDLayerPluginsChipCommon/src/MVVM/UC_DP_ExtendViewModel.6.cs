/*
 * Restores a chip's register list to its defaults while keeping a set of current fields, then
 * copies the list back into the receiver card's register groups. It also sends bad-point
 * elimination settings to scan boards and builds the eight register groups used for bad-point
 * elimination. OnSetConfigDefault backs up selected bit fields, overwrites every register from the
 * looked-up card's defaults, and writes the backed-up fields back. It turns register IsUpdate off
 * for that batch and on again afterwards. GetBadPoint syncs RegisterList into _receiverCard before
 * BuildBadPointRegisters reads from it, so the bad-point groups reflect what is currently being
 * edited.
 */
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Log;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using LangStrResource;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.RegValue;
using Nova.PDLayer.Plugins.ChipsLoader;
using Nova.SampleFrameWork.Utilities;
using ProtocalLibComomon;
using Service.ScanBoardAccessor;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Effects;
using ThirdGenProtocolLib;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// 扩展数据控制器
    /// </summary>
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify,IChipCurrentGain
    {
        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="registers"></param>
        private void OnSetConfigDefault(List<Register> registers)
        {
            // Only an empty list returns here; every later step indexes the list directly, up to
            // registers[29].
            if (registers?.Count==0)
                return;
           
            var chipType= CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            var moduleChipTypeExt= CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;
            // The defaults come from this looked-up card's ChipRegisterGroups, while the sync at
            // the end writes into the _receiverCard field instead.
            var receiverCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse(chipType));
            if (receiverCard == null)
                return;

            var parseResult = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;

            var VarBK_SCANMODE = UIntOperation.GetBitsValue(registers[20].R, 2, 0);
            var VarBK_PNORM = UIntOperation.GetBitsValue(registers[29].R, 6, 6);

            uint VarBK_SCRGB, VarBK_RGBON;
            int param = 0;
            // K_MUL picks the layout. When it is zero, SCRGB is bits 2..0 of register 4 and RGBON
            // is register 29 bit 7. Otherwise SCRGB is bits 1..0, RGBON moves to register 18 bit
            // 0, and register 29 bit 7 is kept separately in param.
            if (_chipSetting.K_MUL == 0)
            {
                VarBK_SCRGB = UIntOperation.GetBitsValue(registers[4].R, 2, 0);
                VarBK_RGBON = UIntOperation.GetBitsValue(registers[29].R, 7, 7);
            }
            else
            {
                VarBK_SCRGB = UIntOperation.GetBitsValue(registers[4].R, 1, 0);
                VarBK_RGBON = UIntOperation.GetBitsValue(registers[18].R, 0, 0);
                param = (int)UIntOperation.GetBitsValue(registers[29].R, 7, 7);
            }
            var VarBK_GCLK = UIntOperation.GetBitsValue(registers[10].R, 7, 6);
            var VarBK_CTR = UIntOperation.GetBitsValue(registers[10].V, 8, 0);
            var VarBK_Gain19 = UIntOperation.GetBitsValue(registers[13].R, 7, 7);

            var VarBK_BC1 = UIntOperation.GetBitsValue(registers[1].R, 6, 0);
            var VarBK_BC2 = UIntOperation.GetBitsValue(registers[2].R, 6, 0);
            var VarBK_R18Bit3 = UIntOperation.GetBitsValue(registers[18].R, 3, 3);
            var VarBK_GPREC = UIntOperation.GetBitsValue(registers[22].R, 7, 5);


            var VarBK_VREF2 = UIntOperation.GetBitsValue(registers[5].V, 1, 0);

            uint VarBK_APOL;
            if (_chipSetting.K_GAMMAOPT == 1)
            {
                VarBK_APOL = UIntOperation.GetBitsValue(registers[16].R, 7, 7);
            }
            else if (_chipSetting.K_GAMMAOPT == 2)
            {
                VarBK_APOL = UIntOperation.GetBitsValue(registers[22].R, 3, 2);

            }
            else
            {
                VarBK_APOL = 0;
            }

            var VarBK_ICOM = UIntOperation.GetBitsValue(registers[11].V, 15, 14);


            var VarBK_CTR1 = UIntOperation.GetBitsValue(registers[20].R, 5, 4);
            var VarBK_BTMULT = UIntOperation.GetBitsValue(registers[16].R, 7, 7);

            // The check comes after the backups but before any change, so a card without defaults
            // leaves the list untouched and shows no message.
            if (receiverCard.ConstData == null || receiverCard.ConstData.ChipRegisterGroups == null)
                return;
            RegValueGroup[] defaultRegValueGroups = receiverCard.ConstData.ChipRegisterGroups;

            // 批量赋值期间禁止触发外置电阻条件 此处不能套using
            SetRegisterCapabilityNotifyEnabled(registers, false);
            // The finally block turns IsUpdate back on even if a write or the sync throws.
            try
            {
                // Only the shorter of the two lengths is copied; registers beyond the defaults
                // keep their current values.
                for (int i = 0, iC = Math.Min(defaultRegValueGroups.Count(), registers.Count); i < iC; i++)
                {
                    registers[i].R = defaultRegValueGroups[i].Red;
                    registers[i].G = defaultRegValueGroups[i].Green;
                    registers[i].B = defaultRegValueGroups[i].Blue;
                    registers[i].V = defaultRegValueGroups[i].VRed;
                }

                // The scan type is stored minus one, e.g. 16 is written as 15. The byte cast keeps
                // only the low 8 bits.
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x0, 6, 0, (uint)(byte)(parseResult - 1));//扫描模式设为默认值
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x14, 2, 0, (byte)VarBK_SCANMODE);//寄存器参数为消影开关
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x1D, 6, 6, (byte)VarBK_PNORM);//寄存器参数为坏点开关


                if (_chipSetting.K_MUL == 0)
                {
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x04, 2, 0, (byte)VarBK_SCRGB); //校正同步开关
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x1D, 7, 7, (byte)VarBK_RGBON); //消色差开关
                }
                else
                {
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x04, 1, 0, (byte)VarBK_SCRGB); //校正同步开关
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x12, 0, 0, (byte)VarBK_RGBON); //消色差开关
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x1D, 7, 7, (byte)param); //消色差开关
                }

                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x0A, 7, 6, (byte)VarBK_GCLK);//微调点亮时间
                WriteRegisterHelper.WriteRegister(registers, RGBType.BLUE, 0x0A, 8, 0, (ushort)VarBK_CTR);//消影模式下消影时钟不调实际电流增益
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x0D, 7, 7, (byte)VarBK_Gain19);//消影增强使能

                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x01, 6, 0, (byte)VarBK_BC1);//红色调相位
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x02, 6, 0, (byte)VarBK_BC2);//绿色调相位
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x12, 3, 3, (byte)VarBK_R18Bit3);
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x16, 7, 5, (byte)VarBK_GPREC);//RGB调光电流精度
                WriteRegisterHelper.WriteRegister(registers, RGBType.BLUE, 0x05, 1, 0, (byte)VarBK_VREF2);//绿色寄存器识别
                if (_chipSetting.K_GAMMAOPT == 1)
                {
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x10, 7, 7, (byte)VarBK_APOL);//带宽寄存器
                }
                else if (_chipSetting.K_GAMMAOPT == 2)
                {
                    WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x16, 3, 2, (byte)VarBK_APOL);//带宽寄存器

                }

                WriteRegisterHelper.WriteRegister(registers, RGBType.BLUE, 0x0B, 15, 14, (ushort)VarBK_ICOM);



                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x14, 5, 4, (byte)VarBK_CTR1);//消影参数
                WriteRegisterHelper.WriteRegister(registers, RGBType.RED_GREEN_BLUE, 0x10, 7, 7, (byte)VarBK_BTMULT);//消影+2递进

                SynAdjustEnable = false;

                // Only this chip type and extension pair forces IsExternalResistor to 1; otherwise
                // its current value is kept for the update below.
                if (chipType==425 && moduleChipTypeExt==1)
                {
                    IsExternalResistor = 1;
                }
              
                // This runs while IsUpdate is still off, and the list is then copied into
                // _receiverCard so the restored values are kept there.
                UpDataIsExternalResistor(registers);
                // 写回接收卡数据
                SyncRegisterListToReceiverCard(registers);
            }
            finally
            {
                // 恢复通知
                SetRegisterCapabilityNotifyEnabled(registers, true);
            }
            // Flags are set after IsUpdate is back on. Each flag is true when the low 8 bits of
            // register 5 for that colour are nonzero, e.g. 0x00 gives false and 0x03 gives true.
            GammaSmoothEnableR = UIntOperation.GetBitsValue(registers[5].R, 7, 0) > 0;
            GammaSmoothEnableG = UIntOperation.GetBitsValue(registers[5].G, 7, 0) > 0;
            GammaSmoothEnableB = UIntOperation.GetBitsValue(registers[5].B, 7, 0) > 0;

            // Reached only when no early return happened; the early returns show no message.
            NovaMessageBox.Show(ModeBase.GetLangStrEx("恢复默认值成功!", "Chip_RestoreDefaultSuccess"));
        }


        /// <summary>
        /// Sets IsUpdate on every non-null register; a null list is ignored.
        /// </summary>
        private static void SetRegisterCapabilityNotifyEnabled(List<Register> registers, bool enabled)
        {
            if (registers == null)
                return;

            for (int i = 0; i < registers.Count; i++)
            {
                if (registers[i] != null)
                {
                    registers[i].IsUpdate = enabled;
                }
            }
        }

        /// <summary>
        /// 恢复默认值后同步寄存器参数，否则切走再切回来会看到旧数据
        /// </summary>
        private void SyncRegisterListToReceiverCard(List<Register> registers)
        {
            // If any part is missing, nothing is copied.
            if (_receiverCard == null || _receiverCard.ConstData == null || _receiverCard.ConstData.ChipRegisterGroups == null || registers == null)
                return;

            // Copies the shorter length; e.g. 32 registers and 30 groups copy indexes 0 to 29.
            var count = Math.Min(registers.Count, _receiverCard.ConstData.ChipRegisterGroups.Length);
            for (int i = 0; i < count; i++)
            {
                // A null register leaves its group at the old value.
                if (registers[i] == null)
                    continue;

                _receiverCard.ConstData.ChipRegisterGroups[i].Red = registers[i].R;
                _receiverCard.ConstData.ChipRegisterGroups[i].Green = registers[i].G;
                _receiverCard.ConstData.ChipRegisterGroups[i].Blue = registers[i].B;
                _receiverCard.ConstData.ChipRegisterGroups[i].VRed = registers[i].V;
            }
        }

        /// <summary>
        /// 坏点消除点击
        /// </summary>
        private void OnSetConfig()
        {
            // An empty list, which GetBadPoint returns when no groups can be built, is reported as
            // a failure.
            var objs = GetBadPoint();
            if (objs == null || objs.Count == 0)
            {
                NovaMessageBox.ShowError(ModeBase.GetLangStrEx("去除坏点失败","Chip_RemoveFail"));
                return;
            }
            // The eight-byte groups go to the helper with a null second argument.
            _getBadPointHelper.OnButtonSetConfig(objs, null);
        }


        /// <summary>
        /// 复选框点击
        /// </summary>
        private void CheckBox_Click()
        {
            SendRemoveCheckBadPointsDataV3();
        }

        /// <summary>
        /// 复选框复选框点击
        /// </summary>
        private void SendRemoveCheckBadPointsDataV3()
        {
            // Without an accessor nothing is sent and no message is shown.
            if (ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor == null)
                return;
           // Only chips whose ModeName matches the selected chip's ModeName send their register
           // groups.
           var chipList= CommonConstValue.Instance.ReceiverCardInstance.ChipList;
            IChipCommon curChipCommon;

            //第一步保存参数
            foreach (IChipCommon chipCommon in chipList)
            {
                // This is read again on each pass, but it depends only on SelectChipModelIndex, so
                // it is the same chip every time.
                curChipCommon = (IChipCommon)(CommonConstValue.Instance.ReceiverCardInstance.ChipList[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex]);
                if (chipCommon.ModeName.Equals(curChipCommon.ModeName))
                {
                    List<Register>[] registers = new List<Register>[chipCommon.Register.Count];
                    for (int i = 0; i < chipCommon.Register.Count; i++)
                    {
                        registers[i] = chipCommon.Register[i].Registers;
                        // Each register group is turned into bytes and sent to its own address.
                        // Group i adds i * 8192 to the base, e.g. group 2 adds 16384.
                        var bytes = ChipRegisterHelper.GetSpecialGroupBytes(registers[i]);
                        PackageRequestV3 packageRequest = new PackageRequestV3
                        {
                            ScanboardAddr = 922747904 + (uint)i * 8192,
                            DataThree = bytes,
                        };
                        // The return value of this send is not used.
                        ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(packageRequest, true, null, false);
                    }
                }
            }
            // Six packets of six bytes. Only byte 5 is changed below.
            byte[][] dataThree = new byte[6][] {
                new byte[]{0x50,0x00,0x00,0x1B,0xFD,0x00 },
                new byte[]{0x52,0x00,0x00,0x1B,0xFD,0x00 },
                new byte[]{0x54,0x00,0x00,0x1B,0xFD,0x00 },
                new byte[]{0xD0,0x0E,0x20,0x37,0xFD,0x00 },
                new byte[]{0xD2,0x0E,0x20,0x37,0xFD,0x00 },
                new byte[]{0xD4,0x0E,0x20,0x37,0xFD,0x00 }
            };
            //Data3[5] 坏掉灯的剔除
            foreach (var d in dataThree)
            {
                // Byte 5 becomes 2 when FailureLEDEliminationEn is on, or 0 when it is off.
                d[5] = (byte)(FailureLEDEliminationEn ? 2 : 0);
            }
            // All six packets go to the same address, in order.
            foreach (var d in dataThree)
            {
                PackageRequestV3 packageRequest = new PackageRequestV3
                {
                    ScanboardAddr = 0x010000B5,
                    DataThree = d,
                };
                var result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(packageRequest, true, null, false);
                if (result != PackageResult.Success)
                {
                    Nova.Base.SplashToWPF.Splasher.Status = ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                    Nova.Base.SplashToWPF.Splasher.Show(typeof(WaitWindow));
                    // This blocks the calling thread for one second while the status splash is
                    // shown.
                    System.Threading.Thread.Sleep(1000);
                    Nova.Base.SplashToWPF.Splasher.Close();
                    return;
                }
            }
            // The single byte is 0x55 when FailureLEDEliminationEn is on, or 0x54 when it is off.
            // The result of this send is not checked.
            PackageRequestV3 pt = new PackageRequestV3
            {
                ScanboardAddr = 0x020001A9,
                DataThree = new byte[]{(byte)(FailureLEDEliminationEn ? 0x55 : 0x54)},
            };
            ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(pt, true, null, false);
        }

        /// <summary>
        /// 生成坏点消除参数（低 7 位 -2 规则），并按每组 8 字节返回
        /// </summary>
        protected virtual List<byte[]> GetBadPoint()
        {
            // Copies the values being edited into _receiverCard first, because
            // BuildBadPointRegisters reads its groups from there.
            SyncRegisterListToReceiverCard(RegisterList);

            var badPointGroups = BuildBadPointRegisters();
            // Returns an empty list, not null, when no groups could be built.
            if (badPointGroups == null || badPointGroups.Length == 0)
                return new List<byte[]>();

            if (_receiverCard != null && _receiverCard.ConstData != null)
            {
                // The built groups are also kept on the card as ChipRegisterBadPoint.
                _receiverCard.ConstData.ChipRegisterBadPoint = badPointGroups;
            }

            var result = new List<byte[]>();
            for (int i = 0; i < badPointGroups.Length; i++)
            {
                if (badPointGroups[i] == null)
                    continue;

                // Each group becomes eight bytes: the low byte and then the next byte of Red,
                // Green and Blue, followed by two zeros. VRed and bits above 16 are not sent; e.g.
                // Red 0x0143 gives 0x43, 0x01.
                result.Add(new byte[]
                {
                    (byte)(badPointGroups[i].Red & 0xFF),
                    (byte)((badPointGroups[i].Red >> 8) & 0xFF),
                    (byte)(badPointGroups[i].Green & 0xFF),
                    (byte)((badPointGroups[i].Green >> 8) & 0xFF),
                    (byte)(badPointGroups[i].Blue & 0xFF),
                    (byte)((badPointGroups[i].Blue >> 8) & 0xFF),
                    0,
                    0,
                });
            }

            return result;
        }

        protected virtual RegValueGroup[] BuildBadPointRegisters()
        {
            // Group 16 is read below, so at least 17 groups are needed. Otherwise an empty array
            // is returned.
            if (_receiverCard == null || _receiverCard.ConstData == null || _receiverCard.ConstData.ChipRegisterGroups == null || _receiverCard.ConstData.ChipRegisterGroups.Length < 17)
                return new RegValueGroup[0];

            var normalRegValueGroups = WriteRegisterHelper.CopyRegValueGroup(_receiverCard.ConstData.ChipRegisterGroups);
            var badPointRegValueGroups = new RegValueGroup[8];

            // [0]: BFb[1] 参数设置
            badPointRegValueGroups[0] = normalRegValueGroups[16].Clone();
            // Entry 0 is group 16 with bit 7 cleared in each colour.
            badPointRegValueGroups[0].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[0].Red, 7, 7, 0U);
            badPointRegValueGroups[0].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[0].Green, 7, 7, 0U);
            badPointRegValueGroups[0].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[0].Blue, 7, 7, 0U);

            // [1]: BFb[0] 参数设置
            badPointRegValueGroups[1] = normalRegValueGroups[0].Clone();
            // Entry 1 is group 0 with bit 7 set in each colour.
            badPointRegValueGroups[1].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[1].Red, 7, 7, 1U);
            badPointRegValueGroups[1].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[1].Green, 7, 7, 1U);
            badPointRegValueGroups[1].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[1].Blue, 7, 7, 1U);
            
            // [2]: 低 7 位 -2
            badPointRegValueGroups[2] = normalRegValueGroups[1].Clone();
            // Bit 7 is cleared before the low 7 bits are read, then 2 is subtracted and written
            // over bits 7..0, so bit 7 ends up 0; e.g. 0xC5 gives 69 - 2 = 67 (0x43). Low bits of
            // 0 or 1 give 0.
            var redLow = (uint)Math.Max((int)UIntOperation.GetBitsValue(UIntOperation.SetBitsValue(badPointRegValueGroups[2].Red, 7, 7, 0U), 6, 0) - 2, 0);
            badPointRegValueGroups[2].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[2].Red, 7, 0, redLow);
            var greenLow = (uint)Math.Max((int)UIntOperation.GetBitsValue(UIntOperation.SetBitsValue(badPointRegValueGroups[2].Green, 7, 7, 0U), 6, 0) - 2, 0);
            badPointRegValueGroups[2].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[2].Green, 7, 0, greenLow);
            var blueLow = (uint)Math.Max((int)UIntOperation.GetBitsValue(UIntOperation.SetBitsValue(badPointRegValueGroups[2].Blue, 7, 7, 0U), 6, 0) - 2, 0);
            badPointRegValueGroups[2].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[2].Blue, 7, 0, blueLow);

            // [3]: 坏点消除预释放基准（P+0/P+1/P+3.5）
            badPointRegValueGroups[3] = normalRegValueGroups[9].Clone();
            // Entry 3 is group 9 with bits 7..5 replaced per colour by bits 7..5 of the VRed of
            // groups 13, 14 and 15. E.g. a VRed of 0xA0 supplies 5.
            badPointRegValueGroups[3].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[3].Red, 7, 5,
                UIntOperation.GetBitsValue(normalRegValueGroups[13].VRed, 7, 5));
            badPointRegValueGroups[3].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[3].Green, 7, 5,
                UIntOperation.GetBitsValue(normalRegValueGroups[14].VRed, 7, 5));
            badPointRegValueGroups[3].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[3].Blue, 7, 5,
                UIntOperation.GetBitsValue(normalRegValueGroups[15].VRed, 7, 5));

            // [4]: 坏点消除电流（P+2/P+3）
            badPointRegValueGroups[4] = normalRegValueGroups[6].Clone();
            // Entry 4 is group 6 with its low byte replaced per colour by the low byte of the VRed
            // of groups 2, 3 and 12.
            badPointRegValueGroups[4].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[4].Red, 7, 0,
                UIntOperation.GetBitsValue(normalRegValueGroups[2].VRed, 7, 0));
            badPointRegValueGroups[4].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[4].Green, 7, 0,
                UIntOperation.GetBitsValue(normalRegValueGroups[3].VRed, 7, 0));
            badPointRegValueGroups[4].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[4].Blue, 7, 0,
                UIntOperation.GetBitsValue(normalRegValueGroups[12].VRed, 7, 0));

            // [5]: XBCLK+1
            badPointRegValueGroups[5] = normalRegValueGroups[10].Clone();
            // Entries 5 and 6 are both group 10; entry 5 has bit 0 set and entry 6 has bit 0
            // cleared.
            badPointRegValueGroups[5].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[5].Red, 0, 0, 1U);
            badPointRegValueGroups[5].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[5].Green, 0, 0, 1U);
            badPointRegValueGroups[5].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[5].Blue, 0, 0, 1U);

            // [6]: XBCLK-1
            badPointRegValueGroups[6] = normalRegValueGroups[10].Clone();
            badPointRegValueGroups[6].Red = UIntOperation.SetBitsValue(badPointRegValueGroups[6].Red, 0, 0, 0U);
            badPointRegValueGroups[6].Green = UIntOperation.SetBitsValue(badPointRegValueGroups[6].Green, 0, 0, 0U);
            badPointRegValueGroups[6].Blue = UIntOperation.SetBitsValue(badPointRegValueGroups[6].Blue, 0, 0, 0U);

            // [7]: 正常模式-消影（P+6 端口，恢复到模式开关状态）
            badPointRegValueGroups[7] = normalRegValueGroups[16].Clone();

            // Entry order matters, because GetBadPoint emits the groups in index order and entry 7
            // is group 16 unchanged.
            return badPointRegValueGroups;
        }
        /// <summary>
        /// 发送驱动参数 就是让最后的参数配置页参数和芯片实际参数一样 比如说 会话读出的值发送到芯片
        /// </summary>
        public virtual void SendBadPointICparam()
        {
            // The package list is created on first use and reused on later calls.
            if (listPackage == null)
            {
                listPackage = new List<IPackage>();
            }

            var chipList = CommonConstValue.Instance.ReceiverCardInstance.ChipList;
            foreach (IChipCommon chipCommon in chipList)
            {
                // The helper adds packages to listPackage once for each chip, all built from the
                // same RegisterList.
                ChipRegisterHelper.GetSpecialNormalGroupPackages2_1(RegisterList, chipCommon, listPackage);
            }
            foreach (var package in listPackage)
            {
                // Send results are not checked.
                ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(package, true, null, false);
            }
            // Clearing the list stops the next call from sending these packages again.
            listPackage.Clear();
        }
    }
}
