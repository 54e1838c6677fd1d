// Models of the Xcenter access layer stand-in (see XcenterAccessInterface.cs).
using System.Collections.Generic;
using System.Linq;

namespace LCT.DataManager.XcenterBusiness.Model
{
    public enum ResultCodeBind
    {
        Success,
        Fail,
        UserNotFind,
        Locked,
        Config,
        ScreenNot
    }

    public enum XUploadFileType
    {
        XStandard
    }

    public class ScreenBind
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string OriginSn { get; set; }
    }

    public class AssemblyParameterBind
    {
        public AssemblyParameterBind(string filename, string node, string username, string password)
        {
            Filename = filename;
            Node = node;
            Username = username;
            Password = password;
        }

        public string Filename { get; set; }

        public string Node { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }

    public class ParameterBind
    {
        public ParameterBind(string username, string password, string node, string mac, List<ScreenBind> screens)
        {
            Username = username;
            Password = password;
            Node = node;
            Mac = mac;
            Screens = screens;
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public string Node { get; set; }

        public string Mac { get; set; }

        public List<ScreenBind> Screens { get; set; }
    }

    public class ParameterUploadFile
    {
        public ParameterUploadFile(string path, string localFile, XUploadFileType type, List<string> screenIds)
        {
            Path = path;
            LocalFile = localFile;
            Type = type;
            ScreenIds = screenIds;
        }

        public string Path { get; set; }

        public string LocalFile { get; set; }

        public XUploadFileType Type { get; set; }

        public List<string> ScreenIds { get; set; }
    }

    /// <summary>
    /// One sender of a screen as the platform reports it.
    /// </summary>
    public class XcenterScreen
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class XcenterScreenList
    {
        public List<XcenterScreen> Screens { get; set; } = new List<XcenterScreen>();

        /// <summary>
        /// How many senders the platform holds for the screen with this UUID.
        /// </summary>
        public int GetXcenterScreenNum(List<XcenterScreen> screens, string uuid)
        {
            return screens == null ? 0 : screens.Count(s => s.Id == uuid);
        }
    }
}
