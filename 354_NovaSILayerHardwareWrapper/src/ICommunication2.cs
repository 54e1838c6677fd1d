/*
 * Contract for returning a list of packages whose element type the caller chooses.
 */
using System.Collections.Generic;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object.ScanBoard;

namespace Nova.SILayer.HardwareWrapper
{
    public interface ICommunication2
    {
        List<TSource> GetPackages<TSource>();
    }
}
