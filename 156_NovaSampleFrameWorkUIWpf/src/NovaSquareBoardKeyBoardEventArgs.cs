/*
 * Keyboard event arguments for the square board that add which board area produced the key. The
 * constructor takes the time stamp before the source, but passes them to KeyEventArgs in that
 * type's own order.
 */
using System.Windows;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaSquareBoardKeyBoardEventArgs : KeyEventArgs
    {
        internal NovaSquareBoardKeyBoardEventArgs(KeyboardDevice device, int timeStamp, PresentationSource pSource, Key key,EnumSquareBoardEventSource kbSource) : base(device, pSource, timeStamp, key)
        {
            this.KeyBoardSourceArea = kbSource;
        }

        public EnumSquareBoardEventSource KeyBoardSourceArea { get; private set; }
    }
}
