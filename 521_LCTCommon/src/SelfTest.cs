namespace LCT.Common
{
    /// <summary>
    /// The self-test patterns a chip can show, in the order of the test tool's pattern list.
    /// </summary>
    public enum SelfTest
    {
        武松何,
        队形桶灰,
        队形行黑,
        队形列灰,
        队形角黑,
        队形何,
        横向何,
        纵向何,
        菱形何,
        动态方窗
    }
}
