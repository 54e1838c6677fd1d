using System;

namespace Nova.Correct.Application
{
   public class CurrentStepStartEventArgs:EventArgs
    {
       /// <summary>
       /// 验收校正类型
       /// </summary>
       private StepsType _stepType;

       /// <summary>
       /// 验收校正类型
       /// </summary>
       public StepsType StepType
       {
           get { return _stepType; }
       }

       /// <summary>
       /// 验收校正开始步骤
       /// </summary>
       /// <param name="stepType">验收校正类型</param>
       public CurrentStepStartEventArgs(StepsType stepType)
       {
           // The step type is read-only once the object is built.
           _stepType = stepType;
       }
    }
}
