// Stand-in for Microsoft.VisualBasic.PowerPacks (not served by any package registry here):
// only the members this program calls. ShapeContainer is a transparent control that paints its
// shapes in order and opens a shape's ContextMenuStrip on a right click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public enum BackStyle { Transparent, Opaque }

    /// <summary>
    /// This stub has only Transparent and Solid, whereas the PowerPacks FillStyle also holds hatch
    /// patterns.
    /// </summary>
    public enum FillStyle { Transparent, Solid }

    /// <summary>
    /// A shape drawn by its ShapeContainer.
    /// </summary>
    public abstract class Shape
    {
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        public int BorderWidth { get; set; } = 1;
        public DashStyle BorderStyle { get; set; } = DashStyle.Solid;
        public bool Enabled { get; set; } = true;
        public ContextMenuStrip ContextMenuStrip { get; set; }

        internal Pen CreatePen()
        {
            return new Pen(BorderColor, Math.Max(1, BorderWidth)) { DashStyle = BorderStyle };
        }

        internal abstract void Draw(Graphics g);

        internal abstract bool HitTest(Point p);
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        public LineShape(int x1, int y1, int x2, int y2)
        {
            X1 = x1; Y1 = y1; X2 = x2; Y2 = y2;
        }

        internal override void Draw(Graphics g)
        {
            using (Pen pen = CreatePen())
            {
                g.DrawLine(pen, X1, Y1, X2, Y2);
            }
        }

        internal override bool HitTest(Point p)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(Color.Black, Math.Max(3, BorderWidth)))
            {
                path.AddLine(X1, Y1, X2, Y2);
                return path.IsOutlineVisible(p, pen);
            }
        }
    }

    /// <summary>
    /// A shape with a bounding rectangle, a fill and a background.
    /// </summary>
    public abstract class SimpleShape : Shape
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Color BackColor { get; set; } = SystemColors.Control;
        public BackStyle BackStyle { get; set; } = BackStyle.Transparent;
        public FillStyle FillStyle { get; set; } = FillStyle.Transparent;
        public Color FillColor { get; set; } = Color.Black;
        public Image BackgroundImage { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }

        protected SimpleShape() { }

        protected SimpleShape(int left, int top, int width, int height)
        {
            Location = new Point(left, top);
            Size = new Size(width, height);
        }

        protected Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        protected abstract void AddOutline(GraphicsPath path);

        internal override void Draw(Graphics g)
        {
            if (Width <= 0 || Height <= 0) return;
            using (GraphicsPath path = new GraphicsPath())
            {
                AddOutline(path);
                if (BackStyle == BackStyle.Opaque && BackColor.A > 0)
                {
                    using (Brush brush = new SolidBrush(BackColor)) g.FillPath(brush, path);
                }
                if (BackgroundImage != null)
                {
                    Region clip = g.Clip;
                    g.SetClip(path, CombineMode.Intersect);
                    // BackgroundImageLayout is ignored here, and the image is always stretched
                    // over Bounds, unlike PowerPacks, which lays the image out by that property.
                    g.DrawImage(BackgroundImage, Bounds);
                    g.Clip = clip;
                }
                if (FillStyle == FillStyle.Solid)
                {
                    using (Brush brush = new SolidBrush(FillColor)) g.FillPath(brush, path);
                }
                if (BorderWidth > 0)
                {
                    using (Pen pen = CreatePen()) g.DrawPath(pen, path);
                }
            }
        }

        internal override bool HitTest(Point p)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                AddOutline(path);
                return path.IsVisible(p);
            }
        }
    }

    public class OvalShape : SimpleShape
    {
        public OvalShape() { }

        public OvalShape(int left, int top, int width, int height) : base(left, top, width, height) { }

        protected override void AddOutline(GraphicsPath path)
        {
            path.AddEllipse(Bounds);
        }
    }

    /// <summary>
    /// The shapes of a ShapeContainer; the first one is in front, the last one at the back.
    /// </summary>
    public class ShapeCollection : IEnumerable
    {
        private readonly List<Shape> list = new List<Shape>();
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public Shape this[int index] { get { return list[index]; } }

        public void Add(Shape shape)
        {
            list.Add(shape);
            owner.Invalidate();
        }

        public void Clear()
        {
            list.Clear();
            owner.Invalidate();
        }

        internal List<Shape> Items { get { return list; } }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// A transparent control filling its parent that paints its shapes and can hold child controls.
    /// </summary>
    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; private set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Parent.ControlAdded += (sender, args) => SendToBack();
                SendToBack();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Shape[] shapes = Shapes.Items.ToArray();
            for (int i = shapes.Length - 1; i >= 0; i--)
            {
                shapes[i].Draw(e.Graphics);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Right) return;
            foreach (Shape shape in Shapes.Items)
            {
                if (shape.Enabled && shape.ContextMenuStrip != null && shape.HitTest(e.Location))
                {
                    shape.ContextMenuStrip.Show(this, e.Location);
                    return;
                }
            }
        }
    }
}
