namespace SyveTra.Correction
{
    using System.Collections.Generic;
    using SyveTra.CorrectionProtocol;

    /// <summary> 查询可用显示器名称事件参数类 </summary>
    public class GetDisplayCountNewEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Stays null until assigned, unlike an empty list, so check before iterating; the setter
        /// stores the caller's list by reference.
        /// </summary>
        private List<string> _displayList = null;

        /// <summary> Gets or sets the display list. </summary>
        /// <value> The display list. </value>
        public List<string> DisplayList
        {
            get { return _displayList; }
            set { _displayList = value; }
        }

        /// <summary> Initializes a new instance of the <see cref="GetDisplayCountNewEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public GetDisplayCountNewEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
