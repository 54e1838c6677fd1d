/*
 * Fixed values 0 to 3: None, Everyday, Weekly and Mouthly email timing.
 */
namespace Monitor.BLL.Common
{
    public enum EmailTimeModel
    {
        None=0,
        Everyday=1,
        Weekly=2,
        Mouthly=3
    }
}
