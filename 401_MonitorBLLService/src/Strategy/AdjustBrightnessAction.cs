/*
 * Turns a strategy's brightness parameters into an alarm brightness range for the configured
 * screen address. It passes that range to the smart-brightness hardware operator resolved from the
 * IoC container.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Smart;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Strategy
{
    class AdjustBrightnessAction:StrategyActionExecute
    {

        ISmartBrightHWOperate _brightOperate = null;

        public AdjustBrightnessAction(StrategyActionConfig config)
            : base(StrategyActionType.AdjustBrightness, config)
        { 
            _brightOperate = Ioc.Ioc.Get<ISmartBrightHWOperate>();
        }

        public override bool ActionExecute()
        {
            StrategyAction action = this.Config.DoAction;
            List<StrategyActionParameter> ps = action.Parameters;

          var target=this.Config.Address;

            // The defaults cover the full range; each parameter can narrow one or both bounds, and
            // later parameters override earlier ones. Example: Greater 80 then Less 20 gives max
            // 80 and min 20; a lone Equal 50 gives 50 for both.
            float maxbr=100, minbr=0;
            foreach (StrategyActionParameter item in ps)
            {
                AdjustBrightnessParameter br = item as AdjustBrightnessParameter;
                if (br.Op == Monitor.Rule.Operator.Greater || br.Op == Monitor.Rule.Operator.GreaterThan)
                {
                    maxbr = br.BrightneeValue;
                }
                else if (br.Op == Monitor.Rule.Operator.Less || br.Op == Monitor.Rule.Operator.LessThan)
                {
                    minbr = br.BrightneeValue;
                }
                else if (br.Op == Monitor.Rule.Operator.Equal)
                {
                    minbr = br.BrightneeValue;
                    maxbr = br.BrightneeValue;
                }
            }
            _brightOperate.SetAlarmBrightRange(target,maxbr,minbr);
            // The return value comes from the base implementation, which returns false.
            return base.ActionExecute();
        }
    }
}
