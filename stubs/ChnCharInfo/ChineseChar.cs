// Replacement for ChineseChar of the Microsoft Visual Studio International Pack (ChnCharInfo; not
// served by NuGet). The real class carries a dictionary of every reading; this stand-in knows only
// the initial letter of a reading, taken from the character's place in GB2312's first level (whose
// characters are ordered by pinyin), and gives it in the real format (upper case, then a tone
// digit; 5, the neutral tone, as the tone is not known). A character outside that level gives
// itself as its reading.
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        // The first GB2312 code of each initial letter in the first level (0xB0A1-0xD7F9).
        private static readonly int[] LetterStarts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC,
            0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1
        };

        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        private const int LevelOneEnd = 0xD7F9;

        private readonly ReadOnlyCollection<string> _pinyins;

        public ChineseChar(char ch)
        {
            if (!IsValidChar(ch))
            {
                throw new NotSupportedException("Not a Chinese character: " + ch);
            }
            ChineseCharacter = ch;
            char letter = InitialLetter(ch);
            _pinyins = new ReadOnlyCollection<string>(new[] { (letter == '\0' ? ch.ToString() : letter.ToString()) + "5" });
        }

        public char ChineseCharacter { get; private set; }

        public ReadOnlyCollection<string> Pinyins
        {
            get { return _pinyins; }
        }

        public short PinyinCount
        {
            get { return (short)_pinyins.Count; }
        }

        /// <summary>True for the simplified Chinese characters (CJK unified ideographs U+4E00-U+9FA5).</summary>
        public static bool IsValidChar(char ch)
        {
            return ch >= '\u4E00' && ch <= '\u9FA5';
        }

        private static char InitialLetter(char ch)
        {
            byte[] bytes;
            try
            {
                bytes = Encoding.GetEncoding(936).GetBytes(new[] { ch });
            }
            catch (Exception)
            {
                return '\0';
            }
            if (bytes.Length != 2)
            {
                return '\0';
            }
            int code = bytes[0] << 8 | bytes[1];
            if (code < LetterStarts[0] || code > LevelOneEnd)
            {
                return '\0';
            }
            int i = LetterStarts.Length - 1;
            while (code < LetterStarts[i])
            {
                i--;
            }
            return Letters[i];
        }
    }
}
