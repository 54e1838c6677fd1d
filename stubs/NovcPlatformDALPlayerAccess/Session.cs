// Stand-in for the player device access layer (see PlayerDevice.cs): the request queue of a
// device session. No device is connected, so every request queued fails with NotConnected.
namespace Novc.Platform.DAL.Player.Access.Session
{
    using System;
    using Novc.Public.Net.Tcp;

    public interface IRequest
    {
        void Fail(ErrorResult error);
    }

    public class ObjectRequest<TRequest, TResponse> : IRequest
    {
        private readonly Action<TResponse, int> _onSuccess;
        private readonly Action<ErrorResult, int> _onError;

        public ObjectRequest(short what, byte action, byte type, int id, TRequest data, Action<TResponse, int> onSuccess, Action<ErrorResult, int> onError)
        {
            What = what;
            Action = action;
            Type = type;
            Id = id;
            Data = data;
            _onSuccess = onSuccess;
            _onError = onError;
        }

        public short What { get; }

        public byte Action { get; }

        public byte Type { get; }

        public int Id { get; }

        public TRequest Data { get; }

        public void Fail(ErrorResult error)
        {
            _onError?.Invoke(error, Id);
        }
    }

    public class RequestQueue
    {
        public RequestQueue(string sn)
        {
            Sn = sn;
        }

        public string Sn { get; }

        public void Add(IRequest request)
        {
            request.Fail(new ErrorResult { Sn = Sn, ErrorCode = PlayerDevice.NotConnected, Description = "Device not connected" });
        }
    }
}

namespace Novc.Public.Net.Tcp
{
    /// <summary>The failure a device request reports.</summary>
    public class ErrorResult
    {
        public string Sn { get; set; }

        public int ErrorCode { get; set; }

        public string Description { get; set; }
    }
}

namespace Novc.Platform.DAL.Player.Access
{
    using Novc.Platform.DAL.Player.Access.Model;
    using Novc.Platform.DAL.Player.Access.Session;

    public static class CommonUtils
    {
        /// <summary>The request queue of a device's session.</summary>
        public static RequestQueue FetchRequestQueueBy(string sn, LoginType type)
        {
            return new RequestQueue(sn);
        }
    }
}
