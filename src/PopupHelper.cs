/*
 * Shows a WarningLabel inside a PopupControl popup over a given control, either centered on it or
 * placed by the popup library, with a blue or red border, an optional icon and optional blinking.
 * Every Show method builds a new label and popup and stores both in the shared static fields, so
 * Hide and the blinking overload act only on the most recent popup. Hide must only be called after
 * some Show method has run, because until then popup is null.
 */
using PopupControl;
using DkLib.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace GmlDownloader
{
    public class PopupHelper
    {
        /// <summary>
        /// Replaced on each Show call, after which the previous popup is no longer referenced here.
        /// </summary>
        static Popup popup;

        static DkLib.Forms.WarningLabel warningLabel;

        /// <summary>
        /// Hide.
        /// </summary>
        public static void Hide()
        {
            popup.Hide();
        }


        /// <summary>
        /// Show Popup
        /// </summary>
        public static void ShowPopupCenter(string message, char iconChar, Control control, bool isBlink)
        {
            // Blink runs after the called overload has replaced warningLabel, so it targets the
            // label just shown.
            ShowPopupCenter(message, iconChar, control);

            if (isBlink)
                warningLabel.Blink();

        }


        public static void ShowPopupCenter(string message, char iconChar, Control control)
        {
            warningLabel = new WarningLabel() {
                Message = message };

            popup = new Popup(warningLabel);
            popup.ShowingAnimation = PopupAnimations.None;
            popup.HidingAnimation = PopupAnimations.Blend;
            popup.AnimationDuration = 100;

            warningLabel.SpaceToText = new Padding(8, 8, 8, 8);
            warningLabel.Message = message;
            warningLabel.BorderColor = System.Drawing.Color.MediumBlue;
            warningLabel.IconChar = iconChar;
            warningLabel.BorderWidth = 2;

            Rectangle controlRect = control.ClientRectangle;

            // Inflating by negative amounts shrinks the rectangle from both sides toward its
            // center; for example, a 400-pixel-wide client area and a 200-pixel label give width
            // 99, leaving a 202-pixel band starting at x 99, which is the area passed to
            // Popup.Show.
            int width = (controlRect.Width - warningLabel.Width) / 2 - 1 ;
            int height = (controlRect.Height + warningLabel.Height) / 2 - 1;

            controlRect.Inflate(-width, -height);

            popup.Show(control, controlRect);


        }

        /// <summary>
        /// 赤枠のポップアップ
        /// </summary>
        public static Popup ShowErrorPopupCenter(string message, Control control)
        {
            // Same steps as ShowPopupCenter, but with a red border, a fixed '!' icon and blinking
            // always on.
            warningLabel = new WarningLabel()
            {
                Message = message
            };

            popup = new Popup(warningLabel);
            popup.ShowingAnimation = PopupAnimations.None;
            popup.HidingAnimation = PopupAnimations.Blend;
            popup.AnimationDuration = 100;

            warningLabel.SpaceToText = new Padding(8, 8, 8, 8);
            warningLabel.Message = message;
            warningLabel.BorderColor = System.Drawing.Color.FromArgb(200, 0, 0);
            warningLabel.IconChar = '!';
            warningLabel.BorderWidth = 2;

            Rectangle controlRect = control.ClientRectangle;

            int width = (controlRect.Width - warningLabel.Width) / 2 - 1;
            int height = (controlRect.Height + warningLabel.Height) / 2 - 1;

            controlRect.Inflate(-width, -height);

            popup.Show(control, controlRect);

            warningLabel.Blink();

            // Returned so the caller can hide this particular popup even after a later Show call
            // has replaced the static field.
            return popup;


        }


        public static void ShowPopup(string message, Control control)
        {

            warningLabel = new WarningLabel()
            {
                Message = message
            };

            popup = new Popup(warningLabel);
            popup.ShowingAnimation = PopupAnimations.None;
            popup.HidingAnimation = PopupAnimations.Blend;
            popup.AnimationDuration = 100;

            warningLabel.SpaceToText = new Padding(8, 8, 8, 8);
            warningLabel.Message = message;
            warningLabel.BorderColor = System.Drawing.Color.MediumBlue;

            // The single-argument Show leaves placement to the popup library, and IconChar and
            // BorderWidth keep the label's defaults.
            popup.Show(control);
            warningLabel.Blink();

        }


        public static void ShowPopup(string message, char iconChar, Control control)
        {
            warningLabel = new WarningLabel()
            {
                Message = message
            };

            popup = new Popup(warningLabel);
            popup.ShowingAnimation = PopupAnimations.None;
            popup.HidingAnimation = PopupAnimations.Blend;
            popup.AnimationDuration = 100;

            warningLabel.SpaceToText = new Padding(8, 8, 8, 8);
            warningLabel.Message = message;
            warningLabel.BorderColor = System.Drawing.Color.MediumBlue;
            warningLabel.IconChar = iconChar;
            warningLabel.BorderWidth = 2;


            // Unlike the overload above, this one does not blink.
            popup.Show(control);
            

        }




    }
}
