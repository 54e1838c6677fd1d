/*
 * Holds the enabled and checked states for scaling, full scaling, joint, input cut, joint cut and
 * output options. Setting the scaling, full-scaling, joint and joint-checked flags cascades into
 * the other flags through their property setters, so the order of assignments inside a setter
 * decides the final state. Setters run the cascade even when the value does not change.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class UIControlInfo
    {
        private bool _isScalingEnable = false;
        public bool IsScalingEnable
        {
            get { return _isScalingEnable; }
            set { _isScalingEnable = value; }
        }
        private bool _isScalingChecked = false;
        public bool IsScalingChecked
        {
            get { return _isScalingChecked; }
            set
            {
                // When cleared, the full-scaling check is cleared first. That re-enables output,
                // scaling and input cut, and the next two lines then disable full scaling and
                // input cut again. The result is: output enabled, scaling enabled, input cut
                // disabled.
                _isScalingChecked = value;
                if (value == true)
                {
                    IsFullScalingEnable = true;
                    IsInputCutEnable = true;
                }
                else
                {
                    IsFullScalingChecked = false;
                    IsFullScalingEnable = false;
                    IsInputCutEnable = false;
                }
            }
        }
        private bool _isFullScalingEnable = false;
        public bool IsFullScalingEnable
        {
            get { return _isFullScalingEnable; }
            set { _isFullScalingEnable = value; }
        }

        private bool _isFullScalingChecked = false;
        public bool IsFullScalingChecked
        {
            get { return _isFullScalingChecked; }
            set
            {
                _isFullScalingChecked = value;
                // Checking full scaling disables output, scaling and input cut. Unchecking enables
                // all three again, whatever the other flags hold.
                if (_isFullScalingChecked)
                {
                    IsOutputEnable = false;
                    IsScalingEnable = false;
                    IsInputCutEnable = false;
                }
                else
                {
                    IsOutputEnable = true;
                    IsScalingEnable = true;
                    IsInputCutEnable = true;
                }
            }
        }
        private bool _isJointEnable = false;
        public bool IsJointEnable
        {
            get { return _isJointEnable; }
            set
            {
                _isJointEnable = value;
                // Only true triggers changes, disabling full scaling, scaling and input cut.
                // Setting false leaves the other flags as they are.
                if (value)
                {
                    IsFullScalingEnable = false;
                    IsScalingEnable = false;
                    IsInputCutEnable = false;
                }
            }
        }
        private bool _isJointChecked = false;
        public bool IsJointChecked
        {
            get { return _isJointChecked; }
            set
            {
                _isJointChecked = value;
                if (value == true)
                {
                    // The nested setters first enable output, scaling, full scaling and input cut,
                    // and the lines below then override most of them. The final state is: output
                    // enabled, scaling checked but disabled, full scaling disabled, input cut
                    // disabled, joint cut enabled.
                    IsFullScalingChecked = false;
                    IsScalingChecked = true;

                    IsFullScalingEnable = false;
                    IsScalingEnable = false;
                    IsJointCutEnable = true;
                    IsInputCutEnable = false;
                }
                else
                {
                    // Unchecking joint re-enables scaling. Full scaling and input cut come back
                    // only if scaling is still checked, and joint cut is always disabled.
                    IsScalingEnable = true;
                    if (IsScalingChecked)
                    {
                        IsFullScalingEnable = true;
                        IsInputCutEnable = true;
                    }
                    IsJointCutEnable = false;
                }
            }
        }
        private bool _isJointCutEnable = false;
        public bool IsJointCutEnable
        {
            get { return _isJointCutEnable; }
            set { _isJointCutEnable = value; }
        }
        private bool _isInputCutEnable;
        public bool IsInputCutEnable
        {
            get { return _isInputCutEnable; }
            set { _isInputCutEnable = value; }
        }
        /// <summary>
        /// 输出与开窗勾选框
        /// </summary>
        private bool _isOutputEnable;
        public bool IsOutputEnable
        {
            get { return _isOutputEnable; }
            set { _isOutputEnable = value; }
        }
    }
}
