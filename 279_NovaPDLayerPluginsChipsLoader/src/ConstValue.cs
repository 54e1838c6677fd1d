/*
 * Holds shared path and suffix settings: the chip library folder under the current directory, the
 * .js and .nrf suffixes that pair chip files, and CommonData paths built on
 * ApplicationConstants.PROGRAM_FATH.
 */
using Nova.DMLayer.Common;
using System;
using System.IO;

namespace Nova.PDLayer.Plugins.ChipsLoader
{
    public class ConstValue
    {
        public ConstValue()
        {
        }
        public static readonly string BasePath = Environment.CurrentDirectory;
        /// <summary>
        /// This is read once when the type initializes, so later changes to the current directory
        /// do not move it.
        /// </summary>
        public static readonly string ChipFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Resource\\ChipLib");
        public static string jsSuffix = ".js";
        public static string jsonSuffix = ".nrf";
        public static readonly string CHIP_XM11202G_FILENAME = ApplicationConstants.PROGRAM_FATH + "CommonData\\XM11202GDefault.csv";
        public static string COMMONDATA_PATH = ApplicationConstants.PROGRAM_FATH + "CommonData\\";
    }
}
