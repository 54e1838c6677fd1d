/*
 * Loads assemblies from a directory by file-name prefix and lists the namespaces declared in an
 * assembly.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Nova.SampleFrameWork.Utilities
{
    public static class AssemblyUtils
    {
        /// <summary>
        /// 装载目录下所有匹配的Assemblies
        /// </summary>
        /// <param name="path">path to look for file, eg. .\plugins</param>
        /// <param name="nameStrategy">namespace to match, eg. Nova.*.</param>
        public static List<Assembly> LoadAll(string path, string nameStrategy)
        {
            // A prefix such as Nova.Common becomes the pattern Nova.Common.*, and an empty prefix
            // matches every file. Only the top directory is searched for .dll and .exe files, and
            // any file that fails to load is skipped silently.
            List<Assembly> asms = new List<Assembly>();
            // nameStrategy need to be like Nova.Common
            if (string.IsNullOrEmpty(nameStrategy))
                nameStrategy = "*";
            else
                nameStrategy += ".*";

            string[] dllFiles = Directory.GetFiles(path, nameStrategy + ".dll", SearchOption.TopDirectoryOnly);
            string[] pathFiles = Directory.GetFiles(path, nameStrategy + ".exe", SearchOption.TopDirectoryOnly);

            foreach (string file in dllFiles.Concat(pathFiles))
            {
                try
                {
                    Assembly asm = Assembly.LoadFile(file);
                    asms.Add(asm);
                }
                catch { }
            }

            return asms;
        }

        public static List<string> GetAssemblyNamespaceList(Assembly asm)
        {
            // Types in the global namespace report null, which is dropped below. Exceptions from
            // GetTypes are not caught here.
            var namespaces = asm.GetTypes().Select(t => t.Namespace).Distinct();//反射获取指定程序集内所有命名空间
            List<string> ls = new List<string>();
            foreach (var sp in namespaces)
            {
                if (sp != null)
                {
                    ls.Add(sp);
                }
            }
            return ls;
        }


    }
}
