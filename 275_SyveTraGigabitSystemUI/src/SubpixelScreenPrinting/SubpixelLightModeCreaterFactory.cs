/*
 * Lazily created singleton factory that hands out one shared subpixel light-mode implementation
 * per SubPixLightNum value. GetSubCreatorFactoryInstance builds the factory under double-checked
 * locking. GetSubpixelInstance looks the requested mode up in a static dictionary. On a miss, it
 * creates the six-, four- or three-point implementation and caches it. Later calls for the same
 * value return that same object.
 */
using System;
using System.Collections.Generic;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    /// <summary>
    /// 亚像素点打印类型选择工厂
    /// </summary>
    class SubpixelLightModeCreaterFactory
    {
        /// <summary>
        /// 抽象产品对象哈希表
        /// </summary>
        private static readonly Lazy<Dictionary<SubPixLightNum, SubLightModeBase>>
            _subpixelInterfaceImplPoll = new Lazy<Dictionary<SubPixLightNum, SubLightModeBase>>();

        /// <summary>
        /// 工厂对象
        /// </summary>
        private static volatile SubpixelLightModeCreaterFactory
            _subLightModeCreaterFactoryInstance = null;

        /// <summary>
        /// 锁
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// 获取自像素实现类对象
        /// </summary>
        /// <param name="subPixLight"></param>
        /// <returns></returns>
        internal SubLightModeBase
         GetSubpixelInstance(SubPixLightNum subPixLight)
        {
            // Stays null for values the switch does not handle.
            SubLightModeBase subLightModeBase = null;

            //如果字典中有该子像素类型，不需要做其他额外加载
            if (_subpixelInterfaceImplPoll.Value.ContainsKey(subPixLight))
            {
                subLightModeBase = _subpixelInterfaceImplPoll.Value[subPixLight];
            }

            //如果没有，通过工厂方法加载
            else
            {

                switch (subPixLight)
                {
                    case SubPixLightNum.enSix://6点混合

                        subLightModeBase = new SubSixLightModeImpl();
                        break;
                    case SubPixLightNum.enFour://四点混合
                        subLightModeBase = new SubFourLightModeImpl();
                        break;
                    case SubPixLightNum.enThree://三点混合
                        subLightModeBase = new SubThreeLightModeImpl();
                        break;
                    // Any other value leaves the result null, and that null is cached as well, so
                    // later requests for it keep returning null.
                    default:
                        break;
                }

                // Caches the result, so the next request for this value takes the lookup branch.
                _subpixelInterfaceImplPoll.Value.Add(subPixLight, subLightModeBase);
            }

            return subLightModeBase;
        }

        /// <summary>
        /// 私有构造，禁止外部创建对象
        /// </summary>
        private SubpixelLightModeCreaterFactory()
        { }

        /// <summary>
        /// 获取工厂类实例
        /// </summary>
        /// <returns></returns>
        public static SubpixelLightModeCreaterFactory GetSubCreatorFactoryInstance()
        {
            // The first check skips the lock once the instance exists. Volatile makes the assigned
            // reference visible to other threads.
            if (_subLightModeCreaterFactoryInstance == null)
            {
                lock (_locker)
                {
                    // Rechecked inside the lock, so two threads that both saw null create only one
                    // factory.
                    if (_subLightModeCreaterFactoryInstance == null)
                        _subLightModeCreaterFactoryInstance = new SubpixelLightModeCreaterFactory();
                }
            }
            return _subLightModeCreaterFactoryInstance;
        }
    }
}
