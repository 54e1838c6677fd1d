using Aladdin.HASP;
using Nova.SampleFrameWork.Utilities.Helper;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 加密狗帮助类
    /// </summary>
    public class DogHelper
    {
        /// <summary>
        /// 表示只根据本地授权对加密狗进行登录
        /// </summary>
        public const string localScope = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?> <haspscope>    <license_manager hostname =\"localhost\" /> </haspscope>";
        /// <summary>
        /// 钥匙的开发者密码
        /// </summary>
        private const string vendorCodeString = "YOUR_HASP_VENDOR_CODE";

        //创建一个Hasp类型的变量
        private static Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp();
        /// <summary>
        /// 硬件加密狗登陆功能
        /// </summary>
        public static bool Login(int featureId)
        {
            // Each login replaces the shared static Hasp instance, so GetMemory and Logout always
            // act on the session from the most recent Login call.
            HaspFeature feature = HaspFeature.FromFeature(featureId);
            hasp = new Hasp(feature);
            // localScope limits the search to the licence manager on localhost. Any status other
            // than StatusOk gives false, and the status itself is not passed back.
            var loginStatus = (int)hasp.Login(vendorCodeString, localScope);
            if (loginStatus == (int)HaspStatus.StatusOk) return true;
            return false;
        }

        /// <summary>
        /// 硬件加密狗登陆功能
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="dogId"></param>
        /// <returns></returns>
        public static bool Login(int featureId,out string[] dogId)
        {
            dogId = null;
            HaspFeature feature = HaspFeature.FromFeature(0);
            hasp = new Hasp(feature);
            var loginStatus = (int)hasp.Login(vendorCodeString,localScope);
            if (loginStatus == (int)HaspStatus.StatusOk)
            {
                DogHelper.GetInfo(vendorCodeString,out dogId);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从硬件加密狗内存中读取数组，默认读取前112位内存数据
        /// </summary>
        /// <param name="startIndext">起始位置</param>
        /// <param name="count">读取数组长度</param>
        /// <param name="haspFileId">读取FILEID</param>
        /// <returns></returns>
        public static byte[] GetMemory(HaspFileId haspFileId, int startIndext = 0, int count = 112)
        {
            // Reads through the static hasp from the last Login. If that login failed or Logout
            // has run, the file is not logged in and null is returned.
            HaspFile file = hasp.GetFile(haspFileId);
            if (!file.IsLoggedIn())
            {
                return null;
            }
            HaspStatus rstat = HaspStatus.UnknownVcode;
            // The buffer holds exactly count bytes, read from offset startIndext. Any status other
            // than StatusOk yields null, never a partial buffer.
            byte[] rdData = new byte[count];
            rstat = file.Read(rdData, startIndext, count);
            if (rstat != HaspStatus.StatusOk)
            {
                return null;
            }
            return rdData;
        }

        /// <summary>
        /// 登出硬件加密狗,成功返回TRUE,失败返回FALSE,
        /// </summary>
        /// <returns></returns>
        public static bool Logout()
        {
            // Logging out when nothing is logged in counts as success, so repeated calls return
            // true.
            if (hasp == null || hasp.IsLoggedIn() == false) return true;//如果没有登入直接返回成功
            var loginStatus = (int)hasp.Logout();
            if (loginStatus == (int)HaspStatus.StatusOk) return true;
            return false;
        }

        /// <summary>
        /// 获取加密狗的ID
        /// </summary>
        /// <param name="verCode"></param>
        /// <param name="dogid"></param>
        public static void GetInfo(string verCode, out string[] dogid)
	    {
            dogid = null;
		    // The query asks for each key's id and type and its feature ids. Only the key ids are
		    // extracted below, one entry per key found.
		    string query = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspformat root=""hasp_info"">    <hasp>        <attribute name=""id"" />        <attribute name=""type"" />        <feature>            <attribute name=""id"" />        </feature>    </hasp></haspformat>";

            string infoxml = "";
            HaspStatus stauts = Hasp.GetInfo(localScope, query, verCode,ref infoxml);    //创建一个变量用来接收加密卡的状态

            // On any failure dogid keeps the null set above, so callers must check it before use.
            if (stauts == HaspStatus.StatusOk)
	        {
                dogid = XmlHelper.GetXmlDogIdsByXml(infoxml, "hasp_info", "id");
            }
            else
            {
                infoxml = null;
            }
        }
    }
}
