/*
 * Builds two static lookup tables and draws small icons for node types. clWatchIntervall fills a
 * table of polling intervals, keyed by seconds, each with a display label. clNodeType fills a
 * table of node types keyed by NTID, with German and English labels, and exposes it through a
 * BindingSource. getNodeText reads a label from the column named by scSettings.Language, and
 * getSymbol draws the icon for a type index onto a caller's Graphics, optionally followed by that
 * label. Each class fills its table in its static constructor, so the rows exist before any member
 * is first used.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NodeWatch
{
    /// <summary>
    /// Holds the fixed list of interval choices. Each row pairs a number of seconds with the text
    /// shown for it.
    /// </summary>
    static class clWatchIntervall
    {
        /// <summary>
        /// Public table with one row per interval. intSecond is the primary key, so
        /// Rows.Find(seconds) returns the matching row, and adding a second row with the same
        /// seconds throws a ConstraintException.
        /// </summary>
        public static System.Data.DataTable tblIntervall;
        /// <summary>
        /// Scratch reference reused while each column is configured. After construction it still
        /// points at the last column added.
        /// </summary>
        private static System.Data.DataColumn column;
        /// <summary>
        /// Holds the single key column, because DataTable.PrimaryKey takes an array.
        /// </summary>
        private static System.Data.DataColumn[] PrimaryKeyColumn;

        /// <summary>
        /// Runs once before first use of the class. It defines the columns, sets the key and then
        /// adds 14 rows in ascending order of seconds.
        /// </summary>
        static clWatchIntervall()
        {
            tblIntervall = new System.Data.DataTable();

            PrimaryKeyColumn = new System.Data.DataColumn[1];

            // intSecond
            column = new System.Data.DataColumn();
            // Type.GetType with the full name resolves to Int32, the same type as typeof(int).
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "intSecond";
            column.AutoIncrement = false;
            column.Caption = "Sekunden";
            column.ReadOnly = false;
            // Together with the primary key set below, this rejects two rows with the same number
            // of seconds.
            column.Unique = true;
            // Add the column to the table.
            tblIntervall.Columns.Add(column);

            // intText
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "intText";
            column.AutoIncrement = false;
            column.Caption = "Intervall";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            tblIntervall.Columns.Add(column);

            // Make the ID column the primary key column.
            PrimaryKeyColumn[0] = tblIntervall.Columns["intSecond"];
            // The key is set before any row is added, so each Rows.Add below is checked for a
            // duplicate.
            tblIntervall.PrimaryKey = PrimaryKeyColumn;

            // load lines
            object[] arrRowElements = { 10, "10 Sekunden" };
            // Each object array fills the columns in the order they were added: intSecond, then
            // intText.
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 20, "20 Sekunden " };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 30, "30 Sekunden" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 60, "1 Minute" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 120, "2 Minuten" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 300, "5 Minuten" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 600, "10 Minuten" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 900, "15 Minuten" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 1800, "30 Minuten" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 3600, "1 Stunde" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 14400, "4 Stunden" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 28800, "8 Stunden" };
            tblIntervall.Rows.Add(arrRowElements);
            arrRowElements = new object[] { 43200, "12 Stunden" };
            tblIntervall.Rows.Add(arrRowElements);
            // 86400 is 24 × 3600, the largest interval in the table.
            arrRowElements = new object[] { 86400, "1 Tag" };
            tblIntervall.Rows.Add(arrRowElements);
        }

    }
    /// <summary>
    /// Holds the node-type table and its labels, and draws the icon for each type.
    /// </summary>
    internal static class clNodeType
    {
        /// <summary>
        /// Private table. Other code reaches it through getNodetypes, bsNodetype and getNodeText.
        /// </summary>
        private static System.Data.DataTable tblNodetype;
        private static System.Data.DataColumn column;
        private static System.Data.DataColumn[] PrimaryKeyColumn;

        /// <summary>
        /// Each enum value is the same number as an NTID row below and as an Index branch in
        /// getSymbol, so the three must be changed together.
        /// </summary>
        public enum nType
        {
            Standard = 0,
            Switch = 1,
            WLAN = 2,
            Router = 3,
            Firewall = 4,
            Speicher = 5,
            Drucker = 6,
            Telefonie = 7,
            Batterie = 8,
            SpamFirewall = 9,
            WEB = 10,
            Server = 11,
            Network = 12,
            Client = 13
        }

        /// <summary>
        /// Wraps tblNodetype once the static constructor has finished. Controls bound to it share
        /// one current position.
        /// </summary>
        public static BindingSource bsNodetype;

        /// <summary>
        /// Builds the columns, the NTID key and 14 rows, then attaches the table to bsNodetype.
        /// </summary>
        static clNodeType()
        {
            tblNodetype = new System.Data.DataTable();
            PrimaryKeyColumn = new System.Data.DataColumn[1];
            bsNodetype = new BindingSource();

            // ID
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "NTID";
            column.AutoIncrement = false;
            column.Caption = "ID";
            column.ReadOnly = false;
            column.Unique = true;
            // Add the column to the table.
            tblNodetype.Columns.Add(column);

            // DE
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DE";
            column.AutoIncrement = false;
            column.Caption = "Knotentyp";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            tblNodetype.Columns.Add(column);

            // EN
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EN";
            column.AutoIncrement = false;
            column.Caption = "Nodetype";
            column.ReadOnly = false;
            column.Unique = false;
            // Only EN has a default. A row added without an EN value gets an empty string instead
            // of DBNull.
            column.DefaultValue = "";
            // Add the column to the table.
            tblNodetype.Columns.Add(column);

            // Make the ID column the primary key column.
            PrimaryKeyColumn[0] = tblNodetype.Columns["NTID"];
            // This key is what Rows.Find in both getNodeText overloads searches.
            tblNodetype.PrimaryKey = PrimaryKeyColumn;


            // Each object array is NTID, DE, EN, in column order.
            object[] arrRowElements = { 0, "Standard", "Default" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 1, "Switch", "Switch" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 2, "WLAN", "WLAN" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 3, "Router", " Router" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 4, "Firewall", "Firewall" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 5, "Speicher", "Storage" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 6, "Drucker", "Printer" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 7, "Telefonie", "TK" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 8, "Batterie", "Battery" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 9, "Spam Firewall", "Spam Firewall" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 10, "WEB", "WEB" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 11, "Server", "Server" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 12, "Netzwerk", "Network" };
            tblNodetype.Rows.Add(arrRowElements);

            arrRowElements = new object[] { 13, "Client", "Client" };
            tblNodetype.Rows.Add(arrRowElements);

            // DataSource is assigned only after every row is added, so bound controls receive the
            // full list at once.
            bsNodetype.DataSource = tblNodetype;

        }

        /// <summary>
        /// Draws the icon for node type Index with its top-left corner at startX, startY on gra. An
        /// Index outside 0 to 13 draws nothing. height is read only by types 0 and 1, width only by
        /// types 0, 1 and 4, and fill changes only those three. bgcolor is used by WLAN and
        /// Speicher to cut shapes out of black fills. The Router, Speicher and Spam branches set
        /// gra.SmoothingMode to AntiAlias and Batterie sets it to None, and that setting stays on
        /// gra after the call.
        /// </summary>
        public static Graphics getSymbol(int Index, Graphics gra, Color bgcolor, Font textFont,
            int startX = 0, int startY = 0, int height = 25, int width = 100, bool fill = false, bool showText = false)
        {
            // Computed before any branch shifts startX, so the label always starts 40 px right of
            // the original startX. Its y position, however, uses startY after any shift the branch
            // made.
            int intTextX = startX + 40;
            // Width in pixels of the icon slot. Most branches center their shape in it with
            // (intSize - iconWidth) / 2.
            int intSize = 34;
            if (Index == 0) //Standard
            {
                // Example with the default height 25 and width 100: intSquare is 8, intCount is
                // (100 - 4) / 12 = 8, and intOffsetX is (100 - 4 - 96) / 2 - 4 = -4.
                int intSquare = height / 3;
                int intCount = (width - intSquare / 2) / (intSquare + intSquare / 2);
                int intOffsetX = (width - intSquare / 2 - (intCount * (intSquare + intSquare / 2))) / 2 - intSquare / 2;
                // Without fill, intOffsetX becomes (34 - 16) / 2 - 4 = 5. The loop then draws two
                // 8 px squares, at startX + 9 and startX + 25.
                if (!fill)
                {
                    intCount = 1;
                    intOffsetX = (intSize - (intCount * (intSquare + intSquare / 2) + intSquare / 2)) / 2 - intSquare / 2;
                }
                startX = startX + intOffsetX;

                // The bound is inclusive, so intCount + 1 squares are drawn, spaced intSquare * 2
                // apart. With fill and the defaults that gives 9 squares at startX + 16 * i.
                for (int i = 0; i <= intCount; i++)
                {
                    gra.FillRectangle(Brushes.Black, startX + intSquare / 2 + i * intSquare * 2, startY + 4, intSquare,
                        intSquare);
                }

                if (showText)
                    gra.DrawString(getNodeText(nType.Standard), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 1) //Switch
            {
                // Uses the same formulas as the Standard branch, so both types draw identical
                // squares and differ only in their label.
                int intBlock = height / 3;
                int intFill = (width - intBlock / 2) / (intBlock + intBlock / 2);
                int intBlockX = (width - intBlock / 2 - (intFill * (intBlock + intBlock / 2))) / 2 - intBlock / 2;
                if (!fill)
                {
                    intFill = 1;
                    intBlockX = (intSize - (intFill * (intBlock + intBlock / 2) + intBlock / 2)) / 2 - intBlock / 2;
                }
                startX = startX + intBlockX;

                for (int i = 0; i <= intFill; i++)
                {
                    gra.FillRectangle(Brushes.Black, startX + intBlock / 2 + i * intBlock * 2, startY + 4, intBlock,
                        intBlock);
                }

                if (showText)
                    gra.DrawString(getNodeText(nType.Switch), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 2) //WLAN
            {
                // Five nested pie wedges, alternately black and bgcolor, leave three black arcs.
                // intFactor is 6, and the sizes run 30, 24, 18, 12, 6 with offsets 0, 3, 6, 9, 12.
                int intRadio = 30;
                int intFactor = intRadio / 5;
                int intWidth = intRadio;
                // (34 - 30) / 2 = 2, so the wedges sit 2 px in from the slot edge.
                int intPosition = (intSize - intWidth) / 2;
                SolidBrush brush = new SolidBrush(Color.Black);
                SolidBrush backgroundBrush = new SolidBrush(bgcolor);
                startY = startY + 2;
                startX = startX + intPosition;

                // GDI+ measures angles clockwise from the x axis, so a start of -45 with a sweep
                // of -90 covers -45 to -135 degrees, a wedge opening upward.
                gra.FillPie(brush, new Rectangle(startX, startY, intRadio, intRadio), -45, -90);
                // The bgcolor wedges start at -42 and sweep -93, also ending at -135. They are 3
                // degrees wider than the black wedges, so no black edge shows beside them.
                gra.FillPie(backgroundBrush, new Rectangle(startX + intFactor / 2, startY + intFactor / 2,
                    intRadio - intFactor, intRadio - intFactor), -42, -93);
                // intFactor / 2 * 2 is computed in integers as 3 * 2 = 6, keeping each offset at
                // half the size reduction.
                gra.FillPie(brush, new Rectangle(startX + intFactor / 2 * 2, startY + intFactor / 2 * 2,
                    intRadio - intFactor * 2, intRadio - intFactor * 2), -45, -90);
                gra.FillPie(backgroundBrush, new Rectangle(startX + intFactor / 2 * 3, startY + intFactor / 2 * 3,
                    intRadio - intFactor * 3, intRadio - intFactor * 3), -42, -93);
                gra.FillPie(brush, new Rectangle(startX + intFactor / 2 * 4, startY + intFactor / 2 * 4,
                    intRadio - intFactor * 4, intRadio - intFactor * 4), -45, -90);

                if (showText)
                    gra.DrawString(getNodeText(nType.WLAN), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 3) //Router
            {
                // A white 26 × 19 ellipse with four lines, each with a small triangle. With the
                // sizes here, intHalfWidth is 13, intHalfHeight is 9, intArrowWidth is 5,
                // intArrowHeight is 4 and intPosition is 4.
                int intWidth = 26;
                int intHeight = 19;
                int intHalfWidth = intWidth / 2;
                int intHalfHeight = intHeight / 2;
                int intDistance = 2;
                int intArrowWidth = intWidth / 5;
                int intArrowHeight = intHeight / 4;
                int intPosition = (intSize - intWidth) / 2; ;

                gra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                startX = startX + intPosition;

                Pen p1 = new Pen(Color.Black, .5F);

                gra.FillEllipse(Brushes.White, startX, startY, intWidth, intHeight);
                gra.DrawEllipse(p1, startX, startY, intWidth, intHeight);

                // Each line stops intDistance (2 px) short of the center, so the four lines do not
                // meet.
                gra.DrawLine(p1, startX, startY + intHalfHeight, startX + intHalfWidth - intDistance,
                    startY + intHalfHeight);

                // The tip sits at the left edge and the base lies 4 px inward, so this arrow
                // points outward. locatorSign2 mirrors it on the right.
                Point[] locatorSign1 = { new Point(startX + 1, startY + intHalfHeight),
                    new Point(startX + 1 + intArrowHeight, startY + intHalfHeight - intArrowWidth / 2 - 1),
                    new Point(startX + 1 + intArrowHeight, startY + intHalfHeight + intArrowWidth / 2)};
                gra.FillPolygon(Brushes.Black, locatorSign1);

                gra.DrawLine(p1, startX + intHalfWidth + intDistance, startY + intHalfHeight, startX + intWidth,
                    startY + intHalfHeight);

                Point[] locatorSign2 = { new Point(startX - 1 + intWidth, startY + intHalfHeight),
                    new Point(startX - 1 + intWidth - intArrowHeight, startY + intHalfHeight - intArrowWidth / 2 - 1),
                    new Point(startX - 1 + intWidth - intArrowHeight, startY + intHalfHeight + intArrowWidth / 2)};
                gra.FillPolygon(Brushes.Black, locatorSign2);

                gra.DrawLine(p1, startX + intHalfWidth, startY, startX + intHalfWidth,
                    startY + intHalfHeight - intDistance);

                // The tip lies just above the center and the base sits 4 px higher, so this arrow
                // points down toward the center. locatorSign4 points up from below.
                Point[] locatorSign3 = { new Point(startX + intHalfWidth, startY + intHalfHeight - intDistance),
                    new Point(startX + intHalfWidth - intArrowWidth / 2, startY + intHalfHeight - intDistance-intArrowHeight),
                    new Point(startX + intHalfWidth + intArrowWidth / 2, startY + intHalfHeight - intDistance-intArrowHeight)};
                gra.FillPolygon(Brushes.Black, locatorSign3);

                gra.DrawLine(p1, startX + intHalfWidth, startY + intHalfHeight + intDistance, startX + intHalfWidth,
                    startY + intHeight);


                Point[] locatorSign4 = { new Point(startX + intHalfWidth, startY + intHalfHeight + intDistance),
                    new Point(startX + intHalfWidth - intArrowWidth / 2, startY + intHalfHeight + intDistance + intArrowHeight),
                    new Point(startX + intHalfWidth + intArrowWidth / 2, startY + intHalfHeight + intDistance + intArrowHeight)};
                gra.FillPolygon(Brushes.Black, locatorSign4);

                if (showText)
                    gra.DrawString(getNodeText(nType.Router), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 4) //Firewall
            {
                // intRepete counts the middle brick columns. Without fill it is 1 and the closing
                // column lands at startX + 24, ending at 34, the slot width. With fill and width
                // 100 it is 100 / 12 - 1 = 7.
                int intRepete = 1;
                if (fill)
                    intRepete = width / 12 - 1;

                // The rows lie at y + 0, 7 and 14, each 5 px tall. In the middle row a 4 px half
                // brick and an offset full brick stagger the joints.
                gra.FillRectangle(Brushes.Black, new Rectangle(startX, startY, 10, 5));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX, startY + 7, 4, 5));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 6, startY + 7, 10, 5));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX, startY + 14, 10, 5));

                // The loop starts at 1 because column 0 is drawn above. If fill gives a width
                // under 24, intRepete is 0 or less and the loop draws nothing.
                for (int i = 1; i <= intRepete; i++)
                {
                    gra.FillRectangle(Brushes.Black, new Rectangle(startX + (12 * i), startY, 10, 5));
                    gra.FillRectangle(Brushes.Black, new Rectangle(startX + 6 + (12 * i), startY + 7, 10, 5));
                    gra.FillRectangle(Brushes.Black, new Rectangle(startX + (12 * i), startY + 14, 10, 5));
                }

                // The closing column sits at 12 * (intRepete + 1) and ends the middle row with
                // another 4 px half brick.
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 12 + (intRepete * 12), startY, 10, 5));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 18 + (intRepete * 12), startY + 7, 4, 5));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 12 + (intRepete * 12), startY + 14, 10, 5));

                if (showText)
                    gra.DrawString(getNodeText(nType.Firewall), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 5) //Speicher
            {
                // A cylinder 30 px wide, centered at startX + 2. startY-- raises it by 1 px.
                int intWidth = 30;
                int intHeight = 8;
                int intPosition = (intSize - intWidth) / 2;
                startX = startX + intPosition;
                startY--;

                gra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gra.FillEllipse(Brushes.Black, new Rectangle(startX, startY, intWidth, intHeight));
                // The rectangle spans from the middle of the top ellipse (y + 4) to the middle of
                // the bottom ellipse (y + 14), joining them into one body.
                gra.FillRectangle(Brushes.Black, new Rectangle(startX, startY + 4, intWidth, 10));
                gra.FillEllipse(Brushes.Black, new Rectangle(startX, startY + 10, intWidth, intHeight));

                // A 2 px outline in the background color redraws the top ellipse, separating the
                // lid from the body.
                Pen p1 = new Pen(bgcolor, 2);

                gra.DrawEllipse(p1, new Rectangle(startX, startY, intWidth, intHeight));

                if (showText)
                    gra.DrawString(getNodeText(nType.Speicher), textFont, Brushes.Black,
                    new Point(intTextX, startY));
            }
            else if (Index == 6) //Drucker
            {
                // (34 - 25) / 2 gives 4 in integer math. The black body lies at y + 7, the lower
                // white tray at y + 12 overlaps it, and the upper white sheet starts at y.
                int intWidth = 25;
                int intPosition = (intSize - intWidth) / 2;
                startX = startX + intPosition;

                Pen p1 = new Pen(Color.Black, 1);

                gra.FillRectangle(Brushes.Black, new Rectangle(startX, startY + 7, intWidth, 8));
                gra.DrawRectangle(p1, new Rectangle(startX, startY + 7, intWidth, 8));
                gra.FillRectangle(Brushes.White, new Rectangle(startX + 4, startY + 12, 17, 5));
                gra.DrawRectangle(p1, new Rectangle(startX + 4, startY + 12, 17, 5));
                gra.FillRectangle(Brushes.White, new Rectangle(startX + 4, startY, 17, 7));
                gra.DrawRectangle(p1, new Rectangle(startX + 4, startY, 17, 7));
                // Two 11 px lines on the upper white rectangle, at y + 2 and y + 4.
                gra.DrawLine(p1, new Point(startX + 7, startY + 2), new Point(startX + 7 + 11, startY + 2));
                gra.DrawLine(p1, new Point(startX + 7, startY + 4), new Point(startX + 7 + 11, startY + 4));


                if (showText)
                    gra.DrawString(getNodeText(nType.Drucker), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 7) //Telefonie
            {
                // intPosition is 2 here. The icon is a single character drawn in the Wingdings
                // symbol font, shifted 5 px left and 4 px up.
                int intWidth = 30;
                int intPosition = (intSize - intWidth) / 2;
                startY--;
                startX = startX + intPosition;
                float i = 22;
                // A new Font is created on every call of this branch.
                Font fnt = new Font("Wingdings", i, FontStyle.Regular);

                gra.DrawString("(", fnt, Brushes.Black, new Point(startX - 5, startY - 4));

                if (showText)
                    gra.DrawString(getNodeText(nType.Telefonie), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 8) //Batterie
            {
                int intWidth = 25;
                int intHeight = 14;
                int intPosition = (intSize - intWidth) / 2;
                int intSpace = 1;
                int intCellWidth = 0;

                // (25 - 25 / 6) / 3 - 2 = (25 - 4) / 3 - 2 = 5, so each of the two black cells is
                // 5 px wide.
                intCellWidth = (intWidth - intWidth / 6) / 3 - 2;

                startX = startX + intPosition;
                // Turns anti-aliasing off so the thin rectangles keep hard edges.
                gra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                Pen p1 = new Pen(Color.Black, 1);

                gra.FillRectangle(Brushes.White, new Rectangle(startX, startY + intSpace, intWidth - 3, intHeight));
                // The outline is 22 × 14 at y + 1. The 3 px terminal starts at x + 22, at y + 1 +
                // 14 / 4 = y + 4, and is 14 / 2 + 1 = 8 px tall.
                gra.DrawRectangle(p1, new Rectangle(startX, startY + intSpace, intWidth - 3, intHeight));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + intWidth - 3, startY + intSpace + intHeight / 4, 3, intHeight / 2 + 1));
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 2, startY + intSpace + 2, intCellWidth, intHeight - 3));
                // The second cell starts 2 px after the first, at x + 9.
                gra.FillRectangle(Brushes.Black, new Rectangle(startX + 2 + intCellWidth + 2, startY + intSpace + 2, intCellWidth, intHeight - 3));

                if (showText)
                    gra.DrawString(getNodeText(nType.Batterie), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }

            else if (Index == 9) //Spam Filter
            {
                // Three overlapping 25 × 15 rectangles, each shifted 2 px right and 1 px down from
                // the previous one. intDistance4 is 6, intDistance2 is 7 and intDistance3 is 2.
                int intWidth = 25;
                int intHeight = 15;
                int intPosition = (intSize - intWidth) / 2;
                int intDistance4 = intWidth / 4;
                int intDistance2 = intHeight / 2;
                int intDistance3 = intDistance2 / 3;
                startX = startX + intPosition;

                Pen p1 = new Pen(Color.Black, 1);

                gra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                gra.FillRectangle(Brushes.White, startX, startY, intWidth, intHeight);
                gra.DrawRectangle(p1, startX, startY, intWidth, intHeight);

                // startX and startY are changed in place, so the last rectangle and its marks are
                // drawn at +4, +2. The label is drawn 2 px lower than the first rectangle.
                startY++;
                startX = startX + 2;


                gra.FillRectangle(Brushes.White, startX, startY, intWidth, intHeight);
                gra.DrawRectangle(p1, startX, startY, intWidth, intHeight);

                startY++;
                startX = startX + 2;

                gra.FillRectangle(Brushes.White, startX, startY, intWidth, intHeight);
                gra.DrawRectangle(p1, startX, startY, intWidth, intHeight);

                // A black mark at x + 25 - 6 = x + 19, y + 3, sized (int)4.0 by (int)3.0, i.e. 4 ×
                // 3 px.
                gra.FillRectangle(Brushes.Black, startX + intWidth - (int)(intWidth * .25), startY + (int)(intHeight * .2),
                    (int)(intWidth * .16), (int)(intHeight * .2));
                // Three 10 px lines ((int)(25 / 2.5)) at y + 7, 9 and 11, each starting 2 px
                // further right than the one above it.
                gra.DrawLine(p1, startX + intDistance4, startY + intDistance2, startX + intDistance4 + (int)(intWidth / 2.5), startY + intDistance2);
                gra.DrawLine(p1, startX + intDistance4 + 2, startY + intDistance2 + intDistance3, startX + intDistance4 + 2
                    + (int)(intWidth / 2.5), startY + intDistance2 + intDistance3);
                gra.DrawLine(p1, startX + intDistance4 + 4, startY + intDistance2 + intDistance3 * 2, startX + intDistance4 + 4
                    + (int)(intWidth / 2.5), startY + intDistance2 + intDistance3 * 2);

                if (showText)
                    gra.DrawString(getNodeText(nType.SpamFirewall), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 10) //WEB
            {
                // A single Webdings character. (34 - 18) / 2 = 8 px offset, then drawn 5 px left
                // and 1 px up.
                int intIconSize = 18;
                int intPosition = (intSize - intIconSize) / 2;
                startX = startX + intPosition;
                float i = 14;
                Font fnt = new Font("Webdings", i, FontStyle.Regular);

                gra.DrawString("\uF0FE", fnt, Brushes.Black, new Point(startX - 5, startY - 1));

                if (showText)
                    gra.DrawString(getNodeText(nType.WEB), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 11) //Server
            {
                // intPosition is (34 - 8) / 2 = 13. The character is drawn in 16 pt Webdings.
                int intIconSize = 8;
                int intPosition = (intSize - intIconSize) / 2;
                startY--;
                startX = startX + intPosition;
                float i = 16;
                Font fnt = new Font("Webdings", i, FontStyle.Regular);

                gra.DrawString("\uF0C0", fnt, Brushes.Black, new Point(startX - 5, startY));

                if (showText)
                    gra.DrawString(getNodeText(nType.Server), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 12) //Netzwerk
            {
                // intPosition is (34 - 20) / 2 = 7. The character is drawn in 18 pt Webdings.
                int intIconSize = 20;
                int intPosition = (intSize - intIconSize) / 2;
                startY--;
                startX = startX + intPosition;
                float i = 18;
                Font fnt = new Font("Webdings", i, FontStyle.Regular);

                gra.DrawString("\uF0C2", fnt, Brushes.Black, new Point(startX - 5, startY));

                if (showText)
                    gra.DrawString(getNodeText(nType.Network), textFont, Brushes.Black,
                        new Point(intTextX, startY));
            }
            else if (Index == 13) //Clients
            {
                // intPosition is (34 - 16) / 2 = 9. The character is drawn in 17 pt Wingdings.
                int intIconSize = 16;
                int intPosition = (intSize - intIconSize) / 2;
                startY--;
                startX = startX + intPosition;
                float i = 17;
                Font fnt = new Font("Wingdings", i, FontStyle.Regular);

                gra.DrawString("\uF03A", fnt, Brushes.Black, new Point(startX - 5, startY - 1));

                if (showText)
                    gra.DrawString(getNodeText(nType.Client), textFont, Brushes.Black,
                        new Point(intTextX, startY));

            }
            // Returns the same Graphics object that was passed in.
            return gra;
        }

        /// <summary>
        /// Rows.Find searches the NTID primary key and the row is then indexed by the column named
        /// in scSettings.Language, which must be NTID, DE or EN. An ID with no row makes Find
        /// return null, and indexing that row throws.
        /// </summary>
        public static string getNodeText(int nodetype)
        {
            return tblNodetype.Rows.Find(nodetype)[scSettings.Language].ToString();
        }

        /// <summary>
        /// Same lookup keyed by the enum value. getSymbol uses this overload for its labels.
        /// </summary>
        public static string getNodeText(nType nodetype)
        {
            return tblNodetype.Rows.Find(nodetype)[scSettings.Language].ToString();
        }

        /// <summary>
        /// Returns the table itself, so changes made through it also show in getNodeText and
        /// bsNodetype.
        /// </summary>
        public static System.Data.DataTable getNodetypes
        {
            get { return tblNodetype; }
        }
    }
}
