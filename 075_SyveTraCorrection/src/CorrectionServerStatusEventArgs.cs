namespace SyveTra.Correction
{
    #region 服务端状态事件
    #region 开始监听事件

    

    #endregion

    #region 开始侦听失败事件
    

   
    #endregion

    #region 连接建立事件

    
  

    #endregion 连接建立事件结束

    #region 连接断开事件

    

    #endregion 连接断开 事件结束
    #endregion
}
