/*
 * Declares the hooks a strategy runs around a coefficient write: one before writing for a list of
 * ports, and after-writing overloads for a port list or for one scan-board region.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy
{
    internal interface IUploadStrategy
    {
       void ExecuteBeforeWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos);

       void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos);
       void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, IUploadTypeImp uploadTypeImp,  ScanBoardRegionInfo scanBoardRegionInfo);
    }
}
