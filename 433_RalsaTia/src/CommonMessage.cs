using System;

namespace RalsaTia
{
    /// <summary>
    /// 芯片域消息
    /// </summary>
    public sealed class CommonMessage
    {
        internal CommonMessage(string message, EMessageClass messageClass)
        {
            Message = message;
            MessageClass = messageClass;
            Time = DateTime.Now;
        }

        public string Message { get; }

        internal EMessageClass MessageClass { get; }

        public DateTime Time { get; }

        public override string ToString() => $"[{Time:HH:mm:ss}][{MessageClass}] {Message}";
    }
}
