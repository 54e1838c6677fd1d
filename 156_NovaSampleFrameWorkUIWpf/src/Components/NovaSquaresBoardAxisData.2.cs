/*
 * One axis entry for a squares board: display content, an integer value and a collapse flag.
 * ToString throws when Content is null.
 */
namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaSquaresBoardAxisData
    {
        public object Content { get; set; }

        public int Value { get; set; }

        public override string ToString()
        {
            return Content.ToString();
        }

        public bool Collapsing { get; set; } = false;
    }
}
