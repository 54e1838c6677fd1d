/*
 * Builds default red, green and blue primaries for a standard gamut around a given white point.
 * GetRGBCIE picks fixed PAL or NTSC chromaticities, and both builders hand them, with the white's
 * luminance and chromaticity, to RGBCxCyFromWhiteCxCy. That method solves by Cramer's rule for the
 * luminance each primary needs so that the three add up to the white. The luminances, the fixed
 * chromaticities and the white itself are packed into one RGBCIE.
 */
using MatrixEx;
namespace SyveTra.GigabitSystem.Common
{
    public class InherentRGBCIE
    {
        #region 变量

        #endregion

        #region 属性
        #endregion

        #region 索引
        #endregion

        #region 事件
        #endregion

        #region 构造函数
        #endregion

        #region 方法

        /// <summary>
        /// Any value other than NTSC, not only PAL, falls into the default branch and gets PAL
        /// primaries.
        /// </summary>
        public static RGBCIE GetRGBCIE(RGBCIEType cieType, double wLum, double wCx, double wCy)//系统缺省值
        {
            switch (cieType)
            {
                case RGBCIEType.PAL:
                default:
                    return GetPALRGBCIE(wLum, wCx, wCy);
                case RGBCIEType.NTSC:
                    return GetNTSC(wLum, wCx, wCy);

            }
        }

        private static RGBCIE GetPALRGBCIE(double wLum, double wCx, double wCy)//系统缺省值
        {
            // Only the primaries' luminances depend on the white passed in; their chromaticities
            // stay fixed.
            double xr = 0.6400F;
            double yr = 0.3300F;
            double xg = 0.3000F;
            double yg = 0.6000F;
            double xb = 0.1500F;
            double yb = 0.0600F;
            double rLum, gLum, bLum;
            RGBCxCyFromWhiteCxCy(out rLum, xr, yr, out gLum, xg, yg, out bLum, xb, yb, wLum, wCx, wCy);
            RGBCIE rgbCieValue = new RGBCIE(new CIEValue(rLum, xr, yr), new CIEValue(gLum, xg, yg), new CIEValue(bLum, xb, yb), new CIEValue(wLum, wCx, wCy));

            return rgbCieValue;
        }

        private static RGBCIE GetNTSC(double wLum, double wCx, double wCy)
        {
            double xr = 0.6700F;
            double yr = 0.3300F;
            double xg = 0.2100F;
            double yg = 0.7100F;
            double xb = 0.1400F;
            double yb = 0.0800F;
            double rLum, gLum, bLum;
            RGBCxCyFromWhiteCxCy(out rLum, xr, yr, out gLum, xg, yg, out bLum, xb, yb, wLum, wCx, wCy);
            RGBCIE rgbCieValue = new RGBCIE(new CIEValue(rLum, xr, yr), new CIEValue(gLum, xg, yg), new CIEValue(bLum, xb, yb), new CIEValue(wLum, wCx, wCy));

            return rgbCieValue;
        }

        public static void RGBCxCyFromWhiteCxCy(out double rLum, double rCx, double rCy, out double gLum, double gCx, double gCy, out double bLum, double bCx, double bCy, double wLum, double wCx, double wCy)
        {
            double D, Dr, Dg, Db;

            // The three 2x2 determinants evaluate to wCy, wCx·wLum and wLum·(1−wCx−wCy), so u and
            // v become the white's X and Z. With wLum = 100, wCx = 0.3 and wCy = 0.3, this gives
            // matrixU = 0.3, matrixV = 30 and matrixW = 40, so u = 100 and v ≈ 133.33. A wCy of
            // zero makes matrixU zero and u and v non-finite.
            Matrix matrixUvw = new Matrix(2, 2);
            matrixUvw[0, 0] = 1 - wCx;
            matrixUvw[0, 1] = -wCx;
            matrixUvw[1, 0] = wCy;
            matrixUvw[1, 1] = wCy;

            double matrixU, matrixV, matrixW;
            double matrixY = wLum;
            MatrixOperation mytest = new MatrixOperation();
            matrixU = mytest.GetDeterminantMartrix(matrixUvw);
            matrixUvw[0, 0] = wCx * wLum;
            matrixUvw[0, 1] = -wCx;
            matrixUvw[1, 0] = wLum - wCy * wLum;
            matrixUvw[1, 1] = wCy;
            matrixV = mytest.GetDeterminantMartrix(matrixUvw);
            matrixUvw[0, 0] = 1 - wCx;
            matrixUvw[0, 1] = wCx * wLum;
            matrixUvw[1, 0] = wCy;
            matrixUvw[1, 1] = wLum - wCy * wLum;
            matrixW = mytest.GetDeterminantMartrix(matrixUvw);
            double u = matrixV / matrixU;
            double v = matrixW / matrixU;
            // Each column holds one primary's Y, X and Z per unit luminance, in that row order.
            // The system D·(rLum, gLum, bLum) = (wLum, u, v) therefore requires the three
            // primaries to sum to the white.
            Matrix matrixD = new Matrix(3, 3);
            matrixD[0, 0] = 1;
            matrixD[0, 1] = 1;
            matrixD[0, 2] = 1;
            matrixD[1, 0] = rCx / rCy;
            matrixD[1, 1] = gCx / gCy;
            matrixD[1, 2] = bCx / bCy;
            matrixD[2, 0] = (1 - rCx - rCy) / rCy;
            matrixD[2, 1] = (1 - gCx - gCy) / gCy;
            matrixD[2, 2] = (1 - bCx - bCy) / bCy;
            // D is zero when the three primary chromaticities lie on one line, and every luminance
            // below then divides by zero.
            D = mytest.GetDeterminantMartrix(matrixD);
            // Dr, Dg and Db each replace one primary's column with the white vector (wLum, u, v).
            matrixD[0, 0] = matrixY;
            matrixD[0, 1] = 1;
            matrixD[0, 2] = 1;
            matrixD[1, 0] = u;
            matrixD[1, 1] = gCx / gCy;
            matrixD[1, 2] = bCx / bCy;
            matrixD[2, 0] = v;
            matrixD[2, 1] = (1 - gCx - gCy) / gCy;
            matrixD[2, 2] = (1 - bCx - bCy) / bCy;
            Dr = mytest.GetDeterminantMartrix(matrixD);
            matrixD[0, 0] = 1;
            matrixD[0, 1] = (matrixY);
            matrixD[0, 2] = 1;
            matrixD[1, 0] = rCx / rCy;
            matrixD[1, 1] = u;
            matrixD[1, 2] = bCx / bCy;
            matrixD[2, 0] = (1 - rCx - rCy) / rCy;
            matrixD[2, 1] = v;
            matrixD[2, 2] = (1 - bCx - bCy) / bCy;
            Dg = mytest.GetDeterminantMartrix(matrixD);
            matrixD[0, 0] = 1;
            matrixD[0, 1] = 1;
            matrixD[0, 2] = matrixY;
            matrixD[1, 0] = rCx / rCy;
            matrixD[1, 1] = gCx / gCy;
            matrixD[1, 2] = u;
            matrixD[2, 0] = (1 - rCx - rCy) / rCy;
            matrixD[2, 1] = (1 - gCx - gCy) / gCy;
            matrixD[2, 2] = v;
            Db = mytest.GetDeterminantMartrix(matrixD);

            // The first row of the system forces rLum + gLum + bLum = wLum. A white outside the
            // primary triangle makes at least one result negative.
            rLum = Dr / D;
            gLum = Dg / D;
            bLum = Db / D;
        }

        #endregion

    }
}
