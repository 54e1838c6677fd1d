using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 作用于两个对象之间的动作
    /// </summary>
    /// <param name="obj1">第一个对象</param>
    /// <param name="obj2">第二个对象</param>
    public delegate void BetweenObjectsAction(Object obj1, Object obj2);
}
