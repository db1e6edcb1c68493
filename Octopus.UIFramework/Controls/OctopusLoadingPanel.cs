using System;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Octopus.Resources;
using System.Drawing;
using Timer = System.Timers.Timer;
using Octopus.UIFramework;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 加载等待状态下的Panel使用的控件
    /// </summary>
    [ToolboxItem(false)]
    public class OctopusLoadingPanel : Panel
    {

        #region Variables

        /// <summary>
        /// 加载动画图片
        /// </summary>
        private static System.Drawing.Bitmap loadingAnimator = ImageResources.loading;

        /// <summary>
        /// 显示进度条
        /// </summary>
        private bool showProgressBar = false;

        /// <summary>
        /// 进度条控件
        /// </summary>
        private OctopusProgressBar progressTextBar;

        /// <summary>
        /// 标识当前是否为运行状态
        /// </summary>
        private bool currentlyAnimating = false;

        /// <summary>
        /// 标识动画是否第一次运行
        /// </summary>
        private bool isNotExecuted = true;
        /// <summary>
        /// 显示等待状态加载图标，默认为true
        /// </summary>
        private bool showLoadingImage = true;

        /// <summary>
        /// 是否开启背景透明效果
        /// </summary>
        private bool transparent = true;

        /// <summary>
        /// 控件透明度
        /// </summary>
        private int alpha = 125;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        #endregion Variables

        #region Constructor

        /// <summary>
        /// 加载等待状态下Panel构造方法
        /// </summary>
        public OctopusLoadingPanel()
        {
            // Opaque together with AllPaintingInWmPaint skips the default background erase.
            // Without that, the form beneath would be wiped before the semi-transparent fill is
            // drawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | 
                     ControlStyles.SupportsTransparentBackColor | // this allows alpha-blending
                     ControlStyles.AllPaintingInWmPaint, true);              // do my own painting, including the background

            // Forces handle creation so that BeginInvoke in ShowWaitingPanel and HideWaitingPanel
            // works before the panel is first shown.
            CreateControl();
            InitializeComponent();
            this.SizeChanged += new EventHandler(OctopusLoadingPanel_SizeChanged);
        }

        #endregion

        #region Methods

        /// <summary>
        /// 设置自定义的样式
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ResumeLayout(false);
        }

        /// <summary>
        /// 界面大小重新设置时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OctopusLoadingPanel_SizeChanged(object sender, EventArgs e)
        {
            // Resetting the flag makes the next paint refill the whole background at the new size.
            // Otherwise the newly exposed area stays unpainted. The constructor subscribes it.
            isNotExecuted = true;
        }

        /// <summary>
        /// 重写控件绘制方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is filled only on the first paint after the panel is shown or marked
            // for repaint. Later frame redraws paint over the same alpha-blended fill, so the
            // overlay does not darken with each animation frame.
            if (isNotExecuted)
            {
                // Draw the original background
                float w = this.Size.Width;
                float h = this.Size.Height;

                Color backgroundColor;
                if (transparent)
                {
                    // With the default alpha of 125 out of 255, the fill is roughly half opaque.
                    // With a Transparent BackColor it contributes no visible colour.
                    backgroundColor = System.Drawing.Color.FromArgb(alpha, this.BackColor);
                }
                else
                {
                    backgroundColor = this.BackColor;
                }
                // Paint the background
                using (Brush backgroundBrush = new SolidBrush(backgroundColor))
                {
                    e.Graphics.FillRectangle(backgroundBrush, 0, 0, w, h);
                }
            }
            isNotExecuted = false;
            int height = 0;
            int width = 0;
            if (showLoadingImage)
            {
                height = loadingAnimator.Height;
                width = loadingAnimator.Width;
            }
            else if (showProgressBar)
            {
                height = progressTextBar.Height;
                width = progressTextBar.Width;
                // The bar is recentred on every paint so that it follows size changes. It is a child,
                // so it is placed in the panel's own coordinates, as are the text and image.
                progressTextBar.Location = new System.Drawing.Point((this.Width - progressTextBar.Width) / 2, (this.Height - progressTextBar.Height) / 2);
            }
            // draw the text
            if (!string.IsNullOrEmpty(this.Text))
            {
                using (Brush textBrush = new SolidBrush(Color.Black))
                {
                    System.Drawing.SizeF sz = e.Graphics.MeasureString(this.Text, this.Font);
                    float x = (this.Width - sz.Width) / 2;
                    // The text starts just below the image or bar, which is centred vertically.
                    // For example, with a panel height of 400 and an image height of 64, y is
                    // 168 + 64 = 232.
                    float y = (this.Height - height) / 2 + height;
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, x, y);
                }
            }

            if (ShowLoadingImage)
            {
                // Animation is registered lazily on the first paint, and UpdateFrames then
                // advances the bitmap to the current frame before drawing it.
                AnimateImage();
                ImageAnimator.UpdateFrames(loadingAnimator);
                e.Graphics.DrawImage(loadingAnimator, (this.Width - width) / 2, (this.Height - height) / 2, width, height);
            }
        }

        /// <summary>
        /// 开始动画
        /// </summary>
        public void AnimateImage()
        {
            // ImageAnimator.Animate is called at most once per instance. The guard prevents
            // stacking several OnFrameChanged handlers on the shared bitmap.
            if (!currentlyAnimating)
            {
                // Begin the animation only once.
                ImageAnimator.Animate(loadingAnimator, new EventHandler(OnFrameChanged));
                currentlyAnimating = true;
            }
        }

        /// <summary>
        /// 更换动画帧
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnFrameChanged(object o, EventArgs e)
        {
            // Each frame change invalidates the panel, which drives OnPaint for the next frame.
            this.Invalidate();
        }

        /// <summary>
        /// 结束等待Panel
        /// </summary>
        public void HideWaitingPanel()
        {
            // The work is marshalled with BeginInvoke, so these methods may be called from a
            // worker thread. The window handle must already exist, which is why the constructor
            // calls CreateControl.
            Action action = () =>
            {
                this.SendToBack();
                if (showLoadingImage && loadingAnimator != null)
                {
                    // The bitmap is static and shared between all panels. Stopping it removes only
                    // the handler passed in, which is this panel's.
                    ImageAnimator.StopAnimate(loadingAnimator, new EventHandler(OnFrameChanged));
                }
                this.Hide();
                this.Dispose();
            };

            // BeginInvoke returns immediately, so the panel is still visible when this method
            // returns.
            this.BeginInvoke(action);
        }

        /// <summary>
        /// 显示等待画面
        /// </summary>
        public void ShowWaitingPanel()
        {
            Action action = () =>
            {
                // The bar is added only when ShowProgressBar is true at the moment the panel is
                // shown. Changing the flag afterwards does not add it.
                AddProgressBar();
                this.BringToFront();
                this.Show();
            };
            this.BeginInvoke(action);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 添加进度条
        /// </summary>
        private void AddProgressBar()
        {
            if (this.showProgressBar)
            {
                this.Controls.Add(ProgressBar);
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// 标识
        /// </summary>
        [Browsable(false)]
        public string Identification { get; set; }

        /// <summary>
        /// 是否使用透明
        /// </summary>
        [Category("Octopus Appearance")]
        [Description("是否使用透明,默认为True")]
        public bool Transparent
        {
            get { return transparent; }
            // The background is refilled on the next paint.
            set
            {
                transparent = value;
                isNotExecuted = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置透明度
        /// </summary>
        [Category("Octopus Appearance")]
        [Description("设置透明度")]
        public int Alpha
        {
            get { return alpha; }
            set
            {
                // The value is passed to Color.FromArgb during painting, so it must stay within 0
                // to 255 or painting throws.
                alpha = value;
                isNotExecuted = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 显示加载动画图片
        /// </summary>
        [Category("Octopus Appearance")]
        [Description("设置是否显示加载动画图片")]
        public bool ShowLoadingImage
        {
            get { return showLoadingImage; }
            set { showLoadingImage = value; }
        }

        /// <summary>
        /// Create params
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT makes sibling windows paint first, so whatever lies under the
                // overlay shows through the alpha fill.
                cp.ExStyle = cp.ExStyle | 0x20;		// WS_EX_TRANSPARENT
                return cp;
            }
        }

        /// <summary>
        /// 设置显示进度条
        /// </summary>
        [Category("Octopus Appearance")]
        [Description("设置是否显示进度条")]
        public bool ShowProgressBar
        {
            get { return showProgressBar; }
            set { showProgressBar = value; }
        }

        /// <summary>
        /// 进度条控件
        /// </summary>
        [Browsable(false)]
        public OctopusProgressBar ProgressBar
        {
            get
            {
                if (progressTextBar == null)
                {
                    progressTextBar = new OctopusProgressBar();
                    // Width 200 is overwritten below by the Size of 386x25. That means the
                    // centring computed at this point uses 200, and the recentring in OnPaint
                    // later corrects it.
                    progressTextBar.Width = 200;
                    progressTextBar.Height = 25;
                    progressTextBar.BorderRadius = 0;
                    progressTextBar.ColorStyle = OctopusColorStyle.Green;
                    progressTextBar.FontSize = OctopusProgressBarSize.Medium;
                    progressTextBar.FontWeight = OctopusProgressBarWeight.Light;
                    progressTextBar.HideProgressText = false;
                    progressTextBar.Location = new System.Drawing.Point(this.Location.X + (this.Width - progressTextBar.Width) / 2, this.Location.Y + (this.Height - progressTextBar.Height) / 2);
                    progressTextBar.Name = "progressTextBar";
                    progressTextBar.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Continuous;
                    progressTextBar.ProgressSpace = 0;
                    progressTextBar.Size = new System.Drawing.Size(386, 25);
                    progressTextBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    progressTextBar.Value = 0;
                }
                return progressTextBar;
            }
        }
        #endregion

        /// <inheritdoc />
        /// <summary>
        /// 回收控件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
