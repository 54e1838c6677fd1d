using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Monitor.Ioc
{
    /// <summary>
    /// IOC容器 of the monitoring program. Nothing registers services: a class is made on its first
    /// request and kept, so every caller shares one instance of it (the screen, sender and config
    /// services hold the state the others read). An interface or abstract class resolves to the
    /// class that implements it in its own assembly or the program's Monitor.* assemblies (those
    /// loaded, else the Monitor.*.dll beside the program); where several do, the one whose name does not start with "Test" (the
    /// test doubles TestDBService, TestSmartBrightAccesser). A class is built through its
    /// constructor with the most parameters that the container can all resolve itself.
    /// </summary>
    public class Ioc : IIoc
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The one instance of each class that has been made, keyed by the class.
        /// </summary>
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        /// <summary>
        /// The instance of T; with constructor arguments (non-null, not empty) a new instance
        /// built from them and not kept.
        /// </summary>
        public static T Get<T>(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                return (T)Activator.CreateInstance(FindImplementation(typeof(T)), args);
            }
            return (T)Get(typeof(T));
        }

        /// <summary>
        /// The instance of the type; null when no class implements it or none can be built.
        /// </summary>
        public static object Get(Type type)
        {
            lock (_lock)
            {
                return Resolve(type, new HashSet<Type>());
            }
        }

        public T GetInstance<T>()
        {
            return Get<T>();
        }

        private static object Resolve(Type type, HashSet<Type> building)
        {
            Type impl = FindImplementation(type);
            if (impl == null)
            {
                return null;
            }
            object instance;
            if (_instances.TryGetValue(impl, out instance))
            {
                return instance;
            }
            // A class that needs itself (through its parameters) cannot be built.
            if (!building.Add(impl))
            {
                return null;
            }
            try
            {
                foreach (ConstructorInfo ctor in impl.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
                {
                    ParameterInfo[] parameters = ctor.GetParameters();
                    object[] values = new object[parameters.Length];
                    bool resolved = true;
                    for (int i = 0; i < parameters.Length && resolved; i++)
                    {
                        Type p = parameters[i].ParameterType;
                        values[i] = IsService(p) ? Resolve(p, building) : null;
                        resolved = values[i] != null;
                    }
                    if (resolved)
                    {
                        instance = ctor.Invoke(values);
                        _instances[impl] = instance;
                        return instance;
                    }
                }
                return null;
            }
            finally
            {
                building.Remove(impl);
            }
        }

        /// <summary>
        /// Parameters the container resolves: classes and interfaces, not values, strings or delegates.
        /// </summary>
        private static bool IsService(Type type)
        {
            return !type.IsValueType && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type)
                && !type.IsArray && !type.IsGenericParameter;
        }

        private static Type FindImplementation(Type type)
        {
            if (!type.IsInterface && !type.IsAbstract)
            {
                return type;
            }
            List<Type> found = FindImplementations(type, AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == type.Assembly || a.GetName().Name.StartsWith("Monitor.", StringComparison.Ordinal)));
            if (found.Count == 0)
            {
                found = FindImplementations(type, LoadProgramAssemblies());
            }
            return found.OrderBy(t => t.Name.StartsWith("Test", StringComparison.Ordinal) ? 1 : 0).FirstOrDefault();
        }

        private static List<Type> FindImplementations(Type type, IEnumerable<Assembly> assemblies)
        {
            List<Type> found = new List<Type>();
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    try
                    {
                        if (t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && type.IsAssignableFrom(t))
                        {
                            found.Add(t);
                        }
                    }
                    catch (Exception)
                    {
                        // A type whose own dependencies cannot load here (a WPF view under Mono) is no candidate.
                    }
                }
            }
            return found;
        }

        private static IEnumerable<Assembly> LoadProgramAssemblies()
        {
            List<Assembly> assemblies = new List<Assembly>();
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Monitor.*.dll"))
            {
                try
                {
                    assemblies.Add(Assembly.LoadFrom(file));
                }
                catch (Exception)
                {
                    // A file that is no loadable assembly is skipped.
                }
            }
            return assemblies;
        }
    }
}
