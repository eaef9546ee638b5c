/*
 * A progress bar that draws its Text centered on top of the bar after each normal paint, and
 * repaints immediately whenever Text changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SDSOutlookAddIn
{
    public class TextProgressBar : ProgressBar
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extra extended style bit is added only on NT-platform Windows with a major
                // version of 6 or later.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
                    Environment.OSVersion.Version.Major >= 6)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);
            // The base control paints first; for message 0xf the text is then drawn over the
            // finished bar, so the bar does not cover it.
            if (message.Msg == 0xf)
            {
                using (Graphics g = this.CreateGraphics())
                { 
                    // The text is centered by halving the leftover space: on a bar 200 wide, text
                    // 80 wide starts at x = 60.
                    SizeF strSize = g.MeasureString(this.Text, SystemFonts.DefaultFont);
                    g.DrawString(this.Text, SystemFonts.DefaultFont, Brushes.Black, (this.Width - strSize.Width) / 2, (this.Height - strSize.Height) / 2); 
                } 
            }
        }

        /// <summary>
        /// These attributes make Text show up in the designer's property grid and in IntelliSense.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Refresh forces an immediate repaint, so the new text appears at once.
                this.Refresh();
            }
        } 
    }
}
