/*
 * Stand-in for the Valrovio.Forms on-screen display component, which no package registry serves.
 * Written from the widget's calls alone: a borderless, top-most window that takes no focus shows a
 * text in a given colour and font at a given point for a given time, then hides. The animation
 * modes and times are accepted and the window simply appears and disappears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.Forms
{
    public class FloatingWindow : Form
    {
        public enum AnimateMode { SlideLeftToRight, SlideTopToBottom }

        private Timer timer_hide = new Timer();

        public FloatingWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            timer_hide.Tick += delegate { HideAnimate(AnimateMode.SlideLeftToRight, 0); };
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void HideAnimate(AnimateMode mode, int time_ms)
        {
            timer_hide.Stop();
            Hide();
        }

        /// <summary>
        /// Shows the window at the point and hides it again after delay_ms.
        /// </summary>
        protected void ShowFor(Point location, int delay_ms)
        {
            Location = location;
            Show();
            Invalidate();
            timer_hide.Stop();
            timer_hide.Interval = delay_ms;
            timer_hide.Start();
        }
    }

    public class FloatingOSDWindow : FloatingWindow
    {
        public FloatingOSDWindow()
        {
            BackColor = Color.Black;
        }

        public void Show(Point location, byte alpha, Color color, Font font, int delay_ms, AnimateMode mode, int time_ms, string text)
        {
            Text = text;
            ForeColor = color;
            Font = font;
            Opacity = alpha / 255.0;
            Size = TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.ExpandTabs);
            ShowFor(location, delay_ms);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(0, 0), ForeColor, TextFormatFlags.ExpandTabs);
        }
    }
}
