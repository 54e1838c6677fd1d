namespace SyveTra.GigabitSystem.Common
{
    //配置清屏值的主卡从卡对象
   public class ClearViewValuePair
   {
       /// <summary>
       /// 主发
       /// </summary>
       public int MasterValue;

       /// <summary>
       /// 从发
       /// </summary>
       public int SlaveValue;
   }
}
