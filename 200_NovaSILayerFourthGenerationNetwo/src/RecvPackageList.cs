using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using System.Collections.Generic;
using System;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class RecvPackageList
    {
        List<CmdPackage> _packageList = new List<CmdPackage>();
        object _obj = new object();

        public void AddPackage(CmdPackage package)
        {
            lock (_obj)
            {
                _packageList.Add(package);
            }
        }

        public CmdPackage GetPackage(UInt16 sequence, int timeout = 500)
        {

            int n = 3;
            // Polls every 3 ms. With the default timeout of 500 this gives about 166 attempts. A
            // timeout of 3 or less makes no attempt and returns null.
            for (int i = 3; i < timeout; i += n)
            {
                var temp = GetPackage(sequence);
                if (temp != null)
                {
                    return temp;
                }
                System.Threading.Thread.Sleep(n);
            }
            return null;
        }
        /// <summary>
        /// Drops any reply still held for this sequence. Called before the sequence is sent again,
        /// so a reply that came after its wait ended is not taken for the new command.
        /// </summary>
        public void RemovePackages(UInt16 sequence)
        {
            lock (_obj)
            {
                _packageList.RemoveAll(p => p.Sequence == sequence);
            }
        }
        CmdPackage GetPackage(UInt16 sequence)
        {
            lock (_obj)
            {

                for (var i = 0; i < _packageList.Count; i++)
                {
                    var temp = _packageList[i];
                    if (temp.Sequence == sequence)
                    {
                        // A matched package is removed, so each reply is handed out only once. If
                        // sequences repeat, the earliest one added wins.
                        _packageList.RemoveAt(i);
                        return temp;
                    }
                }

                return null;
            }
        }
    }
}
