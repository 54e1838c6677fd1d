/*
 * Returns true only for the ASCII capitals A to Z, not for other Unicode uppercase letters.
 */
namespace Nova.SampleFrameWork.Utilities
{
    public class CharUtils
    {
        public static bool IsUpper(char c)
        {
            if (c >= 'A' && c <= 'Z')
            {
                return true;
            }
            return false;
        }
    }
}
