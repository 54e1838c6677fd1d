/*
 * Computes positions for generated UI elements in two ways. For flow layout, LoadSetting copies
 * gaps, origin, items per row and sizes from a UIContainer and a UIConfigParamsDefault, and puts a
 * cursor at the origin. Each NextElementLocation call then returns the cursor and advances it left
 * to right, wrapping to a new row. Reset rewinds the cursor. For grid layout,
 * GetActualGridLocation maps a cell index to a position and keeps no cursor state.
 */
using RalsaTia.Data;

namespace RalsaTia.Common
{
    /// <summary>
    /// UIEngine布局帮助类
    /// </summary>
    sealed class UIEngineLayoutHelper
    {
        /// <summary>
        /// 每行元素数量
        /// </summary>
        public int ItemsPerLine { get; private set; }
        /// <summary>
        /// 元素间的X间距
        /// </summary>
        public float LayoutGapX { get; private set; }
        /// <summary>
        /// 元素间的Y间距
        /// </summary>
        public float LayoutGapY { get; private set; }
        /// <summary>
        /// 第一个元素的X坐标
        /// </summary>
        public float FirstElemX { get; private set; }
        /// <summary>
        /// 第一个元素的Y坐标
        /// </summary>
        public float FirstElemY { get; private set; }
        /// <summary>
        /// 每行元素数
        /// </summary>
        public int ItemsNumPerLine { get; private set; }
        /// <summary>
        /// 元素的宽
        /// </summary>
        public float ElementSizeW { get; private set; }
        /// <summary>
        /// 元素的高
        /// </summary>
        public float ElementSizeH { get; private set; }
        /// <summary>
        /// 网格容器宽
        /// </summary>
        public float GridSizeW { get; private set; }
        /// <summary>
        /// 网格容器高
        /// </summary>
        public float GridSizeH { get; private set; }

        /// <summary>
        /// Counts elements from 1 after LoadSetting or Reset, so currentNum % ItemsNumPerLine == 0
        /// marks the last element of a row.
        /// </summary>
        int currentNum = 0;
        float currentX;
        float currentY;
        /// <summary>
        /// 载入设置
        /// </summary>
        /// <param name="container">界面容器设置</param>
        /// <param name="paramsDefault">布局参数</param>
        public void LoadSetting(UIContainer container, UIConfigParamsDefault paramsDefault)
        {
            this.LayoutGapX = container.LayoutGapX;
            this.LayoutGapY = container.LayoutGapY;
            this.FirstElemX = container.OriginX;
            this.FirstElemY = container.OriginY;
            this.ItemsNumPerLine = container.ItemsNumLine;
            this.GridSizeW = container.GridWidth;
            this.GridSizeH = container.GridHeight;
            this.ElementSizeW = paramsDefault.ElementWidth;
            this.ElementSizeH = paramsDefault.ElementHeight;
            currentNum = 1;
            currentX = FirstElemX;
            currentY = FirstElemY;
        }

        /// <summary>
        /// 获取下一个UI元素的位置
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <returns>默认状态下，出现错误时返回false</returns>
        public bool NextElementLocation(out float x,out float y)
        {
            x = 0f;
            y = 0f;
            // Zero items per row would make the modulo below divide by zero. This is also the
            // state before LoadSetting has run.
            if (this.ItemsNumPerLine == 0)
            {
                MessageCenter.PushMessageByType("配置了错误的每行元素数，无法按照自动布局生成元素。", EMessageClass.Information);
                return false;
            }
            x= currentX;y=currentY;
            // Example with ItemsNumPerLine 3, FirstElemX 10, ElementSizeW 50 and LayoutGapX 5:
            // calls return x = 10, 65 and 120. The third call moves the cursor back to 10 and down
            // by ElementSizeH + LayoutGapY, so the fourth call returns x = 10 on the next row.
            if (currentNum % ItemsNumPerLine == 0)
            {
                currentY += ElementSizeH + LayoutGapY;
                currentX = FirstElemX;
            }
            else
            {
                currentX += ElementSizeW + LayoutGapX;
            }
            currentNum++;
            return true;
        }

        /// <summary>
        /// 取得网格中的实际UI元素坐标
        /// </summary>
        /// <param name="gridX">界面网格中元素的X坐标</param>
        /// <param name="gridY">界面网格中元素的Y坐标</param>
        /// <returns>实际控件坐标</returns>
        public UIElementLocation GetActualGridLocation(int gridX, int gridY)
        {
            // The element is centred in its cell by half the spare width. With LayoutGapX 5,
            // GridSizeW 100, ElementSizeW 60 and gridX 2, x = 5 + 200 + 20 = 225. The gap is added
            // once as a margin, not between cells.
            float x = this.LayoutGapX + gridX * GridSizeW + (GridSizeW - ElementSizeW) / 2;
            float y = this.LayoutGapY + gridY * GridSizeH + (GridSizeH - ElementSizeH) / 2;
            return new UIElementLocation(x, y);
        }

        /// <summary>
        /// 重置布局参数
        /// </summary>
        public void Reset()
        {
            currentNum = 1;
            currentX = FirstElemX;
            currentY = FirstElemY;
        }
    }
}
