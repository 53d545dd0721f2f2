/*
 * Checks the folder tree dialog of a started program: each test builds a small folder tree on
 * disk, opens the tree on it and checks what OK or Cancel leaves in the box that opened it. Browse
 * sets up a Windows Forms timer before the click, so its tick can act on the open tree.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class TreeTests
    {
        [Fact]
        public void OpensOnTheFolderSelectedWithItsSubFolders()
        {
            string folder = Folders();
            b4p app = TestApp.Start(TestApp.NewDir());
            app.Raise("__main_st_firstcall", folder);
            app.Control<CEnhancedForm>("__main_treeholder").show();
            TreeNode node = app.__main_st_tv.SelectedNode;
            Assert.Equal(folder, node.Name);
            Assert.Equal(new[] { "c", "d" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(app.Control<CEnhancedForm>("__main_treeholder").ClientRectangle, app.__main_st_tv.Bounds);
            // Selecting a folder shows its own sub-folders.
            app.__main_st_tv.SelectedNode = node.Nodes[0];
            Assert.Equal(new[] { "e" }, node.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            app.Click("__main_treeviewcancel");
        }

        [Fact]
        public void OkFillsTheBoxOfTheFormThatOpenedTheTree()
        {
            string folder = Folders();
            b4p app = TestApp.Start(TestApp.NewDir());
            CEnhancedTextBox settingsFolder = app.Control<CEnhancedTextBox>("__main_settingsfolder"), viewFolder = app.Control<CEnhancedTextBox>("__main_viewfolder");
            settingsFolder.Text = folder;
            // Browse selects the first child of the opened folder, which is c, before OK, so the
            // box should change from .../a/b to .../a/b/c.
            Browse(app, "__main_settingsbrowse", "__main_treeviewok");
            Assert.Equal(Path.Combine(folder, "c"), settingsFolder.Text);
            Assert.False(app.Control<CEnhancedForm>("__main_treeholder").Visible);
            app.Control<CEnhancedMenu>("__main_viewer").PerformClick();
            viewFolder.Text = folder;
            Browse(app, "__main_viewbrowse", "__main_treeviewok");
            Assert.Equal(Path.Combine(folder, "c"), viewFolder.Text);
            // The settings box keeps its value after the viewer's browse, so OK writes only into
            // the box of the form that opened the tree.
            Assert.Equal(Path.Combine(folder, "c"), settingsFolder.Text);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            string folder = Folders();
            b4p app = TestApp.Start(TestApp.NewDir());
            app.Control<CEnhancedTextBox>("__main_settingsfolder").Text = folder;
            // Browse still selects c before pressing Cancel, so the box keeping .../a/b shows that
            // the selection is discarded.
            Browse(app, "__main_settingsbrowse", "__main_treeviewcancel");
            Assert.Equal(folder, app.Control<CEnhancedTextBox>("__main_settingsfolder").Text);
            Assert.False(app.Control<CEnhancedForm>("__main_treeholder").Visible);
        }

        // A folder a/b with sub-folders c (holding e) and d.
        private static string Folders()
        {
            string folder = Path.Combine(TestApp.NewDir(), "a", "b");
            // CreateDirectory also makes every missing parent, so this one call creates a, b, c
            // and e.
            Directory.CreateDirectory(Path.Combine(folder, "c", "e"));
            Directory.CreateDirectory(Path.Combine(folder, "d"));
            return folder;
        }

        // Presses a box's "..."; while it waits for the tree, selects the first sub-folder and presses menu.
        private static void Browse(b4p app, string button, string menu)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Stopping first makes the timer fire only once. A Windows Forms timer ticks on
                // the UI thread, so this can run only while the click below is pumping messages.
                timer.Stop();
                app.__main_st_tv.SelectedNode = app.__main_st_tv.SelectedNode.Nodes[0];
                app.Control<CEnhancedMenu>(menu).PerformClick();
            };
            timer.Start();
            app.Click(button);
        }
    }
}
