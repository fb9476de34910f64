/*
 * Builds and manages a WinForms icon tree that shows monitored nodes under location headers, group
 * headers and page containers on one root panel. Every nodeIcon wraps a panel. The root (nodeType
 * 0) and each container (nodeType 3) also own a DataTable whose rows key child icons by an Area
 * string or NodeID and hold the icon object itself. AddNodeObject creates any missing location,
 * line, group and container icons before the node, and each constructor registers its icon in the
 * parent's table through AddNode. redrawControls and sortMinimizedNodeContainer position panels in
 * the tables' sort order, while the click handlers, changeNodePos and setLastNodeIconSort move
 * icons between parents and write the new placement and sort numbers back to tbl_Nodes. The root's
 * location object is shared scratch state: callers set its names and sort values before the
 * Add*Object methods read them.
 */
using NodeWatch.NodeWatchDataSetTableAdapters;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// One instance per on-screen item. nodeType selects which constructor branches build it. The
    /// root instance, reached by every icon as BasisIcon, holds the layout sizes, the SortMode flag
    /// and the table that all other icons read.
    /// </summary>
    class nodeIcon
    {
        /// <summary>
        /// Placement record for one icon: location, group and page IDs, their names and sort keys,
        /// plus the Area string that is the row key for headers, lines and containers. AddNode
        /// copies these fields into the parent's row, and setLastNodeIconSort writes them back
        /// after a move.
        /// </summary>
        public class nodeLocation
        {
            public int    LocationID { get; set; }
            public string LocationName { get; set; }
            /// <summary>
            /// LSORT, GSORT and PSORT are the location, group and page sort keys. They feed the
            /// leading columns of the tables' DefaultView sort, so two rows only compare by
            /// sortOrder when these keys are equal.
            /// </summary>
            public int LSORT { get; set; }
            public int    GroupID { get; set; }
            public string GroupName { get; set; }
            public int GSORT { get; set; }
            public int    PageID { get; set; }
            public string PageName { get; set; }
            public int PSORT { get; set; }
            /// <summary>
            /// AddNode copies this into the row's VisNodeCount column. setLocation does not assign
            /// it, so icons built through the Add*Object methods keep the default 0.
            /// </summary>
            public int VisNodeCount { get; set; }
            public int SortOrder { get; set; }
            /// <summary>
            /// Set by the constructor for every non-root icon. AddNode stores it in the row's
            /// nodeType column, and LINESORT becomes -1 only when it is 5.
            /// </summary>
            public int NodeType { get; set; }
            public string Area { get; set; }

            /// <summary>
            /// Fills all placement fields in one call but does not store NodeType itself. Passing
            /// NodeType -1 skips setArea and leaves Area unchanged. Any other value lets setArea
            /// build Area and possibly clear the group or page fields assigned just above.
            /// </summary>
            public void setLocation(int LocationID, string LocationName
                , int LSORT, int GroupID, string GroupName, int GSORT, int PageID, string PageName, int PSORT
                , int SortOrder, int NodeType)
            {
                this.LocationID  = LocationID;
                this.LocationName = LocationName;
                this.LSORT = LSORT;

                this.GroupID = GroupID;
                this.GroupName = GroupName;
                this.GSORT = GSORT;

                this.PageID = PageID;
                this.PageName = PageName;
                this.PSORT = PSORT;

                this.SortOrder = SortOrder;
                // For NodeType 1 or 5, setArea discards the group and page arguments. For 2 it
                // discards only the page ones.
                if (NodeType != -1) { setArea(NodeType); }
            }
            /// <summary>
            /// Builds Area from the IDs already stored and clears the fields the level doesn't use.
            /// With LocationID 5, GroupID 3 and PageID 7: type 1 gives "Z5--", type 5 "X5--", type
            /// 2 "5-3-", type 3 "5-3-7", and any other value, including the default 4, gives
            /// "5-3-7-". The letter prefixes and dashes keep header, line, group and container keys
            /// distinct in the root table.
            /// </summary>
            public void setArea(int NodeType = 4)
            {
                if (NodeType == 1)
                {
                    this.Area = "Z" + this.LocationID.ToString() + "--" + ""; // key for nodeLocation
                    // The header sits above group level. GSORT -1 sorts it ahead of group rows
                    // with non-negative GSORT under the same LSORT, and the page fields go to 0.
                    this.GroupID = -1;
                    this.GroupName = "";
                    this.GSORT = -1;
                    this.PageID = 0;
                    this.PageName = "";
                    this.PSORT = 0;
                }
                else if (NodeType == 5)
                {
                    // Location line: the same clearing as the header, but with an X prefix so its
                    // key differs from the header's Z key in the same table.
                    this.Area = "X" + this.LocationID.ToString() + "--" + ""; // key for nodeLocation
                    this.GroupID = -1;
                    this.GroupName = "";
                    this.GSORT = -1;
                    this.PageID = 0;
                    this.PageName = "";
                    this.PSORT = 0;
                }
                else if (NodeType == 2)
                {
                    // Group key keeps the location and group IDs with a trailing dash. The page
                    // fields are cleared because a group header spans all pages.
                    this.Area = this.LocationID.ToString() + "-" + this.GroupID.ToString() + "-";
                    this.PageID = 0;
                    this.PageName = "";
                    this.PSORT = 0;
                }
                else if (NodeType == 3)
                {
                    // Container key has no trailing dash, so "5-3-7" cannot match a group key such
                    // as "5-3-" or the node form "5-3-7-".
                    this.Area = this.LocationID.ToString() + "-" + this.GroupID.ToString() + "-" + this.PageID.ToString();
                }
                else
                {
                    this.Area = this.LocationID.ToString() + "-" + this.GroupID.ToString() + "-" + this.PageID.ToString() + "-";
                }
            }
        }

        /// <summary>
        /// Classifies a move in changeNodePos by the source's parent and the destination.
        /// BasisToBasis is the default and also covers moves that stay inside one container.
        /// </summary>
        public enum MoveDirection { BasisToBasis = 0, ContainerToBasis = 1, BasisToContainer = 2, ContainerToContainer = 3 };

        /// <summary>
        /// A bare Control that Dispose disposes. The icon's visible content lives in panel1.
        /// </summary>
        public Control Controls = new Control();
        /// <summary>
        /// The control that panel1 was added to. Dispose removes panel1 from it, and moves point it
        /// at the destination container's panel.
        /// </summary>
        private Control ParentControl;
        /// <summary>
        /// The icon whose tblControls holds this icon's row: the root for headers, lines,
        /// containers and root-level nodes, or the container for nodes inside one.
        /// </summary>
        public  nodeIcon ParentIcon  = null;
        /// <summary>
        /// The root icon. Its size fields, SortMode, table and scratch location are shared by all
        /// icons. For the root itself it is set to this.
        /// </summary>
        private nodeIcon BasisIcon = null;
        private int intStyle;
        /// <summary>
        /// 3 while a node sits in a container, 0 at the root. AddNode and the move code use it to
        /// decide whether a container must track this node's check events.
        /// </summary>
        public  int parentNodeType = 0;
        /// <summary>
        /// Set on the root when a node leaves a maximized container for the root.
        /// minimizeContainerNode then redraws the root once and clears the flag.
        /// </summary>
        public  bool blMustSorted = false;
        /// <summary>
        /// True while a container fills its parent panel. Layout, coloring and the click handlers
        /// branch on it.
        /// </summary>
        bool nodeMaximized = false;
        /// <summary>
        /// Counts member checks that have started but not finished in a container. The end handler
        /// floors it at 0.
        /// </summary>
        public  int ActivityCount = 0;
        /// <summary>
        /// Number of rows this icon added through AddNode as parent, adjusted by removals, moves
        /// and merges. Containers show it in label3 and label6.
        /// </summary>
        public  int AddedNodeCount = 0;

        NodeWatchDataSet dsNodeWatch;

        /// <summary>
        /// This icon's row in its parent's tblControls. Moves replace it with a copy in the
        /// destination table, and check results write CheckState into it.
        /// </summary>
        public DataRow NodeLinkRow = null;
        /// <summary>
        /// Read on a parent: the row of the icon picked by the first move click, or null when no
        /// move is pending.
        /// </summary>
        public DataRow LastNodeLinkRow = null;
        int NodeID = 0;
        /// <summary>
        /// Aggregate state of a container's member nodes. It is created only for nodeType 3, so
        /// calls on it from other types would fail.
        /// </summary>
        clState NodeGroupState;
        /// <summary>
        /// On the root: the container currently maximized. minimizeContainerNode clears it.
        /// </summary>
        nodeIcon lastNodeGroupIcon = null;
        /// <summary>
        /// Created only for the root and containers by initTable. It stays null for other types,
        /// and Dispose sets it back to null.
        /// </summary>
        private DataTable tblControls;
        /// <summary>
        /// Geometry saved by maximizeContainerNode and restored by minimizeContainerNode.
        /// evt_NodeCountChanged updates OldHeight instead of the live height while the container is
        /// maximized.
        /// </summary>
        public int OldLocX;
        public int OldLocY;
        public int OldWidth;
        public int OldHeight;
        private int oldCaptionHeight;
        /// <summary>
        /// Reused argument for evtNodeCountChanged raised from AddNode and RemoveNode.
        /// </summary>
        private knoten.CustomEventArgs customEventArg = new knoten.CustomEventArgs();
        /// <summary>
        /// False when, at construction, the parent already had a child control named like this
        /// icon's Area. This check runs only for location and group icons.
        /// </summary>
        public bool isNewControl
        {
            get { return (this.isNew); }
        }
        public  nodeIcon getLastNodeGroupIcon
        {
            get
            {
                return (this.lastNodeGroupIcon);
            }
        }
        public  void clearLastNodeGroupIcon()
        {
            this.lastNodeGroupIcon = null;
        }
        public string    Name { get; set; }
        public int       nodeType = 4; // 0=Basis, 1=Location, 2=NodeGroup, 3=Page, 4=Node, 5=Locationline
        public knoten    node;
        /// <summary>
        /// Read on the root. While true, clicks on nodes and containers move them instead of
        /// opening node info or resizing.
        /// </summary>
        public bool      SortMode = false;

        /// <summary>
        /// On the root, copied from scSettings.VisuStateFields. It decides whether the small state
        /// cells sit under the caption or the caption fills the whole node.
        /// </summary>
        private bool     blNodeStateFields = true;
        private bool     isNew = true;

        public nodeLocation location = new nodeLocation();

        /// <summary>
        /// The panel that is this icon on screen. All labels are its children, and layout code
        /// moves only this panel.
        /// </summary>
        public System.Windows.Forms.Panel panel1;
        private Label lblCaption;
        private Label lblActivity;
        /// <summary>
        /// Right-hand cell that shows the most recent error summary. It is visible only for nodes
        /// when the root has the dynamic state field enabled.
        /// </summary>
        private Label lblDynStateIcon;
              
        /// <summary>
        /// For nodes, label2 to label6 are state cells as their setup comments name them.
        /// Containers reuse label2 as the maximized close button and label3, label4 and label6 as
        /// count lines.
        /// </summary>
        private Label label6;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lblClose;
        /// <summary>
        /// Move handle shown in sort mode. Clicking it runs the same two-click move as a group or
        /// location caption.
        /// </summary>
        private PictureBox lblMove;

        /// <summary>
        /// Layout sizes. Only the root's values are read by other icons, and the root constructor
        /// replaces them from scSettings.
        /// </summary>
        public  int nodeHeight = 40;
        /// <summary>
        /// Number of state cells per node on the root. A non-root icon keeps its own default 3,
        /// which picks its label visibility in the constructor.
        /// </summary>
        public  int nodeResult = 3;
        public  int nodeResultWidth = 40;
        public  int nodeActivityWidth = 10;
        public  int nodeWidth = 120;
        /// <summary>
        /// Width of the right-hand dynamic cell: nodeResultWidth when that cell is enabled,
        /// otherwise 0, so it drops out of the width sums.
        /// </summary>
        public  int nodeDynStateWidth = 0;
        public  bool blNodeDynStateField = false;
        public  int nodeDistanceH = 18;
        public  int nodeDistanceV = 20;
        public  int panelWidth = 140;
        public  int elementHeight = 20;
        public  int lableHeight = 40;
        public  int nodeLableWidth = 80;
        /// <summary>
        /// Node rows a minimized container reserves. The constructor reads it from DIM_Page. 0
        /// selects the compact container style, whose members are placed below the panel.
        /// </summary>
        public  int ContainerVisibleCount = 5;
        /// <summary>
        /// 0 colors the container caption and count labels with the group state. 1 blends a
        /// container that has visible rows into the parent background.
        /// </summary>
        public  int NodeContainerStyle = scSettings.NodeContainerStyle;
        public bool blEventsActivated = false;
        /// <summary>
        /// Border saved when an icon is picked for a move, so clicking it again restores the
        /// border.
        /// </summary>
        public BorderStyle oldBorderStyle;

        /// <summary>
        /// Builds one icon according to NodeType. The root computes the shared sizes; types 1 to 4
        /// get a caption and move handle; nodes and containers add the activity strip, state cells
        /// and close label; then each type finishes its own styling. Nodes always register through
        /// ParentIcon.AddNode, and other non-root types do so when a parent is given. Non-root
        /// icons read sizes from the BasisIcon argument, so the root must be constructed first.
        /// </summary>
        public nodeIcon(Control SourceControl, nodeLocation Location
            , int NodeType = 4, int ParentNodeType = 0
            , nodeIcon sourceIcon = null, nodeIcon BasisIcon = null
            , string strNodeID = "", string text = "", int nodeID = 0
            , NodeWatchDataSet nodeWatchDataSet = null)
        {
            this.NodeID = nodeID;
            this.nodeType = NodeType;
            this.parentNodeType = ParentNodeType;
            this.location = Location;
            this.Name = "";
            this.BasisIcon = BasisIcon;  // for every NodeType
            // Only the root and containers own a child table, and initTable must run before any
            // child calls AddNode on them.
            if ((this.nodeType == 0) | (this.nodeType == 3))
            {
                this.initTable();
            }

            this.ParentControl = SourceControl; 
            this.panel1 = new System.Windows.Forms.Panel();
            this.ParentIcon = sourceIcon;
            this.isNew = true;
            this.dsNodeWatch = nodeWatchDataSet;

            if (NodeType != 0)
            {
                this.location.NodeType = NodeType;
                this.Name = "BasisIcon";
            }            
            // The root copies its sizes from scSettings and becomes its own BasisIcon, so every
            // later read through BasisIcon sees these values.
            if (this.nodeType == 0)
            {
                this.location = new nodeLocation();
                this.BasisIcon = this;

                this.nodeHeight = scSettings.VisuNodeHeigth;
                this.nodeResult = scSettings.VisuNodeResult;
                this.nodeResultWidth = scSettings.VisuNodeResultWidth;
                this.nodeActivityWidth = scSettings.VisuNodeActivityWidth;
                this.nodeDistanceH = scSettings.VisuNodeDistanceH;
                this.nodeDistanceV = scSettings.VisuNodeDistanceV;           
                this.blNodeStateFields = scSettings.VisuStateFields;
                this.blNodeDynStateField = scSettings.VisuDynStateField;

                // With VisuNodeWidth 120, activity 10 and result width 40: the dynamic cell gives
                // 120 + 10 + 1 + 40 = 171. State fields with three cells give 40 × 3 + 10 + 1 =
                // 131. Otherwise the width is 120 + 10 + 1 = 131.
                if      (scSettings.VisuDynStateField)  { this.nodeWidth = scSettings.VisuNodeWidth + this.nodeActivityWidth + 1 + this.nodeResultWidth; }
                else if (scSettings.VisuStateFields)    { this.nodeWidth = this.nodeResultWidth * this.nodeResult + this.nodeActivityWidth + 1; }
                else { this.nodeWidth = scSettings.VisuNodeWidth + this.nodeActivityWidth + 1; }
                if (this.blNodeDynStateField) { this.nodeDynStateWidth = this.nodeResultWidth; }
                // With three 40-pixel cells and activity 10: 40 × 3 + 10 − 2 = 128, because
                // neighboring cells share one pixel.
                this.panelWidth = this.nodeResultWidth * this.nodeResult + this.nodeActivityWidth - (this.nodeResult - 1); // 1 Pixel Überlappung pro Label
                // Caption and state cells split the node height in halves: with nodeHeight 40, 20
                // each.
                this.elementHeight = nodeHeight / 2;
                this.lableHeight = nodeHeight / 2;
                // With three 40-pixel cells: 120 − 3 − 2 = 115 for the caption above them.
                this.nodeLableWidth = this.nodeResultWidth * this.nodeResult - this.nodeResult - (this.nodeResult - 1); // 1 Pixel Rand + 1 Pixel Überlappung
                // Without state fields the caption fills the full node height and the panel grows
                // to nodeWidth, for example 131 − 10 − 0 = 121 pixels of caption.
                if (!this.blNodeStateFields)
                {
                    this.lableHeight = nodeHeight;
                    this.panelWidth = this.nodeWidth;
                    this.nodeLableWidth = this.nodeWidth - this.nodeActivityWidth - this.nodeDynStateWidth; // 1 Pixel Rand + 1 Pixel Überlappung
                }
                // The dynamic cell takes the right end: with nodeWidth 171 the caption gets 171 −
                // 10 − 40 = 121.
                if (this.blNodeDynStateField)
                {
                    this.panelWidth = this.nodeWidth;
                    this.nodeLableWidth = this.nodeWidth - this.nodeActivityWidth - this.nodeDynStateWidth; // 1 Pixel Rand + 1 Pixel Überlappung
                }
            }
            if (NodeType == 1)
            {
                this.location.Area = this.location.LocationID.ToString() + "--" + Location.PageID.ToString();
                // IndexOfKey searches SourceControl's children by control Name and returns -1 when
                // none matches.
                if (SourceControl.Controls.IndexOfKey(this.location.Area) >= 0)
                {
                    this.isNew = false;
                }
            }
            else if (NodeType == 2)
                {
                    if (SourceControl.Controls.IndexOfKey(this.location.Area) >= 0)
                    {
                        this.isNew = false;
                    }
                }
                else if (NodeType == 3)  // in this case the sourcecontrol is the panel of the locationicon
                     {
                        // Reads the page's VisNodeCount from DIM_Page into ContainerVisibleCount.
                        // That count later sizes the container panel and selects its minimized
                        // layout. This path needs the dataset argument, which AddContainerObject
                        // passes.
                        dsNodeWatch.DIM_Page.FindByPGId(Location.PageID);
                        this.ContainerVisibleCount = (int)(dsNodeWatch.DIM_Page.FindByPGId(Location.PageID)["VisNodeCount"] ?? 0);
                        this.panel1.BackColor = System.Drawing.Color.PaleVioletRed;
                        // Fresh aggregate state. Members feed it through the group activity
                        // handlers and the move code.
                        this.NodeGroupState = new clState();
                     }
                     else if (NodeType == 4)  // in this case the sourcecontrol is the panel of the locationicon or page
                          {
                              // Creates the node's check object and hooks check start and end
                              // before its configuration is loaded.
                              dsNodeWatch = nodeWatchDataSet;
                              this.node = new knoten(nodeWatchDataSet, scSettings.Logging);
                              this.node.NodeID = this.NodeID;
                              this.node.NodeCheckStart += new knoten.del_NodeCheckStart(this.evt_NodeCheckStart);
                              this.node.NodeChecked    += new knoten.del_NodeChecked(this.evt_NodeChecked);
                              this.node.LoadNodeConfig(true);
                          }
                          else if (NodeType == 5)
                               {
                                   // Gives the line its X key, so AddNode stores it under a name
                                   // distinct from its location header.
                                   this.location.setArea(5);
                               }                
            this.ParentControl = SourceControl; 

            // Applies to every non-root icon. The panel takes the root's size, and the root's
            // derived widths are recomputed from its flags, repeating the root constructor's
            // rules.
            if (this.nodeType != 0)
            {
                // 
                // this.panelNode
                // 
                this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panel1.Location = new System.Drawing.Point(0, 0);
                this.panel1.Name = strNodeID;
                this.panel1.Size = new System.Drawing.Size(BasisIcon.panelWidth, BasisIcon.nodeHeight);
                this.panel1.TabIndex = 1;
                this.panel1.AutoScroll = false;
                // Keeps nodeDynStateWidth in step with nodeResultWidth whenever the dynamic cell
                // is on.
                if (BasisIcon.blNodeDynStateField) { BasisIcon.nodeDynStateWidth = BasisIcon.nodeResultWidth; }
                if (!BasisIcon.blNodeStateFields)
                {
                    BasisIcon.lableHeight = BasisIcon.nodeHeight;
                    BasisIcon.panelWidth = BasisIcon.nodeWidth;
                    BasisIcon.nodeLableWidth = BasisIcon.nodeWidth - BasisIcon.nodeActivityWidth - BasisIcon.nodeDynStateWidth; // 1 Pixel Rand + 1 Pixel Überlappung
                }
                if (BasisIcon.blNodeDynStateField)
                {
                    BasisIcon.panelWidth = BasisIcon.nodeWidth;
                    BasisIcon.nodeLableWidth = BasisIcon.nodeWidth - BasisIcon.nodeActivityWidth - BasisIcon.nodeDynStateWidth; // 1 Pixel Rand + 1 Pixel Überlappung
                }
                if (!BasisIcon.blNodeStateFields)
                {
                    BasisIcon.nodeLableWidth++;
                }
            }
            if ((nodeType == 1) | (nodeType == 2) | (nodeType == 3) | (nodeType == 4))
            {
                // 
                // lblCaption
                // 
                this.lblCaption = new System.Windows.Forms.Label();
                this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCaption.Name = "label1" ;
                this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                // The caption starts right after the activity strip at x = nodeActivityWidth.
                this.lblCaption.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth, 0);
                this.lblCaption.AutoSize = false;
                this.lblCaption.Size = new System.Drawing.Size(BasisIcon.nodeLableWidth, BasisIcon.lableHeight);
                this.lblCaption.TabIndex = 2;
                this.lblCaption.Text = text;
                // Middle alignment by default. With state fields the caption moves to the top half
                // so the cells fit underneath.
                this.lblCaption.TextAlign = scControl.Alignment(scControl.VerticalAlignment.Middle, scSettings.AlignmentNodeName); 
                if (BasisIcon.blNodeStateFields)
                {
                    this.lblCaption.TextAlign = scControl.Alignment(scControl.VerticalAlignment.Top, scSettings.AlignmentNodeName);
                }
                this.panel1.Controls.Add(lblCaption);

                // 
                // lblMove
                // 
                this.lblMove = new System.Windows.Forms.PictureBox();
                this.lblMove.Visible = false;
                this.lblMove.AutoSize = false;
                this.lblMove.Width = 25;
                this.lblMove.Height = this.panel1.Height;
                this.lblMove.Cursor = Cursors.Hand;
                this.lblMove.Location = new System.Drawing.Point(-1, -1);
                this.lblMove.BackColor = System.Drawing.Color.White;
                this.lblMove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblMove.Visible = false;
                this.panel1.Controls.Add(this.lblMove);
                this.lblMove.BackgroundImage = global::NodeWatch.Properties.Resources.Symbol_Hand;
                this.lblMove.BackgroundImageLayout = ImageLayout.Center;
                this.lblMove.MouseClick+=new System.Windows.Forms.MouseEventHandler(this.evtMove_OnClick);
                this.lblMove.BringToFront();
            }
            // Nodes and containers both get the activity strip, the dynamic cell and four state
            // labels. Containers restyle most of them in the nodeType 3 block below.
            if ((nodeType == 4) | (nodeType == 3))
            {
                // Caption click opens node info outside sort mode, or acts as a move click inside
                // it.
                this.lblCaption.MouseClick += new MouseEventHandler(this.evtNodeInfo_OnClick);

                // 
                // lblActivity
                // 
                this.lblActivity = new System.Windows.Forms.Label();
                this.lblActivity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
                this.lblActivity.BackColor = System.Drawing.Color.Red;
                this.lblActivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblActivity.Location = new System.Drawing.Point(-1, -1);
                this.lblActivity.Name = "label5";
                // One pixel wider and two taller than its slot and placed at (-1, -1) so it covers
                // the panel border. With activity 10 and panel height 40 it is 11 × 42.
                this.lblActivity.Size = new System.Drawing.Size(BasisIcon.nodeActivityWidth + 1, this.panel1.Height + 2);
                this.lblActivity.TabIndex = 7;
                this.lblActivity.Text = "";
                this.lblActivity.BringToFront();                
                this.panel1.Controls.Add(this.lblActivity);

                // 
                // lblDynStateIcon
                // 
                this.lblDynStateIcon = new System.Windows.Forms.Label();
                this.lblDynStateIcon.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
                this.lblDynStateIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblDynStateIcon.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeStatFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblDynStateIcon.Name = "lblDynStateIcon";
                this.lblDynStateIcon.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
                // Placed right of the caption: 10 + 121 + 1 = 132 with the 171-pixel node above,
                // and one pixel wider than nodeDynStateWidth.
                this.lblDynStateIcon.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth + BasisIcon.nodeLableWidth + 1, -1);
                this.lblDynStateIcon.Size = new System.Drawing.Size(BasisIcon.nodeDynStateWidth + 1, BasisIcon.nodeHeight);
                this.lblDynStateIcon.TabIndex = 6;
                this.lblDynStateIcon.Text = "";
                this.lblDynStateIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblDynStateIcon.MouseClick += new MouseEventHandler(this.evtNodeInfo_OnClick);
                this.panel1.Controls.Add(this.lblDynStateIcon);
                // Only nodes can show the dynamic cell. Containers always keep it hidden.
                if (BasisIcon.blNodeDynStateField && nodeType == 4)
                {
                    this.lblDynStateIcon.Visible = true;
                }
                else
                {
                    this.lblDynStateIcon.Visible = false;
                }

                    // 
                    // label6 = Process
                    // 
                    this.label6 = new System.Windows.Forms.Label();
                this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeStatFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Cells sit left to right as label2, label3, label4, label6, each overlapping its
                // neighbor by one pixel. With activity 10 and width 40 their x values are 9, 48,
                // 87 and 126, and y is 20 − 1 = 19.
                this.label6.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth -1 + BasisIcon.nodeResultWidth * 3 - 3
                                                               , BasisIcon.elementHeight-1);
                this.label6.Name = "label6";
                this.label6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.label6.Size = new System.Drawing.Size(BasisIcon.nodeResultWidth, BasisIcon.elementHeight);
                this.label6.TabIndex = 6;
                this.label6.Text = "";
                this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.panel1.Controls.Add(this.label6);

                // 
                // label4 = SNMP
                // 
                this.label4 = new System.Windows.Forms.Label();
                this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeStatFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label4.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth -1 + BasisIcon.nodeResultWidth * 2 - 2 
                                                               , BasisIcon.elementHeight-1);
                this.label4.Name = "label4";
                this.label4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.label4.Size = new System.Drawing.Size(BasisIcon.nodeResultWidth, BasisIcon.elementHeight);
                this.label4.TabIndex = 5;
                this.label4.Text = "";
                this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.panel1.Controls.Add(this.label4);

                // 
                // label3 = EventLog
                // 
                this.label3 = new System.Windows.Forms.Label();
                this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeStatFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label3.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth -1 + BasisIcon.nodeResultWidth - 1
                                                              , BasisIcon.elementHeight-1);
                this.label3.Name = "label3";
                this.label3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.label3.Size = new System.Drawing.Size(BasisIcon.nodeResultWidth, BasisIcon.elementHeight);
                this.label3.TabIndex = 4;
                this.label3.Text = "";
                this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.panel1.Controls.Add(this.label3);

                // 
                // label2 = disk / TCP ports
                // 
                this.label2 = new System.Windows.Forms.Label();
                this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
                this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeStatFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Leftmost cell, starting one pixel left of the activity strip's edge.
                this.label2.Location = new System.Drawing.Point(BasisIcon.nodeActivityWidth - 1, BasisIcon.elementHeight - 1);
                this.label2.Name = "label2";
                this.label2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.label2.Size = new System.Drawing.Size(BasisIcon.nodeResultWidth, BasisIcon.elementHeight);
                this.label2.TabIndex = 3;
                this.label2.Text = "";
                this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.panel1.Controls.Add(this.label2);

                // Node-only wiring: registration in the parent's table, config, offline and
                // maintenance events, and the symbol painter.
                if (nodeType == 4)
                {
                    // Registers the node in its parent's table. The returned row is what moves
                    // copy and what check results update.
                    this.NodeLinkRow = ParentIcon.AddNode(this.NodeID.ToString(), text, this);
                    this.lblCaption.Cursor = Cursors.Hand;
                    this.lblCaption.ForeColor = scSettings.colForegroundNodename;
                    label2.ForeColor = label3.ForeColor = label4.ForeColor = lblDynStateIcon.ForeColor = label6.ForeColor =  scSettings.colForegroundNodename;
                    this.node.Node_OnConfigChanged += new knoten.del_NodeConfigChanged(this.evt_NodeConfigChanged);
                    this.node.NodeOffline          += new knoten.del_NodeOffline(this.evt_NodeOffline);
                    this.node.NodeMaintenance      += new knoten.del_NodeMaintenance(this.evt_NodeMaintenance);
                    this.panel1.Paint              += new PaintEventHandler(this.evtPanel1Paint);
                    if (nodeResult == 4) { this.label6.Visible = label4.Visible = label3.Visible = label2.Visible = true; }
                    if (nodeResult == 3) { this.label6.Visible = false; label4.Visible = label3.Visible = label2.Visible = true; }
                    if (nodeResult == 2) { this.label6.Visible = false; this.label4.Visible = false; this.label3.Visible = true; label2.Visible = true; }
                    if (nodeResult == 1) { this.label6.Visible = false; this.label4.Visible = false; this.label3.Visible = false; label2.Visible = true; }
                    if (nodeResult == 0 | !BasisIcon.blNodeStateFields) { this.label6.Visible = false; this.label4.Visible = false; this.label3.Visible = false; label2.Visible = false; }
                    // With state fields on, this replaces the choice above with the node's chkWMI
                    // flag for all four cells.
                    setInfolabelVisibility();
                    // Runs the config handler once with the current node info, so caption and cell
                    // placeholders are filled before the first check.
                    this.evt_NodeConfigChanged(this.node, this.node.getNodeInfo());
                    label2.BringToFront(); label3.BringToFront(); label4.BringToFront(); label6.BringToFront();  lblDynStateIcon.BringToFront();
                }
                this.lblCaption.BringToFront();
                this.lblMove.BringToFront();

                // 
                // lblClose = Panel schließen
                // 
                this.lblClose = new System.Windows.Forms.Label();
                // The close label is created for every type with a caption but hidden. Only nodes
                // and containers wire a click to it.
                this.lblClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblClose.Text = "X";
                this.lblClose.AutoSize = false;
                this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblClose.Width = 20;
                this.lblClose.Height = 20;
                this.lblClose.Cursor = Cursors.Hand;
                // Top-right corner: x = panel width − 20 + 1, for example 128 − 19 = 109, and y −1
                // to overlap the border.
                this.lblClose.Location = new System.Drawing.Point(this.panel1.Width - this.lblClose.Width + 1, -1);
                this.lblClose.BackColor = System.Drawing.Color.Red;
                this.lblClose.ForeColor = Color.White;
                this.lblClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblClose.Visible = false;
                this.panel1.Controls.Add(this.lblClose);
                this.lblClose.BringToFront();
                // For nodes the X removes the node in sort mode. Containers turn it into a white
                // home button that toggles maximize.
                if (nodeType == 4)
                {
                    this.lblClose.MouseClick += new MouseEventHandler(this.evtClose_OnClick);
                }
                else if (nodeType == 3)
                {
                    this.lblClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblClose.BackColor = System.Drawing.Color.White;
                    this.lblClose.ForeColor = System.Drawing.Color.Black;
                    this.lblClose.Text = "⌂";
                    this.lblClose.AutoSize = false;
                    this.lblClose.MouseClick += new MouseEventHandler(this.evtResizeWindow);
                }
            }
            // Container styling. It reuses the node-style labels created above, so those must
            // exist before this block.
            if (nodeType == 3)
            {
                // 
                // lblActivity
                // 
                this.lblActivity.Location = new System.Drawing.Point(0, -1);

                // 
                // lblCaption
                // 
                this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                // A minimized container shows only its page name. maximizeContainerNode swaps in
                // the full location / group / page path.
                this.lblCaption.Text = this.location.PageName; 
                this.lblCaption.Location = new System.Drawing.Point(9, 0);
                this.lblCaption.BackColor = System.Drawing.Color.Transparent;
                this.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.lblCaption.TextAlign = scControl.Alignment(scControl.VerticalAlignment.Middle, scSettings.AlignmentContainer); 
                this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.NodeFontSizeContainer, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCaption.Width = BasisIcon.nodeLableWidth + 2; // doppelter Rand
                this.lblCaption.Cursor = Cursors.Hand;
                // Caption click toggles maximize, guarded by evtResizeContainerWindow against sort
                // mode.
                this.lblCaption.MouseClick += new MouseEventHandler(this.evtResizeContainerWindow);
                // 
                // this.panelNode
                // 
                if (this.ContainerVisibleCount > 0)
                {
                    this.panel1.Size = new System.Drawing.Size(BasisIcon.panelWidth, BasisIcon.nodeHeight * (this.ContainerVisibleCount + 1) + BasisIcon.nodeDistanceV * this.ContainerVisibleCount);
                    this.panel1.BackColor = scSettings.colContainerBackground;
                    this.ContainerPanelBackColor = System.Drawing.SystemColors.ActiveCaption;
                }
                else
                {
                    // Compact container with no rows: two node heights plus one gap, 40 × 2 + 20 =
                    // 100.
                    this.panel1.Size = new System.Drawing.Size(BasisIcon.panelWidth, BasisIcon.nodeHeight * 2 + BasisIcon.nodeDistanceV);
                }
                this.lblActivity.BringToFront();

                // 
                // label2 Minimieren 
                // 
                this.label2.Visible = false;
                this.label2.BackColor = Color.Red;
                this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.label2.Text = " X ";
                this.label2.AutoSize = false;
                this.label2.Width = 60;
                this.label2.MouseClick += new MouseEventHandler(this.evtResizeWindow);
                this.label2.Cursor = Cursors.Hand;
                this.label2.BringToFront();

               // 
                // label6 Anzahl aktive Nodes
                // 
                this.label6.AutoSize = false;
                // label6 is the active-count line. AddNode and the activity handlers later rewrite
                // it with active and total counts.
                this.label6.Text = "Aktiv: 0";
                this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.label6.Width = this.lblCaption.Width + 3;
                this.label6.Height = BasisIcon.lableHeight;
                this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // label6, label4 and label3 are first stacked upward from the panel bottom.
                // NodeContainerMinimizedStyle then moves them to their final places.
                this.label6.Location = new System.Drawing.Point(this.lblCaption.Location.X - 1, this.panel1.Height - this.label6.Height); 


                // 
                // label4 Anzahl nodes
                // 
                this.label4.AutoSize = false;
                this.label4.Text = "";
                this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.label4.Width = this.lblCaption.Width + 3;
                this.label4.Height = BasisIcon.lableHeight;
                this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.label4.Location = new System.Drawing.Point(this.lblCaption.Location.X, this.label6.Location.Y - this.label4.Height + 1);

                // 
                // label3 Anzahl nodes
                // 
                this.label3.AutoSize = false;
                this.label3.Text = "Nodes: -";
                this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.label3.Width = this.lblCaption.Width + 3; 
                this.label3.Height = BasisIcon.lableHeight;
                this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.label3.Location = new System.Drawing.Point(this.lblCaption.Location.X, this.label4.Location.Y - this.label3.Height + 1);

                // Applies the minimized look. maximizeContainerNode and minimizeContainerNode
                // later switch between this and the full view.
                NodeContainerMinimizedStyle(this);

                this.lblMove.Height= this.lblCaption.Height;
                this.lblMove.BringToFront();
                // A container has no border. Its rounded outline comes from the resize handler
                // wired next.
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.panel1.Resize += new System.EventHandler(this.evtResizePanel);
                // Containers built by AddContainerObject register in the root's table under their
                // Area key.
                if (ParentIcon != null) { NodeLinkRow = ParentIcon.AddNode(this.location.Area, text, this); }
            }
            else if (nodeType == 2) // Groups
            {
                // A group header is a borderless strip in the parent's color. Its caption fills
                // the panel, and clicking it completes a pending move.
                this.panel1.BackColor = SourceControl.BackColor;
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.lblCaption.BackColor = this.panel1.BackColor;
                this.lblCaption.ForeColor = scSettings.colForegroundGroup;
                this.lblCaption.Text = text;
                this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.GroupFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCaption.Location = new System.Drawing.Point(0, 0);
                this.lblCaption.Size = new System.Drawing.Size(this.panel1.Width, this.panel1.Height);
                this.lblCaption.TextAlign = scControl.Alignment(scControl.VerticalAlignment.Bottom, scSettings.AlignmentGroup); ;
                this.lblCaption.BringToFront();
                this.lblCaption.Padding = System.Windows.Forms.Padding.Empty;
                // Groups can only be move targets: evtMove_OnClick never picks type 2 as the first
                // selection.
                this.lblCaption.MouseClick += new MouseEventHandler(this.evtMove_OnClick);
                if (ParentIcon != null) { NodeLinkRow = ParentIcon.AddNode(this.location.Area, text, this); }
                this.lblMove.BringToFront();
            }
            else if (nodeType == 1) // Locations
            {
                // A location header is a borderless strip whose caption is one node high.
                // redrawControls later widens the panel to span the location's columns.
                this.panel1.BackColor = SourceControl.BackColor;
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.lblCaption.BackColor = this.panel1.BackColor;
                this.lblCaption.ForeColor = scSettings.colForegroundLocation;
                this.lblCaption.Text = text;
                this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)scSettings.LocationFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCaption.Location = new System.Drawing.Point(0, 0);
                this.lblCaption.AutoSize = false;
                this.lblCaption.Height = BasisIcon.nodeHeight;
                this.lblCaption.TextAlign = scSettings.AlignmentLocation;
                this.lblCaption.Padding = System.Windows.Forms.Padding.Empty;
                // Replaces the provisional Area with the Z key before AddNode stores it, so the
                // row key matches what AddLocationObject looks up.
                this.location.setArea(nodeType);

                this.lblCaption.MouseClick += new MouseEventHandler(this.evtMove_OnClick);
                if (ParentIcon != null) { NodeLinkRow = ParentIcon.AddNode(this.location.Area, text, this); }
                this.lblMove.BringToFront();
            }
            else if (nodeType == 5) // Locationline
                 {
                    // A five-pixel, full-height vertical bar. redrawControls positions it between
                    // locations and hides the first one.
                    this.panel1.Name = $"LOCL-{text}" ;
                    this.panel1.Left = 0;
                    this.panel1.Top = 0;
                    this.panel1.Height = SourceControl.Height;
                    this.panel1.Width = 5;
                    this.panel1.BackColor = Color.Orange;
                    this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                    // The row is stored only in the parent's table. This icon keeps NodeLinkRow
                    // null, so it can never be picked or targeted in a move.
                    if (ParentIcon != null) { ParentIcon.AddNode(this.location.Area, text, this); }
                }
                else if (nodeType == 0)  // Basis
                     {
                        // The root panel stretches with its parent and goes to the back, so all
                        // other icons, which are added to it, draw over it.
                        this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        this.panel1.BackColor = SourceControl.BackColor;
                        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.panel1.SendToBack();
                     }
            this.Name = this.lblCaption != null ? this.lblCaption.Text : "";
            // panel1 joins SourceControl only after all its children are set up.
            SourceControl.Controls.Add(this.panel1);
            this.panel1.ResumeLayout(false);
            SourceControl.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out a minimized container's caption and count labels. NodeContainer only supplies
        /// ContainerVisibleCount; the labels restyled are this icon's own. With reserved rows the
        /// caption and label6 form a header one node slot high. With none, label3 is pinned near
        /// the bottom instead.
        /// </summary>
        private void NodeContainerMinimizedStyle(nodeIcon NodeContainer)
        {
            if (NodeContainer.ContainerVisibleCount > 0)
            {
                if (!BasisIcon.blNodeStateFields)
                {                    
                    // The caption takes 55 percent of one slot: (40 + 20) × 55 / 100 = 33, leaving
                    // label6 60 − 33 = 27.
                    this.lblCaption.Height = (BasisIcon.nodeHeight + BasisIcon.nodeDistanceV) * 55 / 100;
                    this.label6.Height = BasisIcon.nodeHeight + BasisIcon.nodeDistanceV - this.lblCaption.Height;
                    this.lblCaption.BorderStyle = this.label6.BorderStyle = BorderStyle.None;
                    this.lblCaption.Width = this.label6.Width = BasisIcon.nodeWidth;
                    this.label3.Visible = this.label4.Visible = false;
                }
                else
                {
                    this.lblCaption.Height = (BasisIcon.nodeHeight + BasisIcon.nodeDistanceV) * 55 / 100;
                    this.label6.Height = BasisIcon.nodeHeight + BasisIcon.nodeDistanceV - this.lblCaption.Height;
                    this.lblCaption.BorderStyle = this.label6.BorderStyle = BorderStyle.None;
                    this.label3.Visible = this.label4.Visible = false;
                }
                this.label6.Anchor = AnchorStyles.Top;
                // label6 spans the panel minus the activity strip so the count line reads across
                // the header.
                this.label6.Width = this.panel1.Width - this.lblActivity.Width;
                this.label6.Location = new System.Drawing.Point(this.lblCaption.Location.X -1, this.lblCaption.Height);

                this.label4.Anchor = AnchorStyles.Top;
                // Parks label4 at y −100, outside the panel, so it is not seen in the minimized
                // view.
                this.label4.Location = new System.Drawing.Point(this.lblCaption.Location.X, -100);

                this.label3.Anchor = AnchorStyles.Top;
                // label3 goes directly under the header, at 33 + 27 = 60 in the example.
                this.label3.Location = new System.Drawing.Point(this.lblCaption.Location.X, this.lblCaption.Height + this.label6.Height);
            }
            else
            {
                this.lblCaption.Height = (BasisIcon.nodeHeight + BasisIcon.nodeDistanceV) * 55 / 100;
                // The compact style adds one pixel, so label6 is 28 high with the same sizes.
                this.label6.Height = BasisIcon.nodeHeight + BasisIcon.nodeDistanceV - this.lblCaption.Height + 1;
                this.label3.Height = BasisIcon.nodeHeight;
                this.label3.BorderStyle = BorderStyle.None;
                this.label4.Width = this.label3.Width = this.lblCaption.Width = this.label6.Width = BasisIcon.nodeWidth;
                this.label6.Anchor = AnchorStyles.Top;
                this.label6.Location = new System.Drawing.Point(this.lblCaption.Location.X -1, this.lblCaption.Height);

                this.label4.Anchor = AnchorStyles.Top;
                this.label4.Location = new System.Drawing.Point(this.lblCaption.Location.X, -100);

                this.label3.Anchor = AnchorStyles.Bottom;
                // Anchored to the bottom: with a 100-pixel panel and nodeHeight 40, y = 100 − 40 −
                // 1 = 59.
                this.label3.Location = new System.Drawing.Point(this.lblCaption.Location.X, this.panel1.Height - this.label3.Height - 1);
            }
            // Style 1 with rows: the container takes the parent's background, the header text is
            // right-aligned at the bottom, and the activity strip starts below the header at
            // nodeHeight + gap (60 in the example).
            if ((this.NodeContainerStyle == 1) && (NodeContainer.ContainerVisibleCount > 0))
            {
                this.panel1.BorderStyle = BorderStyle.None;
                this.panel1.BackColor = this.ParentIcon.panel1.BackColor;
                this.lblCaption.BackColor = this.label6.BackColor = this.ParentIcon.panel1.BackColor;
                this.lblCaption.Width = this.panel1.Width;
                this.lblCaption.ForeColor = this.label6.ForeColor = Color.White;
                this.lblCaption.Location = new System.Drawing.Point(0, this.lblCaption.Location.Y);
                this.lblCaption.TextAlign = scControl.Alignment(scControl.VerticalAlignment.Bottom, scSettings.AlignmentContainer);
                this.label6.Location = new System.Drawing.Point(-1, this.label6.Location.Y);
                this.label6.Width = this.panel1.Width;
                this.label6.TextAlign = ContentAlignment.BottomRight;
                this.lblCaption.BringToFront();
                this.label6.BringToFront();
                this.lblActivity.Location = new System.Drawing.Point(this.lblActivity.Location.X, BasisIcon.nodeHeight + BasisIcon.nodeDistanceV);
                // Overrides the white set above for the caption only. label6 keeps the white text.
                this.lblCaption.ForeColor = scSettings.colForegroundContainer;

            }
            else
            {
                this.lblCaption.ForeColor = scSettings.colForegroundNodename;
            }
            this.panel1.BorderStyle = BorderStyle.None;
            this.lblMove.BringToFront();
            this.lblClose.BringToFront();
        }
        private void evt_ResizePanel(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Defines the child table. NodeID is the unique key: an Area string for headers, lines and
        /// containers, or the node ID as text for nodes. The FK, name and sort columns mirror
        /// nodeLocation, and Object holds the nodeIcon itself. The view orders rows by LSORT, then
        /// lines ahead of rows with equal LSORT, then GSORT, PSORT, higher CheckState first, and
        /// sortOrder.
        /// </summary>
        private void initTable()
        {
            this.tblControls = new DataTable();
            DataColumn column;
            DataColumn[] PrimaryKey = new DataColumn[1];

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "NodeID"; 
            column.AutoIncrement = false;
            column.Caption = "NodeID";
            column.ReadOnly = false;
            // A second row with the same key makes Rows.Add throw, which is why the Add*Object
            // methods call Rows.Find first.
            column.Unique = true;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "NodeName";
            column.AutoIncrement = false;
            column.Caption = "NodeName";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "LocationFK";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Location";
            column.AutoIncrement = false;
            column.Caption = "Location";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "LSORT";
            column.AutoIncrement = false;
            column.Caption = "LSORT";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "LINESORT";
            column.AutoIncrement = false;
            column.Caption = "LINESORT";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "GroupFK";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Group";
            column.AutoIncrement = false;
            column.Caption = "Group";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "GSORT";
            column.AutoIncrement = false;
            column.Caption = "GSORT";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "PageFK";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Page";
            column.AutoIncrement = false;
            column.Caption = "Page";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "PSORT";
            column.AutoIncrement = false;
            column.Caption = "PSORT";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "VisNodeCount";
            column.AutoIncrement = false;
            column.Caption = "VisNodeCount";
            column.ReadOnly = false;
            column.Unique = false;
            // Default 0 covers rows whose source location never set VisNodeCount.
            column.DefaultValue = 0;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "CheckState";
            column.AutoIncrement = false;
            column.Caption = "CheckState";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "sortOrder";
            column.AutoIncrement = false;
            column.Caption = "sortOrder";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "nodeType";
            column.AutoIncrement = false;
            column.Caption = "nodeType";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            column = new DataColumn();
            // Holds the live nodeIcon reference. Every layout, cleanup and renumbering loop casts
            // it back to reach the icon.
            column.DataType = System.Type.GetType("System.Object");
            column.ColumnName = "Object";
            column.AutoIncrement = false;
            column.Caption = "Object";
            column.ReadOnly = false;
            column.Unique = false;
            this.tblControls.Columns.Add(column);

            PrimaryKey[0] = this.tblControls.Columns["NodeID"];
            this.tblControls.PrimaryKey = PrimaryKey;
            // The CheckState term matters only inside containers, where evt_NodeChecked stores a
            // real state. maximizeContainerNode and sortMinimizedNodeContainer replace this sort
            // string with their own.
            this.tblControls.DefaultView.Sort = "LSORT asc,LINESORT asc, GSORT Asc, PSORT Asc, CheckState desc, sortOrder asc ";
        }

        public DataTable TblControls
        {
            get { return this.tblControls; }
        }

        /// <summary>
        /// Called on the parent, with the child as NodeIcon. Builds a row from the child's
        /// placement and adds it to the child's ParentIcon table, which is this same table for
        /// every caller shown. When the child sits in a container, that container also subscribes
        /// to the child's check events and refreshes its count labels.
        /// </summary>
        public DataRow AddNode(String nameID, String text, nodeIcon NodeIcon)
        {

            DataRow zeile = this.tblControls.NewRow();
            zeile["NodeID"] = nameID;
            zeile["NodeName"] = text;
            zeile["nodeType"] = this.nodeType;
            zeile["Object"] = NodeIcon;

            zeile["LocationFK"] = NodeIcon.location.LocationID;
            zeile["Location"] = NodeIcon.location.LocationName;
            zeile["LSORT"] = NodeIcon.location.LSORT;
            // Lines get -1 so they sort ahead of every other row with the same LSORT, including
            // their own location header.
            zeile["LINESORT"] = NodeIcon.location.NodeType == 5 ? -1 : 0;

            zeile["GroupFK"] = NodeIcon.location.GroupID;
            zeile["Group"] = NodeIcon.location.GroupName;
            zeile["GSORT"] = NodeIcon.location.GSORT;

            zeile["PageFK"] = NodeIcon.location.PageID;
            zeile["Page"] = NodeIcon.location.PageName;
            zeile["PSORT"] = NodeIcon.location.PSORT;
            zeile["VisNodeCount"] = NodeIcon.location.VisNodeCount;

            zeile["sortOrder"] = NodeIcon.location.SortOrder;
            // Starts at 0. evt_NodeChecked replaces it with the node state while the node is in a
            // container.
            zeile["CheckState"] = 0;

            // The column ends up holding the child's own type from its location, replacing the
            // parent's type written above.
            zeile["nodeType"] = NodeIcon.location.NodeType; 
            NodeIcon.ParentIcon.tblControls.Rows.Add(zeile);
            NodeIcon.ParentIcon.tblControls.AcceptChanges();
            // Counts on the parent. Containers show this value, and evt_NodeCountChanged sizes the
            // panel from it.
            this.AddedNodeCount += 1;

            // Only container members drive the group activity counter and state. Root-level nodes
            // show their own state.
            if (NodeIcon.parentNodeType == 3)
            {
                NodeIcon.node.NodeCheckStart += new knoten.del_NodeCheckStart(this.evt_GroupNodeActivityStart);  // NodeState.Ok 
                NodeIcon.node.NodeChecked += new knoten.del_NodeChecked(this.evt_GroupNodeActivityEnd);  // NodeState.Ok 
                this.label3.Text = "Nodes: " + this.AddedNodeCount.ToString();
                this.label6.Text = "AKTIV: " + this.ActivityCount.ToString() + " / " + this.AddedNodeCount.ToString();
                // Raised on the container so the handler attached in AddContainerObject can resize
                // the panel for the new member count.
                NodeIcon.ParentIcon.evtNodeCountChanged?.Invoke(NodeIcon.ParentIcon, this.customEventArg);
            }

            return (zeile);
        }
        /// <summary>
        /// Each member check start raises the counter and turns the strip busy. The text then reads
        /// like "AKTIV: 2 / 5".
        /// </summary>
        private void evt_GroupNodeActivityStart(object sender, knoten.CustomEventArgs e)
        {
            this.ActivityCount += 1;
            this.lblActivity.BackColor = NodeBackColor.Busy;
            this.label6.Text = "AKTIV: " + this.ActivityCount.ToString() + " / " + this.AddedNodeCount.ToString();
        }
        /// <summary>
        /// Each member check end lowers the counter. The floor at 0 keeps an extra end event from
        /// driving it negative.
        /// </summary>
        private void evt_GroupNodeActivityEnd(object sender, knoten.CustomEventArgs e)
        {
            this.ActivityCount -= 1;
            if (this.ActivityCount < 0) { this.ActivityCount = 0; }
            this.label6.Text = "AKTIV: " + this.ActivityCount.ToString() + " / " + this.AddedNodeCount.ToString();
            // When the last running check finishes, the group state is rebuilt from every member,
            // so it reflects all current results rather than only the newest.
            if (this.ActivityCount == 0)  // reset activity and determine the node group state
            {
                this.NodeGroupState.ResetState(NodeState.Undefined);
                if (this.tblControls != null)
                {
                    foreach (DataRow row in this.tblControls.Rows)
                    {
                        nodeIcon rowObject = (nodeIcon)row["Object"];
                        this.NodeGroupState.SetState(rowObject.node.getState().GetState);
                    }
                }
                // A maximized container keeps its gray background. Only the activity strip takes
                // the state color there.
                if (!this.nodeMaximized)
                {
                    this.ContainerPanelBackColor = this.NodeGroupState.GetColor();
                }
                this.lblActivity.BackColor = this.NodeGroupState.GetColor();
                // Re-sorts the minimized view, so the CheckState order moves changed nodes into
                // the visible rows.
                this.sortMinimizedNodeContainer(this);
            }
            else
            {
                // While checks are still running, only the finishing node's state is folded into
                // the aggregate.
                this.NodeGroupState.SetState(((knoten)sender).getState().GetState);
                if (!this.nodeMaximized)
                {
                    this.ContainerPanelBackColor = this.NodeGroupState.GetColor();
                }
            }
        }

        /// <summary>
        /// Rewrites both count lines from the current counters, for callers that changed
        /// AddedNodeCount directly.
        /// </summary>
        public void refresh_ContainerNodeCount()
        {
            this.label3.Text = "Nodes: " + this.AddedNodeCount.ToString();
            this.label6.Text = "AKTIV: " + this.ActivityCount.ToString() + " / " + this.AddedNodeCount.ToString();
        }

        /// <summary>
        /// Write-only color routing: a compact container (count 0) colors its whole panel. A
        /// container with rows colors its caption and count labels only in style 0, and does
        /// nothing in other styles.
        /// </summary>
        public Color ContainerPanelBackColor
        {
            set
            {
                if (this.ContainerVisibleCount == 0)
                {
                    this.panel1.BackColor = value;
                }
                else
                {
                    if (this.NodeContainerStyle == 0)
                    {
                        this.lblCaption.BackColor = this.label3.BackColor = this.label6.BackColor = value;
                    }
                }
            }
        }

        public delegate void del_NodeCountChanged(nodeIcon nodeIcon, EventArgs e);
        /// <summary>
        /// Raised on a container whenever its member count changes. AddContainerObject attaches
        /// evt_NodeCountChanged of the creating icon.
        /// </summary>
        public event del_NodeCountChanged evtNodeCountChanged;
        /// <summary>
        /// Resizes a container to fit its members, up to ContainerVisibleCount. visCount =
        /// min(AddedNodeCount, ContainerVisibleCount) and height = nodeHeight × (visCount + 1) +
        /// gap × visCount. With 3 of 5 members, nodeHeight 40 and gap 20 this gives 40 × 4 + 20 × 3
        /// = 220. Once members exceed the limit the height is left alone. Sizes come from the
        /// handler owner's BasisIcon.
        /// </summary>
        public void evt_NodeCountChanged(object sender, EventArgs e)
        {
            var nodeIcon = sender as nodeIcon;
            var visCount = nodeIcon.AddedNodeCount > nodeIcon.ContainerVisibleCount ? nodeIcon.ContainerVisibleCount : nodeIcon.AddedNodeCount;
            if (nodeIcon.AddedNodeCount <= nodeIcon.ContainerVisibleCount)
            {
                // While maximized, the new height goes into OldHeight so minimizeContainerNode
                // restores the right size.
                if (nodeIcon.nodeMaximized)
                {
                    nodeIcon.OldHeight = BasisIcon.nodeHeight * (visCount + 1) + BasisIcon.nodeDistanceV * visCount;
                }
                else
                {
                    nodeIcon.panel1.Height = BasisIcon.nodeHeight * (visCount + 1) + BasisIcon.nodeDistanceV * visCount;
                }
            }
            if (nodeIcon.label6 != null)
            {
                nodeIcon.label6.Text = "AKTIV: " + nodeIcon.ActivityCount.ToString() + " / " + nodeIcon.AddedNodeCount.ToString();
            }
        }

        public delegate void del_NodeRemove(nodeIcon nodeIcon, knoten.CustomEventArgs e);
        public event del_NodeRemove evtNodeRemove;
        /// <summary>
        /// Removes the row keyed nameID from the given table, decrements this icon's
        /// AddedNodeCount, disposes the removed icon and then lets RemoveLocation drop headers left
        /// without members. A key not found in the table does nothing.
        /// </summary>
        public void RemoveNode(String nameID, DataTable tblControls)
        {
            DataRow zeile = tblControls.Rows.Find(nameID);
            if (zeile != null)
            {
                // The IDs and the icon are read before the row is removed and the icon disposed,
                // because both are gone afterwards.
                var locID =         (int)zeile["LocationFK"];
                var groupID =       (int)zeile["GroupFK"];
                var pageID =        (int)zeile["PageFK"];
                nodeIcon nIcon =    (nodeIcon)zeile["Object"];
                int    nType =      nIcon.nodeType;
                tblControls.Rows.Remove(zeile);
                tblControls.AcceptChanges();
                this.AddedNodeCount -= 1;
                // For a container member, the labels on this icon and the count event of the
                // removed icon's container are updated.
                if (nIcon.parentNodeType == 3)
                {
                    this.label3.Text = "Nodes: " + this.AddedNodeCount.ToString();
                    this.label6.Text = "AKTIV: " + this.ActivityCount.ToString() + " / " + this.AddedNodeCount.ToString();
                    nIcon.ParentIcon.evtNodeCountChanged?.Invoke(nIcon.ParentIcon, this.customEventArg);
                }
                nIcon.Dispose();
                nIcon = null;
                zeile = null;
                // Cleans up headers using the removed item's old location, group and page IDs.
                RemoveLocation(locID, groupID, pageID);
                if (nType != 3 && this.evtNodeRemove != null) { this.evtNodeRemove(this, null); }  // some groups are not saved in database (like containers)
            }
        }
        /// <summary>
        /// Cleans up the root table after a removal using the removed item's IDs. When the location
        /// and group filter matches a single row, the group header once nothing else is left, that
        /// row is disposed and removed. When the location filter then matches exactly two rows, the
        /// header and its line, both go. Any other count leaves the rows in place.
        /// </summary>
        public void RemoveLocation(int LocationID, int GroupID, int ContainerID)
        {
            DataRow[] foundRows;

            if (ContainerID > 0)
            {
                foundRows = this.BasisIcon.tblControls.Select("LocationFK=" + LocationID + "and GroupFK=" + GroupID + "and PageFK=" + ContainerID, "LSORT,GSORT,PSORT,sortOrder", System.Data.DataViewRowState.CurrentRows);
                if (ContainerID != 0)
                {
                    int nrOfPages = foundRows.GetUpperBound(0);
                }
            }
            foundRows = this.BasisIcon.tblControls.Select("LocationFK=" + LocationID + "and GroupFK=" + GroupID, "LSORT,GSORT,PSORT,sortOrder", System.Data.DataViewRowState.CurrentRows);
            // GetUpperBound(0) + 1 is the array length, so this tests for exactly one match. An
            // empty result gives −1 + 1 = 0.
            if ((foundRows.GetUpperBound(0) + 1) == 1)
            {
                nodeIcon nIcon = (nodeIcon)foundRows[0]["Object"];
                nIcon.Dispose();
                this.BasisIcon.tblControls.Rows.Remove(foundRows[0]);
                this.BasisIcon.tblControls.AcceptChanges();
                foundRows[0] = null;
            }
            foundRows = this.BasisIcon.tblControls.Select("LocationFK=" + LocationID, "LSORT,GSORT,PSORT,sortOrder", System.Data.DataViewRowState.CurrentRows);
            // Exactly two rows for the location means only rows with this LocationFK but no real
            // group remain. Both are disposed and removed from the root table.
            if ((foundRows.GetUpperBound(0) + 1) == 2)
            {
                nodeIcon nIcon = (nodeIcon)foundRows[1]["Object"];
                nIcon.Dispose();
                this.BasisIcon.tblControls.Rows.Remove(foundRows[1]);
                this.BasisIcon.tblControls.AcceptChanges();
                foundRows[1] = null;
                nIcon = (nodeIcon)foundRows[0]["Object"];
                nIcon.Dispose();
                this.BasisIcon.tblControls.Rows.Remove(foundRows[0]);
                this.BasisIcon.tblControls.AcceptChanges();
                foundRows[0] = null;
            }
        }
        /// <summary>
        /// Returns a new table holding the rows in DefaultView sort order. Callers iterate it and
        /// cast its Object column back to icons, so changes to tblControls during the loop don't
        /// disturb iteration.
        /// </summary>
        public DataTable getTable()
        {
            return (this.tblControls.DefaultView.ToTable());
        }

        /// <summary>
        /// Shows or hides the sort-mode handles across the whole tree. It only acts when called on
        /// the root. Nodes show move and close labels; containers show theirs only when minimized,
        /// and their members only when the container is maximized; group and location captions
        /// switch cursor.
        /// </summary>
        public void setMoveIcons(bool Visible = false)
        {
            if (this.tblControls != null)
            {
                using (DataTable halt = this.tblControls.Clone())
                {
                    if (this.nodeType == 0)
                    {
                        using (DataTable
                                rowTable = this.getTable())
                        {
                            foreach (DataRow row in rowTable.Rows)
                            {
                                nodeIcon rowObject = (nodeIcon)row["Object"];
                                if ((int)row["nodeType"] == 4)
                                {
                                    rowObject.lblMove.Visible = Visible;
                                    if ((int)row["nodeType"] == 4) { rowObject.lblClose.Visible = Visible; }
                                }
                                else if (rowObject.location.NodeType == 3)
                                {
                                    nodeIcon rowObject3 = rowObject;
                                    if (!rowObject3.nodeMaximized)
                                    {
                                        rowObject.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        rowObject.lblMove.Visible = Visible;
                                        rowObject.lblClose.Visible = Visible;
                                    }
                                    using (DataTable
                                            rowTable3 = rowObject3.getTable())
                                    {
                                        foreach (DataRow row3 in rowTable3.Rows)
                                        {
                                            rowObject = (nodeIcon)row3["Object"];
                                            // Members of a minimized container are hidden by
                                            // clipping, so their handles are only toggled while
                                            // the container is maximized.
                                            if (rowObject.location.NodeType == 4 && rowObject3.nodeMaximized)
                                            {
                                                rowObject.lblMove.Visible = Visible;
                                                rowObject.lblClose.Visible = Visible;
                                            }
                                        }
                                        rowObject3 = null;
                                    }
                                    rowObject = null;
                                }
                                else if (rowObject.location.NodeType == 2)
                                {
                                    if (Visible)
                                    {
                                        rowObject.lblCaption.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        rowObject.lblCaption.Cursor = Cursors.Default;
                                    }

                                }
                                else if (rowObject.location.NodeType == 1)
                                {
                                    if (Visible)
                                    {
                                        rowObject.lblCaption.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        rowObject.lblCaption.Cursor = Cursors.Default;
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds a container's aggregate state from all member rows, starting from Undefined. It
        /// is used after a member leaves, so the removed node's state no longer counts.
        /// </summary>
        private void setNodeGroupState()
        {
            if (this.nodeType == 3)
            {
                this.NodeGroupState.ResetState(NodeState.Undefined);
                if (this.tblControls != null)
                {
                    foreach (DataRow row in this.tblControls.Rows)
                    {
                        nodeIcon rowObject = (nodeIcon)row["Object"];
                        this.NodeGroupState.SetState(rowObject.node.getState().GetState);
                    }
                }
            }
        }

        /// <summary>
        /// Caption click toggles size only outside sort mode, so a click there in sort mode is left
        /// to the move logic. A maximized container can always be minimized.
        /// </summary>
        private void evtResizeContainerWindow(object sender, MouseEventArgs e)
        {
            if (!(ParentIcon.SortMode) || nodeMaximized) this.evtResizeWindow(sender, e); // group can only be resized without sort mode
        }
        /// <summary>
        /// Minimizes the given container if it is a maximized container. The root keeps that
        /// container in lastNodeGroupIcon for this call.
        /// </summary>
        public void MinimizeLastGroupNode(nodeIcon lastNodeGroupIcon)
        {
            if (lastNodeGroupIcon != null) {
                if ((lastNodeGroupIcon.nodeType == 3) & (lastNodeGroupIcon.nodeMaximized == true)) { this.minimizeContainerNode(lastNodeGroupIcon); }
            }
        }
        /// <summary>
        /// Left click toggles: minimized containers maximize, anything maximized minimizes. A
        /// non-container in the minimized state is ignored.
        /// </summary>
        private void evtResizeWindow(object sender, MouseEventArgs e)
        {
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                if (!this.nodeMaximized)
                {
                    //resize page only
                    if (this.nodeType == 3) // page
                    {
                        this.maximizeContainerNode(this);
                    }
                }
                else
                {
                    this.minimizeContainerNode(this);
                }
            }
        }
        /// <summary>
        /// Expands a container over its parent panel. It saves the old geometry, switches the
        /// caption to the full path and the close button to label2, and lays out members in grid
        /// form with redrawControls. In sort mode its members' handles are shown, since they become
        /// individually movable.
        /// </summary>
        private void maximizeContainerNode(nodeIcon ContainerNodeIcon)
        {

            if (ContainerNodeIcon.BasisIcon.SortMode)
            {
                using (DataTable rowTable = ContainerNodeIcon.getTable())
                {
                    foreach (DataRow row in rowTable.Rows)
                    {
                        nodeIcon rowObject = (nodeIcon)row["Object"];
                        if (rowObject.location.NodeType == 4)
                        {
                            rowObject.lblMove.Visible = ContainerNodeIcon.BasisIcon.SortMode;
                            rowObject.lblClose.Visible = ContainerNodeIcon.BasisIcon.SortMode;
                        }
                    }
                }
            }
            // Cancels any pending move on the parent, because the selected icon may now be hidden
            // behind the expanded panel.
            ContainerNodeIcon.ParentIcon.LastNodeLinkRow = null;
            ContainerNodeIcon.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ContainerNodeIcon.lblMove.BackColor = System.Drawing.Color.White;
            ContainerNodeIcon.panel1.PerformLayout();
            ContainerNodeIcon.lblMove.Visible = false;
            ContainerNodeIcon.lblClose.Visible = false;
            // Recorded on the root so MinimizeLastGroupNode can find the open container later.
            ContainerNodeIcon.ParentIcon.lastNodeGroupIcon = this;
            // Saved before the panel is moved and resized, otherwise minimizeContainerNode would
            // restore the expanded values.
            ContainerNodeIcon.OldLocX = ContainerNodeIcon.panel1.Location.X;
            ContainerNodeIcon.OldLocY = ContainerNodeIcon.panel1.Location.Y;
            ContainerNodeIcon.OldWidth = ContainerNodeIcon.panel1.Width;
            ContainerNodeIcon.OldHeight = ContainerNodeIcon.panel1.Height;
            ContainerNodeIcon.oldCaptionHeight = ContainerNodeIcon.lblCaption.Height;
            ContainerNodeIcon.panel1.BringToFront();
            // Leaves a 10-pixel side margin and 50 pixels at the top: a 1000 × 700 parent gives a
            // 980 × 640 panel at (10, 50).
            ContainerNodeIcon.panel1.Location = new System.Drawing.Point(10, 50);
            ContainerNodeIcon.panel1.Size = new System.Drawing.Size(ContainerNodeIcon.ParentControl.Width - 20, ContainerNodeIcon.ParentControl.Height - 10 - 50);
            ContainerNodeIcon.panel1.BackColor = Color.DimGray;
            ContainerNodeIcon.nodeMaximized = true;
            ContainerNodeIcon.lblCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
            ContainerNodeIcon.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ContainerNodeIcon.lblCaption.TextAlign = ContentAlignment.TopLeft;
            ContainerNodeIcon.lblCaption.ForeColor = Color.Black;
            ContainerNodeIcon.lblCaption.BringToFront();
            ContainerNodeIcon.lblCaption.Location = new System.Drawing.Point(ContainerNodeIcon.lblActivity.Width, 0);
            ContainerNodeIcon.lblActivity.Location = new System.Drawing.Point(0, 0);
            ContainerNodeIcon.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The maximized view drops CheckState from the sort, so members appear in their stored
            // order rather than by state.
            ContainerNodeIcon.tblControls.DefaultView.Sort = "LSORT asc,LINESORT asc, GSORT Asc, PSORT Asc, sortOrder asc ";
            // Members start at (20, 40), below the 30-pixel caption set next. They are grid-placed
            // because nodeMaximized is already true.
            ContainerNodeIcon.redrawControls(ContainerNodeIcon, ContainerNodeIcon.panel1, 20, 40, false);
            ContainerNodeIcon.lblCaption.Height = 30;
            ContainerNodeIcon.lblCaption.Text = ContainerNodeIcon.location.LocationName + " / " + ContainerNodeIcon.location.GroupName + " / " + ContainerNodeIcon.location.PageName;
            ContainerNodeIcon.label2.Height = 30;
            ContainerNodeIcon.label2.Text = " X ";
            ContainerNodeIcon.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // label2 sits at the top-right edge and stays there on resize through its Top | Right
            // anchor.
            ContainerNodeIcon.label2.Location = new System.Drawing.Point(ContainerNodeIcon.panel1.Width - ContainerNodeIcon.label2.Width, 0);
            ContainerNodeIcon.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ContainerNodeIcon.label2.Visible = true;
            ContainerNodeIcon.label6.Visible = ContainerNodeIcon.label4.Visible = ContainerNodeIcon.label3.Visible = false;
        }

        /// <summary>
        /// Restores a maximized container to its saved geometry and minimized styling. It hides
        /// member handles first, because members of a minimized container cannot be moved
        /// individually.
        /// </summary>
        private void minimizeContainerNode(nodeIcon ContainerNodeIcon)
        {
            if (ContainerNodeIcon.BasisIcon.SortMode)
            {
                using (DataTable rowTable = ContainerNodeIcon.getTable())
                {
                    foreach (DataRow row in rowTable.Rows)
                    {
                        nodeIcon rowObject = (nodeIcon)row["Object"];
                        if (rowObject.location.NodeType == 4)
                        {
                            rowObject.lblMove.Visible = false;
                            rowObject.lblClose.Visible = false;
                        }
                    }
                }
            }
            // Clears the root's record of the open container before anything else.
            ContainerNodeIcon.ParentIcon.clearLastNodeGroupIcon();
            ContainerNodeIcon.panel1.Width = ContainerNodeIcon.OldWidth;
            ContainerNodeIcon.panel1.Height = ContainerNodeIcon.OldHeight;
            ContainerNodeIcon.panel1.Location = new System.Drawing.Point(ContainerNodeIcon.OldLocX, ContainerNodeIcon.OldLocY);
            if (ContainerNodeIcon.ContainerVisibleCount == 0)
            {
                ContainerNodeIcon.ContainerPanelBackColor = ContainerNodeIcon.NodeGroupState.GetColor();
            }
            // Reset before sortMinimizedNodeContainer, which skips maximized containers.
            ContainerNodeIcon.nodeMaximized = false;
            ContainerNodeIcon.label2.Visible = false;
            this.sortMinimizedNodeContainer(ContainerNodeIcon);
            ContainerNodeIcon.lblCaption.BackColor = System.Drawing.Color.Transparent;
            ContainerNodeIcon.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ContainerNodeIcon.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ContainerNodeIcon.lblCaption.TextAlign = ContentAlignment.TopCenter;
            ContainerNodeIcon.lblCaption.Height = ContainerNodeIcon.oldCaptionHeight;
            ContainerNodeIcon.lblCaption.Location = new System.Drawing.Point(ContainerNodeIcon.lblCaption.Location.X, 0);
            ContainerNodeIcon.lblCaption.Text = ContainerNodeIcon.location.PageName;
            ContainerNodeIcon.label6.Visible = ContainerNodeIcon.label4.Visible = true;
            // A node moved out to the root while this container was open left the root unsorted.
            // The root is laid out once here and the flag cleared.
            if (ContainerNodeIcon.ParentIcon.blMustSorted)
            {
                ContainerNodeIcon.ParentIcon.blMustSorted = false;
                this.redrawControls(ContainerNodeIcon.ParentIcon, ContainerNodeIcon.ParentIcon.panel1, 0, 0, false);
            }
            if (ContainerNodeIcon.ContainerVisibleCount == 0)
            {
                ContainerNodeIcon.label3.Visible = true;
                ContainerNodeIcon.ContainerPanelBackColor = ContainerNodeIcon.NodeGroupState.GetColor();
            }
            else
            {
                ContainerNodeIcon.panel1.BackColor = scSettings.colContainerBackground;
                ContainerNodeIcon.ContainerPanelBackColor = ContainerNodeIcon.NodeGroupState.GetColor();
            }
            // Reapplies the minimized label layout. It styles the labels of the icon this method
            // is called on, with the count taken from ContainerNodeIcon.
            this.NodeContainerMinimizedStyle(ContainerNodeIcon);
            // In sort mode the container itself becomes movable again, so its handles come back.
            if (this.BasisIcon.SortMode)
            {
                ContainerNodeIcon.lblMove.Visible = true;
                ContainerNodeIcon.lblClose.Visible = true;
            }
        }
        /// <summary>
        /// Lays out a minimized container's members down one column, ordered so higher CheckState
        /// values come first. With reserved rows they start below the header at gap + nodeHeight
        /// (60 in the example). Compact containers use y 200, below the 100-pixel panel of the
        /// example, so none show.
        /// </summary>
        public void sortMinimizedNodeContainer(nodeIcon ContainerNodeIcon)
        {
            if (ContainerNodeIcon != null && !ContainerNodeIcon.nodeMaximized)
            {
                int startY = 200;
                if (ContainerNodeIcon.ContainerVisibleCount > 0)
                {
                    startY = ContainerNodeIcon.BasisIcon.nodeDistanceV + ContainerNodeIcon.BasisIcon.nodeHeight;
                }
                // Restores the state-first sort that the maximized view replaced.
                ContainerNodeIcon.tblControls.DefaultView.Sort = "LSORT asc,LINESORT asc, GSORT Asc, PSORT Asc,CheckState Desc, sortOrder asc ";
                ContainerNodeIcon.redrawControls(ContainerNodeIcon.panel1, ContainerNodeIcon.tblControls, 0, startY);
            }
        }

        /// <summary>
        /// Stacks the table's panels in sorted order down a column from (startX, startY), using the
        /// scSettings gaps. A new column starts to the right once the next panel would reach 50
        /// pixels past the control's height. With Visibility false nothing moves. Panels outside
        /// the container's bounds are not shown, so only the first rows appear.
        /// </summary>
        public void redrawControls(Control SourceControl, DataTable IconTable, int startX = 20, int startY = 10, bool Visibility = true)
        {
            int konstY = 1;
            int konstX = 1;
            int  deltaX = scSettings.VisuNodeDistanceH;
            int  deltaY = scSettings.VisuNodeDistanceV;
            int ctlWidth = SourceControl.Width;
            int tempX = 0;
            int tempY = 0;
            int iconWidth = 0;
            int iconHeight = 0;
            int yValue = 0;
            int xValue = 0;
            int yMax = SourceControl.Height;
            using (DataTable tblIcon = IconTable.DefaultView.ToTable())
            {
                foreach (DataRow row in tblIcon.Rows)
                {
                    Control icon = ((nodeIcon)row["Object"]).panel1;
                    if (icon.GetType() == typeof(Panel))
                    {
                        if (Visibility)
                        {
                            // konstX starts at 1, so the first panel always takes startX. The next
                            // test then fixes its y at startY and raises konstX, sending later
                            // panels through the height check.
                            if (konstX == 1) { xValue = startX; konstY++; }
                            else if ((tempY + icon.Height + deltaY) >= yMax + 50) // 30 wegen der Scrollbar
                            {
                                xValue = tempX + iconWidth + deltaX;
                                konstY = 1;
                                konstX++;
                            }
                            else
                            {
                                xValue = tempX;
                                konstY++;
                            }

                            // The first panel of the table, and the first in a new column, get
                            // startY.
                            if (konstX == 1 || konstY == 1)
                            {
                                yValue = startY;
                                konstX++;
                            }
                            else
                            {
                                // With startY 60, height 40 and gap 20 the next panel lands at 60
                                // + 40 + 20 = 120.
                                yValue = tempY + iconHeight + deltaY;
                            }
                            tempX = xValue;
                            tempY = yValue;
                            iconHeight = icon.Height;
                            iconWidth = icon.Width;
                            icon.Location = new System.Drawing.Point(xValue, yValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out a root, or a maximized container, in columns following the table's sort.
        /// Location headers go at row startY, group headers one slot lower, and nodes and
        /// containers from two slots down (120 with height 40 and gap 20); in a maximized container
        /// nodes start at startY. Lines separate locations, and each location header is finally
        /// widened. Despite their names, sortNoX is the x coordinate and xValue the y coordinate.
        /// </summary>
        public void redrawControls(nodeIcon NodeIcon, Control SourceControl, int startX = 0, int startY = 0, bool sortNodeContainer = false)
        {
            if (NodeIcon.nodeType == 0 || (NodeIcon.nodeType == 3 && NodeIcon.nodeMaximized == true))
            {
                int konstX = 0;
                int deltaX = scSettings.VisuNodeDistanceH;
                int deltaY = scSettings.VisuNodeDistanceV;
                int ctlWidth = SourceControl.Width;
                int tempX = startX;
                int tempY = startY;
                int iconWidth = 0;
                int iconHeight = 0;
                // Row of the group headers: one node height and gap below startY.
                int yValue = startY + NodeIcon.BasisIcon.nodeHeight + deltaY;
                int xValue = 0;
                int yMax = SourceControl.Height;

                // Placeholder panels. When no location header is seen, the width fix at the end is
                // skipped because the placeholder has no child controls.
                Panel nodeLocationIcon = new Panel();
                Panel nodeGroupIcon = new Panel();
                bool blGroupFound = false;
                string locationName = "";

                int sortNoX = 0;
                int sortNoY = 0;
                int gapX = 0;
                bool blFirstGap = true;
                using (DataTable tblIcons = NodeIcon.getTable())
                {
                    foreach (DataRow row in tblIcons.Rows)
                    {
                        nodeIcon curNodeIcon = (nodeIcon)row["Object"];
                        Control icon = curNodeIcon.panel1;
                        int iconHeigthTemp = icon.Height;
                        int iconWidthTemp = icon.Width;

                        // Lets a caller also re-sort each minimized container met during the walk.
                        if (curNodeIcon.nodeType == 3 & sortNodeContainer) { this.sortMinimizedNodeContainer(curNodeIcon); }

                        // Members of a maximized container start at startY instead of the third
                        // row, since a container has no header rows of its own.
                        if (curNodeIcon.parentNodeType == 3 && curNodeIcon.ParentIcon.nodeMaximized == true && sortNoY == 0)
                        {
                            sortNoY = startY;
                        }

                        if (curNodeIcon.location.NodeType == 5)
                        {
                            // The first line in sort order, the leftmost location, is hidden.
                            // Later lines are drawn at y 0, one gap right of the previous column.
                            if (blFirstGap) {
                                blFirstGap = false;
                                icon.Visible = false;
                            } else {
                                icon.Visible = true;
                                sortNoX = tempX + iconWidth + deltaX;
                                xValue = 0;
                                // Stretches the previous location header to reach 10 pixels past
                                // the separating line.
                                if (nodeLocationIcon != null) { nodeLocationIcon.Width = sortNoX - nodeLocationIcon.Location.X + 10; }
                            }
                        }
                        else if (curNodeIcon.location.NodeType == 1)
                        {
                            icon.SendToBack();
                            sortNoX = tempX + iconWidth + deltaX;
                            konstX = 1;
                            xValue = startY;
                            nodeLocationIcon = curNodeIcon.panel1;
                            locationName = curNodeIcon.lblCaption.Name;
                        }
                        else 
                        {
                            if (curNodeIcon.location.NodeType == 2)
                            {
                                nodeGroupIcon = curNodeIcon.panel1;
                                blGroupFound = true;
                            }
                            // Check, if there is space for a icon or if scrolling distance is greater than distnaceV (for minimized containers etc.)
                            if (curNodeIcon.location.NodeType == 2 && tempY + iconHeight + (iconHeigthTemp + deltaY) * 2 >= yMax - deltaY)
                                // icon node is last minimized group, new group spans over next line (group is 2 lines heigh)
                            {
                                sortNoX = tempX + iconWidth + deltaX;
                                konstX = 1;
                            }
                            else if (tempY + iconHeight + iconHeigthTemp + deltaY >= yMax - deltaY)   // group or node icon  spans over next line
                            {
                                sortNoX = tempX + iconWidth + deltaX;
                                konstX = 1;
                            }
                            else
                            {
                                sortNoX = tempX; 
                                konstX++;
                            }

                            // A group header is placed above the first container or node that
                            // follows it, at that item's column on the group row.
                            if (blGroupFound)
                            {
                                if (curNodeIcon.location.NodeType == 3 || curNodeIcon.location.NodeType == 4)
                                {
                                    if (nodeGroupIcon.Location.X != sortNoX)
                                    {
                                        nodeGroupIcon.Location = new System.Drawing.Point(sortNoX, yValue);
                                    }
                                    blGroupFound = false;
                                }
                            }
                            if (konstX == 1)
                            {
                                // first minimze line has to have a fixed start Y value
                                if (curNodeIcon.location.NodeType == 2)
                                {
                                    // A group that opens a column takes the group row.
                                    xValue = yValue;
                                }
                                else  // Containers and all other nodes
                                {
                                    if (sortNoY == 0)
                                    {
                                        // The first item that opens a column without a preceding
                                        // group starts at the third row. sortNoY is kept for all
                                        // later columns, so every column's nodes share the same
                                        // top.
                                        sortNoY = startY + (BasisIcon.nodeHeight + deltaY) * 2;
                                    }
                                    xValue = sortNoY;
                                    konstX++;
                                }
                            }
                            else
                            {
                                // Within a column, each item sits one gap below the previous one.
                                xValue = tempY + iconHeight + deltaY;
                            }
                        }
                        // These values carry the previous item's position and size into the next
                        // iteration's wrap tests.
                        tempX = sortNoX;  // past values for next time
                        tempY = xValue;
                        iconHeight = iconHeigthTemp;
                        iconWidth = iconWidthTemp;
                        if (curNodeIcon.parentNodeType == 3 && curNodeIcon.ParentIcon.nodeMaximized == true)
                        {
                            icon.Location = new System.Drawing.Point(sortNoX, xValue);
                        }
                        else
                        {
                            icon.Location = new System.Drawing.Point(sortNoX, xValue);
                        }
                        icon = null;
                        curNodeIcon = null;
                    }
                }
                // Widens the last location header: at least wide enough for its caption text plus
                // 20, or to span its columns plus 20, but never beyond the control's right edge
                // plus 10.
                if (nodeLocationIcon != null && nodeLocationIcon.Controls.Count > 0)
                {
                    Size textSize = TextRenderer.MeasureText(
                               ((Label)nodeLocationIcon.Controls[locationName]).Text,
                               ((Label)nodeLocationIcon.Controls[locationName]).Font);
                    // For example, text 300 pixels wide, header at x 800 and a 1000-pixel control:
                    // 300 > 210, so the width is capped at 210.
                    if (textSize.Width > SourceControl.Width - nodeLocationIcon.Location.X + 10)
                    {
                                nodeLocationIcon.Width = SourceControl.Width - nodeLocationIcon.Location.X + 10;
                    }
                    else if (textSize.Width > sortNoX + iconWidth - nodeLocationIcon.Location.X)
                    {
                        nodeLocationIcon.Width = textSize.Width + 20;
                    }
                    else
                    {
                        nodeLocationIcon.Width = sortNoX + iconWidth - nodeLocationIcon.Location.X + 20;
                    }
                }
            }
        }
        /// <summary>
        /// Detaches panel1 from its parent and disposes the caption, child table, placeholder
        /// control and panel. Fields set to null make later use of this icon fail, so callers
        /// remove its table row first.
        /// </summary>
        public void Dispose()
        {
            ParentControl.Controls.Remove(this.panel1);
            if (this.lblCaption != null) { this.lblCaption.Dispose(); } this.lblCaption = null;
            this.label2 = null;
            this.label3 = null;
            this.label4 = null;
            this.lblActivity = null;
            this.label6 = null;
            this.lblDynStateIcon = null;
            if (this.tblControls != null) { this.tblControls.Dispose(); } this.tblControls = null;
            if (this.Controls != null) { this.Controls.Dispose(); } this.Controls = null;
            panel1.Dispose(); panel1 = null;
        }

        public delegate void del_NodeClick(nodeIcon nodeIcon, knoten.CustomEventArgs e);
        /// <summary>
        /// Raised by clicks on node info areas outside sort mode. Nodes send themselves with their
        /// current info; other types send nulls.
        /// </summary>
        public event del_NodeClick evtNodeClick;
        /// <summary>
        /// Left click outside sort mode raises evtNodeClick. Inside sort mode the click is handed
        /// to the move logic when the icon's parent is the root or a container. Exceptions thrown
        /// while handling are caught and ignored.
        /// </summary>
        private void evtNodeInfo_OnClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    if (!(this.BasisIcon.SortMode))
                    {
                        if (nodeType == 0)
                        {
                            evtNodeClick?.Invoke(null, null);
                        } else
                            if (nodeType == 4)
                            {
                                evtNodeClick?.Invoke(this, this.node.getNodeInfo());
                            }
                        else
                            {
                                evtNodeClick?.Invoke(null, null);
                            }
                    }
                    else if ((this.ParentIcon.nodeType == 0 & this.ParentIcon.SortMode) || (this.ParentIcon.nodeType == 3 & this.BasisIcon.SortMode))
                    {
                        this.evtMove_OnClick(sender, e);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Two-click move protocol stored on the parent. The first click on a node or minimized
        /// container marks it as pending with a 3D border. A second click on the same icon cancels.
        /// A click on another icon moves the pending one next to it through changeNodePos. The
        /// pending row lives on ParentIcon, so only a click on an icon with the same ParentIcon
        /// completes the move.
        /// </summary>
        private void evtMove_OnClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    // Nothing is pending yet. Only icons with a row qualify, which excludes
                    // location lines.
                    if (this.ParentIcon.LastNodeLinkRow == null && this.NodeLinkRow != null)
                    {
                        if ( (this.nodeType == 3 && !this.nodeMaximized) || this.nodeType == 4)
                        {
                            this.lblMove.BackColor = Color.LightBlue;
                            this.ParentIcon.LastNodeLinkRow = this.NodeLinkRow;
                            ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).oldBorderStyle = ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).panel1.BorderStyle;
                            ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        }
                    }
                    else if (this.ParentIcon.LastNodeLinkRow != null && this.ParentIcon.LastNodeLinkRow == this.NodeLinkRow)
                    {
                        ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).panel1.BorderStyle = ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).oldBorderStyle;
                        ((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).lblMove.BackColor = Color.White;
                        this.ParentIcon.LastNodeLinkRow = null;
                    }
                    else if (this.ParentIcon.LastNodeLinkRow != null && this.NodeLinkRow != null)
                    {
                        if (((nodeIcon)this.ParentIcon.LastNodeLinkRow["Object"]).nodeType != 4 || this.nodeType != 3)
                        {
                            this.changeNodePos((nodeIcon)(this.ParentIcon.LastNodeLinkRow["Object"]), this);
                        }
                        else
                        {
                            this.changeNodePos((nodeIcon)(this.ParentIcon.LastNodeLinkRow["Object"]), this);
                        }
                        this.ParentIcon.LastNodeLinkRow = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Close label in sort mode. A node inside a container is moved out to the root, and the
        /// container is removed if that left it empty. A root-level node is marked inactive in
        /// tbl_Nodes, saved, unhooked and removed from the root table. Exceptions are caught and
        /// ignored.
        /// </summary>
        private void evtClose_OnClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    if (this.BasisIcon.SortMode)
                    {
                        if (this.ParentIcon.nodeType == 3)
                        {
                            nodeIcon lastParentIcon = this.ParentIcon;
                            this.changeNodePos(this, this.BasisIcon);
                            // The container counts as empty when its table is gone, because it was
                            // already disposed by the move, or has no rows.
                            if (lastParentIcon.tblControls == null || lastParentIcon.tblControls.Rows.Count == 0)
                            {
                                this.RemoveNode(lastParentIcon.location.Area, BasisIcon.tblControls);
                                this.BasisIcon.clearLastNodeGroupIcon();
                                BasisIcon.redrawControls(BasisIcon, BasisIcon.panel1, 0, 0, false);
                            }
                        }
                        else
                        {
                            // Marks the node inactive in the dataset before saving, so the removal
                            // persists through the table adapter's Update.
                            DataRow row = this.BasisIcon.dsNodeWatch.tbl_Nodes.FindByNodeID(this.node.NodeID);
                            if (row != null) { row["Active"] = false; }
                            try
                            {
                                var ta = new tbl_NodesTableAdapter();
                                ta.Update(dsNodeWatch.tbl_Nodes);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Speichern fehlgeschlagen!", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            this.node.NodeCheckStart -= new knoten.del_NodeCheckStart(this.evt_GroupNodeActivityStart);
                            this.node.NodeChecked    -= new knoten.del_NodeChecked(this.evt_GroupNodeActivityEnd);
                            // Flags the check object for removal before the icon and its row are
                            // dropped.
                            this.node.blRemoveNode = true;
                            this.RemoveNode(this.NodeID.ToString(), BasisIcon.tblControls);
                            BasisIcon.redrawControls(BasisIcon, BasisIcon.panel1, 0, 0, false);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves every member of one container into another. For each row it unhooks the old
        /// container's handlers, re-parents the panel, copies the row into the destination table,
        /// hooks the destination's handlers and updates counts, state and colors. The source's own
        /// rows are left in place; changeNodePos removes the source container afterwards.
        /// </summary>
        private void mergeContainer(nodeIcon SourceNodeContainer, nodeIcon DestinationNodeIcon)
        {
            foreach (DataRow row in SourceNodeContainer.tblControls.Rows)
            {
                nodeIcon rowObject = (nodeIcon)row["Object"];
                SourceNodeContainer.AddedNodeCount -= 1;
                rowObject.node.NodeCheckStart -= new knoten.del_NodeCheckStart(SourceNodeContainer.evt_GroupNodeActivityStart);  // NodeState.Ok 
                rowObject.node.NodeChecked    -= new knoten.del_NodeChecked(SourceNodeContainer.evt_GroupNodeActivityEnd);  // NodeState.Ok 
                SourceNodeContainer.evtNodeCountChanged?.Invoke(SourceNodeContainer, null);
                // The panel changes parents before the row copy, so layout of the destination
                // finds it among its children.
                rowObject.ParentControl.Controls.Remove(rowObject.panel1);
                DestinationNodeIcon.panel1.Controls.Add(rowObject.panel1);
                DataRow nodeRow = DestinationNodeIcon.tblControls.NewRow();
                // ItemArray copies every column value, including the Object reference, so the new
                // row points at the same icon.
                nodeRow.ItemArray = row.ItemArray;
                rowObject.NodeLinkRow = nodeRow;
                DestinationNodeIcon.tblControls.Rows.Add(rowObject.NodeLinkRow);
                DestinationNodeIcon.tblControls.AcceptChanges();
                nodeRow = null;
                DestinationNodeIcon.AddedNodeCount += 1;
                rowObject.node.NodeCheckStart += new knoten.del_NodeCheckStart(DestinationNodeIcon.evt_GroupNodeActivityStart);  // NodeState.Ok 
                rowObject.node.NodeChecked    += new knoten.del_NodeChecked(DestinationNodeIcon.evt_GroupNodeActivityEnd);  // NodeState.Ok 
                DestinationNodeIcon.evtNodeCountChanged?.Invoke(DestinationNodeIcon, null);
                DestinationNodeIcon.NodeGroupState.SetState(rowObject.node.getState().GetState); 
                if (DestinationNodeIcon.ActivityCount <= 0 && DestinationNodeIcon.ContainerVisibleCount == 0)
                {
                    DestinationNodeIcon.lblActivity.BackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                }
                if (DestinationNodeIcon.ContainerVisibleCount == 0)
                {
                    DestinationNodeIcon.ContainerPanelBackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                }
                DestinationNodeIcon.label3.Text = "Nodes: " + DestinationNodeIcon.AddedNodeCount.ToString();
                rowObject.LastNodeLinkRow = null;
                // Re-points the node's parent links so later moves and removals work on the
                // destination container.
                rowObject.ParentControl = DestinationNodeIcon.panel1;
                rowObject.ParentIcon    = DestinationNodeIcon;
            }
        }

        /// <summary>
        /// Moves SourceNodeIcon next to DestinationNodeIcon. It copies the destination's placement,
        /// re-parents across root and containers when needed, merges containers that end up on the
        /// same page, cleans up empty headers, renumbers the whole tree, saves FKs and NSort to
        /// tbl_Nodes and redraws. Moving to the root itself clears the page instead of copying a
        /// placement.
        /// </summary>
        private void changeNodePos(nodeIcon SourceNodeIcon, nodeIcon DestinationNodeIcon)
        {
            nodeIcon lastParentIcon = SourceNodeIcon.ParentIcon;
            // The old IDs are captured first because setLastNodeIconSort overwrites them, and
            // RemoveLocation needs them to clean up the old headers.
            int RemoveLocationID = (int)SourceNodeIcon.NodeLinkRow["LocationFK"];
            int RemoveGroupID    = (int)SourceNodeIcon.NodeLinkRow["GroupFK"];
            int RemovePageID     = (int)SourceNodeIcon.NodeLinkRow["PageFK"];
            bool blRemove = false;

            // For any non-root destination the placement is copied from its row. blRemove comes
            // back true when a moved container was merged into an existing one.
            if (DestinationNodeIcon.nodeType != 0)
            {
                blRemove = this.setLastNodeIconSort(SourceNodeIcon, DestinationNodeIcon);
                SourceNodeIcon.NodeLinkRow.AcceptChanges();
            }
            else
            {
                // Moving to the root drops the page: PageFK 0 and page "-", mirrored into the
                // icon's location.
                SourceNodeIcon.NodeLinkRow["PageFK"] = 0;
                SourceNodeIcon.NodeLinkRow["Page"] = "-";
                nodeIcon.nodeLocation nodeLocation = ((nodeIcon)SourceNodeIcon.NodeLinkRow["Object"]).location;
                nodeLocation.PageID = (int)SourceNodeIcon.NodeLinkRow["PageFK"];
                nodeLocation.PageName = SourceNodeIcon.NodeLinkRow["Page"].ToString();
                nodeLocation.PSORT     = (int)SourceNodeIcon.NodeLinkRow["PSORT"];
            }

            // The direction is decided from the source's parent type and the destination's type.
            // The later checks win when several match.
            MoveDirection richtung = MoveDirection.BasisToBasis;

            if (SourceNodeIcon.nodeType == 4 && SourceNodeIcon.parentNodeType == 0 &&  DestinationNodeIcon.nodeType == 3)
            {
                richtung = MoveDirection.BasisToContainer;
            }
            if (SourceNodeIcon.parentNodeType == 3 && DestinationNodeIcon.nodeType == 0)
            {
                richtung = MoveDirection.ContainerToBasis;
            }
            if (SourceNodeIcon.parentNodeType == 3 && DestinationNodeIcon.nodeType == 3)
            {
                richtung = MoveDirection.ContainerToContainer;
            }

            // case: basic to basic or move inside of a container   or    !(merge tables) and ((Basic to Container) || Container to Basic || Containner to Container)
            if (!blRemove && ( (SourceNodeIcon.nodeType == 4 && SourceNodeIcon.parentNodeType == 0 && DestinationNodeIcon.nodeType == 3)
                           || (SourceNodeIcon.parentNodeType == 3 && DestinationNodeIcon.nodeType == 0)
                           || (SourceNodeIcon.parentNodeType == 3 && DestinationNodeIcon.nodeType == 3) ))
            {
                // Skips re-parenting when the source is already in the destination, for example
                // when a node is dropped on its own container.
                if (richtung != MoveDirection.BasisToBasis && SourceNodeIcon.ParentIcon != DestinationNodeIcon)
                {
                    // Moves the panel and replaces the row with a copy in the destination table.
                    // The removal comes first, so a stale row can't stay in the old parent.
                    SourceNodeIcon.ParentControl.Controls.Remove(SourceNodeIcon.panel1);
                    DestinationNodeIcon.panel1.Controls.Add(SourceNodeIcon.panel1);
                    DataRow rowNew = DestinationNodeIcon.tblControls.NewRow();
                    rowNew.ItemArray = SourceNodeIcon.NodeLinkRow.ItemArray;
                    SourceNodeIcon.ParentIcon.tblControls.Rows.Remove(SourceNodeIcon.NodeLinkRow);
                    SourceNodeIcon.ParentIcon.tblControls.AcceptChanges();
                    SourceNodeIcon.NodeLinkRow.Delete();
                    SourceNodeIcon.NodeLinkRow = rowNew;
                    DestinationNodeIcon.tblControls.Rows.Add(SourceNodeIcon.NodeLinkRow);
                    DestinationNodeIcon.tblControls.AcceptChanges();
                    rowNew = null;
                    // Leaving a container: unhook its activity handlers, update its count, state
                    // and colors, re-sort its minimized view, and remove it when it became empty.
                    if (richtung == MoveDirection.ContainerToBasis)
                    {
                        SourceNodeIcon.parentNodeType = 0;
                        lastParentIcon.AddedNodeCount -= 1;
                        SourceNodeIcon.node.NodeCheckStart -= new knoten.del_NodeCheckStart(lastParentIcon.evt_GroupNodeActivityStart);
                        SourceNodeIcon.node.NodeChecked    -= new knoten.del_NodeChecked(lastParentIcon.evt_GroupNodeActivityEnd);
                        lastParentIcon.evtNodeCountChanged?.Invoke(lastParentIcon, null);
                        lastParentIcon.label3.Text = "Nodes: " + lastParentIcon.AddedNodeCount.ToString();
                        lastParentIcon.setNodeGroupState();
                        if (lastParentIcon.ActivityCount <= 0 && lastParentIcon.ContainerVisibleCount == 0)
                        {
                            lastParentIcon.lblActivity.BackColor = lastParentIcon.NodeGroupState.GetColor();
                        }
                        DestinationNodeIcon.LastNodeLinkRow = null;
                        lastParentIcon.sortMinimizedNodeContainer(lastParentIcon);
                        // An emptied container is removed from the root, and later redraws use the
                        // root as the old parent.
                        if (lastParentIcon.AddedNodeCount == 0)
                        {
                            this.RemoveNode(lastParentIcon.location.Area, BasisIcon.tblControls);
                            lastParentIcon = BasisIcon;
                        }
                    }
                    else if (richtung == MoveDirection.BasisToContainer)
                    {
                        SourceNodeIcon.parentNodeType = 3;
                        DestinationNodeIcon.AddedNodeCount += 1;
                        SourceNodeIcon.node.NodeCheckStart += new knoten.del_NodeCheckStart(DestinationNodeIcon.evt_GroupNodeActivityStart);
                        SourceNodeIcon.node.NodeChecked    += new knoten.del_NodeChecked(DestinationNodeIcon.evt_GroupNodeActivityEnd);
                        DestinationNodeIcon.evtNodeCountChanged?.Invoke(DestinationNodeIcon, null);
                        DestinationNodeIcon.NodeGroupState.SetState(SourceNodeIcon.node.getState().GetState);
                        if (DestinationNodeIcon.ActivityCount <= 0 && DestinationNodeIcon.ContainerVisibleCount == 0)
                        {
                            DestinationNodeIcon.lblActivity.BackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                        }
                        if (DestinationNodeIcon.ContainerVisibleCount == 0)
                        {
                            DestinationNodeIcon.ContainerPanelBackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                        }
                        DestinationNodeIcon.label3.Text = "Nodes: " + DestinationNodeIcon.AddedNodeCount.ToString();
                        DestinationNodeIcon.ParentIcon.LastNodeLinkRow = null;
                        SourceNodeIcon.lblMove.Visible = false;
                        SourceNodeIcon.lblClose.Visible = false;
                        DestinationNodeIcon.sortMinimizedNodeContainer(DestinationNodeIcon);
                    }
                    else if (richtung == MoveDirection.ContainerToContainer)
                    {
                        lastParentIcon.AddedNodeCount -= 1;
                        SourceNodeIcon.node.NodeCheckStart -= new knoten.del_NodeCheckStart(lastParentIcon.evt_GroupNodeActivityStart);
                        SourceNodeIcon.node.NodeChecked    -= new knoten.del_NodeChecked(lastParentIcon.evt_GroupNodeActivityEnd);
                        lastParentIcon.evtNodeCountChanged?.Invoke(lastParentIcon, null);
                        lastParentIcon.label3.Text = "Nodes: " + lastParentIcon.AddedNodeCount.ToString();
                        lastParentIcon.setNodeGroupState();
                        if (lastParentIcon.ActivityCount <= 0 && lastParentIcon.ContainerVisibleCount == 0)
                        {
                            lastParentIcon.lblActivity.BackColor = lastParentIcon.NodeGroupState.GetColor();
                        }
                        DestinationNodeIcon.LastNodeLinkRow = null;
                        SourceNodeIcon.parentNodeType = 3;
                        DestinationNodeIcon.AddedNodeCount += 1;
                        SourceNodeIcon.node.NodeCheckStart += new knoten.del_NodeCheckStart(DestinationNodeIcon.evt_GroupNodeActivityStart);
                        SourceNodeIcon.node.NodeChecked    += new knoten.del_NodeChecked(DestinationNodeIcon.evt_GroupNodeActivityEnd);
                        DestinationNodeIcon.evtNodeCountChanged?.Invoke(DestinationNodeIcon, null);
                        DestinationNodeIcon.NodeGroupState.SetState(SourceNodeIcon.node.getState().GetState);
                        if (DestinationNodeIcon.ActivityCount <= 0 && DestinationNodeIcon.ContainerVisibleCount == 0)
                        {
                            DestinationNodeIcon.lblActivity.BackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                        }
                        if (DestinationNodeIcon.ContainerVisibleCount == 0)
                        {
                            DestinationNodeIcon.ContainerPanelBackColor = DestinationNodeIcon.NodeGroupState.GetColor();
                        }
                        DestinationNodeIcon.label3.Text = "Nodes: " + DestinationNodeIcon.AddedNodeCount.ToString();
                        DestinationNodeIcon.ParentIcon.LastNodeLinkRow = null;
                        if (lastParentIcon.AddedNodeCount == 0)
                        {
                            this.RemoveNode(lastParentIcon.location.Area, BasisIcon.tblControls);
                            lastParentIcon = BasisIcon;
                        }
                    }
                    // Clears any pending move and records the new parent links on the source.
                    SourceNodeIcon.ParentIcon.LastNodeLinkRow = null;
                    SourceNodeIcon.ParentControl = DestinationNodeIcon.panel1;
                    SourceNodeIcon.ParentIcon = DestinationNodeIcon;
                }
            }

            // After a merge the emptied source container is removed, and the surviving container
            // on the same page becomes the subject of the database update below.
            if (blRemove == true)
            {
                this.RemoveNode(SourceNodeIcon.location.Area, BasisIcon.tblControls);
                DataRow[] mergedRows = this.BasisIcon.tblControls.Select("LocationFK=" + SourceNodeIcon.location.LocationID + " and GroupFK=" + SourceNodeIcon.location.GroupID + " and PageFK=" + SourceNodeIcon.location.PageID + " and nodeType=3");
                // Prefers the destination, then the container found by location, group and page,
                // so the update touches the container that now holds the nodes.
                if (DestinationNodeIcon != BasisIcon) { SourceNodeIcon = DestinationNodeIcon; }
                if (mergedRows.Length > 0) { SourceNodeIcon = (nodeIcon)mergedRows[0]["Object"]; }
            }
            // Drops group and location headers that the move left empty at the old place.
            this.RemoveLocation(RemoveLocationID, RemoveGroupID, RemovePageID);

            // Renumbers from 1 across the whole tree. A node now inside a container renumbers from
            // the root, whose walk descends into containers.
            int newSortNr = 1;
            if (SourceNodeIcon.ParentIcon.nodeType == 3)
            {
                SourceNodeIcon.BasisIcon.refreshSortNr(ref newSortNr);
            }
            else
            {
                SourceNodeIcon.ParentIcon.refreshSortNr(ref newSortNr);
            }
            try
            {
                // For a container every member's tbl_Nodes row takes the container's location,
                // group, page and sortOrder. A single node takes its own.
                if (SourceNodeIcon.nodeType == 3) // container -> refresh all nodes in this container
                {
                    foreach (DataRow rowCh in SourceNodeIcon.tblControls.Rows)
                    {
                        DataRow changedRow = BasisIcon.dsNodeWatch.tbl_Nodes.Rows.Find(((nodeIcon)rowCh["Object"]).NodeID);
                        if (changedRow != null)
                        {
                            changedRow["LocationFK"] = SourceNodeIcon.NodeLinkRow["LocationFK"];
                            changedRow["GroupFK"]    = SourceNodeIcon.NodeLinkRow["GroupFK"];
                            changedRow["PageFK"]     = SourceNodeIcon.NodeLinkRow["PageFK"];
                            changedRow["NSort"]      = SourceNodeIcon.NodeLinkRow["sortOrder"];
                        }
                    }
                } else
                { 
                    DataRow changedRow = this.BasisIcon.dsNodeWatch.tbl_Nodes.Rows.Find(SourceNodeIcon.NodeID);
                    if (changedRow != null)
                    {
                        changedRow["LocationFK"] = SourceNodeIcon.NodeLinkRow["LocationFK"];
                        changedRow["GroupFK"]    = SourceNodeIcon.NodeLinkRow["GroupFK"];
                        changedRow["PageFK"]     = SourceNodeIcon.NodeLinkRow["PageFK"];
                        changedRow["NSort"]      = SourceNodeIcon.NodeLinkRow["sortOrder"];
                    }
                }
                // The table adapter writes the dataset's tbl_Nodes changes back. A failure only
                // shows an error box, and the on-screen move stays.
                var ta = new tbl_NodesTableAdapter();
                ta.Update(SourceNodeIcon.dsNodeWatch.tbl_Nodes);
            }
            catch (Exception)
            {
                MessageBox.Show("Speichern der Sortierung fehlgeschlagen!", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Resets the pending-move look set by the first click.
            SourceNodeIcon.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SourceNodeIcon.lblMove.BackColor = Color.White;
            // Redraws the panel that changed: the root for root-level targets, the old root panel
            // for container-to-container moves, or the container for targets inside a maximized
            // container.
            if (DestinationNodeIcon.nodeType != 0)
            {
                if (DestinationNodeIcon.ParentIcon.nodeType == 0)
                {
                    if (richtung == MoveDirection.ContainerToContainer)
                    {
                        lastParentIcon.redrawControls(lastParentIcon, lastParentIcon.panel1, 20, 40, false);
                    }
                    else
                    {
                        DestinationNodeIcon.ParentIcon.redrawControls(DestinationNodeIcon.ParentIcon, DestinationNodeIcon.ParentIcon.panel1, 0, 0, false);
                    }
                }
                else
                {
                    DestinationNodeIcon.ParentIcon.redrawControls(DestinationNodeIcon.ParentIcon, DestinationNodeIcon.ParentIcon.panel1, 20, 40, false);
                }
            }
            else
            {
                // Moving to the root marks it for a redraw on the next minimize, and re-lays out
                // the old parent now.
                DestinationNodeIcon.blMustSorted = true;
                lastParentIcon.redrawControls(lastParentIcon, DestinationNodeIcon.panel1, 20, 40, false);
            }
        }

        /// <summary>
        /// Gives the source row and icon the destination's location, group and sort keys, placing
        /// the source right after the destination. Non-containers also take the destination's page.
        /// A moved container is merged into any other container already on its page under the
        /// destination's group, and the method then returns true.
        /// </summary>
        public bool setLastNodeIconSort(nodeIcon SourceNodeIcon, nodeIcon DestinationNodeIcon)
        {
            DataRow rowSource = SourceNodeIcon.NodeLinkRow;
            DataRow rowDest   = DestinationNodeIcon.NodeLinkRow;
            bool blRemove = false;

            // Dropping onto a location header places the source in a group with its own group ID
            // under that location. The group header is found or created through the root's scratch
            // location, and its row becomes the destination.
            if ((int)rowDest["NodeType"] == 1)
            {
                this.BasisIcon.location.LocationName = (rowDest["Location"] ?? "").ToString();
                this.BasisIcon.location.LocationID   = (int)(rowDest["LocationFK"] ?? 0);
                this.BasisIcon.location.LSORT        = (int)(rowDest["LSORT"] ?? 0);
                this.BasisIcon.location.GroupName    = (rowSource["Group"] ?? "").ToString();
                this.BasisIcon.location.GroupID      = (int)(rowSource["GroupFK"] ?? 0);
                this.BasisIcon.location.GSORT        = (int)(rowSource["GSORT"] ?? 0);
                rowDest = this.AddGroupObject((int)rowDest["LocationFK"], (int)rowSource["GroupFK"], 0).NodeLinkRow;
            }
            // Non-containers adopt the destination's page, and CheckState is reset because it only
            // matters inside containers.
            if ((int)rowSource["NodeType"] != 3)
            {
                rowSource["PageFK"] = rowDest["PageFK"];
                rowSource["Page"]   = rowDest["Page"];
                rowSource["CheckState"] = 0;
            }
            else
            {
                // Looks for a container with the same location, group and page as the moved
                // container. A different icon found there is the merge target.
                DataRow[] foundRows = this.BasisIcon.tblControls.Select("LocationFK=" + rowDest["LocationFK"].ToString() + "and GroupFK=" + rowDest["GroupFK"].ToString() + "and PageFK=" + rowSource["PageFK"].ToString(), "LSORT,GSORT,PSORT,sortOrder", System.Data.DataViewRowState.CurrentRows);
                if (foundRows.GetUpperBound(0) + 1 > 0)
                {
                    if ((nodeIcon)foundRows[0]["Object"] != SourceNodeIcon)
                    {
                        DestinationNodeIcon = (nodeIcon)foundRows[0]["Object"];
                        blRemove = true;
                        this.mergeContainer((nodeIcon)rowSource["Object"], (nodeIcon)foundRows[0]["Object"]);
                    }
                }
            }
            // The source takes the destination's location and group names and sort keys, so both
            // rows compare equal up to sortOrder.
            rowSource["LocationFK"] = rowDest["LocationFK"];
            rowSource["Location"] = rowDest["Location"];
            rowSource["LSORT"] = rowDest["LSORT"];
            rowSource["GroupFK"] = rowDest["GroupFK"];
            rowSource["Group"] = rowDest["Group"];
            rowSource["GSORT"] = rowDest["GSORT"];
            rowSource["PSORT"] = (int)rowDest["PSORT"];
            // Sorting right after the destination: a destination sortOrder of 40 gives 41, between
            // 40 and the next 50, until refreshSortNr renumbers.
            rowSource["sortOrder"] = (int)rowDest["sortOrder"] + 1;

            // The icon's own location is kept in step with the row, because AddNode and later
            // moves read placement from it.
            nodeIcon.nodeLocation nodeLocation = ((nodeIcon)rowSource["Object"]).location;
            nodeLocation.LocationID = (int)rowDest["LocationFK"];
            nodeLocation.LocationName = rowDest["Location"].ToString();
            nodeLocation.LSORT = (int)rowDest["LSORT"];
            nodeLocation.GroupID = (int)rowDest["GroupFK"];
            nodeLocation.GroupName = rowDest["Group"].ToString();
            nodeLocation.GSORT = (int)rowDest["GSORT"];
            nodeLocation.PageID = (int)rowSource["PageFK"];
            nodeLocation.PageName = rowSource["Page"].ToString();
            nodeLocation.PSORT = (int)rowDest["sortOrder"]; 
            nodeLocation.SortOrder = (int)rowDest["sortOrder"] + 1;

            return blRemove;
        }

        /// <summary>
        /// Node check started: busy color and "BSY" in the activity strip.
        /// </summary>
        private void evt_NodeCheckStart(object sender, knoten.CustomEventArgs e)
        {
            this.lblActivity.BackColor = NodeBackColor.Busy;
            this.lblActivity.Text = "BSY";
        }
        /// <summary>
        /// Node check finished: writes CheckState into the row (the state inside containers, 0 at
        /// the root) and fills the cells from the result. The dynamic cell's text is overwritten in
        /// order Ping, Port, SNMP, EventLog, Disk, Service, Process, so the last failing check in
        /// that order is shown.
        /// </summary>
        private void evt_NodeChecked(object sender, knoten.CustomEventArgs e)
        {
            this.lblActivity.Text = "";
            if (this.parentNodeType == 3)
            {
                this.NodeLinkRow["CheckState"] = (int)(this.node.getState().GetState);
            }
            else
            {
                this.NodeLinkRow["CheckState"] = 0;
            }
            // An aborted check shows the abort color on panel and strip, spreads a fixed text
            // across the first three cells and puts "A" in the dynamic cell.
            if (e.Aborted)
            {
                this.label2.Text = "A b";
                this.label3.Text = "b r u";
                this.label4.Text = "c h";
                this.lblDynStateIcon.Text = "A"; 
                this.panel1.BackColor = NodeBackColor.Abort;
                this.lblActivity.BackColor = NodeBackColor.Abort;
            }
            else
            {
                if (e.Stopped)
                {
                    this.lblActivity.BackColor = this.panel1.BackColor;
                }
                this.panel1.BackColor      = this.node.NodeStatusColor;
                this.lblActivity.BackColor = this.node.NodeStatusColor;

                // Cleared first, so a check without errors leaves the dynamic cell empty.
                this.lblDynStateIcon.Text = "";
                if (e.Check.Ping.CheckOn && e.Check.Ping.Status.ErrorState) { this.lblDynStateIcon.Text = "!PING"; }
                if (e.Check.Port.CheckOn && e.Check.Port.Status.ErrorState) { this.lblDynStateIcon.Text = "!PORT"; }
                if (e.Check.SNMP.CheckOn && e.Check.SNMP.Status.ErrorState) { this.lblDynStateIcon.Text = "!SNMP"; }

                if (e.Check.EventLog.CheckOn)
                {
                    if (e.EventLogErrorCount == 0) { this.label4.Text = $"-E-"; }
                    else
                    {
                        // Counts above 999 are shortened to hundreds: 1234 becomes "12..".
                        if (e.EventLogErrorCount > 999) { this.lblDynStateIcon.Text = this.label4.Text = (e.EventLogErrorCount / 100).ToString() + "..";  }
                        else { this.lblDynStateIcon.Text = this.label4.Text = e.EventLogErrorCount.ToString() ?? ""; }
                    }
                }
                else { this.label4.Text = ""; }

                if (e.Check.Disk.CheckOn)
                {
                    // A disk error shows the error value as a percent in both cells, formatted
                    // through clExtensions.ToDecimal with 0.
                    if (e.Check.Disk.Status.ErrorState) { this.lblDynStateIcon.Text = this.label2.Text = clExtensions.ToDecimal(e.Check.Disk.ErrorValue, 0).ToString() + "%"; }
                    else { this.label2.Text = $"-D-"; }
                }
                else { this.label2.Text = ""; }

                if (e.Check.Service.CheckOn)
                {
                    if (e.Check.Service.Status.ErrorState) { this.lblDynStateIcon.Text = this.label3.Text = "!S!"; }
                    else { this.label3.Text = $"-S-"; }
                }
                else { this.label3.Text = ""; }
                if (e.Check.Process.CheckOn)
                {
                    if (e.Check.Process.Status.ErrorState) { this.lblDynStateIcon.Text = this.label6.Text = "!P!"; }
                    else { this.label6.Text = $"-P-"; ; }
                }
                else { this.label6.Text = ""; }
            }
        }
        /// <summary>
        /// With state fields on, all four cells follow the node's chkWMI flag. label2 drops its
        /// border when SNMP is enabled.
        /// </summary>
        private void setInfolabelVisibility()
        {
            if (BasisIcon.blNodeStateFields)
            {
                this.label2.Visible = this.label6.Visible = this.label4.Visible = this.label3.Visible = this.node.chkWMI;
                if (this.node.getNodeInfo().Check.SNMP.CheckOn)
                {
                    this.label2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
                else
                {
                    this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                }
            }
        }
        /// <summary>
        /// Applies a node config: placeholders for enabled checks, the caption and the icon name.
        /// An inactive node is removed from its parent. A changed location moves the node to the
        /// new location, group and container. A maintenance flag switches to the maintenance look.
        /// </summary>
        private void evt_NodeConfigChanged(object sender, knoten.CustomEventArgs e)
        {
            this.setInfolabelVisibility();
            this.label2.Text = e.Check.Disk.CheckOn ? "-D-" : "";

            this.label3.Text = e.Check.Service.CheckOn ? "-S-" : "";
            this.label4.Text = e.Check.EventLog.CheckOn ? "-E-" : "";
            this.label6.Text = e.Check.Process.CheckOn ? "-P-" : "";
            // label2 shows "SNM" instead of the disk placeholder when only SNMP is enabled.
            if (!e.Check.Disk.CheckOn)
            {
                this.label2.Text = e.Check.SNMP.CheckOn ? "SNM" : "";
            }
            this.Name = this.lblCaption.Text = e.NodeName;
            // Inactive node at the root: remove its row and redraw the root.
            if (!e.Active)
            {
                if (this.ParentIcon.nodeType == 0)
                {
                    RemoveNode(e.NodeID.ToString(), this.ParentIcon.tblControls);
                    this.ParentIcon.redrawControls(this.ParentIcon, this.ParentIcon.panel1, 0, 0, false);
                }
                else
                { 
                    // Inside a container with other members, only the row goes and the container's
                    // count is lowered. A last member is first moved to the root so the move code
                    // removes the emptied container, then unhooked and removed there.
                    int anzContainerNodes = this.ParentIcon.AddedNodeCount;
                    bool blContainerMaximized = this.ParentIcon.nodeMaximized;
                    if (anzContainerNodes > 1)
                    {
                        RemoveNode(e.NodeID.ToString(), this.ParentIcon.tblControls);
                        this.ParentIcon.AddedNodeCount -= 1;
                        if (blContainerMaximized) { this.ParentIcon.redrawControls(this.ParentIcon, this.ParentIcon.panel1, 20, 40, false); }
                        else { this.ParentIcon.sortMinimizedNodeContainer(this.ParentIcon); }
                        this.ParentIcon.refresh_ContainerNodeCount();
                    }
                    else
                    {
                        this.changeNodePos(this, this.BasisIcon);
                        this.node.NodeCheckStart -= new knoten.del_NodeCheckStart(this.evt_GroupNodeActivityStart);
                        this.node.NodeChecked    -= new knoten.del_NodeChecked(this.evt_GroupNodeActivityEnd);
                        this.node.blRemoveNode = true;
                        this.RemoveNode(this.NodeID.ToString(), this.BasisIcon.tblControls);
                    }
                }
            }
            else
            {
                // Location changes are ignored during the initial config load. Only a later change
                // moves the icon.
                if (!e.InitialisationConfig)
                {
                    if (e.NodeLocationChanged)
                    {
                        this.ParentIcon.LastNodeLinkRow = this.NodeLinkRow;
                        // The row receives the old IDs, so changeNodePos reads them as the place
                        // to clean up, while the names and sort keys are the new ones.
                        this.ParentIcon.LastNodeLinkRow["LocationFK"]    = e.OldNodeLocationID;
                        this.ParentIcon.LastNodeLinkRow["LSORT"]     = e.NodeLocationSort;
                        this.ParentIcon.LastNodeLinkRow["Location"]      = e.NodeLocation;
                        this.ParentIcon.LastNodeLinkRow["GroupFK"]   = e.OldNodeGroupID;
                        this.ParentIcon.LastNodeLinkRow["GSORT"]     = e.NodeGroupSort;
                        this.ParentIcon.LastNodeLinkRow["Group"]     = e.NodeGroup;
                        this.ParentIcon.LastNodeLinkRow["PageFK"]    = e.OldNodePageID;
                        this.ParentIcon.LastNodeLinkRow["PSORT"]     = e.NodePageSort;
                        this.ParentIcon.LastNodeLinkRow["Page"]      = e.NodePage;
                        this.ParentIcon.LastNodeLinkRow["CheckState"] = 0;

                        int locID = (int)this.ParentIcon.LastNodeLinkRow["LocationFK"];
                        int grpID = (int)this.ParentIcon.LastNodeLinkRow["GroupFK"];
                        int pgeID = (int)this.ParentIcon.LastNodeLinkRow["PageFK"];

                        // The root's scratch location carries the new names and sort keys to the
                        // Add*Object calls below.
                        this.BasisIcon.location.LocationID =    e.NodeLocationID;
                        this.BasisIcon.location.LocationName =  e.NodeLocation;
                        this.BasisIcon.location.LSORT      =    e.NodeLocationSort;

                        this.BasisIcon.location.GroupID        =  e.NodeGroupID;
                        this.BasisIcon.location.GroupName      =  e.NodeGroup;
                        this.BasisIcon.location.GSORT          =  e.NodeGroupSort;

                        this.BasisIcon.location.PageID         =  e.NodePageID;
                        this.BasisIcon.location.PageName       =  e.NodePage;
                        this.BasisIcon.location.PSORT          =  e.NodePageSort;
                        // Large sort numbers (9999 + 1, 10000 + 2, 99999 + 3) put newly created
                        // headers after existing rows with equal keys until the renumbering in
                        // changeNodePos.
                        this.AddLocationObject(e.NodeLocationID, 9999);
                        nodeIcon gIcon = this.AddGroupObject(e.NodeLocationID, e.NodeGroupID, 10000);
                        nodeIcon cIcon = this.AddContainerObject(e.NodeLocationID, e.NodeGroupID, e.NodePageID, 99999);
                        // A real container becomes the target. Without one, a node still inside
                        // some container is first moved to the root, then placed after the group
                        // header.
                        if (cIcon != this.BasisIcon) { gIcon = cIcon; }
                        else if (this.ParentIcon.nodeType == 3) { this.changeNodePos(this, this.BasisIcon); }
                        this.changeNodePos(this, gIcon);
                        this.ParentIcon.LastNodeLinkRow = null;
                        // Redraws the root for root-level nodes, or re-sorts the minimized
                        // containers involved.
                        if (this.ParentIcon.nodeType != 3) { this.ParentIcon.redrawControls(this.ParentIcon, this.ParentIcon.panel1, 0, 0, false); }
                        if (this.ParentIcon.nodeType == 3 && !cIcon.nodeMaximized) { this.ParentIcon.sortMinimizedNodeContainer(this.ParentIcon); }
                        if (cIcon.nodeType == 3 && !cIcon.nodeMaximized) { cIcon.sortMinimizedNodeContainer(cIcon); }
                    }
                }
                if (e.Maintenance)
                {
                    this.evt_NodeMaintenance(this, null);
                }
            }
        }

        /// <summary>
        /// Offline look: "OFF" in the warning color and a light gray panel. The next check result
        /// replaces it.
        /// </summary>
        private void evt_NodeOffline(object sender, knoten.CustomEventArgs e)
        {
            this.lblActivity.Text = "OFF";
            this.lblActivity.BackColor = NodeBackColor.Warning;
            this.panel1.BackColor = NodeBackColor.LightGray;
        }
        /// <summary>
        /// Maintenance look: "WRT" with the maintenance panel color.
        /// </summary>
        private void evt_NodeMaintenance(object sender, knoten.CustomEventArgs e)
        {
            this.lblActivity.Text = "WRT";
            this.lblActivity.BackColor = NodeBackColor.LightGray;
            this.panel1.BackColor = NodeBackColor.Maintenance;
        }

        /// <summary>
        /// Collects the check objects of all nodes on the root and one level inside containers, in
        /// sort order. Called on anything but the root, it returns null.
        /// </summary>
        public knoten[] getNodes()
        {
            if (nodeType == 0)
            {
                knoten[] aknoten = { };
                using (DataTable rowTable = this.getTable())
                {
                    foreach (DataRow row in rowTable.Rows)
                    {
                        nodeIcon rowObject = (nodeIcon)row["Object"];

                        if (rowObject.location.NodeType == 4)
                        {
                            // Grows the array by one: GetUpperBound(0) + 2 is the current length +
                            // 1, so an empty array (upper bound −1) becomes length 1 and the node
                            // goes to index 0.
                            Array.Resize(ref aknoten, aknoten.GetUpperBound(0) + 2);
                            aknoten.SetValue(rowObject.node, aknoten.GetUpperBound(0));
                        }
                        else if (rowObject.location.NodeType == 3)
                        {
                            using (DataTable rowTable3 = rowObject.getTable())
                            {
                                foreach (DataRow row3 in rowTable3.Rows)
                                {
                                    rowObject = (nodeIcon)row3["Object"];
                                    if (rowObject.location.NodeType == 4)
                                    {
                                        Array.Resize(ref aknoten, aknoten.GetUpperBound(0) + 2);
                                        aknoten.SetValue(rowObject.node, aknoten.GetUpperBound(0));
                                    }
                                }
                            }
                            rowObject = null;
                        }
                    }
                }
                return (aknoten);
            }
            return (null);
        }

        /// <summary>
        /// Returns a table with the root's node rows and the node rows inside containers, in sort
        /// order, with the same columns as tblControls. Called on anything but the root, the table
        /// is empty.
        /// </summary>
        public DataTable getIconPanel()
        {
            using (DataTable newTable = this.tblControls.Clone())
            {
                if (this.nodeType == 0)
                {
                    using (DataTable rowTable = this.getTable())
                    {
                        foreach (DataRow row in rowTable.Rows)
                        {
                            nodeIcon rowObject = (nodeIcon)row["Object"];

                            if ((int)row["nodeType"] == 4)
                            {
                                newTable.ImportRow(row);
                            }
                            else if (rowObject.location.NodeType == 3)
                            {
                                using (DataTable rowTable3 = rowObject.getTable())
                                {
                                    foreach (DataRow row3 in rowTable3.Rows)
                                    {
                                        rowObject = (nodeIcon)row3["Object"];
                                        if (rowObject.location.NodeType == 4)
                                        {
                                            newTable.ImportRow(row3);
                                        }
                                    }
                                }
                                rowObject = null;
                            }
                        }
                    }
                }
                return (newTable);
            }
        }
        /// <summary>
        /// Assigns sortOrder = i × 10 in sort order and descends into containers right after each
        /// container's own row, so numbering runs across the whole tree. For root rows A, container
        /// C with n1 and n2, then B: A 10, C 20, n1 30, n2 40, B 50. Node placements and NSort are
        /// mirrored into tbl_Nodes and saved on each call.
        /// </summary>
        public void refreshSortNr(ref int i)
        {
            if (this.nodeType == 0 || this.nodeType == 3)
            {
                nodeIcon nIcon;
                // Iterates a sorted copy, because changing sortOrder on the live table would
                // reorder the view being read.
                using (DataTable rowTable = tblControls.DefaultView.ToTable())
                {
                    foreach (DataRow row in rowTable.Rows)
                    {
                        nIcon = (nodeIcon)row["Object"];
                        // The column name differs only in case from sortOrder. NodeLinkRow is this
                        // same row, so the copy below reads the new number.
                        this.tblControls.Rows.Find(row["NodeID"])["SortOrder"] = i * 10;
                        nIcon.location.SortOrder = i * 10;
                        if (nIcon.location.NodeType == 4)
                        {
                            // Only nodes have tbl_Nodes rows. Headers and containers are
                            // renumbered on screen only.
                            DataRow changedRow = this.dsNodeWatch.tbl_Nodes.Rows.Find(nIcon.NodeID);
                            if (changedRow != null)
                            {
                                changedRow["LocationFK"] = nIcon.NodeLinkRow["LocationFK"];
                                changedRow["GroupFK"] = nIcon.NodeLinkRow["GroupFK"];
                                changedRow["PageFK"] = nIcon.NodeLinkRow["PageFK"];
                                changedRow["NSort"] = nIcon.NodeLinkRow["sortOrder"];
                            }
                        }
                        i++;
                        // i advances before the container's members, so they number after the
                        // container itself.
                        if (nIcon.location.NodeType == 3) { nIcon.refreshSortNr(ref i); }
                        nIcon = null;
                    }
                }
                // Saves the updated tbl_Nodes rows. A failure only shows an error box.
                try
                {
                    var ta = new tbl_NodesTableAdapter();
                    ta.Update(dsNodeWatch.tbl_Nodes);
                }
                catch (Exception)
                {
                    MessageBox.Show("Speichern der Sortierung fehlgeschlagen!", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Paints the node-type symbol onto the node panel through clNodeType.getSymbol, using the
        /// knoten's nodeType. strRau is half the panel height, for example 20. strMi is (width −
        /// 20) / 2 + activity width − 15, so 128 and 11 give 50; types 1 and 4 use the activity
        /// width instead.
        /// </summary>
        private void evtPanel1Paint(object sender, PaintEventArgs e)
        {
            int strWi       = this.lblCaption.Width;
            int strRau      = (this.panel1.Height) / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            bool blSmall = false;
            int  strMi   = (this.panel1.Width - 20) / 2 + this.lblActivity.Width - 15;
            if (this.node.nodeType == 1 || this.node.nodeType == 4) { blSmall = true; strMi = (lblActivity.Width); }

            clNodeType.getSymbol(this.node.nodeType, e.Graphics, (sender as Panel).BackColor, (sender as Panel).Font, strMi, strRau, scSettings.VisuNodeHeigth / 2 - 1, this.panel1.Width - lblActivity.Width, blSmall, false);
        }
        /// <summary>
        /// Re-rounds the container panel's corners through scControl.PaintRoundCorner each time its
        /// size changes.
        /// </summary>
        private void evtResizePanel(object sender, EventArgs e)
        {
            scControl.PaintRoundCorner((System.Windows.Forms.Panel)sender, 6, 1, 1);
        }

        /// <summary>
        /// Ensures a location header and its separator line exist on the root for LocationID, using
        /// the root's scratch location name and LSORT. Nothing is created when the Z key is already
        /// in the root table, so repeated calls are harmless.
        /// </summary>
        public void AddLocationObject(int LocationID, int SortOrder)
        {
            int nType = 1;
            var nLocation = new nodeLocation();
            // Header sortOrder is SortOrder + 1, ahead of the group (+2), container (+3) and node
            // (+4) created from the same SortOrder.
            nLocation.setLocation(LocationID, this.BasisIcon.location.LocationName, this.BasisIcon.location.LSORT, 0, "", 0, 0, "", 0, SortOrder + 1, nType);
            nLocation.setArea(nType);
            if (this.BasisIcon.tblControls.Rows.Find(nLocation.Area) == null)
            {
                new nodeIcon(this.BasisIcon.panel1, nLocation, nType, 0, this.BasisIcon, this.BasisIcon, $"Location{nLocation.LocationName}", nLocation.LocationName, 0, null);
                    nType = 5;
                    nLocation = new nodeLocation();
                    // The line gets sortOrder −99 and, through AddNode, LINESORT −1, so it sorts
                    // before its location header.
                    nLocation.setLocation(LocationID, this.BasisIcon.location.LocationName, this.BasisIcon.location.LSORT, this.BasisIcon.location.GroupID, this.BasisIcon.location.GroupName, this.BasisIcon.location.GSORT, this.BasisIcon.location.PageID, this.BasisIcon.location.PageName, this.BasisIcon.location.PSORT, -99, nType);
                    nLocation.setArea(nType);
                    new nodeIcon(this.BasisIcon.panel1, nLocation, nType, 0, this.BasisIcon, this.BasisIcon, $"LocationLine{nLocation.LocationID}", nLocation.LocationName, 0, null);
            }
        }

        /// <summary>
        /// Finds or creates the group header for a location and group, keyed "loc-group-", using
        /// the root's scratch group name and GSORT. It returns the existing or new icon.
        /// </summary>
        public nodeIcon AddGroupObject(int LocationID, int GroupID, int SortOrder)
        {
            int nType = 2;
            var nLocation = new nodeLocation();
            // Group headers get PSORT −1, ahead of containers and nodes with non-negative PSORT in
            // the same group.
            nLocation.setLocation(LocationID, this.BasisIcon.location.LocationName, this.BasisIcon.location.LSORT, GroupID, this.BasisIcon.location.GroupName, this.BasisIcon.location.GSORT, 0, "", -1, SortOrder + 2, nType);
            nLocation.setArea(nType);
            DataRow rowRead;
            nodeIcon nIcon;
            if ((rowRead = this.BasisIcon.tblControls.Rows.Find(nLocation.Area)) == null)
            {
                nIcon = new nodeIcon(this.BasisIcon.panel1, nLocation, nType, 0, this.BasisIcon, this.BasisIcon, $"Group{nLocation.GroupName}", nLocation.GroupName, 0, null);
            }
            else
            {
                nIcon = (nodeIcon)rowRead["Object"];
            }
            return (nIcon);
        }

        /// <summary>
        /// Finds or creates the container for a page, keyed "loc-group-page". Page 0 means no
        /// container, and the root is returned so nodes are placed directly on it.
        /// </summary>
        public nodeIcon AddContainerObject(int LocationID, int GroupID, int ContainerID, int SortOrder)
        {
            int nType = 3;
            var nLocation = new nodeLocation();
            nLocation.setLocation(LocationID, this.BasisIcon.location.LocationName, this.BasisIcon.location.LSORT, GroupID, this.BasisIcon.location.GroupName, this.BasisIcon.location.GSORT, ContainerID, this.BasisIcon.location.PageName, this.BasisIcon.location.PSORT, SortOrder + 3, nType);
            nLocation.setArea(nType);
            nodeIcon nIcon;
            if (ContainerID != 0)
            {
                DataRow rowRead;
                if ((rowRead = this.BasisIcon.tblControls.Rows.Find(nLocation.Area)) == null)
                {
                    nIcon = new nodeIcon(this.BasisIcon.panel1, nLocation, nType, 0, this.BasisIcon, this.BasisIcon, $"Group{nLocation.PageName}", nLocation.PageName, 0, this.dsNodeWatch);
                    nIcon.panel1.AutoScroll = false;
                    // New containers report member-count changes to this icon's handler, which
                    // resizes the panel.
                    nIcon.evtNodeCountChanged += new nodeIcon.del_NodeCountChanged(this.evt_NodeCountChanged);
                }
                else
                {
                    nIcon = (nodeIcon)rowRead["Object"];
                }

                return (nIcon);
            } else { 
                return (this.BasisIcon);
            }
        }
        /// <summary>
        /// Adds a node with its whole header chain. The root's scratch location is first refreshed
        /// from DIM_Location, DIM_Group and DIM_Page when IDs differ; then location, group and
        /// container are ensured; then the node is created in the container or on the root. A node
        /// ID already present there shows a message and returns null.
        /// </summary>
        public nodeIcon AddNodeObject(int NodeID, string NodeName, int NodeType, int LocationID, int GroupID, int ContainerID, int SortOrder)
        {
            nodeIcon nIcon = this.BasisIcon;
            // Names and sort keys are reloaded only when the ID changes, so consecutive nodes of
            // the same location skip the lookup.
            if (LocationID != this.BasisIcon.location.LocationID)
            {
                DataRow locRow = this.dsNodeWatch.DIM_Location.Rows.Find(LocationID);
                if (locRow != null)
                {
                    this.BasisIcon.location.LocationName = (locRow["LocationName"] ?? "").ToString();
                    this.BasisIcon.location.LocationID   = LocationID;
                    this.BasisIcon.location.LSORT        = (int)(locRow["LSort"] ?? 0);
                }
            }
            if (GroupID != this.BasisIcon.location.GroupID)
            {
                DataRow groupRow = this.dsNodeWatch.DIM_Group.Rows.Find(GroupID);
                if (groupRow != null)
                {
                    this.BasisIcon.location.GroupName = (groupRow["GroupName"] ?? "").ToString();
                    this.BasisIcon.location.GroupID   = GroupID;
                    this.BasisIcon.location.GSORT     = (int)(groupRow["GSort"] ?? 0);
                }
            }
            if (ContainerID != this.BasisIcon.location.PageID)
            {
                DataRow pageRow = this.dsNodeWatch.DIM_Page.Rows.Find(ContainerID);
                if (pageRow != null)
                {
                    this.BasisIcon.location.PageName =  (pageRow["Page"] ?? "").ToString();
                    this.BasisIcon.location.PageID   =  ContainerID;
                    // The page sort key comes from the caller's SortOrder + 4, not from DIM_Page.
                    this.BasisIcon.location.PSORT    =  SortOrder + 4;
                }
            }
            this.AddLocationObject(LocationID, SortOrder);
            this.AddGroupObject(LocationID, GroupID, SortOrder);
            nIcon = this.AddContainerObject(LocationID, GroupID, ContainerID, SortOrder);
            int oldContainerType = 0;
            // parentNodeType 3 tells the new node to join the container's activity tracking in
            // AddNode.
            if (nIcon != this.BasisIcon) { oldContainerType = 3; }
            
            int nType = 4;
            var nLocation = new nodeLocation();
            // Container members share the container's PSORT, so they sort inside it by CheckState
            // and sortOrder. Root-level nodes use SortOrder + 4.
            nLocation.setLocation(LocationID, this.BasisIcon.location.LocationName, this.BasisIcon.location.LSORT, GroupID, this.BasisIcon.location.GroupName, this.BasisIcon.location.GSORT, ContainerID, this.BasisIcon.location.PageName, nIcon.nodeType == 3 ? nIcon.location.PSORT : SortOrder + 4, SortOrder + 4, nType);
            nLocation.setArea(nType);
            nodeIcon nIconNew;
            // Duplicates are detected by the node ID text, which is the row key in the parent's
            // table.
            if (nIcon.tblControls.Rows.Find(NodeID.ToString()) == null)
            {
                nIconNew = new nodeIcon(nIcon.panel1, nLocation, nType, oldContainerType, nIcon, this.BasisIcon, $"Node{NodeID.ToString()}", NodeName, NodeID, this.dsNodeWatch);
            }
            else
            {
                MessageBox.Show("Node existiert bereits!");
                return(null);
            }

            return (nIconNew);
        }
    }
}
