/*
 * Shapes WinForms controls by giving them clipping regions: a rounded rectangle for any control, a
 * circle for a picture box, and a round label that shows its value as a pie inside a ring. Cycle
 * stores a CycleConfig in the label's Tag and attaches evt_Cycle_Paint; the Cycle* setters change
 * that same Tag object, and CycleSetVal invalidates the label so the handler redraws it. Alignment
 * is a separate helper that builds a ContentAlignment from a vertical choice and the horizontal
 * part of another alignment.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class scControl
    {

        /// <summary>
        /// Clips the control to a rectangle with rounded corners.
        /// </summary>
        /// <param name="con"></param>
        /// <param name="Radius"></param>
        /// <param name="CorrectionX"></param>
        /// <param name="CorrectionY"></param>
        public static void PaintRoundCorner(this System.Windows.Forms.Control con, int Radius = 10, int CorrectionX = 1, int CorrectionY = 1)
        {
            // x and y are the width and height left between the corner squares. For a 100x60
            // control with Radius 10 they are 80 and 40.
            int x = (con.Width - Radius * 2);
            int y = (con.Height - Radius * 2);
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            // Five rectangles cover the area without its corners: top and bottom strips, left and
            // right strips, and the centre. With the 100x60 example and corrections of 1, the top
            // strip is (10,0,79,10) and the centre is (10,10,80,39).
            gp.AddRectangle(new Rectangle(Radius, 0, x - CorrectionX, Radius));
            gp.AddRectangle(new Rectangle(Radius, y + Radius - CorrectionY, x - CorrectionX, Radius + CorrectionY));
            gp.AddRectangle(new Rectangle(0, Radius, Radius, (y) - CorrectionY));
            gp.AddRectangle(new Rectangle(x + Radius, Radius, Radius, (y) - CorrectionY));
            gp.AddRectangle(new Rectangle(Radius, Radius, x, y - CorrectionY));

            // Each quarter pie fills one corner with an arc of a 2*Radius circle, starting at 180,
            // 90, 270 and 0 degrees. The right-hand and lower pies sit CorrectionX and CorrectionY
            // pixels further in, for example at x 79 rather than 80.
            gp.AddPie(new Rectangle(0, 0, Radius * 2, Radius * 2), 180, 90);
            gp.AddPie(new Rectangle(0, y - CorrectionY, Radius * 2, Radius * 2), 90, 90);
            gp.AddPie(new Rectangle(x - CorrectionX, 0, Radius * 2, Radius * 2), 270, 90);
            gp.AddPie(new Rectangle(x - CorrectionX, y - CorrectionY, Radius * 2, Radius * 2), 0, 90);

            // Only the region changes, so anything outside the path is no longer painted or
            // hit-tested.
            con.Region = new Region(gp);
        }

        /// <summary>
        /// Clips the picture box to a circle.
        /// </summary>
        /// <param name="pb"></param>
        public static void RoundImage(PictureBox pb)
        {
            // The smaller side sets the circle's diameter, so a 120x80 box becomes an 80 pixel
            // circle.
            int size = (pb.Width < pb.Height ? pb.Width : pb.Height);

            GraphicsPath oPath = new GraphicsPath();
            Rectangle c = pb.ClientRectangle;

            // The rings are drawn once onto a Graphics taken from the control, outside its Paint
            // event.
            Graphics oGraphics = pb.CreateGraphics();
            oGraphics.SmoothingMode = SmoothingMode.AntiAlias;

            c.Inflate(2, 2);
            Pen p1 = new Pen(Color.LightGray, 2);
            oGraphics.DrawEllipse(p1, c);

            c.Inflate(-4, -4);
            p1 = new Pen(Color.LightGray, 2);
            oGraphics.DrawEllipse(p1, c);

            c.Inflate(-2, -2);
            p1 = new Pen(Color.DarkGray, 2);
            oGraphics.DrawEllipse(p1, c);

            // Net inflate of 2 - 4 - 2 + 4 = 0 brings c back to the client rectangle; the clip
            // ellipse takes its origin and the final square size, so it stays circular.
            c.Inflate(4, 4);
            oPath.AddEllipse(new Rectangle(c.X, c.Y, size, size));

            // The region is set first and the box is then shrunk to a size by size square, so the
            // clip ellipse matches the new bounds.
            pb.Region = new Region(oPath);
            pb.Width = size;
            pb.Height = size;
        }

        /// <summary>
        /// Draws the label as a circle with a pie showing its value.
        /// </summary>
        /// <param name="lbl">Sender Label</param>
        /// <param name="maximumValue">value of a full circle</param>
        /// <param name="CycleColor">ring color</param>
        /// <param name="PieColor">pie color</param>
        /// <param name="LineWidth">ring width</param>
        public static void Cycle(this System.Windows.Forms.Label lbl, float maximumValue, Color CycleColor, Color PieColor, int LineWidth = 4)
        {
            // All state for the round label lives in this object, which the setters and the paint
            // handler later read back from Tag.
            CycleConfig CycleCon = new CycleConfig();

            lbl.Tag = CycleCon;
            CycleCon.maxVal = maximumValue;

            // A maximum of zero becomes 1 because the paint handler divides 360 by maxVal.
            if (maximumValue == 0)
                CycleCon.maxVal = 1;

            // If the text does not parse as a float, TryParse writes 0 to aktVal, so the pie
            // starts empty.
            float.TryParse(lbl.Text.ToString(), out CycleCon.aktVal);

            CycleCon.CycleColor = CycleColor;
            CycleCon.PieColor = PieColor;
            CycleCon.CycleLineWidth = LineWidth;

            // Drawing happens in the Paint handler, so the look updates on every repaint.
            lbl.Paint += new PaintEventHandler(evt_Cycle_Paint);
        }

        /// <summary>
        /// Per-label settings: maxVal is the value of a full circle, aktVal is the current value,
        /// and the colours and width are used for the ring and the pie.
        /// </summary>
        public class CycleConfig
        {
            public float
                maxVal = 0,
                aktVal = 0;
            public Color
                CycleColor = Color.Orange,
                PieColor = Color.LightGreen,
                ActivityColor = Color.LightGreen;
            public int CycleLineWidth = 4;
        }

        /// <summary>
        /// Expects Cycle to have run first; Tag must not be null. If Tag holds another type, the
        /// label is left unchanged.
        /// </summary>
        public static void CycleCycleColor(this System.Windows.Forms.Label lbl, Color CycleColor)
        {
            if (lbl.Tag.GetType() == typeof(CycleConfig))
            {
                CycleConfig Cycle = (lbl.Tag as CycleConfig);
                Cycle.CycleColor = CycleColor;
            }
        }

        /// <summary>
        /// Same rule as CycleCycleColor. The new colour shows on the next repaint.
        /// </summary>
        public static void CyclePieColor(this System.Windows.Forms.Label lbl, Color PieColor)
        {
            if (lbl.Tag.GetType() == typeof(CycleConfig))
            {
                CycleConfig Cycle = (lbl.Tag as CycleConfig);
                Cycle.PieColor = PieColor;
            }
        }

        /// <summary>
        /// Unlike Cycle, this stores the value as given, without replacing zero.
        /// </summary>
        public static void CycleMaxVal(this System.Windows.Forms.Label lbl, float maximumValue)
        {
            if (lbl.Tag.GetType() == typeof(CycleConfig))
            {
                CycleConfig Cycle = (lbl.Tag as CycleConfig);
                Cycle.maxVal = maximumValue;
            }
        }

        /// <summary>
        /// The value is stored only when Tag holds a CycleConfig, but the label is invalidated in
        /// both cases.
        /// </summary>
        public static void CycleSetVal(this System.Windows.Forms.Label lbl, float actValue)
        {
            if (lbl.Tag.GetType() == typeof(CycleConfig))
            {
                CycleConfig Cycle = (lbl.Tag as CycleConfig);
                Cycle.aktVal = actValue;
            }

            // Triggers layout and invalidates the label so the new value is repainted.
            lbl.PerformLayout();
            lbl.Invalidate();
        }

        /// <summary>
        /// Draws the ring, the inner fill, the pie and the centred text, then clips the label to an
        /// ellipse and squares it.
        /// </summary>
        private static void evt_Cycle_Paint(object sender, PaintEventArgs e)
        {
            Label lbl = sender as Label;

            // Any exception, such as a Tag that is not a CycleConfig, is swallowed, and the paint
            // stops wherever it failed.
            try
            {
                int lw = (lbl.Tag as CycleConfig).CycleLineWidth;
                int size = (lbl.Width < lbl.Height ? lbl.Width : lbl.Height);

                GraphicsPath oPath = new GraphicsPath();
                Rectangle c = lbl.ClientRectangle;

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // With lw 4 on a 100x80 label, c goes from (0,0,100,80) to (4,4,92,72), and the
                // ring is drawn there with a pen lw wide.
                c.Inflate(-lw, -lw);
                Pen p1 = new Pen((lbl.Tag as CycleConfig).CycleColor, (lw));
                e.Graphics.DrawEllipse(p1, c);

                // Integer halving moves c to (6,6,88,68), inside the ring, where the back colour
                // clears the area for the pie.
                c.Inflate(-lw / 2, -lw / 2);

                Brush b1 = new SolidBrush(lbl.BackColor);
                e.Graphics.FillEllipse(b1, c);

                Brush br = new SolidBrush((lbl.Tag as CycleConfig).PieColor);
                float useAngle = 0;
                // Example: maxVal 200 and aktVal 50 give 360/200*50 = 90 degrees. Values above
                // maxVal are capped at one full turn.
                useAngle = (360 / (lbl.Tag as CycleConfig).maxVal) * (lbl.Tag as CycleConfig).aktVal;

                if (useAngle > 360) useAngle = 360;

                // Starting at 270 degrees puts the pie's first edge at the top, and it sweeps
                // clockwise.
                e.Graphics.FillPie(br, c, 270, useAngle);

                Brush brTxt = new SolidBrush(lbl.ForeColor);
                Size FontSize = TextRenderer.MeasureText(lbl.Text, lbl.Font);

                // The text is centred using its measured size, plus the left padding and small
                // fixed offsets.
                e.Graphics.DrawString(lbl.Text, lbl.Font, brTxt,
                new Point(
                    lbl.Padding.Left + 2 + (lbl.Width - FontSize.Width) / 2,
                    (lbl.Height - FontSize.Height) / 2 + 1
                ));

                // Growing c by lw*1.5, which is 6 when lw is 4, brings it back to (0,0,100,80).
                // The clip ellipse then takes the label's full client area.
                c.Inflate((int)(lw * 1.5), (int)(lw * 1.5));
                oPath.AddEllipse(c);

                // After the resize to size by size, the next paint clips to a true circle.
                lbl.Region = new Region(oPath);
                lbl.Width = size;
                lbl.Height = size;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Combines a vertical alignment with the horizontal part of a content alignment.
        /// </summary>
        /// <param name="verticalAlignment"></param>
        /// <param name="contentAlignment"></param>
        /// <returns></returns>
        public static ContentAlignment Alignment(
            VerticalAlignment verticalAlignment, ContentAlignment contentAlignment)
        {
            // Only MiddleCenter and MiddleRight pick the centre and right columns; every other
            // value, such as TopRight, falls through to the left column below.
            if (contentAlignment == ContentAlignment.MiddleCenter)
            {
                if (verticalAlignment == VerticalAlignment.Top)
                    return ContentAlignment.TopCenter;
                else if (verticalAlignment == scControl.VerticalAlignment.Middle)
                    return ContentAlignment.MiddleCenter;
                else
                    return ContentAlignment.BottomCenter;
            }

            if (contentAlignment == ContentAlignment.MiddleRight)
            {
                if (verticalAlignment == VerticalAlignment.Top)
                    return ContentAlignment.TopRight;
                else if (verticalAlignment == scControl.VerticalAlignment.Middle)
                    return ContentAlignment.MiddleRight;
                else
                    return ContentAlignment.BottomRight;
            }
            // Bottom and any unnamed value both end in the else branch.
            if (verticalAlignment == VerticalAlignment.Top)
                return ContentAlignment.TopLeft;
            else if (verticalAlignment == scControl.VerticalAlignment.Middle)
                return ContentAlignment.MiddleLeft;
            else
                return ContentAlignment.BottomLeft;
        }

        public enum VerticalAlignment
        {
            Top,
            Middle,
            Bottom
        };
    }
}
