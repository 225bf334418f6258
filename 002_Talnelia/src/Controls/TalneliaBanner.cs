/*
 * Draws a banner whose background fades from a fixed orange-red to white, with two clickable
 * images on top. The constructor builds the controls and routes clicks on both images to one
 * handler, which starts the target read from the string pool. Resizing the banner resizes the
 * inner panel, and the panel repaints its gradient at the new size.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Talnelia.Licensing.Internal;

namespace Talnelia.Licensing.Controls {
	public class TalneliaBanner : UserControl {
        System.ComponentModel.IContainer components;
        private ToolTip tt;
        private PictureBox piBlocks;
        private PictureBox piPoweredByTalnelia;
        private GradientPanel bannerPanel;

        public TalneliaBanner() {
            ResizeRedraw = true;
            InitializeComponent();
            // Both images share this handler and the same tooltip, so clicking either one opens
            // the same target.
            piBlocks.Click += PoweredByTalneliaClick;
            piPoweredByTalnelia.Click += PoweredByTalneliaClick;
        }

	    protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            bannerPanel.Size = Size;
        }

        void PoweredByTalneliaClick(object sender, EventArgs e) {
            Process.Start(StringPool.ReadString(5306));
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.tt = new ToolTip(this.components);
            this.piPoweredByTalnelia = new PictureBox();
            this.piBlocks = new PictureBox();
            this.bannerPanel = new GradientPanel();
            ((ISupportInitialize)this.piPoweredByTalnelia).BeginInit();
            ((ISupportInitialize)this.piBlocks).BeginInit();
            this.bannerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // piPoweredByTalnelia
            // 
            this.piPoweredByTalnelia.BackColor = Color.Transparent;
            this.piPoweredByTalnelia.Cursor = Cursors.Hand;
            this.piPoweredByTalnelia.Dock = DockStyle.Right;
            this.piPoweredByTalnelia.Image = Images.TalneliaText;
            this.piPoweredByTalnelia.InitialImage = null;
            this.piPoweredByTalnelia.Location = new Point(342, 2);
            this.piPoweredByTalnelia.Margin = new Padding(2, 2, 5, 2);
            this.piPoweredByTalnelia.MaximumSize = new Size(76, 33);
            this.piPoweredByTalnelia.Name = StringPool.ReadString(5345);
            this.piPoweredByTalnelia.Size = new Size(76, 33);
            this.piPoweredByTalnelia.SizeMode = PictureBoxSizeMode.Zoom;
            this.piPoweredByTalnelia.TabIndex = 1;
            this.piPoweredByTalnelia.TabStop = false;
            this.tt.SetToolTip(this.piPoweredByTalnelia, StringPool.ReadString(5382));
            // 
            // piBlocks
            // 
            this.piBlocks.BackColor = Color.Transparent;
            this.piBlocks.Cursor = Cursors.Hand;
            this.piBlocks.Image = Images.TalneliaBlocks;
            this.piBlocks.Location = new Point(15, 3);
            this.piBlocks.Margin = new Padding(2);
            this.piBlocks.MaximumSize = new Size(25, 30);
            this.piBlocks.Name = StringPool.ReadString(5447);
            this.piBlocks.Size = new Size(25, 30);
            this.piBlocks.SizeMode = PictureBoxSizeMode.Zoom;
            this.piBlocks.TabIndex = 0;
            this.piBlocks.TabStop = false;
            this.tt.SetToolTip(this.piBlocks, StringPool.ReadString(5382));
            // 
            // bannerPanel
            // 
            this.bannerPanel.Controls.Add(this.piPoweredByTalnelia);
            this.bannerPanel.Controls.Add(this.piBlocks);
            this.bannerPanel.Dock = DockStyle.Fill;
            this.bannerPanel.Location = new Point(0, 0);
            this.bannerPanel.Margin = new Padding(2);
            this.bannerPanel.Name = StringPool.ReadString(5484);
            this.bannerPanel.Padding = new Padding(2);
            this.bannerPanel.Size = new Size(420, 40);
            this.bannerPanel.TabIndex = 0;
            // 
            // TalneliaBanner
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.Add(this.bannerPanel);
            this.Margin = new Padding(2);
            this.Name = StringPool.ReadString(5517);
            this.Size = new Size(420, 40);
            ((ISupportInitialize)this.piPoweredByTalnelia).EndInit();
            ((ISupportInitialize)this.piBlocks).EndInit();
            this.bannerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace Talnelia.Licensing.Internal {
    internal class GradientPanel : Panel {
        readonly Color BgColor = Color.FromArgb(221, 88, 38);
        public GradientPanel() {
            ResizeRedraw = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            // LinearGradientBrush throws on an empty rectangle, so a panel with zero width or
            // height paints nothing.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0) {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, BgColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal)) {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }
    }
}
