/*
 * Provides process-wide resource lookup. The static constructor parses the embedded CustomStyles
 * XAML once into a ResourceDictionary, and Load hands out entries by key and resource kind. Styles
 * come from that dictionary and images from an image dictionary that starts empty. Svg and unknown
 * kinds give null, or default(T) in the generic overload. The data grid column classes use this to
 * fetch their default header styles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Resources
{
#pragma warning disable CS0618 // 类型或成员已过时
    /// <summary>
    /// WPF资源文件全局类
    /// </summary>
    public static class NovaWpfResource
    {
        private static bool isInited = false;

        public static bool IsInited => isInited;

        private static ResourceDictionary resDictStyle;  // 定义全局统一样式的资源字典

        private static Dictionary<string, ImageSource> resImageSource;  // 图片资源字典

        static NovaWpfResource()
        {
            isInited = false;

            // Because this runs in the static constructor, the first access to any member parses
            // the styles. If parsing throws, the type fails to initialise and every later use
            // throws a TypeInitializationException.
            Init();
        }

        // 样式资源加载
        public static T Load<T>(string resourceKey,NovaWpfResourceTypes resourceTypes)
        {
            // Only Style is handled here, so images must be requested through the non-generic
            // Load.
            try
            {
                switch (resourceTypes)
                {
                    case NovaWpfResourceTypes.Style:
                        // A missing key makes the ResourceDictionary indexer return null, which
                        // becomes null for a reference type such as Style. An entry of another
                        // type throws InvalidCastException.
                        return (T)NovaWpfResource.resDictStyle[resourceKey];

                    default:
                        return default(T);
                }
            }
            catch(Exception err)
            {
                throw err;
            }
        }

        // 资源加载
        public static object Load(string resourceKey, NovaWpfResourceTypes resourceTypes)
        {
            try
            {
                switch (resourceTypes)
                {
                    case NovaWpfResourceTypes.Style:
                        return NovaWpfResource.resDictStyle[resourceKey];

                    case NovaWpfResourceTypes.Image:
                        // Nothing in this class adds images, so this finds only entries placed in
                        // resImageSource.
                        return FindImageSource(resourceKey);

                    case NovaWpfResourceTypes.Svg:
                        return null;

                    default:
                        return null;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private static ImageSource FindImageSource(string resKey)
        {
            NovaWpfResource.resImageSource.TryGetValue(resKey, out ImageSource imageSource);
            // TryGetValue leaves imageSource null for an unknown key, so callers receive null
            // rather than an exception.
            return imageSource;
        }

        private static void Init()
        {
            if (!isInited)
            {
                // The flag is set before parsing, so a failed parse is not attempted again.
                isInited = true;

                using (MemoryStream ms = new MemoryStream(Nova.SampleFrameWork.UI.Wpf.Properties.Resources.CustomStyles))
                {
                    // If the XAML root is not a ResourceDictionary, the as cast leaves
                    // resDictStyle null.
                    NovaWpfResource.resDictStyle = XamlReader.Load(ms) as ResourceDictionary;
                }

                NovaWpfResource.resImageSource = new Dictionary<string, ImageSource>();
            }
        }
    }
#pragma warning restore
}
