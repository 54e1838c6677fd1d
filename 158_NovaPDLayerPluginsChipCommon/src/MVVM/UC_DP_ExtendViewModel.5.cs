/*
 * Maps gray-level compensation values for the red, green and blue channels onto three-bit fields
 * at indexes 25 to 27. When a value changes, the setter hands a list of UCPropertyNotifyModel
 * entries (index, channel, high bit, low bit, field value) to the UCPropertyNotify callback and
 * then raises PropertyChanged. The class also builds tables that map step keys to register values
 * and current gains. It picks tables, default gains and gain properties according to
 * IsExternalResistorEnable. SetGainInfo loads a GainInfo into the bound properties, and
 * GetGainInfo writes them back into that same object. The commands behind the setting buttons are
 * created on first access and then reused.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    #region Using directives

    using global::ChipCommon.Interfaces;

    using Interfaces = global::ChipCommon.Interfaces;

    using Common.Controls.Command;

    using GalaSoft.MvvmLight;

    using GalaSoft.MvvmLight.Command;

    using LangStrResource;

    using Nova.DMLayer.Object.ChipCommonData;
    using Nova.DMLayer.Object.XxController;
    using Nova.SampleFrameWork.UI;
    using Nova.SampleFrameWork.Utilities;
    using Nova.SILayer.Chipset.Monitor.Protocol.Ff.Protocol.Slt;
    using Nova.SILayer.Chipset.Monitor.Protocol.Ff.Protocol.Slt.OptionStructures;
    using Nova.SILayer.HardwareWrapper.Protocol;
    using Singleton;

    using System;
    using System.Collections.Generic;

    using ThirdGenMonitor = Nova.SILayer.HardwareWrapper;

    using System.Windows;
    #endregion

    /// <summary>
    /// The U C DP extend view model.
    /// </summary>
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify,IChipCurrentGain
    {
        #region Properties

        /// <summary>
        /// Red gray level 2 is the three-bit field at bits 4..2 of index 25. The value is passed on
        /// unmasked, so the UCPropertyNotify handler receives exactly what was assigned.
        /// </summary>
        public int GrayLevel2RedCompensation
        {
            get
            {
                return this._grayLevel2RedCompensation;
            }

            set
            {
                // Assigning the value the property already holds returns here, so neither
                // UCPropertyNotify nor PropertyChanged fires. Every compensation setter below
                // follows this pattern.
                if (this._grayLevel2RedCompensation == value)
                {
                    return;
                }

                // The backing field is updated before any notification, so a UCPropertyNotify
                // handler that reads the property back already sees the new value.
                this._grayLevel2RedCompensation = value;
                // Each entry names the target index, the channel, the highest bit (StartBitIndex)
                // and the lowest bit (EndBitIndex). Bits 4 and 2 describe a three-bit field, which
                // fits values 0 to 7.
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                // The callback runs before PropertyChanged. When no handler is attached, only
                // PropertyChanged is raised.
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2RedCompensation");
            }
        }

        /// <summary>
        /// Uses the same field position as the red level 2 value (index 25, bits 4..2) and differs
        /// only in RGBType.GREEN.
        /// </summary>
        public int GrayLevel2GreenCompensation
        {
            get
            {
                return this._grayLevel2GreenCompensation;
            }

            set
            {
                if (this._grayLevel2GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel2GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2GreenCompensation");
            }
        }

        /// <summary>
        /// Blue counterpart of the level 2 field at index 25, bits 4..2.
        /// </summary>
        public int GrayLevel2BlueCompensation
        {
            get
            {
                return this._grayLevel2BlueCompensation;
            }

            set
            {
                if (this._grayLevel2BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel2BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2BlueCompensation");
            }
        }

        /// <summary>
        /// Level 3 spans two indexes. Its upper two bits go to bits 1..0 of index 25 and its lowest
        /// bit goes to bit 7 of index 26. Example: 5 (binary 101) sends (5 &gt;&gt; 1) &amp; 0x3 =
        /// 2 to index 25 and 5 &amp; 0x01 = 1 to index 26.
        /// </summary>
        public int GrayLevel3RedCompensation
        {
            get
            {
                return this._grayLevel3RedCompensation;
            }

            set
            {
                if (this._grayLevel3RedCompensation == value)
                {
                    return;
                }

                this._grayLevel3RedCompensation = value;
                // Both halves of the split field go into one list, so they reach the handler in a
                // single UCPropertyNotify call rather than two.
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3RedCompensation");
            }
        }

        /// <summary>
        /// Green level 3 uses the same split as red: the upper two bits go to bits 1..0 of index
        /// 25, and the low bit goes to bit 7 of index 26.
        /// </summary>
        public int GrayLevel3GreenCompensation
        {
            get
            {
                return this._grayLevel3GreenCompensation;
            }

            set
            {
                if (this._grayLevel3GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel3GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 3 uses the same split across indexes 25 and 26 as the red and green values.
        /// </summary>
        public int GrayLevel3BlueCompensation
        {
            get
            {
                return this._grayLevel3BlueCompensation;
            }

            set
            {
                if (this._grayLevel3BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel3BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3BlueCompensation");
            }
        }

        /// <summary>
        /// Level 4 occupies bits 6..4 of index 26, just below the low bit of level 3 at bit 7.
        /// </summary>
        public int GrayLevel4RedCompensation
        {
            get
            {
                return this._grayLevel4RedCompensation;
            }

            set
            {
                if (this._grayLevel4RedCompensation == value)
                {
                    return;
                }

                this._grayLevel4RedCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4RedCompensation");
            }
        }

        /// <summary>
        /// Green level 4 shares index 26, bits 6..4, with the red and blue level 4 values.
        /// </summary>
        public int GrayLevel4GreenCompensation
        {
            get
            {
                return this._grayLevel4GreenCompensation;
            }

            set
            {
                if (this._grayLevel4GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel4GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 4 is at index 26, bits 6..4.
        /// </summary>
        public int GrayLevel4BlueCompensation
        {
            get
            {
                return this._grayLevel4BlueCompensation;
            }

            set
            {
                if (this._grayLevel4BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel4BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4BlueCompensation");
            }
        }

        /// <summary>
        /// Level 5 occupies bits 3..1 of index 26, which leaves bit 0 free for the top of level 6.
        /// </summary>
        public int GrayLevel5RedCompensation
        {
            get
            {
                return this._grayLevel5RedCompensation;
            }

            set
            {
                if (this._grayLevel5RedCompensation == value)
                {
                    return;
                }

                this._grayLevel5RedCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5RedCompensation");
            }
        }

        /// <summary>
        /// Green level 5 is at index 26, bits 3..1.
        /// </summary>
        public int GrayLevel5GreenCompensation
        {
            get
            {
                return this._grayLevel5GreenCompensation;
            }

            set
            {
                if (this._grayLevel5GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel5GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 5 is at index 26, bits 3..1.
        /// </summary>
        public int GrayLevel5BlueCompensation
        {
            get
            {
                return this._grayLevel5BlueCompensation;
            }

            set
            {
                if (this._grayLevel5BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel5BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5BlueCompensation");
            }
        }

        /// <summary>
        /// Level 6 splits the other way from level 3. Its top bit (value &gt;&gt; 2) goes to bit 0
        /// of index 26, and its low two bits go to bits 7..6 of index 27. Example: 6 (binary 110)
        /// sends 6 &gt;&gt; 2 = 1 to index 26 and 6 &amp; 0x03 = 2 to index 27.
        /// </summary>
        public int GrayLevel6RedCompensation
        {
            get
            {
                return this._grayLevel6RedCompensation;
            }

            set
            {
                if (this._grayLevel6RedCompensation == value)
                {
                    return;
                }

                this._grayLevel6RedCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6RedCompensation");
            }
        }

        /// <summary>
        /// Green level 6 uses the same split: the top bit goes to index 26, bit 0, and the low two
        /// bits go to index 27, bits 7..6.
        /// </summary>
        public int GrayLevel6GreenCompensation
        {
            get
            {
                return this._grayLevel6GreenCompensation;
            }

            set
            {
                if (this._grayLevel6GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel6GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 6 uses the same split across indexes 26 and 27 as red and green.
        /// </summary>
        public int GrayLevel6BlueCompensation
        {
            get
            {
                return this._grayLevel6BlueCompensation;
            }

            set
            {
                if (this._grayLevel6BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel6BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6BlueCompensation");
            }
        }

        /// <summary>
        /// Level 7 occupies bits 5..3 of index 27, below the two low bits of level 6.
        /// </summary>
        public int GrayLevel7RedCompensation
        {
            get
            {
                return this._grayLevel7RedCompensation;
            }

            set
            {
                if (this._grayLevel7RedCompensation == value)
                {
                    return;
                }

                this._grayLevel7RedCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7RedCompensation");
            }
        }

        /// <summary>
        /// Green level 7 is at index 27, bits 5..3.
        /// </summary>
        public int GrayLevel7GreenCompensation
        {
            get
            {
                return this._grayLevel7GreenCompensation;
            }

            set
            {
                if (this._grayLevel7GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel7GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 7 is at index 27, bits 5..3.
        /// </summary>
        public int GrayLevel7BlueCompensation
        {
            get
            {
                return this._grayLevel7BlueCompensation;
            }

            set
            {
                if (this._grayLevel7BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel7BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7BlueCompensation");
            }
        }
        /// <summary>
        /// Level 8 fills bits 2..0 of index 27. Index 27 therefore holds level 6 in bits 7..6,
        /// level 7 in bits 5..3 and level 8 in bits 2..0.
        /// </summary>
        public int GrayLevel8RedCompensation
        {
            get
            {
                return this._grayLevel8RedCompensation;
            }

            set
            {
                if (this._grayLevel8RedCompensation == value)
                {
                    return;
                }

                this._grayLevel8RedCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.RED,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8RedCompensation");
            }
        }

        /// <summary>
        /// Green level 8 is at index 27, bits 2..0.
        /// </summary>
        public int GrayLevel8GreenCompensation
        {
            get
            {
                return this._grayLevel8GreenCompensation;
            }

            set
            {
                if (this._grayLevel8GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel8GreenCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.GREEN,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8GreenCompensation");
            }
        }

        /// <summary>
        /// Blue level 8 is at index 27, bits 2..0.
        /// </summary>
        public int GrayLevel8BlueCompensation
        {
            get
            {
                return this._grayLevel8BlueCompensation;
            }

            set
            {
                if (this._grayLevel8BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel8BlueCompensation = value;
                var models = new List<Interfaces.UCPropertyNotifyModel>
                {
                    new Interfaces.UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = Interfaces.RGBType.BLUE,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8BlueCompensation");
            }
        }
        /// <summary>
        /// A KColor of exactly 0 collapses the color temperature adjustment. Any other value,
        /// negative ones included, shows it. The visibility changes only when this method is
        /// called.
        /// </summary>
        private void UpdateColorTemperatureAdjustmentVisibility()
        {
            ColorTemperatureAdjustmentVisibility = this.KColor == 0 ? Visibility.Collapsed : Visibility.Visible;
        }
        /// <summary>
        /// PropertyChanged is raised only when the visibility actually switches between states.
        /// </summary>
        public Visibility ColorTemperatureAdjustmentVisibility
        {
            get
            {
                return _colorTemperatureAdjustmentVisibility;
            }
            set
            {
                if (_colorTemperatureAdjustmentVisibility == value)
                    return;

                _colorTemperatureAdjustmentVisibility = value;
                this.RaisePropertyChanged("ColorTemperatureAdjustmentVisibility");
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// The getter appends the unit text "mA" to the stored string, while the setter stores the
        /// text exactly as given. There is no equality check, so every assignment raises
        /// PropertyChanged.
        /// </summary>
        public string GainsR
        {
            get => this.gainsR+ "mA";
            set
            {
                this.gainsR = value;
                this.RaisePropertyChanged("GainsR");
            }
        }

        /// <summary>
        /// Green gain text, with the same "mA" suffix and always-raise setter as GainsR.
        /// </summary>
        public string GainsG
        {
            get => this.gainsG + "mA";
            set
            {
                this.gainsG = value;
                this.RaisePropertyChanged("GainsG");
            }
        }

        /// <summary>
        /// Blue gain text, following the GainsR pattern.
        /// </summary>
        public string GainsB
        {
            get => this.gainsB + "mA";
            set
            {
                this.gainsB = value;
                this.RaisePropertyChanged("GainsB");
            }
        }
        /// <summary>
        /// Red err gain text, with the getter again appending "mA" to the stored string.
        /// </summary>
        public string GainserrR
        {
            get => this.gainserrR + "mA";
            set
            {
                this.gainserrR = value;
                this.RaisePropertyChanged("GainserrR");
            }
        }

        /// <summary>
        /// Green err gain text, following the same pattern.
        /// </summary>
        public string GainserrG
        {
            get => this.gainserrG + "mA";
            set
            {
                this.gainserrG = value;
                this.RaisePropertyChanged("GainserrG");
            }
        }

        /// <summary>
        /// Blue err gain text, following the same pattern.
        /// </summary>
        public string GainserrB
        {
            get => this.gainserrB + "mA";
            set
            {
                this.gainserrB = value;
                this.RaisePropertyChanged("GainserrB");
            }
        }


        /// <summary>
        /// The create define current gain step info.
        /// </summary>
        /// <returns>
        /// The <see cref="CurrentGainStepInfo"/>.
        /// </returns>
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds a 108-step table by scanning all 256 raw codes and keeping only four ranges.
            // The kept codes are renumbered into contiguous keys 0 to 107.
            var store = new CurrentGainStepInfo();
            // The four ranges below hold 39 + 32 + 21 + 16 codes, exactly 108 steps. Changing any
            // range bound requires changing this count too.
            store.TotalStep = 108;
            for (int i = 0; i < 256; i++)
            {
                // A mapping object is created for every code, but only codes inside one of the
                // four ranges are added. Codes 0..24, 64..95, 128..170 and 192..239 produce no
                // entry.
                RegistorGainMapping temp = new RegistorGainMapping();
                if (i >= 25 && i <= 63)
                {
                    // Codes 25..63 become keys 0..38. RegistorValue stores the step key, not the
                    // raw code i.
                    temp.RegistorValue = (byte)(i - 25);
                    // Gain is (low six bits + 1) times (top two bits + 1), divided by 128.
                    // Example: i = 25 gives 26 * 1 / 128 = 0.203125, and i = 63 gives 64 / 128 =
                    // 0.5.
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 25, temp);
                    continue;
                }
                else if (i >= 96 && i <= 127)
                {
                    // Codes 96..127 become keys 39..70. Example: i = 96 has low bits 32 and top
                    // bits 1, giving (33 * 2) / 128 = 0.515625. At i = 127 the gain reaches 128 /
                    // 128 = 1.0.
                    temp.RegistorValue = (byte)(i - 57);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 57, temp);
                    continue;
                }
                else if (i >= 171 && i <= 191)
                {
                    // Codes 171..191 become keys 71..91. Example: i = 171 has low bits 43 and top
                    // bits 2, giving (44 * 3) / 128 = 1.03125. At i = 191 the gain is 192 / 128 =
                    // 1.5.
                    temp.RegistorValue = (byte)(i - 100);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 100, temp);
                    continue;
                }
                else if (i >= 240 && i <= 255)
                {
                    // Codes 240..255 become keys 92..107. Example: i = 240 has low bits 48 and top
                    // bits 3, giving (49 * 4) / 128 = 1.53125, and i = 255 gives 2.0. Each range
                    // starts just above the previous one's last gain, so ascending keys always
                    // give ascending gains.
                    temp.RegistorValue = (byte)(i - 148);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 148, temp);
                    continue;
                }
            }

            return store;
        }

        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo2()
        {
            // Builds a linear table in which key and register value are both i and gain is i /
            // 100. Step 0 maps to 0.00 and step 200 maps to 2.00.
            var store = new CurrentGainStepInfo();
            store.TotalStep = 201;
            // The bound is inclusive, so 0..200 yields the 201 entries that TotalStep declares,
            // and every i fits in a byte.
            for (int i = 0; i <= 200; i++)
            {
                RegistorGainMapping temp = new RegistorGainMapping
                {
                    RegistorValue = (byte)i,
                    CurrentGain = (i) / 100f
                };
                store.GainStepMapping.Add(i, temp);
            }

            return store;
        }

        public CurrentGainStepInfo CreateDefineCurrentGainStepInfoErr()
        {
            // Builds a linear table over the whole byte range: 256 entries with gain i / 100, from
            // 0.00 up to 2.55 at i = 255.
            var store = new CurrentGainStepInfo();
            store.TotalStep = 256;
            // Stopping at 255 inclusive keeps the cast of i to byte lossless for every entry.
            for (int i = 0; i <= 255; i++)
            {
                RegistorGainMapping temp = new RegistorGainMapping
                {
                    RegistorValue = (byte)i,
                    CurrentGain = (i) / 100f
                };
                store.GainStepMapping.Add(i, temp);
            }

            return store;
        }
        /// <summary>
        /// Only chooses between the two stored tables and builds nothing. It returns whatever the
        /// selected field currently holds.
        /// </summary>
        public CurrentGainStepInfo GetGainStepInfo()
        {
            if (IsExternalResistorEnable)
            {
                return _resisorGainStepInfo;
            }
            else
            {
                return _currentGainStepInfo;
            }
        }

        /// <summary>
        /// Each call returns a new DefaultGain, so a caller changing the result does not affect
        /// later calls.
        /// </summary>
        public DefaultGain GetDefaultGain()
        {
            if (this.IsExternalResistorEnable)
            {
                // External-resistor mode uses 200 for all three channels.
                return new DefaultGain
                {
                    RLevel = 200,
                    GLevel = 200,
                    BLevel = 200
                };
            }

            // Current-gain mode uses 0x5b for all three channels.
            return new DefaultGain
            {
                RLevel = 0x5b,
                GLevel = 0x5b,
                BLevel = 0x5b
            };
        }

        /// <summary>
        /// A null argument is ignored, and any previously stored GainInfo stays in place.
        /// </summary>
        public void SetGainInfo(GainInfo gainInfo)
        {
            if (gainInfo==null)
            {
                return;
            }
            // The object is kept by reference, so a later GetGainInfo writes into the same
            // instance the caller passed in.
            _gainInfo = gainInfo;

            // SynAdjustEnable is set first. When its value differs, its setter calls
            // UpdateAdvanceUIValue, so loading a GainInfo can also push that flag out.
            SynAdjustEnable = _gainInfo.IsSynAdjust;
            // The mode decides which set of properties receives the gains: byte resistor gains or
            // UInt16 current gains. The explicit casts narrow the GainInfo values to those types.
            if (IsExternalResistorEnable)
            {
                RResistorGain = (byte)_gainInfo.RGain;
                GResistorGain = (byte)_gainInfo.GGain;
                BResistorGain = (byte)_gainInfo.BGain;
            }
            else
            {
                RCurrentGain = (UInt16)_gainInfo.RGain;
                GCurrentGain = (UInt16)_gainInfo.GGain;
                BCurrentGain = (UInt16)_gainInfo.BGain;
            }
        }

        /// <summary>
        /// Creates a GainInfo only when none is stored, then overwrites it from the current
        /// properties. It returns the stored instance, so repeated calls and any earlier
        /// SetGainInfo caller all share one object.
        /// </summary>
        public GainInfo GetGainInfo()
        {
            if (_gainInfo == null)
            {
                _gainInfo = new GainInfo();
            }

            _gainInfo.IsSynAdjust = SynAdjustEnable;
            // Only the three gains of the active mode are copied. The properties of the other mode
            // are not recorded in the result.
            if (IsExternalResistorEnable)
            {
                _gainInfo.RGain = RResistorGain;
                _gainInfo.GGain = GResistorGain;
                _gainInfo.BGain = BResistorGain;
            }
            else
            {
                _gainInfo.RGain = RCurrentGain;
                _gainInfo.GGain = GCurrentGain;
                _gainInfo.BGain = BCurrentGain;
            }

            return _gainInfo;
        }
        #endregion

        #region "Command"

        #region Properties

        /// <summary>
        /// When the flag changes, the setter sends 1 (enabled) or 0 through UpdateAdvanceUIValue at
        /// index 7 for all channels, then raises PropertyChanged. Assigning the current value does
        /// nothing.
        /// </summary>
        public bool SynAdjustEnable
        {
            get => this._synAdjustEnable;
            set
            {
                if (this._synAdjustEnable == value)
                {
                    return;
                }

                this._synAdjustEnable = value;
                
                UpdateAdvanceUIValue(7, RGBType.ALL, 0xF, 0xF,
                    value ? 0x01 : 0x00);
                this.RaisePropertyChanged("SynAdjustEnable");
            }
        }

        /// <summary>
        /// The three percent strings have no equality check, so every assignment raises
        /// PropertyChanged even when the text is unchanged.
        /// </summary>
        public string RCurrentGainPercent
        {
            get
            {
                return this._rCurrentGainPercent;
            }

            set
            {
                this._rCurrentGainPercent = value;
                this.RaisePropertyChanged("RCurrentGainPercent");
            }
        }

        public string GCurrentGainPercent
        {
            get
            {
                return this._gCurrentGainPercent;
            }

            set
            {
                this._gCurrentGainPercent = value;
                this.RaisePropertyChanged("GCurrentGainPercent");
            }
        }

        public string BCurrentGainPercent
        {
            get
            {
                return this._bCurrentGainPercent;
            }

            set
            {
                this._bCurrentGainPercent = value;
                this.RaisePropertyChanged("BCurrentGainPercent");
            }
        }



        #endregion Properties

        #region Methods

        /// <summary>
        /// Gets the btn setting config.
        /// </summary>
        public RelayCommand BtnSettingConfig
        {
            // Created on first access and cached, so bindings that read the property repeatedly
            // get the same command, which runs OnSetConfig.
            get
            {
                if (this._btnSettingConfig == null)
                {
                    this._btnSettingConfig = new RelayCommand(() => { this.OnSetConfig(); });
                }

                return this._btnSettingConfig;
            }
        }

        /// <summary>
        /// Gets the check setting config.
        /// </summary>
        public RelayCommand CheckSettingConfig
        {
            // Uses the same lazy, cached creation; the command runs CheckBox_Click.
            get
            {
                if (this._checkSettingConfig == null)
                {
                    this._checkSettingConfig = new RelayCommand(() => { this.CheckBox_Click(); });
                }

                return this._checkSettingConfig;
            }
        }

        /// <summary>
        /// Gets the btn setting default.
        /// </summary>
        public RelayCommand BtnSettingDefault
        {
            // The lambda reads RegisterList each time the command executes, not when it is
            // created, so OnSetConfigDefault receives whatever list is current at that moment.
            get
            {
                if (this._btnSettingDefault == null)
                {
                    this._btnSettingDefault = new RelayCommand(() => { this.OnSetConfigDefault(this.RegisterList); });
                }

                return this._btnSettingDefault;
            }
        }

        #endregion Methods

        #endregion
        
    }
}
