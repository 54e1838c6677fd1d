/*
 * Holds a character string and an EmptyAllowed flag, which default to an empty string and false.
 */
namespace Nova.SampleFrameWork.Utilities.SevenZip.CommandLineParser
{
	internal class CommandSubCharsSet
	{
		public string Chars = "";
		public bool EmptyAllowed = false;
	}
}
