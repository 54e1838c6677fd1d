namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class GetControllerVersionEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// The controller version
        /// </summary>
        private string _controllerVersion = "";
        /// <summary>
        /// Gets or sets the controller version.
        /// </summary>
        /// <value>The controller version.</value>
        public string ControllerVersion
        {
            // The field starts as an empty string, not null. The setter still accepts null, so
            // readers should not assume a non-null value.
            get { return _controllerVersion; }
            set { _controllerVersion = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetControllerVersionEventArgs"/> class.
        /// </summary>
        public GetControllerVersionEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }
}
