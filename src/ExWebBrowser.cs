using System.ComponentModel;
using System.Windows.Forms;

namespace GmlDownloader
{
    /// <summary>
    /// Browser control that re-raises body mouse-enter as a MouseEnter event on the control.
    /// </summary>
    public class ExWebBrowser : WebBrowser
    {
        /// <summary>
        /// ドキュメント
        /// </summary>
        private HtmlElement body;

        /// <summary>
        /// The components container is created here and disposed in Dispose.
        /// </summary>
        public ExWebBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボディに対してイベントを仕掛ける
        /// </summary>
        public event MouseEventHandler MouseEnter;

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            // 前のボディからは外す(同じドキュメントで何度も完了したときに重ならないように)
            if (body != null)
                body.MouseEnter -= body_MouseEnter;
            // ドキュメント入れ替え
            body = Document.Body;
            // Each completed document gets one handler on its own body. Document.Body is null for
            // non-HTML content, which then gets none.
            if (body != null)
                body.MouseEnter += body_MouseEnter;

            // Called after the hook is attached, so DocumentCompleted handlers see a body already
            // wired.
            base.OnDocumentCompleted(e);
        }

        /// <summary>
        /// マウスが入ってきたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void body_MouseEnter(object sender, HtmlElementEventArgs e)
        {
            // マウスエンターを蹴る
            if (MouseEnter != null)
            {
                // 仮に左クリック
                MouseEnter(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        /// <summary>
        /// オーバーライド用
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // 継承元を呼び出す
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; body handlers are not detached.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }    // End of Class
}
