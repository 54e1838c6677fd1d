using RalsaTia.Common;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace RalsaTia.Core
{
    /// <summary>
    /// 修正量计算器工厂：名称为 Xxx 的计算器是已加载程序集中名为 XxxCalculator 且实现了 ICalculator 的类型
    /// </summary>
    internal class CalculatorsFactory : SingletonInternal<CalculatorsFactory>
    {
        private readonly ConcurrentDictionary<string, ICalculator> calculators = new ConcurrentDictionary<string, ICalculator>();

        public ICalculator GetCalculator(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            if (calculators.TryGetValue(name, out var calculator)) return calculator;

            string typeName = name + "Calculator";
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                catch (Exception) { continue; }
                var type = types.FirstOrDefault(t => t.Name == typeName && typeof(ICalculator).IsAssignableFrom(t)
                                                     && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
                if (type != null)
                {
                    calculator = (ICalculator)Activator.CreateInstance(type);
                    calculators.TryAdd(name, calculator);
                    return calculator;
                }
            }
            return null;
        }
    }
}
