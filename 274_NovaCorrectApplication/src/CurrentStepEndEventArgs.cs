using System;

namespace Nova.Correct.Application
{
   public class CurrentStepEndEventArgs:EventArgs
    {
       /// <summary>
       /// 错误类型
       /// </summary>
       private uint _errType;

       /// <summary>
       /// 错误类型
       /// </summary>
        public uint ErrType
       {
           get { return _errType; }
       }

       //验收校正类型
       private StepsType _stepType;

       /// <summary>
       /// 验收校正类型
       /// </summary>
       public StepsType StepType
       {
           get { return _stepType; }
       }
       /// <summary>
       ///验收校正步骤停止
       /// </summary>
       /// <param name="stepType">验收校正类型</param>
       /// <param name="errType">错误类型</param>
       public CurrentStepEndEventArgs(StepsType stepType, uint errType)
       {
           // Neither value can be changed after construction.
           _stepType = stepType;
           _errType = errType;
       }
    }
}
