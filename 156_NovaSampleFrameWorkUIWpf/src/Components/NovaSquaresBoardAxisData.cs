namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 绘画板中的轴定位区域中轴的数据实体类。
    /// <remarks>
    /// 它将住在一个INovaSquareBoard的内部的<c>AxisOpData_X</c>或<c>AxisOpData_Y</c>集合中，
    /// 作为一个单元使用。
    /// </remarks>
    /// </summary>
    public class NovaSquaresBoardAxisData
    {
        /// <summary>
        /// 当前的数据将显示在INovaSquareBoard的轴定位Grid上的数据。
        /// </summary>
        public object Content { get; set; }

        /// <summary>
        /// 表示Content属性中数据的数值，例如当Content的数据传入了“<c>1</c>, <c>2</c>,<c> 3</c>...” 
        /// 这种表示编号的数据时，Value则有可能是"<c>0</c>"、"<c>1</c>"、"<c>2</c>"...
        /// 然后根据一些表达式来将Value替换为可让使用者看的懂的编号。
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 标记当前的数据是否使用“折叠”的方式显示，也就是{对于Grid而言，此时应该隐藏宽高到极限变小}。
        /// 
        /// 此属性在大部分时候应被重用。
        /// </summary>
        public bool Collapsing { get; set; } = false;

        /// <summary>
        /// Content must be set here; a null Content throws NullReferenceException, including when
        /// something asks for this object's text.
        /// </summary>
        public override string ToString()
        {
            return Content.ToString();
        }
    }
}
