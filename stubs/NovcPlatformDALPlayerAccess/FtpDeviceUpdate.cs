// Stand-in for the player device access layer (see PlayerDevice.cs): firmware update over FTP.
namespace Novc.Platform.DAL.Player.Access.FtpDeviceUpdate
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public interface IFtpUpdate
    {
        void GetFunctionList(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError);

        void GetIsViableUpdate(string sn, PackageDescription info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError);

        void IsExistUpdateFile(string sn, UrlPath info, Action<ResultInfo<FileIsExist>> onSuccess, Action<ResultInfo<object>> onError);

        void GetUpdateFileMd5(string sn, UrlPath info, Action<ResultInfo<FileMd5>> onSuccess, Action<ResultInfo<object>> onError);

        void StartUpdate(string sn, TaskJson info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError);

        void GetUpdateState(string sn, GetProgressData info, Action<ResultInfo<UpdateState>> onSuccess, Action<ResultInfo<object>> onError);

        void GetDeviceVersion(string sn, Action<ResultInfo<FtpJson>> onSuccess, Action<ResultInfo<object>> onError);

        void Reconect(string sn, string ip, int port);

        bool GetConnectState(string sn);
    }

    public class FtpUpdateHelper : IFtpUpdate
    {
        public void GetFunctionList(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetFunctionList", null, onSuccess, onError);
        }

        public void GetIsViableUpdate(string sn, PackageDescription info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetIsViableUpdate", info, onSuccess, onError);
        }

        public void IsExistUpdateFile(string sn, UrlPath info, Action<ResultInfo<FileIsExist>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "IsExistUpdateFile", info, onSuccess, onError);
        }

        public void GetUpdateFileMd5(string sn, UrlPath info, Action<ResultInfo<FileMd5>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetUpdateFileMd5", info, onSuccess, onError);
        }

        public void StartUpdate(string sn, TaskJson info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "StartUpdate", info, onSuccess, onError);
        }

        public void GetUpdateState(string sn, GetProgressData info, Action<ResultInfo<UpdateState>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetUpdateState", info, onSuccess, onError);
        }

        public void GetDeviceVersion(string sn, Action<ResultInfo<FtpJson>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetDeviceVersion", null, onSuccess, onError);
        }

        public void Reconect(string sn, string ip, int port)
        {
            PlayerDevice.Disconnect(sn);
            PlayerDevice.Connect(sn, ip, port);
        }

        public bool GetConnectState(string sn)
        {
            return PlayerDevice.IsConnected(sn);
        }
    }

    public class PackageDescription
    {
    }

    public class UrlPath
    {
    }

    public class TaskJson
    {
    }

    public class GetProgressData
    {
    }

    public class FileIsExist
    {
    }

    public class FileMd5
    {
    }

    public class FtpJson
    {
    }

    public class UpdateState
    {
        public int progress { get; set; }

        public int stage { get; set; }

        public int status { get; set; }
    }
}
