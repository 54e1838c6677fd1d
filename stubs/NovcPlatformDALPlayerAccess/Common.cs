// Stand-in for the player device access layer (see PlayerDevice.cs): the reply of a device.
namespace Novc.Platform.DAL.Player.Access.Common
{
    public class ResultInfo<T>
    {
        public string Sn { get; set; }

        public int ErrorCode { get; set; }

        public string Description { get; set; }

        /// <summary>The data the device returned.</summary>
        public T t { get; set; }

        /// <summary>The data as the program's own helpers hand it on to their callers.</summary>
        public T obj { get; set; }
    }
}
