/*
 * Event data wrapping one GraphicsDVIPortInfo, which is set only by the constructor and then read
 * through a getter-only property.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;

    using SyveTra.GigabitSystem.Common;

    public class GraphicsDVIInfoChangedEventArgs : EventArgs
    {
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDVIInfo; }
        }

        private GraphicsDVIPortInfo _graphicsDVIInfo = null;

        /// <summary>
        /// The argument is stored without a null check, so the property can return null.
        /// </summary>
        public GraphicsDVIInfoChangedEventArgs(GraphicsDVIPortInfo graphicsDVIInfo)
        {
            _graphicsDVIInfo = graphicsDVIInfo;
        }
    }
}
