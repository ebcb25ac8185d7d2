/*
 * Checks that PopupHelper shows an error popup centred over a form's client area, and that Hide
 * makes it invisible again.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GmlDownloader.Tests
{
    public class PopupHelperTests
    {
        [Fact]
        public void PopupShowsCenteredOverFormAndHides()
        {
            using (var form = new Form() { ClientSize = new Size(400, 300) })
            {
                form.Show();
                var popup = PopupHelper.ShowErrorPopupCenter("エラー", form);
                Assert.True(popup.Visible);

                var client = form.RectangleToScreen(form.ClientRectangle);
                var center = new Point(client.X + client.Width / 2, client.Y + client.Height / 2);
                var popupCenter = new Point(popup.Left + popup.Width / 2, popup.Top + popup.Height / 2);
                // Both centres are found by integer halving, so a few pixels of difference are
                // allowed. For example, a 400-wide client puts the centre X at client.X + 200.
                Assert.InRange(popupCenter.X, center.X - 3, center.X + 3);
                Assert.InRange(popupCenter.Y, center.Y - 3, center.Y + 3);

                PopupHelper.Hide();
                Assert.False(popup.Visible);
            }
        }
    }
}
