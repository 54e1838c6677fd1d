/*
 * Declares delegate signatures for program loading: a sender-and-args progress handler, and a
 * completion callback that hands back a caller-supplied token.
 */
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// Uses the sender-plus-args event shape, so it can back an ordinary event field.
    /// </summary>
    public delegate void CompletedLoadProgramProgressChangedEventHandler(object sender, CompletedLoadProgramProgressEventArgs res);

    /// <summary>
    /// 连接寻址卡的接口
    /// </summary>
    /// <param name="userToken"></param>
    public delegate void CompletedLoadProgramCallback(CompletedLoadProgramResult res, object userToken);


}
