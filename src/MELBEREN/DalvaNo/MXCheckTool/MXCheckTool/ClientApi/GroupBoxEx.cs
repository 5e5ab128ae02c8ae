/*
 * Draws a group box whose frame uses a settable colour. The constructor turns on user painting, so
 * OnPaint draws both the frame and the caption.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
    /// <summary>
    /// グループボックスのボーダーカラー用
    /// </summary>
    class GroupBoxEx : GroupBox
    {
        private Color borderColor = Color.Black;

        public GroupBoxEx()
        {
            // With UserPaint set, the base control no longer draws its own frame or caption, so
            // OnPaint alone draws them; DoubleBuffer reduces flicker while repainting.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        // プロパティ
        public Color BorderColor
        {
            set { borderColor = value; }
            get { return borderColor; }
        }

        // オーバーライド起動
        protected override void OnPaint(PaintEventArgs e)
        {
            //***** グループボックスの文字サイズ

            Size size = TextRenderer.MeasureText(this.Text, this.Font);

            //***** グループボックスの枠

            Rectangle rectangle = this.ClientRectangle;
            // The frame starts half a caption height down so the caption's middle sits on the top
            // edge; for example, text 14 px high moves the top down by 7 and shortens the frame by
            // 7.
            rectangle.Y = rectangle.Y + (size.Height / 2);
            rectangle.Height = rectangle.Height - (size.Height / 2);

            ControlPaint.DrawBorder(e.Graphics, rectangle, borderColor, ButtonBorderStyle.Solid);

            //***** グループボックスの文字

            Rectangle backRectangle = this.ClientRectangle;
            backRectangle.X = backRectangle.X + 6;
            backRectangle.Width = size.Width;
            backRectangle.Height = size.Height;
            using (SolidBrush sbrBack = new SolidBrush(BackColor))
            using (SolidBrush sbrFore = new SolidBrush(ForeColor))
            {
                // Filling the caption's box with the back colour hides the frame line under the
                // text before the text is drawn.
                e.Graphics.FillRectangle(sbrBack, backRectangle);
                e.Graphics.DrawString(this.Text, this.Font, sbrFore, backRectangle);
            }
        }
    }
}
