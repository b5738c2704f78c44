// Part of the Crainiate.Diagramming stand-in; see Elements.cs.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crainiate.Diagramming.Forms
{
    public class Margin
    {
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
    }

    /// <summary>
    /// Page settings, kept only: the canvas is drawn as one surface.
    /// </summary>
    public class Paging
    {
        public bool Enabled { get; set; }
        public Margin Margin { get; set; }
        public SizeF Padding { get; set; }
        public int Page { get; set; }
        public SizeF PageSize { get; set; }
        public Color WorkspaceColor { get; set; }
    }

    /// <summary>
    /// A scrollable canvas that draws Model.Elements over a grid. A press takes the focus; a press
    /// on a link end that may move drags that end, and its release attaches it to the shape under
    /// the pointer, or to none, before MouseUp is raised; a press on a movable shape drags the
    /// shape. A shape's Tooltip shows while the pointer is over it.
    /// </summary>
    public class Diagram : ScrollableControl
    {
        private readonly Model model = new Model();
        private readonly ToolTip toolTip = new ToolTip();
        private Shape dragShape;
        private SizeF dragOffset;
        private LineEnd dragEnd;
        private bool dragged;
        private string tooltip;

        public Diagram()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabStop = true;
            BackColor = Color.White;
            Paging = new Paging();
            Zoom = 100;
            GridSize = new Size(20, 20);
        }

        public Model Model
        {
            get { return model; }
        }

        public Paging Paging { get; set; }
        public float Zoom { get; set; }
        public Color GridColor { get; set; }
        public Size GridSize { get; set; }
        public Element DragElement { get; set; }

        public void Clear()
        {
            model.Clear();
            Invalidate();
        }

        private PointF ToCanvas(Point point)
        {
            return new PointF(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
        }

        private Shape ShapeAt(PointF point)
        {
            foreach (KeyValuePair<string, Shape> item in model.Shapes)
            {
                if (item.Value.Bounds.Contains(point))
                {
                    return item.Value;
                }
            }
            return null;
        }

        private LineEnd EndAt(PointF point)
        {
            foreach (KeyValuePair<string, Line> item in model.Lines)
            {
                foreach (LineEnd end in new LineEnd[] { item.Value.End, item.Value.Start })
                {
                    PointF at = end.Location;
                    if (item.Value.AllowMove && end.AllowMove && (at.X - point.X) * (at.X - point.X) + (at.Y - point.Y) * (at.Y - point.Y) <= 36)
                    {
                        return end;
                    }
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            PointF point = ToCanvas(e.Location);
            dragged = false;
            dragEnd = e.Button == MouseButtons.Left ? EndAt(point) : null;
            dragShape = e.Button == MouseButtons.Left && dragEnd == null ? ShapeAt(point) : null;
            if (dragShape != null && !dragShape.AllowMove)
            {
                dragShape = null;
            }
            if (dragShape != null)
            {
                dragOffset = new SizeF(point.X - dragShape.Location.X, point.Y - dragShape.Location.Y);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            PointF point = ToCanvas(e.Location);
            if (dragEnd != null)
            {
                dragged = true;
                dragEnd.Shape = null;
                dragEnd.Location = point;
                Invalidate();
            }
            else if (dragShape != null)
            {
                dragShape.Location = point - dragOffset;
                Invalidate();
            }
            else
            {
                Shape shape = ShapeAt(point);
                string text = shape == null ? null : shape.Tooltip;
                if (text != tooltip)
                {
                    tooltip = text;
                    if (text == null)
                    {
                        toolTip.Hide(this);
                    }
                    else
                    {
                        toolTip.Show(text, this, e.X + 12, e.Y + 12);
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragEnd != null && dragged)
            {
                dragEnd.Shape = ShapeAt(ToCanvas(e.Location));
            }
            dragEnd = null;
            dragShape = null;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Size size = new Size(System.Math.Max(AutoScrollMinSize.Width, ClientSize.Width), System.Math.Max(AutoScrollMinSize.Height, ClientSize.Height));
            if (GridSize.Width > 0 && GridSize.Height > 0)
            {
                using (Pen pen = new Pen(GridColor))
                {
                    for (int x = 0; x < size.Width; x += GridSize.Width)
                    {
                        graphics.DrawLine(pen, x, 0, x, size.Height);
                    }
                    for (int y = 0; y < size.Height; y += GridSize.Height)
                    {
                        graphics.DrawLine(pen, 0, y, size.Width, y);
                    }
                }
            }
            foreach (Element element in model.Elements)
            {
                element.Paint(graphics, Font);
            }
        }
    }
}
