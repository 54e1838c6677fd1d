/*
 * Holds one switch's outcome: ThereIs starts false, PostStrings starts as an empty ArrayList, and
 * the other fields keep their defaults.
 */
using System.Collections;

namespace Nova.SampleFrameWork.Utilities.SevenZip.CommandLineParser
{
	public class SwitchResult
	{
	  public bool ThereIs;
	  public bool WithMinus;
	  public ArrayList PostStrings = new ArrayList();
	  public int PostCharIndex;

	  public SwitchResult()
	  {
		ThereIs = false;
	  }
	}
}
