/*
 * Throws an exception of the configurable ExceptionType when a parameter is null, appending the
 * name to the message when one is given.
 */
using System;

namespace Nova.SampleFrameWork.Utilities
{
    public static class ParameterChecker
    {
        public static Type ExceptionType = typeof(Exception);

        public static void Check(object parameter)
        {
            Check(null, parameter);
        }

        public static void Check(string name, object parameter)
        {
            if (parameter == null)
            {
                string msg = "参数不能为空";
                if (!string.IsNullOrEmpty(name))
                    msg += "：" + name;
                // ExceptionType needs a public constructor that takes one string; otherwise
                // CreateInstance fails instead of throwing the intended exception.
                Exception ex = (Exception)Activator.CreateInstance(ExceptionType, msg);
                throw ex;
            }
        }
    }
}
