/*
 * Derives a 3x3 correction matrix that maps one LED module's color response onto another's. Each
 * module's red, green and blue primaries are turned from luminance plus chromaticity into X, Y, Z
 * rows. The target matrix is multiplied by the inverse of the original matrix, and the product is
 * transposed before it is returned through the out parameter.
 */
using MatrixEx;
namespace SyveTra.GigabitSystem.Common
{
    public class ColorRestoreCalcultor
    {
        #region "方法"
        public static void CountCoefficient(RGBCIE originalModuleCIE, RGBCIE targetModuleCIE, out Matrix matrix)
        {
            // Rows of ma and mb are the red, green and blue primaries, and the columns are X =
            // Y·Cx/Cy, Y, and Z = Y·(1−Cx−Cy)/Cy. For example, Y = 30, Cx = 0.64 and Cy = 0.33
            // give X ≈ 58.18 and Z ≈ 2.73. A Cy of zero leaves infinite or NaN entries, since the
            // arithmetic is on doubles.
            matrix = new Matrix(3, 3);
            Matrix ma = new Matrix(3, 3);
            Matrix mb = new Matrix(3, 3);
            Matrix mb_inv = new Matrix(3, 3);
            Matrix mx = new Matrix(3, 3);
            MatrixOperation logic = new MatrixOperation();
            //求Target
            ma[0, 0] = targetModuleCIE.RLed.Y * targetModuleCIE.RLed.Cx / targetModuleCIE.RLed.Cy;
            ma[0, 1] = targetModuleCIE.RLed.Y;
            ma[0, 2] = targetModuleCIE.RLed.Y * (1 - targetModuleCIE.RLed.Cx - targetModuleCIE.RLed.Cy) / targetModuleCIE.RLed.Cy;
            ma[1, 0] = targetModuleCIE.GLed.Y * targetModuleCIE.GLed.Cx / targetModuleCIE.GLed.Cy;
            ma[1, 1] = targetModuleCIE.GLed.Y;
            ma[1, 2] = targetModuleCIE.GLed.Y * (1 - targetModuleCIE.GLed.Cx - targetModuleCIE.GLed.Cy) / targetModuleCIE.GLed.Cy;
            ma[2, 0] = targetModuleCIE.BLed.Y * targetModuleCIE.BLed.Cx / targetModuleCIE.BLed.Cy;
            ma[2, 1] = targetModuleCIE.BLed.Y;
            ma[2, 2] = targetModuleCIE.BLed.Y * (1 - targetModuleCIE.BLed.Cx - targetModuleCIE.BLed.Cy) / targetModuleCIE.BLed.Cy;
            //求Orignial的逆矩阵
            mb[0, 0] = originalModuleCIE.RLed.Y * originalModuleCIE.RLed.Cx / originalModuleCIE.RLed.Cy;
            mb[0, 1] = originalModuleCIE.RLed.Y;
            mb[0, 2] = originalModuleCIE.RLed.Y * (1 - originalModuleCIE.RLed.Cx - originalModuleCIE.RLed.Cy) / originalModuleCIE.RLed.Cy;
            mb[1, 0] = originalModuleCIE.GLed.Y * originalModuleCIE.GLed.Cx / originalModuleCIE.GLed.Cy;
            mb[1, 1] = originalModuleCIE.GLed.Y;
            mb[1, 2] = originalModuleCIE.GLed.Y * (1 - originalModuleCIE.GLed.Cx - originalModuleCIE.GLed.Cy) / originalModuleCIE.GLed.Cy;
            mb[2, 0] = originalModuleCIE.BLed.Y * originalModuleCIE.BLed.Cx / originalModuleCIE.BLed.Cy;
            mb[2, 1] = originalModuleCIE.BLed.Y;
            mb[2, 2] = originalModuleCIE.BLed.Y * (1 - originalModuleCIE.BLed.Cx - originalModuleCIE.BLed.Cy) / originalModuleCIE.BLed.Cy;
            // The result depends on mb being invertible; primaries with collinear chromaticities
            // or a zero luminance make it singular.
            mb_inv = logic.GetInverseMartrix(mb);
            // The order ma·mb⁻¹ matters, because matrix products do not commute.
            mx = logic.Multiply(ma, mb_inv);
            mx = logic.GetTransportMartrix(mx);
            matrix = mx;
        }
        #endregion

    }
}
