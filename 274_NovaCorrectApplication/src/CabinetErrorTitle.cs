/*
 * Holds three boolean switches, all true by default, exposed as plain get/set properties with no
 * further logic.
 */
namespace Nova.Correct.Application
{
    public class CabinetErrorTitle
    {
        /// <summary>
        /// Starts true, as do the other two flags, so a fresh instance has every switch on until a
        /// caller turns one off.
        /// </summary>
        private bool _modErrorTitle = true;

        private bool _modDiffErrorTitle = true;

        private bool _nMSEErrorTitile = true;

        public bool ModErrorTitle
        {
            get { return _modErrorTitle; }
            set { _modErrorTitle = value; }
        }

        public bool ModDiffErrorTitle
        {
            get { return _modDiffErrorTitle; }
            set { _modDiffErrorTitle = value; }
        }

        public bool NMSEErrorTitile
        {
            get { return _nMSEErrorTitile; }
            set { _nMSEErrorTitile = value; }
        }

    }
}
