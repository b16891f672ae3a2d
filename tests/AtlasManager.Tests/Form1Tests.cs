/*
 * Checks that Form1 reads tab-separated map lines from atlasinfo.txt in the working directory and
 * shows one scaled, labeled panel per line, stopping at the first bad line.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AtlasManager.Tests
{
    public class Form1Tests
    {
        // Shows a real Form1 in a fresh folder holding the given atlasinfo.txt (none when null).
        private static AtlasInfoPanel[] Load(string atlas_info_text)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The only way Form1 gets the file here is through the current directory, so each call
            // switches to a fresh folder.
            Directory.SetCurrentDirectory(folder);
            if (atlas_info_text != null)
            {
                File.WriteAllText(Path.Combine(folder, "atlasinfo.txt"), atlas_info_text);
            }
            Form1 form = new Form1();
            form.Show();
            return form.Controls[0].Controls.OfType<AtlasInfoPanel>().ToArray();
        }

        [Fact]
        public void ShowsEachMapScaledWithItsName()
        {
            // Fields are name, x, y, width and height; the expected bounds imply a scale of ten,
            // so south at 2000,1500 becomes 200,150.
            AtlasInfoPanel[] panels = Load("north\t0\t0\t3000\t1500\nsouth\t2000\t1500\t3000\t1500\nfar\t9000\t5000\t2000\t2000\n");

            Assert.Equal(new[] { "north", "south", "far" }, panels.Select(p => p.Controls.OfType<Label>().Single().Text));
            Assert.Equal(new Rectangle(0, 0, 300, 150), panels[0].Bounds);
            Assert.Equal(new Rectangle(200, 150, 300, 150), panels[1].Bounds);
            Assert.Equal(new Rectangle(900, 500, 200, 200), panels[2].Bounds);
        }

        [Fact]
        public void StopsLoadingAtMissingFileBadNumberOrRepeatedName()
        {
            Assert.Empty(Load(null));
            // Lines read before the failing one are kept, so one panel survives in each case.
            Assert.Single(Load("north\t0\t0\t10\t10\nsouth\t0\tx\t10\t10\nfar\t0\t0\t10\t10\n"));
            Assert.Single(Load("north\t0\t0\t10\t10\nnorth\t20\t0\t10\t10\nfar\t0\t0\t10\t10\n"));
        }
    }
}
