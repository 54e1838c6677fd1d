using Common.Params;

namespace Commom.Helper
{
    /// <summary>
    /// Texts about the program's function list (ConstFunctionList) for the chip pages' messages.
    /// </summary>
    public static class FunctionHelper
    {
        /// <summary>
        /// The bit widths of the image link the bound program supports, as the import messages
        /// show them ("当前绑定的程序支持{1}bit"): link 1 (8-bit) "12/13", 2 "20", 3 "22", 4 and 5
        /// (24-bit, MG20) "24"; "" when the program gives no link. PLACEHOLDER: the tree gives no
        /// table; the widths follow the link names of ConstFunctionList.ImageLink and the messages.
        /// </summary>
        public static string GetALLImageLinkBitStr()
        {
            switch (ConstFunctionList.Instance.GetIntImageLink())
            {
                case 1:
                    return "12/13";
                case 2:
                    return "20";
                case 3:
                    return "22";
                case 4:
                case 5:
                    return "24";
                default:
                    return string.Empty;
            }
        }
    }
}
