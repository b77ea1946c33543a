/*
 * Tool-strip container that fills its parent, frames its content panel and turns on all four edge
 * panels, so strips can sit on any side.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;

using quarania.solviza.sdb;
using quarania.solviza.common;

namespace FenroLia
{
    internal class CStripContainer : ToolStripContainer
    {
        /// <summary>
        /// The path ends with a separator, so a file name can be appended to it directly.
        /// </summary>
        public static readonly string BackgroundImageFilePath = Application.StartupPath + "\\pictures\\";
        public CStripContainer(Control container)
        {
            container.Controls.Add(this);

            SuspendLayout();
            ContentPanel.BorderStyle = BorderStyle.Fixed3D;
            ContentPanel.BackgroundImageLayout = ImageLayout.Zoom;
            // Painting in WM_PAINT with double buffering reduces flicker when the zoomed
            // background redraws, and UpdateStyles applies these flags.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            Dock = DockStyle.Fill;

            // 启用ToolStrip面板
            TopToolStripPanelVisible = true;
            LeftToolStripPanelVisible = true;
            RightToolStripPanelVisible = true;
            BottomToolStripPanelVisible = true;

            ResumeLayout(false);
        }
    }
}
