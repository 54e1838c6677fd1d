/*
 * Stores one on/off mode and three byte-sized tuning values for a driver chip, and each setter
 * raises a change notification. The values are copied between instances through CopyTo. Clone
 * fills a fresh instance through CopyTo, so any new property needs a line there or clones fall
 * back to its default.
 */
using System;

using System.Collections.Generic;


using System.Xml.Serialization;



namespace SyveTra.GigabitSystem.Common

{
    public class ChipMY9862ExtendProperty : ChipBaseExtendPropey

    {

        /// <summary>
        /// The mode is off by default. The three byte fields have no initializer, so they start at
        /// 0.
        /// </summary>
        private bool _CompensationMode = false;

        private byte _LowAshImprovement;
        private byte _firstSweepCompensation ;
        private byte _eliminateGhostingSet;

        /// <summary>
        /// Each setter stores the value first and then notifies under the property's own name, so a
        /// listener that reads the property sees the new value. The notification fires even when
        /// the value has not changed.
        /// </summary>
        public bool CompensationMode

        {

            get { return _CompensationMode; }

            set

            {

                _CompensationMode = value;

                NotifyPropertyChanged("CompensationMode");

            }

        }

        public byte LowAshImprovement

        {

            get { return _LowAshImprovement; }

            set

            {

                _LowAshImprovement = value;

                NotifyPropertyChanged("LowAshImprovement");

            }

        }

        public byte FirstSweepCompensation

        {

            get { return _firstSweepCompensation; }

            set

            {

                _firstSweepCompensation = value;

                NotifyPropertyChanged("FirstSweepCompensation");

            }

        }

        public byte EliminateGhostingSet

        {

            get { return _eliminateGhostingSet; }

            set

            {

                _eliminateGhostingSet = value;

                NotifyPropertyChanged("EliminateGhostingSet");

            }

        }



        /// <summary>
        /// Null, or a different type, gives false and writes nothing. Otherwise the four properties
        /// are set on the target, each raising its own notification there. Only the members
        /// declared in this class are copied.
        /// </summary>
        public override bool CopyTo(object obj)

        {

            if (obj == null)

            {

                return false;

            }

            if (!(obj is ChipMY9862ExtendProperty))

            {

                return false;

            }



            ChipMY9862ExtendProperty extendObj = obj as ChipMY9862ExtendProperty;

            extendObj.CompensationMode = this.CompensationMode;

            extendObj.LowAshImprovement = this.LowAshImprovement;

            extendObj.EliminateGhostingSet = this.EliminateGhostingSet;

            extendObj.FirstSweepCompensation = this.FirstSweepCompensation;

            return true;

        }



        /// <summary>
        /// A new instance always passes CopyTo's checks, so the result is a populated copy.
        /// </summary>
        public override object Clone()

        {

            ChipMY9862ExtendProperty extendObj = new ChipMY9862ExtendProperty();

            if (this.CopyTo(extendObj))

            {

                return extendObj;

            }

            else

            {

                return null;

            }

        }

    }

}
