/*
 * Defines a coefficient compression strategy. CoefTransformHandle packs a ushort coefficient array
 * into bytes for a customer type, and GetCoefSize gives the matching size. The two point-color
 * methods read a pixel's color at a step inside an area, one as a Color and one as a 16-bit value.
 */
using System;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy
{
    /// <summary>
    /// 系数压缩接口
    /// </summary>
    public interface ISingleCoefCompressStrategy
    {
        byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray,byte nowUploadIndexForCompsite = 0);
        int GetCoefSize(CustomType customType,byte nowUploadIndexForCompsite = 0);
        bool IsEmptyStep(int step);
        void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, System.Drawing.Point position, System.Drawing.Size areaSize, out System.Drawing.Color color, byte step = 0);
        void GetSpecifiedStepPointColorEx
        (ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient,
        System.Drawing.Point position, System.Drawing.Size areaSize, out UInt16 color, byte step = 0);
    }
}
