/*
 * Builds small WinForms display helpers: a label paired with a text box, a bar chart made from two
 * labels placed on a Panel, a byte-to-bit-string converter and a gradient background extension.
 * drawBarChart creates its labels once in the constructor, adds them to the panel, and every draw
 * call sizes and positions them from the stored location, size, value and maxValue, shifted by the
 * panel's scroll position. Setting Value or MaxValue redraws at once, while Location, Size, Style,
 * Direction, Mirror and BorderStyle only show after the next Draw call. The chart labels start
 * hidden, so Visible must be set to true to show them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public class feTextBox
    {
        private TextBox txt;
        private Label lbl;
        private Control myControl;


        /// <summary>
        /// Sizes the label to lblSize and puts the text box on the same row, 5 pixels right of the
        /// label's right edge; with position (10,20) and a label width of 100 the text box lands at
        /// (115,20).
        /// </summary>
        public feTextBox(Control quellcontrol, Point position, Size lblSize, Size txtSize, string label, string text)
        {
            myControl = quellcontrol;

            txt = new TextBox();
            lbl = new Label();

            // lblG1S1Z1
            this.lbl.AutoSize = false;
            this.lbl.Location = position;
            this.lbl.Name = "lblG1S1Z1";
            this.lbl.Size = lblSize;
            this.lbl.TabIndex = 1;
            this.lbl.Text = label;
            // txtG1S1Z1
            this.txt.BackColor = Color.FromArgb(235, 235, 235);
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt.Location = new System.Drawing.Point(this.lbl.Location.X + this.lbl.Width + 5, position.Y);
            this.txt.MaxLength = 4096;
            this.txt.Name = "txtG1S1Z1";
            this.txt.Size = txtSize;
            this.txt.TabIndex = 2;
            this.txt.Text = text;
        }

        /// <summary>
        /// Moves the pair together, keeping the same 5-pixel gap after the label.
        /// </summary>
        public void location(Point position)
        {
            this.lbl.Location = position;
            this.txt.Location = new System.Drawing.Point(this.lbl.Location.X + this.lbl.Width + 5, position.Y);
        }
    }


   


    /// <summary>
    /// Label1 is the filled part of the bar and Label2 is either the remaining part or the frame,
    /// depending on Style.
    /// </summary>
    public class drawBarChart 
    {
        /// <summary>
        /// Bar origin and extent in unscrolled panel coordinates; size.Width is the bar's length
        /// along its direction and size.Height its thickness, also in vertical mode.
        /// </summary>
        Point location = new Point(10, 10);
        Size size = new Size(100, 14);
        
        private Panel  myControl;
        public Label Label0  = new Label();
        public Label Label1 = new Label();
        public Label Label2 = new Label();
        public string Text1;
        public string Text2;
        
        private int _value = 100;
        private int maxValue = 200;
        bool mirror;
        BarChartDirection direction;
        BorderStyle borderStyle = BorderStyle.FixedSingle;
        BarChartStyle style = BarChartStyle.AussenRahmen;
        /// <summary>
        /// Base for both label names, which draw-time lookups in the panel's Controls depend on, so
        /// it should differ per chart on the same panel.
        /// </summary>
        private string ControlName;


        public BarChartStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }

        /// <summary>
        /// Colors go to the labels' BackColor, which sits under the gradient image that initChart
        /// sets as each label's background.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return Label2.BackColor;
            }
            set
            {
                Label2.BackColor = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return Label1.BackColor;
            }
            set
            {
                Label1.BackColor = value;
            }
        }

        public BarChartDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        public bool Mirror
        {
            get
            {
                return mirror;
            }
            set
            {
                mirror = value;
            }
        }

        public BorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
            }
        }

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                draw();
            }
        }

        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
                draw();
            }
        }

        public bool Visible
        {
            get
            {
                return Label2.Visible;
            }
            set
            {
                Label1.Visible = value;
                Label2.Visible = value;
            }
        }


        public void Draw()
        {
            draw();
        }


        public drawBarChart(Panel quellcontrol,string Name)
        {
            myControl = quellcontrol;
            ControlName = Name;
            initChart();

        }

        /// <summary>
        /// Text1 and Text2 are copied into the labels only here, during construction.
        /// </summary>
        private void initChart ()
        {
            this.Label1.AutoSize = false;
            this.Label1.Visible = false;
            this.Label1.Name = ControlName + "1";
            this.Label1.TabIndex = 1002;
            this.Label1.Text = Text1;
            this.Label1.BackColor = NodeBackColor.Error;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.BorderStyle = borderStyle;
            this.Label1.GradientBackground(1, true);
            this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));

            this.Label2.AutoSize = false;
            this.Label2.Visible = false;
            this.Label2.Name = ControlName + "2";
            this.Label2.TabIndex = 1001;
            this.Label2.Text = Text2;
            this.Label2.BackColor = Color.LightGreen;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.BorderStyle = borderStyle;
            this.Label2.GradientBackground(0, true);
            this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));


            myControl.Controls.Add(this.Label1);
            myControl.Controls.Add(this.Label2);
            // Label2 is raised first and Label1 last, so Label1 ends up on top where the two
            // overlap, as in the inner-frame style where the fill sits inside Label2. The lookup
            // by name finds the first control with that name in the panel.
            myControl.Controls[Label2.Name].BringToFront();
            myControl.Controls[Label1.Name].BringToFront();
            myControl.ResumeLayout(false);

            
        }

        public void Location(System.Drawing.Point position)
        {
            location = position;
        }

        public void Size(Size groesse)
        {
            size = groesse;
        }

        /// <summary>
        /// Computes the filled share as _value / maxValue and splits size.Width into width1 for
        /// Label1 and width2 for the rest, then places the labels for the chosen direction, style
        /// and mirror setting.
        /// </summary>
        public void draw()
        {
            myControl.SuspendLayout();
            // AutoScrollPosition is negative when the panel is scrolled, so adding it turns the
            // stored location into the on-screen position.
            int scrollX = myControl.AutoScrollPosition.X;
            int scrollY = myControl.AutoScrollPosition.Y;


            int width1;
            int width2;
            // If maxValue is 0, value1 is taken as 0 so the bar shows no value part. A value above
            // maxValue gives width1 greater than size.Width and a negative width2.
            float value1 = maxValue != 0 ? ((float)_value / (float)maxValue) : 0f;
            // With a border, f makes the two labels overlap by one pixel so their borders share
            // one line.
            int f = 0;

            if(borderStyle != BorderStyle.None)
                f = 1;

            if (direction == BarChartDirection.Horizontal)
            {
                if (style == BarChartStyle.AussenRahmen)
                {
                    // Math.Round uses banker's rounding by default, so 12.5 becomes 12. Example:
                    // width 100 and Value 100 of MaxValue 200 give value1 0.5, width1 50 and
                    // width2 50.
                    width1 = int.Parse(Math.Round((size.Width * value1)).ToString());
                    width2 = size.Width - width1;
                    
                    Label1.Size = new Size(width1, size.Height);
                    Label2.Size = new Size(width2 + f, size.Height);
                    // Not mirrored, the fill starts at the left; in the example Label1 is 50x14 at
                    // (10,10) and the 51-wide Label2 starts at x 59. Mirrored, Label2 comes first
                    // and the fill is on the right.
                    if (!mirror)
                    {
                        Label1.Location = new System.Drawing.Point(location.X+scrollX, location.Y+scrollY);
                        Label2.Location = new System.Drawing.Point(Label1.Location.X + Label1.Width-f, Label1.Location.Y);
                    }
                    else
                    {
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y + scrollY);
                        Label1.Location = new System.Drawing.Point(Label2.Location.X + Label2.Width - f, Label2.Location.Y);
                    }

                }
                else
                {
                    // Inner-frame style: Label2 is the full-size framed background and the
                    // borderless fill sits 1 pixel inside it, 2 pixels smaller in each dimension.
                    Label1.BorderStyle = BorderStyle.None;
                    Label2.BorderStyle = BorderStyle.FixedSingle;

                    width1 = int.Parse(Math.Round((size.Width * value1)).ToString());
                    width2 = size.Width - width1;

                    Label2.Size = new Size(size.Width, size.Height);
                    Label1.Size = new Size(width1 - 2, size.Height - 2);
                    if (!mirror)
                    {
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y + scrollY);
                        Label1.Location = new System.Drawing.Point((Label2.Location.X + 1), Label2.Location.Y + 1);
                    }
                    else
                    {
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y + scrollY);
                        // Mirrored, the fill is right-aligned: with width 100 and value1 0.3 the
                        // 28-pixel fill starts at x location.X + 71.
                        Label1.Location = new System.Drawing.Point(Label2.Location.X + width2 + 1, Label2.Location.Y + 1);
                    }

                }

            }
            else
            {
                if (style == BarChartStyle.AussenRahmen)
                {
                    width1 = int.Parse(Math.Round((size.Width * value1)).ToString());
                    width2 = size.Width - width1;

                    // Vertical bars swap width and height, and location becomes the bottom-left
                    // corner, with the bar growing upward from location.Y.
                    Label1.Size = new Size(size.Height, width1);
                    Label2.Size = new Size(size.Height, width2 + f);
                    if (!mirror)
                    {
                        // Example with width 100, value1 0.5 and f 1 at location.Y 10: Label2 is
                        // 51 high at y -91 and Label1, 50 high, follows at y -41, ending at 9, so
                        // the fill is at the bottom.
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y - size.Width-f + scrollY);
                        Label1.Location = new System.Drawing.Point(location.X + scrollX, Label2.Location.Y + Label2.Size.Height-f);
                    }
                    else
                    {
                        // Mirrored, Label1 takes the top and Label2 the bottom; with the same
                        // numbers Label1 is at -91 and Label2 at -42.
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y - Label2.Size.Height-f + scrollY);
                        Label1.Location = new System.Drawing.Point(location.X + scrollX, location.Y - size.Width-f + scrollY);
                        
                    }
                }
                else
                {
                    Label1.BorderStyle = BorderStyle.None;
                    Label2.BorderStyle = BorderStyle.FixedSingle;

                    width1 = int.Parse(Math.Round((size.Width * value1)).ToString());
                    width2 = size.Width - width1;

                    Label2.Size = new Size(size.Height, size.Width);
                    Label1.Size = new Size(size.Height - 2, width1 - 2);

                    if (!mirror)
                    {
                        // The frame spans size.Width pixels ending 2 above location.Y. Not
                        // mirrored, the fill is anchored to its bottom; mirrored, the fill hangs 1
                        // pixel below the frame's top.
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y - size.Width - 2 + scrollY);
                        Label1.Location = new System.Drawing.Point(location.X + 1 + scrollX, location.Y - width1 - 1 + scrollY);
                    }
                    else
                    {
                        Label2.Location = new System.Drawing.Point(location.X + scrollX, location.Y - size.Width - 2 + scrollY);
                        Label1.Location = new System.Drawing.Point(location.X + 1 + scrollX, location.Y - size.Width - 1 + scrollY);
                    }
                }
                
            }
            myControl.ResumeLayout(false);



        }


    }
    public static class BinString
    {
        /// <summary>
        /// Writes eight characters per byte in array order, least significant bit first, so byte 6
        /// gives "01100000". A null array gives a fixed run of '1' characters instead.
        /// </summary>
        public static string getBinaryString(byte[] ByteArray, int MoveLeft = 0)
        {
            string temp2 = "";
            if (ByteArray != null)
                foreach (Byte temp in ByteArray)
                {
                    temp2 = temp2 + ((temp & 1) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 2) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 4) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 8) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 16) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 32) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 64) > 0 ? "1" : "0");
                    temp2 = temp2 + ((temp & 128) > 0 ? "1" : "0");
                }
            else
                temp2 = "111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111";

            // Rotates the string left by MoveLeft characters: "01100000" with MoveLeft 2 becomes
            // "10000001". A MoveLeft longer than the string gives an empty string, and a negative
            // MoveLeft makes Substring throw.
            if (MoveLeft > 0 && temp2.Length<MoveLeft)
                temp2 = "";
            else
                temp2 = temp2.Substring(MoveLeft) + temp2.Substring(0, MoveLeft);

            return temp2;
        }
    }
    public static class ExtensionMethods
    {
        /// <summary>
        /// farbe 0 picks a green pair and any other value the red pair from NodeBackColor. The tiny
        /// bitmap built here is stretched over the whole control and replaces any earlier
        /// background image.
        /// </summary>
        public static void GradientBackground(this Control con, int farbe = 0, bool vertical = false)
        {
            Color c1 = Color.ForestGreen;
            Color c2 = Color.Lime;
            if (farbe == 0)
            {
                c1 = Color.ForestGreen;
                c2 = Color.Lime;
            }
            else
            {
                c1 = NodeBackColor.ChartRed;
                c2 = NodeBackColor.ChartRed2;
            }

            Bitmap bmp;
            if (vertical)
            {
                // Vertical: a 1x2 bitmap with c1 on top and c2 below, stretched over the control's
                // height.
                bmp =new Bitmap(1,2);
                bmp.SetPixel(0, 0, c1);
                bmp.SetPixel(0, 1, c2);
            }
            else
            {
                // Horizontal: a 10-pixel row with c1 in the first two and the last pixel and c2
                // between them, so both edges take the first color.
                int width = 10;
                bmp = new Bitmap(width, 1);
                bmp.SetPixel(0, 0, c1);
                bmp.SetPixel(1, 0, c1);
                for (int i = 2; i < width-1; i++)
                {
                    bmp.SetPixel(i, 0, c2);
                }
                bmp.SetPixel(width-1, 0, c1);
            }
            
            con.BackgroundImageLayout = ImageLayout.Stretch;
            con.BackgroundImage = bmp;
        }

    }
}
