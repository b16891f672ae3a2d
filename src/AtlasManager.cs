/*
 * Reads a tab-separated file from the working directory when the form loads and turns each valid
 * row into a panel with a random colour inside a scrolling panel that fills the window. Each row
 * must give a name and four integers for x, y, width and height. Reading stops at the first row
 * that is malformed or repeats a name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;

namespace AtlasManager
{
    public struct AtlasInfo
    {
        public string map_name;
        public int x;
        public int y;
        public int width;
        public int height;
        public override string ToString()
        {
            return map_name;
        }
    }

    public class Form1 : Form
    {
        private const string AtlasInfoFileName = "atlasinfo.txt";

        private Panel panel1;
        private IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // If the file is missing, the form simply stays empty and no error is shown.
            if (!File.Exists(AtlasInfoFileName))
            {
                return;
            }

            Random random = new Random();
            // Keyed by map name so that a repeated name can be detected.
            Dictionary<string, AtlasInfoPanel> atlas_panels = new Dictionary<string, AtlasInfoPanel>();
            string[] lines = File.ReadAllLines(AtlasInfoFileName, Encoding.Default);
            foreach (string line in lines)
            {
                // RemoveEmptyEntries collapses consecutive tabs, so "a\t\t1\t2\t3\t4" still gives
                // five parts and the fields shift left.
                string[] line_parts = line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // Each check uses break rather than continue. The first bad row ends the loop, and
                // any rows after it are ignored, while panels already added stay.
                if (line_parts.Length != 5)
                {
                    break;
                }
                AtlasInfo atlas_info = new AtlasInfo();

                if (string.IsNullOrEmpty(line_parts[0]))
                {
                    break;
                }

                if (atlas_panels.ContainsKey(line_parts[0]))
                {
                    break;
                }

                atlas_info.map_name = line_parts[0];
                if (!int.TryParse(line_parts[1], out atlas_info.x))
                {
                    break;
                }

                if (!int.TryParse(line_parts[2], out atlas_info.y))
                {
                    break;
                }

                if (!int.TryParse(line_parts[3], out atlas_info.width))
                {
                    break;
                }

                if (!int.TryParse(line_parts[4], out atlas_info.height))
                {
                    break;
                }

                // Next(256) yields 0 to 255 for each channel, and FromArgb with three arguments
                // makes the colour fully opaque.
                Color random_color = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
                AtlasInfoPanel info_panel = new AtlasInfoPanel(atlas_info, random_color);
                atlas_panels.Add(atlas_info.map_name, info_panel);
                panel1.Controls.Add(info_panel);
                info_panel.UpdatePanel();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            SuspendLayout();

            panel1.AutoScroll = true;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(800, 450);
            panel1.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(panel1);
            Name = "Form1";
            Text = "Form1";
            Load += new EventHandler(Form1_Load);
            ResumeLayout(false);
        }
    }

    public static class Globals
    {
        public static int ScaleFactor = 10;
    }
}
