namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// SelectedGunData class
    /// </summary>
    public class SelectedGunData
    {
        /// <summary>
        /// A plain class with no Serializable attribute. It is only reached through the XmlIgnore
        /// GunData property, so it is never saved with the batch data.
        /// </summary>
        private string _gunType;
        private bool _isChange;
        private double _cprecision;

        /// <summary>
        /// Gets and sets gun type.
        /// </summary>
        public string GunType
        {
            get { return _gunType; }
            set { _gunType = value; }
        }

        /// <summary>
        /// Gets and sets whether gun type has changed.
        /// </summary>
        public bool IsChange
        {
            get { return _isChange; }
            set { _isChange = value; }
        }

        /// <summary>
        /// Only stores the value. This class applies no range check or rounding to it.
        /// </summary>
        public double Cprecision
        {
            get { return _cprecision; }
            set { _cprecision = value; }
        }
    }
}
