/*
 * Runs a power-management strategy by collecting on/off operations for function-card power outputs
 * and applying them one by one on a background task. Reboot entries are skipped, and the method
 * returns without waiting for the hardware calls to finish.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Monitor.BLL.Service.Strategy
{
    class PowerManagementAction:StrategyActionExecute
    {

        public PowerManagementAction(StrategyActionConfig config)
                   : base(StrategyActionType.PowerManagement, config)
        { 
        
        }
        public override bool ActionExecute()
        {
            StrategyAction action=this.Config.DoAction;
            List<StrategyActionParameter> list = action.Parameters;
            List<Tuple<FunctionCardLoction, int, PowerOperate>> oplist = new List<Tuple<FunctionCardLoction, int, PowerOperate>>();
            foreach (StrategyActionParameter item in list)
            {
                PowerManagerParameter param = item as PowerManagerParameter;
                // Parameters that are not PowerManagerParameter, or that have no items, contribute
                // nothing.
                if(param!=null && param.PowerItems!=null && param.PowerItems.Count>0){
                   foreach (PowerManagerItem power in param.PowerItems)
                   {
                       int index = power.PowerIndex;
                       FunctionCardLoction lc = power.Loction;
                       if (power.OperatorType == PowerManagerOperatorType.Reboot)
                           continue;
                       // Any type other than On (Reboot is excluded above) is sent as Off.
                       oplist.Add(new Tuple<FunctionCardLoction, int, PowerOperate>(lc, index, power.OperatorType == PowerManagerOperatorType.On?PowerOperate.On:PowerOperate.Off));

                   }
                }
            }

            if (oplist != null && oplist.Count > 0)
            {
                // Runs detached, so DoAction's try/catch does not see exceptions raised in here.
                // The one-second pause spaces out the calls, so three operations take about three
                // seconds.
                Task.Run(() =>
                    {
                        OtherHWService ser = new OtherHWService();
                        foreach (var item in oplist)
                        {
                            ser.SetFunctionPowerCtrl(item.Item1, item.Item2, item.Item3);
                            System.Threading.Thread.Sleep(1000);
                        }

                      
                    });
            }
            bool re = base.ActionExecute();
            return re;
        }

        /// <summary>
        /// Parses an address like COM3-1-2-3-4 into Com COM3, sender 1, port 2, function 3 and
        /// power index 4. With only four parts the index stays 0; fewer parts or non-numeric fields
        /// throw.
        /// </summary>
        private FunctionCardLoction GetFunctionLocation(string address,out int powerindex)
        {
            powerindex = 0;
            string [] inr = address.Split('-');
            if (inr.Length >= 5)
            {
                powerindex = int.Parse(inr[4]);
            }
            return new FunctionCardLoction
            {
                Com = inr[0],
                SenderIndex = byte.Parse(inr[1]),
                PortIndex = byte.Parse(inr[2]),
                FunctionIndex = byte.Parse(inr[3])
            };
        }
    }
}
