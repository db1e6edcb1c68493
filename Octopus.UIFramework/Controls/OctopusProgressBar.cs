/*
 * Draws a progress bar entirely by itself. Each paint clears to a color-style background, fills a
 * foreground bar, can write the rounded percentage, outlines the control and then calls
 * Elipse.Apply with BorderRadius. Continuous and Blocks fill a width proportional to Value.
 * Marquee slides a block one third of the bar wide, driven by a 10 ms timer, created on first use,
 * whose tick moves marqueeX one pixel and requests a repaint. OnPaint starts and stops that timer
 * based on the style, Enabled and whether Value has reached Maximum. Value is shadowed to ignore
 * values above Maximum and to raise ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Octopus.UIFramework.Ex;
using Octopus.UIFramework.Events;
using Octopus.UIFramework.Drawing;
using Octopus.UIFramework.Design;
using Octopus.UIFramework.Interfaces;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 八达通进度条
    /// </summary>
    [Designer(typeof(OctopusProgressBarDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ProgressBar))]
    public class OctopusProgressBar: System.Windows.Forms.ProgressBar, IOctopusControl
    {
        /// <summary>
        /// 值改变事件的委托
        /// </summary>
        public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs eventArgs);

        /// <summary>
        /// 是否隐藏进度条文字
        /// </summary>
        private bool hideProgressText = true;

        /// <summary>
        /// 进度条样式
        /// </summary>
        private System.Windows.Forms.ProgressBarStyle progressBarStyle = System.Windows.Forms.ProgressBarStyle.Continuous;

        /// <summary>
        /// 圆角半径
        /// </summary>
        private int borderRadius;

        /// <summary>
        /// 进度条样式
        /// </summary>
        private Octopus.UIFramework.OctopusColorStyle colorStyle = Octopus.UIFramework.OctopusColorStyle.Blue;

        /// <summary>
        /// 百分号与进度条之间的距离
        /// </summary>
        private int progressSpace;

        /// <summary>
        /// 八达通标签尺寸
        /// </summary>
        private OctopusProgressBarSize octopusLabelSize = OctopusProgressBarSize.Medium;

        /// <summary>
        /// 百分比文本的对齐方式
        /// </summary>
        private System.Drawing.ContentAlignment textAlign = System.Drawing.ContentAlignment.MiddleRight;


        /// <summary>
        /// 八达通进度条字体权重
        /// </summary>
        private OctopusProgressBarWeight octopusLabelWeight;

        /// <summary>
        /// 跑马灯前景的X坐标
        /// </summary>
        private int marqueeX;

        /// <summary>
        /// 跑马灯计时器
        /// </summary>
        private Timer marqueeTimer;

        /// <summary>
        /// 跑马灯计时器是否已启动
        /// </summary>
        private bool marqueeTimerEnabled;

        /// <summary>
        /// 值改变触发的事件
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// 八达通标签大小
        /// </summary>
        [Category("Octopus Appearance")]
        public OctopusProgressBarSize FontSize
        {
            get
            {
                return this.octopusLabelSize;
            }
            set
            {
                // FontSize, FontWeight, TextAlign, HideProgressText, ProgressBarStyle, ColorStyle
                // and BorderRadius store their value without requesting a repaint, so a change
                // shows on the next paint.
                this.octopusLabelSize = value;
            }
        }

        /// <summary>
        /// 八达通进度条权重
        /// </summary>
        [Category("Octopus Appearance")]
        public OctopusProgressBarWeight FontWeight
        {
            get
            {
                return octopusLabelWeight;
            }

            set
            {
                octopusLabelWeight = value;
            }
        }

        /// <summary>
        /// 百分比文本的对齐方式
        /// </summary>
        [Category("Octopus Appearance")]
        public ContentAlignment TextAlign
        {
            get
            {
                return this.textAlign;
            }
            set
            {
                // Also read by GetBarPointX: any left alignment moves the bar's start to the right
                // of the text.
                this.textAlign = value;
            }
        }

        /// <summary>
        /// 隐藏进度条text文字
        /// </summary>
        [Category("Octopus Appearance")]
        public bool HideProgressText
        {
            get
            {
                return this.hideProgressText;
            }
            set
            {
                // Also read by BarWidth: when this is false, ProgressSpace is taken off the bar's
                // width.
                this.hideProgressText = value;
            }
        }

        /// <summary>
        /// 百分号与进度条之间的距离
        /// </summary>
        [Category("Octopus Appearance")]
        public int ProgressSpace
        {
            get
            {
                return this.progressSpace;
            }
            set
            {
                // Checked against the Width once the control is created; during initialization the
                // Size may still be set after this property.
                if ((this.Created && value > this.Width) || (value < 0))
                {
                    // A value equal to Width is accepted; only larger or negative values throw.
                    throw new ArgumentOutOfRangeException("ProgressSpace value must be < Width and >= 0.", (Exception)null);
                }
                else
                {
                    this.progressSpace = value;
                }
            }
        }

        /// <summary>
        /// 进度条样式
        /// </summary>
        [Category("Octopus Appearance")]
        public ProgressBarStyle ProgressBarStyle
        {
            get
            {
                return this.progressBarStyle;
            }
            set
            {
                // This setter leaves the base class's Style property unchanged; only this value
                // decides how OnPaint draws.
                this.progressBarStyle = value;
            }
        }

        /// <summary>
        /// 进度条样式
        /// </summary>
        [Category("Octopus Appearance")]
        public OctopusColorStyle ColorStyle
        {
            get
            {
                return this.colorStyle;
            }
            set
            {
                this.colorStyle = value;
            }
        }

        /// <summary>
        /// 边框圆角
        /// </summary>
        [Category("Octopus Appearance")]
        public int BorderRadius
        {
            get
            {
                return this.borderRadius;
            }
            set
            {
                this.borderRadius = value;
            }
        }

        /// <summary>
        /// 百分比的值
        /// </summary>
        public new int Value
        {
            // Because this is declared with new, it runs only through an OctopusProgressBar
            // reference; through a ProgressBar reference, the base Value is set with no Maximum
            // check and no event.
            get
            {
                return base.Value;
            }
            set
            {
                //如果最大则不处理 超过最大或者最小都会爆异常(Windows控件默认有这个限制)
                if (value > this.Maximum)
                {
                    // Values above Maximum are dropped with no exception and no event. Values
                    // below Minimum reach base.Value, which throws ArgumentOutOfRangeException.
                    return;
                }
                int oldValue = base.Value;
                base.Value = value;
                // Raised on every accepted assignment, even when the new value equals the old one.
                if (ValueChanged != null)
                {
                    // The value before the change is kept for the handlers.
                    ValueChanged(this, new ValueChangedEventArgs(oldValue, value));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 进度条百分比
        /// </summary>
        [Browsable(false)]
        public double ProgressTotalPercent
        {
            get
            {
                // This works out to Value / Maximum × 100, measured from zero rather than from
                // Minimum. With Maximum 200 and Value 50: (200 - 50) / 200 = 0.75, 1 - 0.75 =
                // 0.25, giving 25.
                return (1.0 - ((double)(this.Maximum - this.Value) / this.Maximum)) * 100;
            }
        }

        /// <summary>
        /// 进度条百分比值0开始-1结束的百分比(0-1)
        /// </summary>
        [Browsable(false)]
        public double ProgressTotalValue
        {
            get
            {
                // The same ratio without the factor of 100, so 25 % reads as 0.25.
                return 1.0 - ((double)(this.Maximum - this.Value) / this.Maximum);
            }
        }

        /// <summary>
        /// 进度百分比
        /// </summary>
        [Browsable(false)]
        public string ProgressPercentText
        {
            get
            {
                // Math.Round rounds halves to even by default, so 12.5 shows as 12% and 13.5 as
                // 14%.
                string percent = string.Format("{0}%", Math.Round(this.ProgressTotalPercent));

                return percent;
            }
        }

        /// <summary>
        /// 进度条宽度
        /// </summary>
        private double ProgressBarWidth
        {
            get
            {
                // The cast makes this a double division, and the result is truncated to int when
                // drawn. Value 37 of 100 on a 160-pixel bar gives 59.2, filled as 59 pixels.
                return (double)this.Value / Maximum * this.BarWidth;
            }
        }
        /// <summary>
        /// 进度条宽度
        /// </summary>
        private int ProgressBarMarqueeWidth
        {
            get
            {
                // Integer division: a 160-pixel bar gives a 53-pixel marquee block.
                return this.BarWidth / 3;
            }
        }

        /// <summary>
        /// 进度条空间宽度
        /// </summary>
        private int BarWidth
        {
            get
            {
                var progressWidth = this.ClientRectangle.Width;

                if (this.hideProgressText)
                {
                    // With the text hidden, the bar uses the full client width and ProgressSpace
                    // is ignored.
                    return progressWidth;
                }

                //暂时全部都是靠左所以宽度为0
                var textWidth = 0;
                // textWidth is fixed at 0, so only ProgressSpace is taken off: a 200-pixel client
                // width with ProgressSpace 40 leaves 160.
                return progressWidth - textWidth - this.progressSpace;

            }
        }

        /// <summary>
        /// UserPaint hands all drawing to OnPaint, so the native progress bar is never shown;
        /// ResizeRedraw repaints on every size change.
        /// </summary>
        public OctopusProgressBar()
        {
            //设置双缓冲和自己绘制背景,不然绘制渐变到白色时进度缓冲会闪
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        /// <summary>
        /// 绘制八达通进度条
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制背景
            base.OnPaint(e);

            //绘制进度条背景
            System.Drawing.Color bgColor;
            if (!this.Enabled)
            {
                bgColor = OctopusPaint.BackColor.ProgressBar.Bar.Disabled();
            }
            else
            {
                bgColor = OctopusPaint.BackColor.ProgressBar.Bar.Normal(colorStyle);
            }
            // Clear covers the whole surface, so whatever base.OnPaint drew is replaced by the
            // background color.
            e.Graphics.Clear(bgColor);

            //根据不同的进度条样式绘制不同的前景进度

            if (this.progressBarStyle == System.Windows.Forms.ProgressBarStyle.Continuous)
            {
                if (!this.DesignMode)
                {
                    this.StopTimer();
                }
                this.DrawProgressContinuous(e.Graphics);
            }
            else if (this.progressBarStyle == System.Windows.Forms.ProgressBarStyle.Blocks)
            {
                if (!this.DesignMode)
                {
                    this.StopTimer();
                }
                // Blocks is drawn exactly like Continuous, as one solid fill with no segments.
                this.DrawProgressContinuous(e.Graphics);
            }
            else if (this.progressBarStyle == System.Windows.Forms.ProgressBarStyle.Marquee)
            {
                if (!this.DesignMode && this.Enabled)
                {
                    // StartTimer returns at once while the timer is already running, so repeated
                    // paints do not reset the block's position.
                    this.StartTimer();
                }
                if (!this.Enabled)
                {
                    this.StopTimer();
                }
                // Once Value equals Maximum, the marquee stops and the bar is drawn full, as in
                // Continuous.
                if (this.Value == Maximum)
                {
                    this.StopTimer();
                    this.DrawProgressContinuous(e.Graphics);
                }
                else
                {
                    this.DrawProgressMarquee(e.Graphics);
                }
            }

            // The text is drawn after the foreground so it stays on top of the bar.
            this.DrawProgressText(e.Graphics);

            using (Pen pen = new Pen(OctopusPaint.BorderColor.ProgressBar.Normal()))
            {
                // Width-1 and Height-1 keep the right and bottom lines of the 1-pixel outline
                // inside the control.
                Rectangle rectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

                e.Graphics.DrawRectangle(pen, rectangle);
            }
            Elipse.Apply(this, this.borderRadius, 0, 0);
        }

        /// <summary>
        /// 绘制普通的前景
        /// </summary>
        /// <param name="graphics">Graphics对象</param>
        private void DrawProgressContinuous(Graphics graphics)
        {
            using (var fgBrush = OctopusPaint.GetStyleBrush(this.colorStyle))
            {
                // Starts at GetBarPointX, which lies past the text when the text is shown and
                // left-aligned, and spans the full client height.
                graphics.FillRectangle(fgBrush, this.GetBarPointX(), 0, (int)this.ProgressBarWidth, this.ClientRectangle.Height);
            }
        }

        /// <summary>
        /// 绘制跑马灯的样式
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawProgressMarquee(Graphics graphics)
        {
            using (var fgBrush = OctopusPaint.GetStyleBrush(this.colorStyle))
            {
                
                // With the text hidden, the block's left edge is marqueeX itself and can be
                // negative, so the block slides in from beyond the left edge; its width is always
                // a third of BarWidth.
                graphics.FillRectangle(fgBrush, this.GetBarPointX(), 0, this.ProgressBarMarqueeWidth, this.ClientRectangle.Height);

            }
        }

        /// <summary>
        /// 绘制进度条文字
        /// </summary>
        private void DrawProgressText(Graphics graphics)
        {
            if (HideProgressText == true)
            {
                return;
            }

            System.Drawing.Color foreColor;
            System.Drawing.Color transparent = System.Drawing.Color.Transparent;

            if (!this.Enabled)
            {
                foreColor = OctopusPaint.ForeColor.ProgressBar.Disabled();
            }
            else
            {
                foreColor = OctopusPaint.ForeColor.ProgressBar.Normal(this.colorStyle);
            }

            // The text is laid out over the whole client rectangle, with flags built from
            // TextAlign by OctopusPaint.GetTextFormatFlags; the transparent back color leaves the
            // bar visible behind it.
            TextRenderer.DrawText(graphics, this.ProgressPercentText,
                OctopusFonts.ProgressBar(this.octopusLabelSize, octopusLabelWeight),
                this.ClientRectangle,
                foreColor,
                transparent,
                OctopusPaint.GetTextFormatFlags(this.TextAlign));

        }

        /// <summary>
        /// 确定用作为最佳尺寸的大小
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            //获取百分比文本的计算大小并设置为控件大小
            base.GetPreferredSize(proposedSize);
            // The base result is thrown away. The preferred size is the measured size of the
            // percent text alone, laid out in an unbounded box so it does not wrap.
            Size preferredSize;
            using (var graphics = this.CreateGraphics())
            {
                proposedSize = new Size(Int32.MaxValue, Int32.MaxValue);
                preferredSize = TextRenderer.MeasureText(graphics, this.ProgressPercentText, OctopusFonts.ProgressBar(this.octopusLabelSize, octopusLabelWeight), proposedSize, OctopusPaint.GetTextFormatFlags(this.TextAlign));
            }
            return preferredSize;
        }

        /// <summary>
        /// 启动Timer
        /// </summary>
        private void StartTimer()
        {
            // Keeps a running marquee from being restarted, and its position from being reset, on
            // each paint.
            if (this.marqueeTimerEnabled)
                return;

            if (marqueeTimer == null)
            {
                // Created once and reused; the Tick handler is attached only here, so it is never
                // added twice.
                marqueeTimer = new Timer();
                marqueeTimer.Interval = 10;
                // hook a tick event
                marqueeTimer.Tick += new System.EventHandler(marqueeTimer_Tick);
            }

            // set default values
            this.marqueeX = -this.ProgressBarMarqueeWidth;
            // marqueeX was just set to minus the block width, so the block starts fully left of
            // the bar; stopping before starting restarts the tick timing.
            marqueeTimer.Stop();
            marqueeTimer.Start();
            this.marqueeTimerEnabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// 停止Timer
        /// </summary>
        private void StopTimer()
        {
            // Nothing to stop if the marquee was never started.
            if (marqueeTimer == null)
                return;


            marqueeTimer.Stop();
            // Cleared so that the next StartTimer call runs in full and resets the position.
            this.marqueeTimerEnabled = false;
            this.Invalidate();
        }

        /// <summary>
        /// 移位事件
        /// </summary>
        private void marqueeTimer_Tick(object sender, EventArgs e)
        {
            // One pixel per tick, at a 10 ms interval.
            marqueeX++;

            // Once the block's left edge passes the client width, it wraps to minus the block
            // width. With a 200-pixel client and a 66-pixel block, it starts at -66 and wraps on
            // the tick that takes it to 201.
            if (marqueeX > this.ClientRectangle.Width)
            {
                marqueeX = -ProgressBarMarqueeWidth;
            }

            this.Invalidate();
        }

        /// <summary>
        /// 获取纯文本宽度 用于绘制前景色起点时保证文本显示不盖住前景色
        /// </summary>
        /// <returns></returns>
        private int GetTextWidth()
        {
            // Fixed pixel widths for each size; any other value gives 0, so the bar is not
            // shifted.
            switch (this.octopusLabelSize)
            {
                case OctopusProgressBarSize.Tiny:
                    return 25;
                case OctopusProgressBarSize.Small:
                    return 30;
                case OctopusProgressBarSize.Medium:
                    return 35;
                case OctopusProgressBarSize.Tall:
                    return 40;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 获取前景色X坐标值
        /// </summary>
        private int GetBarPointX()
        {
            if (this.hideProgressText == false)
            {
                var point = 0;
                // Only the three left alignments reserve room; centered or right-aligned text
                // leaves point at 0.
                switch (this.TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        point = this.GetTextWidth();
                        break;
                }
                if (this.progressBarStyle == System.Windows.Forms.ProgressBarStyle.Marquee)
                {
                    // This keeps the marquee block off the left text. With Small size and
                    // MiddleLeft, point is 30, so marqueeX 10 gives 30 and marqueeX 80 gives 80.
                    if (this.marqueeX <= point)
                        return point;
                    return marqueeX;
                }
                return point;
            }
            else
            {
                if (this.progressBarStyle == System.Windows.Forms.ProgressBarStyle.Marquee)
                {
                    return marqueeX;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
