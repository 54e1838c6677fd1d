/*
 * Base class for strategy actions: subclasses override ActionExecute, callers run them through
 * DoAction, and CreateActionExecute picks the subclass from the configured action type.
 */
using Monitor.BLL.Common;
using System;
using System.Diagnostics;

namespace Monitor.BLL.Service.Strategy
{
    /// <summary>
    /// 策略执行基类
    /// </summary>
    class StrategyActionExecute
    {
      
        StrategyActionConfig _config = null;

        public StrategyActionConfig Config
        {
            get { return _config; }
        }
        public StrategyActionType ActionType { get; private set; }
        public StrategyActionExecute(StrategyActionType actionType,StrategyActionConfig config)
        {
            _config = config;
            ActionType = actionType;
        }

        /// <summary>
        /// Exceptions thrown synchronously by ActionExecute are logged through DoException and
        /// reported as false, so callers never see them.
        /// </summary>
        public bool DoAction()
        {
            try
            {
                return ActionExecute();
            }
            catch (Exception ex)
            {
                DoException(ex);
                return false;
            }
        }

       

        public virtual bool ActionExecute()
        {
            return false;
        }

        public virtual void DoException(Exception  ex)
        {
            // Debug.WriteLine output is only produced in builds with DEBUG defined; subclasses can
            // override this method to handle errors differently.
            Debug.WriteLine(ex.Message+" "+ex.StackTrace);
        }

        /// <summary>
        /// Action types other than AdjustBrightness and PowerManagement give null, and a null
        /// config or DoAction throws.
        /// </summary>
        public static StrategyActionExecute CreateActionExecute(StrategyActionConfig config)
        {
            if (config.DoAction.ActionType == StrategyActionType.AdjustBrightness)
            {

                return new AdjustBrightnessAction(config);
            }
            else if (config.DoAction.ActionType == StrategyActionType.PowerManagement)
            {
                return new PowerManagementAction(config);
            }
            return null; 
        } 
    }

    class StrategyActionConfig
    {
        public ScreenAddress Address { get; set; }

        public StrategyAction DoAction { get; set; }
    }
}
