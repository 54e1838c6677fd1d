/*
 * Passes an array of target points to handlers. The array reference is stored as given, so its
 * elements can still be changed by anyone holding it.
 */
using System;
using System.Drawing;

namespace Nova.Correct.Application
{
   public class TargetPointEventArgs : EventArgs
    {
        private Point[] _targetPoint;
        /// <summary>
        /// 目标点参数
        /// </summary>
        public Point[] TargetPoint
        {
            get { return _targetPoint; }
        }

        public TargetPointEventArgs(Point[] targetPoint)
        {
             _targetPoint=targetPoint;
        }
    }
}
