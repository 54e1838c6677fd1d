/*
 * Groups three single-channel settings objects, for red, green and blue, and moves their register
 * images in and out of 8-byte buffers. Each buffer holds red in bytes 0-1, green in bytes 2-3 and
 * blue in bytes 4-5. The Get methods leave bytes 6 and 7 at their initial fill, and the Set
 * methods never read them. Splitting and joining use Array.Copy, while all bit-level encoding
 * stays in the per-channel objects. Copying goes channel by channel into the target's existing
 * channel objects.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class Chip16169sRGBExtendProperty : CustomRegExtendPropertyBase
    {
        public Chip16169sExtendProperty RedProperty;
        public Chip16169sExtendProperty GreenProperty;
        public Chip16169sExtendProperty BlueProperty;

        public Chip16169sRGBExtendProperty()
        {
            // All three channels share the same first register. Red's second register gives
            // ShadowVoltage 4 with its second byte all zero.
            RedProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xef }, new byte[] { 0x04, 0x00 });
            // Decoding 0x05, 0xC0 gives ShadowVoltage 5, LowGayCompensation 4 and
            // horizontal-stripe elimination on.
            GreenProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xef }, new byte[] { 0x05, 0xC0 });
            // This has the same second byte as green, so the only difference is ShadowVoltage 3.
            BlueProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xef }, new byte[] { 0x03, 0xC0 });
        }

        /// <summary>
        /// 获取默认RGB8个REG
        /// </summary>
        public byte[] GetRGBvRegValueConfigDefault()
        {
            //D0:RED_FirstREG(高位),D1:RED_FirstREG(低位),D2:GREEN_FirstREG(高位),D3:GREEN_FirstREG(低位),D4:BLUE_FirstREG(高位),D5:BLUE_FirstREG(低位),D6,D7
            byte[] allDefaultREG = new byte[8] { 0x39, 0xef, 0x39, 0xef, 0x39, 0xef, 0x39, 0xef };
            // Each pair is re-encoded from the channel's current fields. Only bytes 0-5 are
            // replaced, so bytes 6-7 keep the 0x39, 0xEF fill.
            byte[] redDefaultREG = RedProperty.GetDefaultRegBytes();
            // Offsets 0, 2 and 4 must match those read by SetRGBvRegValueConfigDefault, or a
            // buffer will not round-trip to the same channels.
            Array.Copy(redDefaultREG, 0, allDefaultREG, 0, 2);
            byte[] greenDefaultREG = GreenProperty.GetDefaultRegBytes();
            Array.Copy(greenDefaultREG, 0, allDefaultREG, 2, 2);
            byte[] blueDefaultREG = BlueProperty.GetDefaultRegBytes();
            Array.Copy(blueDefaultREG, 0, allDefaultREG, 4, 2);
            return allDefaultREG;
        }

        /// <summary>
        /// 得到RGB8个REG
        /// </summary>
        public byte[] GetRGBvRegValueConfigFirst()
        {
            //D0:RED_FirstREG(高位),D1:RED_FirstREG(低位),D2:GREEN_FirstREG(高位),D3:GREEN_FirstREG(低位),D4:BLUE_FirstREG(高位),D5:BLUE_FirstREG(低位),D6,D7
            byte[] allFirstREG = new byte[8] { 0x39, 0xef, 0x39, 0xef, 0x39, 0xef, 0x39, 0xef };
            // This reflects values set since construction, not the constructor's bytes, because
            // each channel encodes its current fields.
            byte[] redFirstREG = RedProperty.GetFirstRegBytes();
            Array.Copy(redFirstREG, 0, allFirstREG, 0, 2);
            byte[] greenFirstREG = GreenProperty.GetFirstRegBytes();
            Array.Copy(greenFirstREG, 0, allFirstREG, 2, 2);
            byte[] blueFirstREG = BlueProperty.GetFirstRegBytes();
            Array.Copy(blueFirstREG, 0, allFirstREG, 4, 2);
            return allFirstREG;
        }

        /// <summary>
        /// 得到RGB8个REG
        /// </summary>
        public byte[] GetRGBvRegValueConfigSecond()
        {
            //D0:RED_SeconeREG(高位),D1:RED_SeconeREG(低位),D2:GREEN_SeconeREG(高位),D3:GREEN_SeconeREG(低位)
            //D4:BLUE_SeconeREG(高位),D5:BLUE_SeconeREG(低位),D6,D7
            byte[] allSecondREG = new byte[8] { 0x04, 0x00, 0x05, 0xC0, 0x03, 0xC0 ,0x04, 0x00};
            // Bytes 0-5 of this fill are overwritten, so only the trailing 0x04, 0x00 pair reaches
            // the caller.
            byte[] redSecondREG = RedProperty.GetSecondRegBytes();
            Array.Copy(redSecondREG, 0, allSecondREG, 0, 2);
            byte[] greenSecondREG = GreenProperty.GetSecondRegBytes();
            Array.Copy(greenSecondREG, 0, allSecondREG, 2, 2);
            byte[] blueSecondREG = BlueProperty.GetSecondRegBytes();
            Array.Copy(blueSecondREG, 0, allSecondREG, 4, 2);
            return allSecondREG;
        }

        /// <summary>
        /// 设置默认RGB8个REG
        /// </summary>
        public bool SetRGBvRegValueConfigDefault(byte[] allDefaultREG)
        {
            // A null buffer or one whose length is not 8 returns false with no channel changed.
            if (allDefaultREG == null || allDefaultREG.Length != 8)
            {
                return false;
            }

            // Each slice is copied into a fresh 2-byte array because the per-channel setters
            // ignore any array that is not exactly two bytes long.
            byte[] redDefaultREG = new byte[2];
            Array.Copy(allDefaultREG, 0, redDefaultREG, 0, 2);
            byte[] greenDefaultREG = new byte[2];
            Array.Copy(allDefaultREG, 2, greenDefaultREG, 0, 2);
            byte[] blueDefaultREG = new byte[2];
            Array.Copy(allDefaultREG, 4, blueDefaultREG, 0, 2);
            // Each channel takes only its six-bit gain level from its pair, and its other fields
            // are left as they were.
            RedProperty.SetDefaultRegBytes(redDefaultREG);
            GreenProperty.SetDefaultRegBytes(greenDefaultREG);
            BlueProperty.SetDefaultRegBytes(blueDefaultREG);
            return true;
        }

        /// <summary>
        /// 设置RGB8个REG
        /// </summary>
        public bool SetRGBvRegValueConfigFirst(byte[] allFirstREG)
        {
            if (allFirstREG == null || allFirstREG.Length != 8)
            {
                return false;
            }

            // Once the length check passes, all three channels are decoded and true is returned,
            // since a 2-byte pair is never rejected by the per-channel setter.
            byte[] redFirstREG = new byte[2];
            Array.Copy(allFirstREG, 0, redFirstREG, 0, 2);
            byte[] greenFirstREG = new byte[2];
            Array.Copy(allFirstREG, 2, greenFirstREG, 0, 2);
            byte[] blueFirstREG = new byte[2];
            Array.Copy(allFirstREG, 4, blueFirstREG, 0, 2);
            RedProperty.SetFirstRegBytes(redFirstREG);
            GreenProperty.SetFirstRegBytes(greenFirstREG);
            BlueProperty.SetFirstRegBytes(blueFirstREG);
            return true;
        }

        /// <summary>
        /// 设置RGB8个REG
        /// </summary>
        public bool SetRGBvRegValueConfigSecond(byte[] allSecondREG)
        {
            if (allSecondREG == null || allSecondREG.Length != 8)
            {
                return false;
            }

            // These use the same red, green and blue offsets as GetRGBvRegValueConfigSecond, so
            // its output can be fed straight back here.
            byte[] redSecondREG = new byte[2];
            Array.Copy(allSecondREG, 0, redSecondREG, 0, 2);
            byte[] greenSecondREG = new byte[2];
            Array.Copy(allSecondREG, 2, greenSecondREG, 0, 2);
            byte[] blueSecondREG = new byte[2];
            Array.Copy(allSecondREG, 4, blueSecondREG, 0, 2);
            RedProperty.SetSecondRegBytes(redSecondREG);
            GreenProperty.SetSecondRegBytes(greenSecondREG);
            BlueProperty.SetSecondRegBytes(blueSecondREG);
            return true;
        }

        #region ICopy 成员

        /// <summary>
        /// Copies into the target's existing Red, Green and Blue objects rather than replacing
        /// them, so references to those objects held elsewhere see the new values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip16169sRGBExtendProperty))
            {
                return false;
            }

            Chip16169sRGBExtendProperty chip16169sRGBExtendProperty = (Chip16169sRGBExtendProperty)obj;
            // Stops at the first channel that fails, such as a null target channel; channels
            // copied before it keep their new values.
            if (!this.RedProperty.CopyTo(chip16169sRGBExtendProperty.RedProperty))
            {
                return false;
            }

            if (!this.GreenProperty.CopyTo(chip16169sRGBExtendProperty.GreenProperty))
            {
                return false;
            }

            if (!this.BlueProperty.CopyTo(chip16169sRGBExtendProperty.BlueProperty))
            {
                return false;
            }

            return true;
        }

        public override object Clone()
        {
            // The channel objects created by this constructor receive the copied values.
            Chip16169sRGBExtendProperty chip16169sRGBExtendProperty = new Chip16169sRGBExtendProperty();
            if (CopyTo(chip16169sRGBExtendProperty))
            {
                return chip16169sRGBExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
