/*
 * Packs one rectangle (start X and Y, width, height) and a single RGB coefficient into the 12-byte
 * payload that ToData returns.
 */
using System;

namespace SyveTra.GigabitSystem.UI.Model
{
    public class WriteTemperatureCoefsWithCmdParam
    {
        public int StartX { get; }

        public int StartY { get; }

        public int Width { get; }

        public int Height { get;}

        public PixelTemperatureCoefs Coefs { get; }

        public WriteTemperatureCoefsWithCmdParam(int startX,int startY,int width,int height, PixelTemperatureCoefs coefs)
        {
            StartX = startX;
            StartY = startY;
            Width = width;
            Height = height;
            Coefs = coefs;
        }

        /// <summary>
        /// Layout: a 0 byte, then X, Y, width and height as two bytes each with the high byte
        /// first, then the floored R, G and B. The casts keep only the low 16 bits, so StartX 300
        /// becomes 0x01, 0x2C.
        /// </summary>
        public byte[] ToData()
        {
            return new byte[] {0x00,
                (byte)(StartX >> 0x08), (byte)StartX,
                (byte)(StartY >> 0x08), (byte)StartY,
                (byte)(Width >> 0x08), (byte)Width,
                (byte)(Height >> 0x08), (byte)Height,
                (byte)Math.Floor(Coefs.Red),
                (byte)Math.Floor(Coefs.Green),
                (byte)Math.Floor(Coefs.Blue)
            };
        }
    }
}
