/*
 * Returns a list of packages whose element type the caller chooses.
 */
using System.Collections.Generic;
namespace Nova.SILayer.HardwareWrapper
{
    public interface ICommunication2
    {
        List<TSource> GetPackages<TSource>();
    }
}
