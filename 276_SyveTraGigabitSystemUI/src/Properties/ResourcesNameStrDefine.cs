/*
 * Holds the names of resource entries as shared static strings, so callers refer to a field
 * instead of repeating a literal key, and a key's spelling lives in one place.
 */
namespace SyveTra.GigabitSystem.UI.Properties
{
    /// <summary>
    /// resources资源的文件名称
    /// </summary>
    public static class ResourcesNameStrDefine
    {
        /// <summary>
        /// These are static readonly rather than const, so callers read the value at run time
        /// instead of copying it into their own compiled code; as a consequence none of them can
        /// serve as a switch case label or an attribute argument.
        /// </summary>
        public static readonly string _1 = "1";
        public static readonly string _2 = "2";
        public static readonly string _3 = "3";
        public static readonly string _4 = "4";
        public static readonly string _5 = "5";
        public static readonly string Back = "Back";
        /// <summary>
        /// The key is the string value, not the field name: here the field says BlueTag but the
        /// looked-up name is "Bluetag", and the same casing split applies to GreenTag and RedTag.
        /// </summary>
        public static readonly string BlueTag = "Bluetag";
        public static readonly string EmptyFolder = "EmptyFolder";
        public static readonly string Error = "Error";
        public static readonly string FileLocal = "filelocal";
        public static readonly string FolderLocal = "folderlocal";
        public static readonly string FormatBrush = "Formatbrush";
        public static readonly string GreenTag = "Greentag";
        /// <summary>
        /// The H and V groups each hold four corner names; the H fields drop the underscore from
        /// their names, but every value in both groups keeps it.
        /// </summary>
        public static readonly string HBottomLeft = "H_BottomLeft";
        public static readonly string HBottomRight = "H_BottomRight";
        public static readonly string HTopLeft = "H_TopLeft";
        public static readonly string HTopRight = "H_TopRight"; 
        public static readonly string IcnBackup = "icn_backup";
        public static readonly string IcnGroup = "icn_group"; 
        /// <summary>
        /// A trailing 1 makes a separate key, so "icn_group" and "icn_group1" must each exist as
        /// their own entry.
        /// </summary>
        public static readonly string IcnGroup1 = "icn_group1"; 
        public static readonly string IcnPrimary = "icn_primary"; 
        public static readonly string IconDown = "icon_down";
        public static readonly string IconDownload = "icon_download"; 
        public static readonly string IconFile = "icon_file";
        public static readonly string IconLeft = "icon_left"; 
        public static readonly string IconRight = "icon_right"; 
        public static readonly string IconUp = "icon_up"; 
        public static readonly string IconWifiError = "icon_wifi_error"; 
        public static readonly string IconWifiRegular = "icon_wifi_regular"; 
        public static readonly string L = "L"; 
        public static readonly string L_R = "L_R"; 
        public static readonly string Line = "line"; 
        public static readonly string Loading = "loading";
        public static readonly string LoadingGif = "loading_gif";
        public static readonly string LocalConfig = "localconfig"; 
        public static readonly string LrCrossWise = "LR_crosswise";
        public static readonly string LrLengthWays = "LR_lengthways"; 
        public static readonly string NoConnect = "noconnect";
        public static readonly string NoConnect1 = "noconnect1";
        public static readonly string NoRegister_1 = "NoRegister_1";
        /// <summary>
        /// "NoRegister_11" is its own name and not a variant of "NoRegister_1"; OnLine_1 and
        /// OnLine_11 pair up the same way.
        /// </summary>
        public static readonly string NoRegister_11 = "NoRegister_11"; 
        public static readonly string Normal = "normal";
        public static readonly string Normal1 = "normal1";
        public static readonly string OnLine_1 = "OnLine_1";
        public static readonly string OnLine_11 = "OnLine_11";  
        public static readonly string R = "R";
        public static readonly string RedTag = "Redtag";
        public static readonly string SaveFail = "savefail"; 
        public static readonly string SaveFail1 = "savefail1"; 
        public static readonly string SelectFactory = "selectfactory"; 
        public static readonly string SelectFactory1 = "selectfactory1";
        /// <summary>
        /// The value must match the entry name character for character as written, so renaming the
        /// field is harmless but editing the string needs the matching entry renamed too.
        /// </summary>
        public static readonly string Sucess = "sucess";
        public static readonly string Undo = "Undo"; 
        public static readonly string V_BottomLeft = "V_BottomLeft";
        public static readonly string V_BottomRight = "V_BottomRight"; 
        public static readonly string V_TopLeft = "V_TopLeft"; 
        public static readonly string V_TopRight = "V_TopRight"; 
        /// <summary>
        /// This value is non-ASCII, so the entry it names must use exactly these characters.
        /// </summary>
        public static readonly string Flag = "标记"; 
    }
}
