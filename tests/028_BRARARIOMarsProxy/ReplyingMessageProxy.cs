using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace Tests.BRARARIOMarsProxy
{
    /// <summary>
    /// An LCTServerMessageProxy that answers each request at once from Answerer; a null answer is
    /// a failed reply. It is made without running the base constructor, which asks kernel32 for
    /// the window-message filter.
    /// </summary>
    public class ReplyingMessageProxy : LCTServerMessageProxy
    {
        public List<PackageBase> Sent;
        public Func<PackageBase, byte[]> Answerer;
        public byte Ack;
        public PackageResults Result;
        public bool Refuse;
        public bool? AutoConnect;

        public static ReplyingMessageProxy Create(Func<PackageBase, byte[]> answerer)
        {
            ReplyingMessageProxy proxy = (ReplyingMessageProxy)FormatterServices.GetUninitializedObject(typeof(ReplyingMessageProxy));
            proxy.Sent = new List<PackageBase>();
            proxy.Answerer = answerer;
            proxy.Result = PackageResults.ok;
            return proxy;
        }

        public override bool IsRegisted
        {
            get { return true; }
        }

        public override bool SetAutoConnectSwitch(bool isOpen)
        {
            AutoConnect = isOpen;
            return true;
        }

        private void Complete(PackageBase pack, bool failed = false)
        {
            pack.PackResult = failed ? PackageResults.timeOut : Result;
            pack.CommResult = CommResults.Ok;
            pack.AckCode = Ack;
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
        }

        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            Sent.Add(pack);
            if (Refuse)
            {
                return false;
            }
            byte[] answer = Answerer(pack);
            if (answer == null)
            {
                Complete(pack, true);
                return true;
            }
            pack.DataLength = answer.Length;
            Array.Copy(answer, pack.Data, answer.Length);
            Complete(pack);
            return true;
        }

        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            Sent.Add(pack);
            if (Refuse)
            {
                return false;
            }
            File.WriteAllBytes(pack.FileNameWithPath, Answerer(pack));
            Complete(pack);
            return true;
        }

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Sent.Add(pack);
            if (Refuse)
            {
                return false;
            }
            Complete(pack);
            return true;
        }
    }
}
