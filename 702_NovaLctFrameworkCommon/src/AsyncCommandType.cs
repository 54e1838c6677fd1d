namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 异步命令的执行方式 (written for the build: the tree does not hold this enum; only the names
    /// its callers use): how Global.AsyncCommandTemplateMethod runs a command.
    /// </summary>
    public enum AsyncCommandType
    {
        /// <summary>
        /// 在工作线程上执行, 期间显示等待窗体
        /// </summary>
        WithWaitForm = 0,
        WaitingAnimation = WithWaitForm,
        // Name the DP3368 extend page (121) uses: a command run the usual way, behind the wait form.
        Normal = WithWaitForm,
        // Name the DP3365S extend page (129) and the ICND3065 page (195) use: the functions run one after another, behind the wait form.
        Serial = WithWaitForm,
        // Name the CFD555B extend page (134) uses: the page waits for the result behind the wait form.
        WaitResult = WithWaitForm,
        // Name the LD1074 extend page (243) uses: the command runs without the wait form; no code in the tree (numbered apart, 0x2900 block).
        SilentlyInvoke = 0x2900,
        // Name the DP3153 extend page (088) uses for its special-register send, behind the wait form.
        SpecialReadOrWrite = WithWaitForm,
        // Name the MBI5762 extend page (227) uses: the command runs behind the wait form.
        ShowWaitingForm = WithWaitForm,
        // Name the SM16380SH page (289) uses for a plain command with the wait form.
        CommonCommand = WithWaitForm,
        // Name the DP3369S extend page (372) uses for its TCP write commands (shown with the wait form).
        TCP_Write_CMD = WithWaitForm,
        // Name the ICND2270 extend page (090) uses for its register send, behind the wait form.
        SIMPLY = WithWaitForm,
        // Name the SM16318 page (312) uses.
        Async = WithWaitForm,
        // Name the CFD465A extend page (317) uses: a group of functions run one after another, behind the wait form.
        Group = WithWaitForm,
        // Name the ICND1065S extend page (368) uses for its register send, behind the wait form.
        SendCommand = WithWaitForm,
        // Name the DP3265 extend page (074) uses: its gain and bad-point functions run behind the wait form.
        FuncCommand = WithWaitForm,
        // Name the SM16169SH extend page (296) uses for its sends, behind the wait form.
        CommunicationCommand = WithWaitForm,
        // Name the ICN2260mini extend page (261) uses for its sends, behind the wait form.
        CommonTemplate = WithWaitForm,
        // Name the ICND3069 extend page (329) uses: its send runs behind the wait form.
        WaitingForm = WithWaitForm,
        // Name the DP5125H extend page (069) uses.
        CommandTemplate = WithWaitForm,
    }
}
