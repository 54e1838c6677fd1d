namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> DVI连接状态返回结果数据类 </summary>
    public class DVIConnectResEventArgs
    {
        /// <summary>
        /// Not derived from CorrectionEventArgs, so no reply package travels with it; the only
        /// constructor always overwrites this Unknow default.
        /// </summary>
        private DVIConnectRes _dviConnRes = DVIConnectRes.Unknow;

        /// <summary> Initializes a new instance of the <see cref="DVIConnectResEventArgs" /> class. </summary>
        /// <param name="dviConnRes">The dvi conn res.</param>
        public DVIConnectResEventArgs(DVIConnectRes dviConnRes)
        {
            this._dviConnRes = dviConnRes;
        }

        /// <summary> Gets or sets the dvi conn res. </summary>
        /// <value> The dvi conn res. </value>
        public DVIConnectRes DVIConnRes
        {
            get { return _dviConnRes; }
            set { _dviConnRes = value; }
        }
    }
}
