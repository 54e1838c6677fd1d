/*
 * Forwards capability calls to one of two user-control interfaces, either the NewChip version or
 * the older UI version, whichever was last passed to SetCapability. SetCapability sets a flag, and
 * every other member branches on that flag to reach the matching control. SetCapability must run
 * before any other member. Until it runs, the flag is false and the old-control reference is
 * unset.
 */
namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Runtime.CompilerServices;

    public class CapabilityInterfaceDecorate
    {
        /// <summary>
        /// True after SetCapability receives a NewChip control. Members read the new-side
        /// references when true and the old-side reference when false.
        /// </summary>
        private bool _isSystemNew;
        private NewChip.ICapabilityUserControl newCapability;
        /// <summary>
        /// Scan board capability taken from the chip decorator when a NewChip control is set. MinOE
        /// reads it on the new path.
        /// </summary>
        private IScanBoardNewCapability newScanBdCapability;
        /// <summary>
        /// SetCapability never clears this or the new-side references, so a control set earlier
        /// stays stored after a switch.
        /// </summary>
        private ICapabilityUserControl oldCapability;

        /// <summary>
        /// Handlers attach to whichever control is active at the time. If SetCapability switches
        /// later, a remove still detaches the handler from every control stored so far.
        /// </summary>
        public event EventHandler CapValueChanged
        {
            add
            {
                if (this._isSystemNew)
                {
                    this.newCapability.CapValueChanged += value;
                }
                else
                {
                    this.oldCapability.CapValueChanged += value;
                }
            }
            remove
            {
                // Either reference may never have been set, so each one is checked before
                // detaching.
                if (this.newCapability != null)
                {
                    this.newCapability.CapValueChanged -= value;
                }
                if (this.oldCapability != null)
                {
                    this.oldCapability.CapValueChanged -= value;
                }
            }
        }

        /// <summary>
        /// Returns the active control as an object, so callers must cast it to the interface they
        /// expect.
        /// </summary>
        public object GetCapability()
        {
            if (this._isSystemNew)
            {
                return this.newCapability;
            }
            return this.oldCapability;
        }

        public void SaveParameter()
        {
            if (this._isSystemNew)
            {
                this.newCapability.SaveParameter();
            }
            else
            {
                this.oldCapability.SaveParameter();
            }
        }

        /// <summary>
        /// A NewChip control takes the new path. Anything else is cast with "as" to the old
        /// interface, so an object of neither type stores null while the flag still becomes false.
        /// The chip decorator is read only on the new path.
        /// </summary>
        public void SetCapability(object obj, ScanBoardUIChipDecortate chipDecortate)
        {
            if (obj is NewChip.ICapabilityUserControl)
            {
                this.newCapability = obj as NewChip.ICapabilityUserControl;
                // The decorator's scan board capability is captured now, so later changes to the
                // decorator do not reach MinOE.
                this.newScanBdCapability = chipDecortate.ScanBoardCapability;
                this._isSystemNew = true;
            }
            else
            {
                this.oldCapability = obj as UI.ICapabilityUserControl;
                this._isSystemNew = false;
            }
        }

        public void UpdateCapability()
        {
            if (this._isSystemNew)
            {
                this.newCapability.UpdateCapability();
            }
            else
            {
                this.oldCapability.UpdateCapability();
            }
        }

        public void UpdateParameters()
        {
            if (this._isSystemNew)
            {
                this.newCapability.UpdateParameters();
            }
            else
            {
                this.oldCapability.UpdateParameters();
            }
        }

        /// <summary>
        /// The new path reads the value captured from the decorator in SetCapability. The old path
        /// reads it through the old control's own scan board capability.
        /// </summary>
        public int MinOE
        {
            get
            {
                if (this._isSystemNew)
                {
                    return this.newScanBdCapability.MinimumOE;
                }
                return this.oldCapability.ScanBdCapability.MinimumOE;
            }
        }

        /// <summary>
        /// Write-only. The two controls use different clock-and-phase types.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                if (this._isSystemNew)
                {
                    // Copies the five fields one by one into the NewChip type. A field added to
                    // either type is not carried over unless it is added here.
                    NewChip.ClockAndPhaseValue newUIClkPhase = new NewChip.ClockAndPhaseValue()
                    {
                        Clock = value.Clock,
                        MaxInFourPhase = value.MaxInFourPhase,
                        MaxInTwoPhase = value.MaxInTwoPhase,
                        MinInFourPhase = value.MinInFourPhase,
                        MinInTwoPhase = value.MinInTwoPhase
                    };
                    this.newCapability.ClkAndPhase = newUIClkPhase;
                }
                else
                {
                    this.oldCapability.ClkAndPhase = value;
                }
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                if (this._isSystemNew)
                {
                    return this.newCapability.IsParametersValidate;
                }
                return this.oldCapability.IsParametersValidate;
            }
        }

        public bool IsUseDSignal
        {
            get
            {
                if (this._isSystemNew)
                {
                    return this.newCapability.IsUseDSignal;
                }
                return this.oldCapability.IsUseDSignal;
            }
            set
            {
                if (this._isSystemNew)
                {
                    this.newCapability.IsUseDSignal = value;
                }
                else
                {
                    this.oldCapability.IsUseDSignal = value;
                }
            }
        }

        public Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                if (this._isSystemNew)
                {
                    this.newCapability.ScanBdProperty = value;
                }
                else
                {
                    this.oldCapability.ScanBdProperty = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other members, the new path skips assignment when no NewChip control is
        /// stored.
        /// </summary>
        public Common.SenderProperty SenderProperty
        {
            set
            {
                // Any exception from either setter is caught and discarded, so the caller gets no
                // sign that the assignment did not happen.
                try
                {
                    if (this._isSystemNew)
                    {
                        if (this.newCapability != null)
                        {
                            this.newCapability.SenderProperty = value;
                        }
                    }
                    else
                    {
                        this.oldCapability.SenderProperty = value;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
