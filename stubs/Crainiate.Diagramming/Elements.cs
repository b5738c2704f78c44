// Stand-in for the Crainiate.Diagramming diagram library, a commercial renderer that cannot be had
// here: written from the designer's calls, it keeps the model of shapes and links and draws them
// plainly. Themes are recorded and not drawn.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Crainiate.Diagramming.Collections;

namespace Crainiate.Diagramming
{
    public enum Themes
    {
        Office,
        PowerPoint
    }

    public enum MarkerStyle
    {
        Ellipse,
        FilledRectangle
    }

    public class Port
    {
    }

    public class Label
    {
        public Label(string text)
        {
            Text = text;
            LineAlignment = StringAlignment.Center;
        }

        public string Text { get; set; }
        public StringAlignment LineAlignment { get; set; }
    }

    public class Image
    {
        public Image(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; private set; }
        /// <summary>
        /// Offset of the picture from the shape's top left corner.
        /// </summary>
        public PointF Location { get; set; }
    }

    public class Marker
    {
        public Marker(MarkerStyle style)
        {
            Style = style;
            BorderColor = Color.Black;
        }

        internal MarkerStyle Style { get; private set; }
        public Color BorderColor { get; set; }
    }

    /// <summary>
    /// An arrow head at a link's end.
    /// </summary>
    public class Arrow : Marker
    {
        public Arrow() : base(MarkerStyle.FilledRectangle)
        {
        }
    }

    public abstract class Element
    {
        /// <summary>
        /// Set by the model when the element is added under a key.
        /// </summary>
        public string Key { get; internal set; }
        public object Tag { get; set; }
        public bool AllowMove { get; set; }

        public abstract bool Contains(Point point);
        internal abstract void Paint(Graphics graphics, Font font);
    }

    public class Shape : Element
    {
        public Shape()
        {
            AllowMove = true;
            Width = 100;
            Height = 50;
            BorderColor = Color.Black;
            BackColor = Color.White;
        }

        public Image Image { get; set; }
        public Label Label { get; set; }
        public PointF Location { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
        public string Tooltip { get; set; }

        internal RectangleF Bounds
        {
            get { return new RectangleF(Location, new SizeF(Width, Height)); }
        }

        internal PointF Center
        {
            get { return new PointF(Location.X + Width / 2, Location.Y + Height / 2); }
        }

        /// <summary>
        /// The point where the line from the centre towards the target leaves the shape.
        /// </summary>
        internal PointF BorderPoint(PointF target)
        {
            PointF c = Center;
            float dx = target.X - c.X, dy = target.Y - c.Y;
            if (dx == 0 && dy == 0)
            {
                return c;
            }
            float t = Math.Min(dx == 0 ? float.MaxValue : Width / 2 / Math.Abs(dx), dy == 0 ? float.MaxValue : Height / 2 / Math.Abs(dy));
            return new PointF(c.X + dx * t, c.Y + dy * t);
        }

        public override bool Contains(Point point)
        {
            return Bounds.Contains(point);
        }

        internal override void Paint(Graphics graphics, Font font)
        {
            RectangleF r = Bounds;
            using (Brush back = new SolidBrush(BackColor))
            using (Pen border = new Pen(BorderColor, 2))
            {
                graphics.FillRectangle(back, r);
                graphics.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
            }
            if (Image != null && Image.Bitmap != null)
            {
                graphics.DrawImage(Image.Bitmap, r.X + Image.Location.X, r.Y + Image.Location.Y);
            }
            if (Label != null)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = Label.LineAlignment;
                graphics.DrawString(Label.Text, font, Brushes.Black, r, format);
            }
        }
    }

    /// <summary>
    /// One end of a line: on a shape's border when attached, else at its own location.
    /// </summary>
    public class LineEnd
    {
        private readonly Line line;
        private PointF location;

        internal LineEnd(Line line)
        {
            this.line = line;
            AllowMove = true;
        }

        public Shape Shape { get; set; }
        public Marker Marker { get; set; }
        public bool AllowMove { get; set; }

        public PointF Location
        {
            get
            {
                if (Shape == null)
                {
                    return location;
                }
                LineEnd other = this == line.Start ? line.End : line.Start;
                return Shape.BorderPoint(other.Shape != null ? other.Shape.Center : other.location);
            }
            set { location = value; }
        }
    }

    public class Line : Element
    {
        public Line()
        {
            Start = new LineEnd(this);
            End = new LineEnd(this);
            BorderColor = Color.Black;
        }

        public LineEnd Start { get; private set; }
        public LineEnd End { get; private set; }
        public bool DrawShadow { get; set; }
        public Label Label { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>
        /// True within four pixels of the line.
        /// </summary>
        public override bool Contains(Point point)
        {
            PointF a = Start.Location, b = End.Location;
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float length = dx * dx + dy * dy;
            float t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length));
            float ex = a.X + t * dx - point.X, ey = a.Y + t * dy - point.Y;
            return ex * ex + ey * ey <= 16;
        }

        internal override void Paint(Graphics graphics, Font font)
        {
            PointF a = Start.Location, b = End.Location;
            using (Pen pen = new Pen(BorderColor, 1.5f))
            {
                graphics.DrawLine(pen, a, b);
            }
            PaintMarker(graphics, Start.Marker, a, b);
            PaintMarker(graphics, End.Marker, b, a);
            if (Label != null)
            {
                graphics.DrawString(Label.Text, font, Brushes.Black, (a.X + b.X) / 2, (a.Y + b.Y) / 2);
            }
        }

        private static void PaintMarker(Graphics graphics, Marker marker, PointF at, PointF from)
        {
            if (marker == null)
            {
                return;
            }
            using (Brush brush = new SolidBrush(marker.BorderColor))
            {
                if (marker is Arrow)
                {
                    double angle = Math.Atan2(at.Y - from.Y, at.X - from.X);
                    PointF left = new PointF(at.X - (float)(10 * Math.Cos(angle - 0.4)), at.Y - (float)(10 * Math.Sin(angle - 0.4)));
                    PointF right = new PointF(at.X - (float)(10 * Math.Cos(angle + 0.4)), at.Y - (float)(10 * Math.Sin(angle + 0.4)));
                    graphics.FillPolygon(brush, new PointF[] { at, left, right });
                }
                else if (marker.Style == MarkerStyle.Ellipse)
                {
                    graphics.FillEllipse(brush, at.X - 3, at.Y - 3, 6, 6);
                }
                else
                {
                    graphics.FillRectangle(brush, at.X - 3, at.Y - 3, 6, 6);
                }
            }
        }
    }

    public class Link : Line
    {
        /// <summary>
        /// The ends follow their shapes on every read, so there is nothing to place.
        /// </summary>
        public void LocatePort(Port port)
        {
        }
    }

    public class Model
    {
        private readonly List<Element> elements = new List<Element>();

        public Model()
        {
            Shapes = new KeyedElements<Shape>(elements);
            Lines = new KeyedElements<Line>(elements);
        }

        public KeyedElements<Shape> Shapes { get; private set; }
        public KeyedElements<Line> Lines { get; private set; }

        /// <summary>
        /// Everything drawn, in the order added. Removing from Shapes or Lines leaves it here.
        /// </summary>
        public List<Element> Elements
        {
            get { return elements; }
        }

        public Themes Theme { get; private set; }

        public void ApplyTheme(Themes theme)
        {
            Theme = theme;
        }

        internal void Clear()
        {
            Shapes.Clear();
            Lines.Clear();
            elements.Clear();
        }
    }
}
