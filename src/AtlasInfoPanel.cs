/*
 * A panel that shows one atlas entry as a colored rectangle labeled with its text; the constructor
 * only stores values and adds the label, so bounds, color and text appear once UpdatePanel runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AtlasManager
{
    public class AtlasInfoPanel : Panel
    {
        private AtlasInfo atlas_info;
        private Color color;
        private Label label1;

        public AtlasInfoPanel(AtlasInfo atlas_info, Color color)
        {
            this.atlas_info = atlas_info;
            this.color = color;
            InitializeComponent();
        }

        public void UpdatePanel()
        {
            BackColor = color;
            // Integer division truncates, so any remainder below the scale factor is dropped.
            Location = new Point(atlas_info.x / Globals.ScaleFactor, atlas_info.y / Globals.ScaleFactor);
            Size = new Size(atlas_info.width / Globals.ScaleFactor, atlas_info.height / Globals.ScaleFactor);
            label1.Text = atlas_info.ToString();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label1.AutoSize = true;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            Controls.Add(label1);
        }
    }
}
