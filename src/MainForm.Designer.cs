using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    partial class MainForm
    {
        public StatusStrip statusStrip;
        public ToolStrip toolStrip1;
        public ToolStripProgressBar pgBar;
        public TreeView tvw;
        public ToolStripLabel tspNo;
        public ToolStripLabel tspName;
        public ToolStripLabel tspGender0;
        public ToolStripLabel tspGender;
        public ToolStripLabel tspAge;
        public ToolStripLabel tspWeight;
        public ToolStripLabel tspStatus;
        public ToolStripLabel tspPhone;

        private void InitializeComponent()
        {
            statusStrip = new StatusStrip();
            toolStrip1 = new ToolStrip();
            pgBar = new ToolStripProgressBar();
            tvw = new TreeView();
            tspNo = new ToolStripLabel();
            tspName = new ToolStripLabel();
            tspGender0 = new ToolStripLabel();
            tspGender = new ToolStripLabel();
            tspAge = new ToolStripLabel();
            tspWeight = new ToolStripLabel();
            tspStatus = new ToolStripLabel();
            tspPhone = new ToolStripLabel();
            statusStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            // statusStrip: [0] the user, [2] a figure the screens show, [3] the progress bar,
            // [4] the message line; the others are slots whose colour the screens set.
            statusStrip.Name = "statusStrip";
            statusStrip.Dock = DockStyle.Bottom;
            for (int i = 0; i < 16; i++)
            {
                if (i == 3)
                {
                    pgBar.Name = "pgBar";
                    pgBar.Size = new Size(150, 16);
                    pgBar.Visible = false;
                    statusStrip.Items.Add(pgBar);
                }
                else
                {
                    ToolStripStatusLabel lbl = new ToolStripStatusLabel();
                    lbl.Name = "tssl" + i;
                    lbl.Text = "";
                    lbl.Spring = (i == 4);
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    statusStrip.Items.Add(lbl);
                }
            }

            // toolStrip1: the patient header, a caption before each value.
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Dock = DockStyle.Top;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            tspNo.Name = "tspNo";
            tspName.Name = "tspName";
            tspName.AutoSize = false;
            tspName.Size = new Size(220, 22);
            tspName.TextAlign = ContentAlignment.MiddleLeft;
            tspGender0.Name = "tspGender0";
            tspGender.Name = "tspGender";
            tspAge.Name = "tspAge";
            tspWeight.Name = "tspWeight";
            tspStatus.Name = "tspStatus";
            tspPhone.Name = "tspPhone";
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                caption("tslNo", "  No"), tspNo,
                caption("tslName", "  Name"), tspName, tspGender0,
                caption("tslGender", "  Sex"), tspGender,
                caption("tslAge", "  Age"), tspAge,
                caption("tslWeight", "  Weight"), tspWeight, tspStatus,
                caption("tslPhone", "  Ph/Mob"), tspPhone,
                caption("tslTime", "")});

            // tvw: the menu tree; screens hide it while they need the room.
            tvw.Name = "tvw";
            tvw.Dock = DockStyle.Left;
            tvw.Width = 260;
            tvw.HideSelection = false;
            tvw.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tvw_NodeMouseDoubleClick);
            tvw.KeyDown += new KeyEventHandler(tvw_KeyDown);

            ClientSize = new Size(1024, 700);
            Controls.Add(tvw);
            Controls.Add(toolStrip1);
            Controls.Add(statusStrip);
            IsMdiContainer = true;
            Name = "MainForm";
            WindowState = FormWindowState.Maximized;
            Load += new System.EventHandler(MainForm_Load);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private static ToolStripLabel caption(string name, string text)
        {
            ToolStripLabel lbl = new ToolStripLabel();
            lbl.Name = name;
            lbl.Text = text;
            lbl.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            return lbl;
        }
    }
}
