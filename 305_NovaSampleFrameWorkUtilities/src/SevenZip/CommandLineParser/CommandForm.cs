/*
 * Pairs a switch identifier string with a post-string mode flag; the constructor sets both public
 * fields.
 */
namespace Nova.SampleFrameWork.Utilities.SevenZip.CommandLineParser
{
	public class CommandForm
	{
		  public string IDString = "";
		  public bool PostStringMode = false;

		  public CommandForm(string idString, bool postStringMode)
		  {
				IDString = idString;
				PostStringMode = postStringMode;
		  }
	}
}
