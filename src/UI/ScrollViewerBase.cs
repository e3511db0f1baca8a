/*
 * A vertical-only ScrollViewer that scrolls by half the wheel delta and has overridable touch-drag
 * handlers. The wheel handler clamps the new offset to the scrollable range and marks the event
 * handled only when the offset changes. TouchDown records the start offset and finger Y and sets
 * the touch flag. TouchMove scrolls relative to those values once the finger moves more than 10
 * units, and TouchUp clears the flag.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace SCommTest.UI
{
    public class ScrollViewerBase : ScrollViewer
    {
        double _mPointY;
        double _mOffsetY;
        bool _mIsTouch = false;

        public ScrollViewerBase():base()
        {
            this.PanningMode = PanningMode.VerticalOnly;
            this.PreviewMouseWheel += PageListScrollViewer_PreviewMouseWheel;
        }

        protected virtual void PageListScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scroll = sender as ScrollViewer;
            if (scroll == null) return;

            // Delta is an int, so halving truncates: a delta of 120 moves 60 units.
            double move = Math.Abs(e.Delta / 2);
            double offset = 0;

            if (e.Delta > 0)
            {
                offset = Math.Max(0, scroll.VerticalOffset - move);
            }

            else
            {
                offset = Math.Min(scroll.ScrollableHeight, scroll.VerticalOffset + move);
            }

            //不要第else个。会阻斷所有控制項的滑鼠滚轮桥接
            if (offset != scroll.VerticalOffset)
            {
                scroll.ScrollToVerticalOffset(offset);
                e.Handled = true;
            }
        }

        protected virtual void PageListScrollViewer_TouchDown(object sender, TouchEventArgs e)
        {
            _mIsTouch = true;
            _mOffsetY = this.VerticalOffset;
            TouchPoint point = e.GetTouchPoint(this);
            _mPointY = point.Position.Y;
        }

        protected virtual void PageListScrollViewer_TouchMove(object sender, TouchEventArgs e)
        {
            TouchPoint point = e.GetTouchPoint(this);

            double move = Math.Abs(point.Position.Y - _mPointY);

            if (_mIsTouch && move > 10)
            {
                move = point.Position.Y - _mPointY;
                // Dragging down 50 from a start offset of 200 scrolls to 150, so content follows
                // the finger.
                this.ScrollToVerticalOffset(_mOffsetY - move);
            }
        }

        protected virtual void PageListScrollViewer_TouchUp(object sender, TouchEventArgs e)
        {
            _mIsTouch = false;
        }
    }
}
