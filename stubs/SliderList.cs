// Stand-in for ARBOControls.PPC.SliderList, an outside touch-list control library that no
// package registry serves. Written from its callers in src/: only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ARBOControls.PPC.SliderList
{
    public delegate void ItemFocused(IItem Item);

    public delegate void ThumbnailClicked(IItem Item);

    public interface IItem
    {
        object Tag { get; set; }
    }

    /// <summary>
    /// A row of text over its Background, stretched to the row. The row is Height high where that
    /// is set, else as high as its Background, else as high as its font.
    /// </summary>
    public class TextItem : IItem
    {
        protected SliderList parent;

        public TextItem(SliderList parent)
        {
            this.parent = parent;
            Alignment = StringAlignment.Near;
        }

        public object Tag { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public StringAlignment Alignment { get; set; }
        public Bitmap Background { get; set; }
        public int Height { get; set; }

        internal int RowHeight
        {
            get
            {
                if (Height > 0)
                    return Height;
                if (Background != null)
                    return Background.Height;
                return (Font ?? parent.Font).Height + 4;
            }
        }

        internal virtual void Draw(Graphics g, Rectangle row)
        {
            if (Background != null)
                g.DrawImage(Background, row);
            DrawText(g, row, Text, Font, TextColor, StringAlignment.Center);
        }

        protected void DrawText(Graphics g, Rectangle area, string text, Font font, Color color, StringAlignment lineAlignment)
        {
            if (string.IsNullOrEmpty(text))
                return;
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = Alignment;
                format.LineAlignment = lineAlignment;
                g.DrawString(text, font ?? parent.Font, brush, area, format);
            }
        }
    }

    /// <summary>
    /// A TextItem with a Thumbnail at its left. A tap on the thumbnail raises OnThumbnailClicked
    /// where that has handlers.
    /// </summary>
    public class CheckItem : TextItem
    {
        public CheckItem(SliderList parent) : base(parent)
        {
        }

        public Bitmap Thumbnail { get; set; }

        public event ThumbnailClicked OnThumbnailClicked;

        internal bool RaiseThumbnailClicked(Rectangle row, Point tap)
        {
            if (OnThumbnailClicked == null || !ThumbnailBounds(row).Contains(tap))
                return false;
            OnThumbnailClicked(this);
            return true;
        }

        internal Rectangle ThumbnailBounds(Rectangle row)
        {
            if (Thumbnail == null)
                return Rectangle.Empty;
            return new Rectangle(row.X + 2, row.Y + (row.Height - Thumbnail.Height) / 2, Thumbnail.Width, Thumbnail.Height);
        }

        protected Rectangle TextBounds(Rectangle row)
        {
            int left = Thumbnail == null ? 4 : Thumbnail.Width + 6;
            return new Rectangle(row.X + left, row.Y, row.Width - left - 4, row.Height);
        }

        internal override void Draw(Graphics g, Rectangle row)
        {
            if (Background != null)
                g.DrawImage(Background, row);
            if (Thumbnail != null)
                g.DrawImage(Thumbnail, ThumbnailBounds(row));
            DrawText(g, TextBounds(row), Text, Font, TextColor, StringAlignment.Center);
        }
    }

    /// <summary>
    /// A CheckItem whose row holds a headline above its text.
    /// </summary>
    public class HeadlineCheckItem : CheckItem
    {
        public HeadlineCheckItem(SliderList parent) : base(parent)
        {
        }

        public string HeadlineText { get; set; }
        public Font HeadlineFont { get; set; }
        public Color HeadlineColor { get; set; }

        internal override void Draw(Graphics g, Rectangle row)
        {
            if (Background != null)
                g.DrawImage(Background, row);
            if (Thumbnail != null)
                g.DrawImage(Thumbnail, ThumbnailBounds(row));
            Rectangle text = TextBounds(row);
            Rectangle top = new Rectangle(text.X, text.Y, text.Width, text.Height / 2);
            Rectangle bottom = new Rectangle(text.X, text.Y + top.Height, text.Width, text.Height - top.Height);
            DrawText(g, top, HeadlineText, HeadlineFont, HeadlineColor, StringAlignment.Far);
            DrawText(g, bottom, Text, Font, TextColor, StringAlignment.Near);
        }
    }

    /// <summary>
    /// A list of items stacked from TopIndex down. A drag scrolls it; a tap on a row raises
    /// OnItemFocused, or the row's OnThumbnailClicked when the tap is on its thumbnail.
    /// </summary>
    public class SliderList : Control
    {
        private const int DragStep = 20;

        private readonly List<IItem> items = new List<IItem>();
        private int topIndex;
        private bool updating;
        private Point pressed;
        private int lastY;
        private int dragged;
        private bool dragging;

        public SliderList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public event ItemFocused OnItemFocused;

        public List<IItem> Items
        {
            get { return items; }
        }

        public Color IndicatorColor { get; set; }

        public int TopIndex
        {
            get { return topIndex; }
            set { topIndex = Math.Max(0, Math.Min(value, items.Count - 1)); Invalidate(); }
        }

        public void AddItem(IItem item)
        {
            items.Add(item);
            Redraw();
        }

        public void RemoveItem(IItem item)
        {
            items.Remove(item);
            topIndex = Math.Max(0, Math.Min(topIndex, items.Count - 1));
            Redraw();
        }

        public int IndexOf(IItem item)
        {
            return items.IndexOf(item);
        }

        public void Clear()
        {
            items.Clear();
            topIndex = 0;
            Redraw();
        }

        public void BeginUpdate()
        {
            updating = true;
        }

        public void EndUpdate()
        {
            updating = false;
            Invalidate();
        }

        private void Redraw()
        {
            if (!updating)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int y = 0;
            for (int i = topIndex; i < items.Count && y < Height; i++)
            {
                TextItem item = (TextItem)items[i];
                item.Draw(e.Graphics, new Rectangle(0, y, Width, item.RowHeight));
                y += item.RowHeight;
            }

            // The indicator on the right edge shows where the top row stands in the list.
            if (items.Count > 1 && (topIndex > 0 || y >= Height))
            {
                int top = (Height - 20) * topIndex / (items.Count - 1);
                using (Brush brush = new SolidBrush(IndicatorColor))
                    e.Graphics.FillRectangle(brush, Width - 3, top, 3, 20);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = e.Location;
            lastY = e.Y;
            dragged = 0;
            dragging = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Math.Abs(e.Y - pressed.Y) > 5)
                    dragging = true;
                if (dragging)
                {
                    // Dragging up moves later rows into view, one row for each DragStep pixels.
                    dragged += lastY - e.Y;
                    lastY = e.Y;
                    while (dragged >= DragStep && topIndex < items.Count - 1) { topIndex++; dragged -= DragStep; }
                    while (dragged <= -DragStep && topIndex > 0) { topIndex--; dragged += DragStep; }
                    Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                return;
            }

            int y = 0;
            for (int i = topIndex; i < items.Count && y <= e.Y; i++)
            {
                TextItem item = (TextItem)items[i];
                Rectangle row = new Rectangle(0, y, Width, item.RowHeight);
                if (row.Contains(e.Location))
                {
                    CheckItem check = item as CheckItem;
                    if ((check == null || !check.RaiseThumbnailClicked(row, e.Location)) && OnItemFocused != null)
                        OnItemFocused(item);
                    return;
                }
                y += item.RowHeight;
            }
        }
    }
}
