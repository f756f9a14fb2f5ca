/*
 * Owner-drawn progress bar. Each property setter stores its value and invalidates the control,
 * Value is clamped into Minimum..Maximum, and OnPaint fills a bar in proportion to the position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmoothProgressBar
{
	/// <summary>
	/// Плавный индикатор хода выполнения.
	/// </summary>
	public class TSmoothProgressBar : Control
	{
		private int minimum = 0;
		private int maximum = 100;
		private int val = 0;
		private Color progressBarColor = Color.Blue;

		public TSmoothProgressBar()
		{
			// UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, and ResizeRedraw
			// repaints on resize so the bar width follows the control.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		/// <summary>
		/// Текущее значение, ограничено Minimum и Maximum; задается и из потока чтения/записи АТС
		/// </summary>
		public int Value
		{
			get { return val; }
			set
			{
				// Clamping uses the bounds in force at the moment of setting. When called from
				// another thread, the repaint is posted with BeginInvoke once the handle exists.
				val = Math.Max(minimum, Math.Min(maximum, value));
				if (IsHandleCreated && InvokeRequired)
					BeginInvoke(new MethodInvoker(Invalidate));
				else
					Invalidate();
			}
		}

		public Color ProgressBarColor
		{
			get { return progressBarColor; }
			set { progressBarColor = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (maximum > minimum)
			{
				// The product is computed in long to avoid overflow; a width of 344 with a range
				// 0..100 and a value of 25 gives 86 pixels. An empty or inverted range draws no
				// bar.
				int width = (int)((long)ClientRectangle.Width * (val - minimum) / (maximum - minimum));
				using (SolidBrush brush = new SolidBrush(progressBarColor))
					e.Graphics.FillRectangle(brush, 0, 0, width, ClientRectangle.Height);
			}
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
		}
	}
}
