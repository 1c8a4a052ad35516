// Stand-in for the outside progress bar control MdfProgress.MdfProgress: a working control that
// paints its border, the filled share (Shine: ValueColor shaded to ValueShineColor) and the percentage.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MdfProgress
{
    public class MdfProgress : Control
    {
        public enum ProgressBarStyle { Flat, Shine }

        private int value;

        public MdfProgress()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BorderColor = Color.Black;
            ValueColor = Color.Green;
            ValueShineColor = Color.White;
            ValueFont = Font;
        }

        /// <summary>进度（0 到 100）</summary>
        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        public int RealValue { get; set; }
        public string Caption { get; set; }
        public Color BorderColor { get; set; }
        public Color ValueColor { get; set; }
        public Color ValueShineColor { get; set; }
        public Font ValueFont { get; set; }
        public bool ValueShowText { get; set; }
        public ProgressBarStyle ValueStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle inner = new Rectangle(1, 1, Width - 2, Height - 2);
            int filled = inner.Width * value / 100;
            if (filled > 0)
            {
                Rectangle bar = new Rectangle(inner.X, inner.Y, filled, inner.Height);
                using (Brush brush = ValueStyle == ProgressBarStyle.Shine
                    ? (Brush)new LinearGradientBrush(bar, ValueShineColor, ValueColor, LinearGradientMode.Vertical)
                    : new SolidBrush(ValueColor))
                    e.Graphics.FillRectangle(brush, bar);
            }
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            if (ValueShowText)
                TextRenderer.DrawText(e.Graphics, (Caption ?? "") + value + "%", ValueFont, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }
    }
}
