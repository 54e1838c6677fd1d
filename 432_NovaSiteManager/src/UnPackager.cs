using Nova.Resolver;

namespace Nova.SiteManager
{
	/** @brief 从字符流中解出我们定义的包的格式。
	*/
	public class UnPackager
	{
		/** @brief 从字符流中解出我们定义的包的格式。
		*/
		public Package UnPackage(string rawData)
		{
			return null;
		}
	}
}
