/*
 * Defines an empty Action base and a subclass holding red, green and blue integer values, each
 * starting at zero.
 */
namespace Nova.Correction.UI
{
    class Action
    {
        public Action()
        {
        }
    }
   class UCIntensityAction:Action 
    {
       public int RedIAction= 0 ;
       public int GreenIAction = 0;
       public int BlueIAction=0;
       public UCIntensityAction()
       {
            
       }
       /// <summary>
       /// Copies the three ints into a new instance, so later changes to either object never affect
       /// the other.
       /// </summary>
       public UCIntensityAction Clone() {
            UCIntensityAction clone = new UCIntensityAction();
            clone.RedIAction = this.RedIAction;
            clone.GreenIAction = this.GreenIAction;
            clone.BlueIAction = this.BlueIAction;
            return clone;
       }

    }
}
