// Stand-in for the outside DragCanvas control (WPF.JoshSmith.Controls) that 008 PhotoManager uses:
// only the members 008 calls. A child dragged with the left mouse button moves on the canvas, and
// CanvasMoved reports its new left, top, right and bottom.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPF.JoshSmith.Controls
{
    public delegate void CanvasMovedHandler(double v_left, double v_top, double v_right, double v_bottom);

    public class DragCanvas : Canvas
    {
        public event CanvasMovedHandler CanvasMoved;

        private UIElement m_elementTrascinato;
        private Point m_ptPrecedente;

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // The topmost child under the mouse (the frame above the image) is the one dragged.
            m_elementTrascinato = null;
            for (int i = Children.Count - 1; i >= 0 && m_elementTrascinato == null; i--)
            {
                FrameworkElement child = Children[i] as FrameworkElement;
                if (child != null && child.IsMouseOver)
                    m_elementTrascinato = child;
            }
            if (m_elementTrascinato == null)
                return;
            m_ptPrecedente = e.GetPosition(this);
            CaptureMouse();
            e.Handled = true;
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (m_elementTrascinato == null || !IsMouseCaptured)
                return;
            Point ptCorrente = e.GetPosition(this);
            double dblLeft = GetCoordinata(GetLeft(m_elementTrascinato)) + ptCorrente.X - m_ptPrecedente.X;
            double dblTop = GetCoordinata(GetTop(m_elementTrascinato)) + ptCorrente.Y - m_ptPrecedente.Y;
            SetLeft(m_elementTrascinato, dblLeft);
            SetTop(m_elementTrascinato, dblTop);
            m_ptPrecedente = ptCorrente;

            CanvasMovedHandler hdlCanvasMoved = CanvasMoved;
            if (hdlCanvasMoved != null)
                hdlCanvasMoved(dblLeft, dblTop, dblLeft + m_elementTrascinato.RenderSize.Width, dblTop + m_elementTrascinato.RenderSize.Height);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (IsMouseCaptured)
                ReleaseMouseCapture();
            m_elementTrascinato = null;
        }

        private static double GetCoordinata(double v_dblValore)
        {
            return double.IsNaN(v_dblValore) ? 0 : v_dblValore;
        }
    }
}
