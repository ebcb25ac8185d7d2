// スタブ: 入手できない外部ライブラリ PopupControl の代わり。
// PopupHelper が呼ぶメンバーだけを、ToolStripDropDown で実装したもの。
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PopupControl
{
    /// <summary>
    /// ポップアップの表示・非表示のアニメーション
    /// </summary>
    public enum PopupAnimations
    {
        None,
        Blend
    }

    /// <summary>
    /// コントロールを載せて表示するポップアップ
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        private Control content;
        private ToolStripControlHost host;

        public PopupAnimations ShowingAnimation { get; set; }
        public PopupAnimations HidingAnimation { get; set; }
        /// <summary>
        /// アニメーションの時間(ミリ秒)
        /// </summary>
        public int AnimationDuration { get; set; }

        public Popup(Control content)
        {
            this.content = content;
            host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            // ホストの既定のフォントで content の大きさが変わらないように
            host.Font = content.Font;
            Padding = Padding.Empty;
            Items.Add(host);
        }

        /// <summary>
        /// コントロールのすぐ下に表示
        /// </summary>
        public void Show(Control control)
        {
            Show(control, new Rectangle(0, 0, control.Width, control.Height));
        }

        /// <summary>
        /// area(control のクライアント座標)の左下の角に表示
        /// </summary>
        public void Show(Control control, Rectangle area)
        {
            host.Size = content.Size;
            Opacity = 0;
            Show(control, new Point(area.Left, area.Bottom));
            Animate(ShowingAnimation, 0, 1);
        }

        /// <summary>
        /// 隠す
        /// </summary>
        public new void Hide()
        {
            Animate(HidingAnimation, 1, 0);
            Close();
        }

        private void Animate(PopupAnimations animation, double from, double to)
        {
            const int steps = 5;
            if (animation == PopupAnimations.Blend)
            {
                for (int i = 0; i < steps; i++)
                {
                    Opacity = from + (to - from) * i / steps;
                    Refresh();
                    Thread.Sleep(AnimationDuration / steps);
                }
            }
            Opacity = to;
        }
    }
}
