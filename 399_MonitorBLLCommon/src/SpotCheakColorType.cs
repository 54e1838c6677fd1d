namespace Monitor.BLL.Common
{
    public enum SpotCheakColorType : int
    {
       /// <summary>
       /// The values are powers of two, so they can be combined as bit flags, e.g. RedA plus Green
       /// is 5.
       /// </summary>
       OK =0,
       RedA = 1,  //红A灯
       RedB = 2,  //红B灯
       Green = 4, //绿灯
       Blue = 8  //蓝灯

    }
}
