using System.Windows.Forms;

namespace NodeWatch
{
    public partial class Form1 : Form
    {
        // 1. variables for drawing nodes and retrieving results
        private static int nodeHeigth = 40;		// hoogte
        private static int nodeResult = 3;		// aantal segmenten voor resultaten
        private static int nodeResultWidth = 34;	// aantal pixels per segment
        private static int nodeActivityWidth = 10;	// aantal pixels voor activiteit
        /// <summary>
        /// With 3 segments of 34 pixels plus a 10-pixel activity strip and 1 extra pixel, a node
        /// box is 34*3+10+1 = 113 pixels wide. Static initializers run in textual order, so the
        /// fields used here must stay declared above it.
        /// </summary>
        private static int nodeWidth = nodeResultWidth * nodeResult + nodeActivityWidth + 1; // hele breedte
        private static bool blNodeStateFields = true;
        private static bool blNodeDynStateField = false;
        private static int nodeDistanceH = 18;
        private static int nodeDistanceV = 20;
        private static int nodeStartRow = 100;
        private static int nodeStartColumn = 50;
        public static string panel1Name = "";

        private enum ActionWhenReady
        {
            Run = 1,
            CloseForm = 2,
            StopWatch = 3,
            /// <summary>
            /// Restart is 99, apart from the 1 to 3 sequence.
            /// </summary>
            Restart = 99
        };
    }
}
