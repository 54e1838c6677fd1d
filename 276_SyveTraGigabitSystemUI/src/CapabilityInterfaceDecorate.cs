/*
 * Puts either a NewChip capability control or a legacy one behind a single surface, so callers can
 * read limits, push settings and trigger save or refresh without knowing which kind is active.
 * SetCapability picks the active control from the runtime type of the object passed in and records
 * the choice in _isSystemNew. Every other member checks that flag plus a null test and forwards to
 * the matching control. SetCapability must run first, since with no control set the reads fall
 * back to defaults (0 or true) and the writes and calls do nothing.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    public class CapabilityInterfaceDecorate
    {
        /// <summary>
        /// True when the NewChip control is the active one; together with a non-null newCapability
        /// it selects the NewChip path in every member below.
        /// </summary>
        private bool _isSystemNew;
        private SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl newCapability;
        /// <summary>
        /// Scan board limits taken from the chip decorator when a NewChip control is set; MinOE
        /// reads the minimum OE from here rather than from the control itself.
        /// </summary>
        private IScanBoardNewCapability newScanBdCapability;
        private ICapabilityUserControl oldCapability;

        /// <summary>
        /// For a cabinet tool chip both controls are cleared, so the object forwards nothing.
        /// Otherwise the NewChip interface is tested first and anything else is cast with as, so an
        /// object of neither type leaves oldCapability null and the legacy path does nothing. A
        /// previously stored control of the other kind is not cleared, but the flag keeps it from
        /// being used.
        /// </summary>
        public void SetCapability(object obj, ScanBoardUIChipDecortate chipDecortate, bool isCabinetToolChip=false)
        {
            if (isCabinetToolChip)
            {
                _isSystemNew = false;
                newCapability = null;
                oldCapability = null;
            }
            else
            {
                if (obj is SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl)
                {
                    newCapability = obj as SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl;
                    newScanBdCapability = chipDecortate.ScanBoardCapability;
                    _isSystemNew = true;
                }
                else
                {
                    oldCapability = obj as ICapabilityUserControl;
                    _isSystemNew = false;
                }
            }
        }

        public object GetCapability()
        {
            if (_isSystemNew)
            {
                return newCapability;
            }
            return oldCapability;
        }

        /// <summary>
        /// Returns 0 when no source is set. With a NewChip control the value comes from
        /// newScanBdCapability.MinimumOE, and with a legacy control it comes from that control's
        /// own ScanBdCapability.
        /// </summary>
        public int MinOE
        {
            get
            {
                if (newScanBdCapability == null && oldCapability == null)
                {
                    return 0;
                }
                if (_isSystemNew && newCapability != null)
                {
                    return newScanBdCapability.MinimumOE;
                }
                if (oldCapability != null)
                {
                    return oldCapability.ScanBdCapability.MinimumOE;
                }
                return 0;
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // The NewChip control takes its own ClockAndPhaseValue type, so the clock and the
                // four phase limits are copied field by field; the legacy control takes the value
                // unchanged.
                if (_isSystemNew && newCapability != null)
                {
                    var phase = new SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue()
                    {
                        Clock = value.Clock,
                        MaxInFourPhase = value.MaxInFourPhase,
                        MaxInTwoPhase = value.MaxInTwoPhase,
                        MinInFourPhase = value.MinInFourPhase,
                        MinInTwoPhase = value.MinInTwoPhase
                    };
                    newCapability.ClkAndPhase = phase;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.ClkAndPhase = value;
                }
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                if (_isSystemNew && newCapability != null)
                {
                    return newCapability.IsParametersValidate;
                }
                // With no control set, parameters count as valid, so a missing control never
                // blocks the caller.
                return oldCapability == null || oldCapability.IsParametersValidate;
            }
        }

        public bool IsUseDSignal
        {
            get
            {
                if (_isSystemNew && newCapability != null)
                {
                    return newCapability.IsUseDSignal;
                }
                // Same fallback as IsParametersValidate: true when no control is set.
                return oldCapability == null || oldCapability.IsUseDSignal;
            }
            set
            {
                if (_isSystemNew && newCapability != null)
                {
                    newCapability.IsUseDSignal = value;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.IsUseDSignal = value;
                }
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                if (_isSystemNew && newCapability != null)
                {
                    newCapability.ScanBdProperty = value;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.ScanBdProperty = value;
                }
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                if (_isSystemNew && newCapability != null)
                {
                    newCapability.SenderProperty = value;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.SenderProperty = value;
                }
            }
        }

        /// <summary>
        /// Handlers go to whichever control is active when add or remove runs, so subscribe after
        /// SetCapability. A handler added while no control is set is dropped, and one added before
        /// a switch stays attached to the earlier control.
        /// </summary>
        public event EventHandler CapValueChanged
        {
            add
            {
                if (_isSystemNew && newCapability!=null)
                {
                    newCapability.CapValueChanged += value;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.CapValueChanged += value;
                }
            }
            remove
            {
                if (_isSystemNew && newCapability!=null)
                {
                    newCapability.CapValueChanged -= value;
                    return;
                }
                if (oldCapability != null)
                {
                    oldCapability.CapValueChanged -= value;
                }
            }
        }

        /// <summary>
        /// SaveParameter, UpdateCapability and UpdateParameters share this dispatch: return when
        /// neither control exists, otherwise call the active one.
        /// </summary>
        public void SaveParameter()
        {
            if (newCapability == null && oldCapability == null)
            {
                return;
            }
            if (_isSystemNew && newCapability != null)
            {
                newCapability.SaveParameter();
            }
            else
            {
                if (oldCapability != null)
                    oldCapability.SaveParameter();
            }
        }

        public void UpdateCapability()
        {
            if (newCapability == null && oldCapability == null)
            {
                return;
            }
            if (_isSystemNew && newCapability != null)
            {
                newCapability.UpdateCapability();
            }
            else
            {
                if (oldCapability != null)
                    oldCapability.UpdateCapability();
            }
        }

        public void UpdateParameters()
        {
            if (newCapability == null && oldCapability == null)
            {
                return;
            }
            if (_isSystemNew && newCapability != null)
            {
                newCapability.UpdateParameters();
            }
            else
            {
                if (oldCapability != null)
                    oldCapability.UpdateParameters();
            }
        }
    }
}
