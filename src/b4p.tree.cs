/*
 * Fills a TreeView with folders and returns the one picked. A node's subfolders are read only when
 * it is opened. __main_st_firstcall puts in the root of a path, and __main_st_addfolderpath then
 * opens each folder down to that path and selects the last one. Selecting any node later runs
 * __main_st_tv_afterselect, which reads that node's subfolders afresh. OK hands the selected
 * node's Name, its full path, to the viewer's folder box or the settings one, as
 * var__main_form2active decides.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        /// <summary>
        /// Made in __main_app_start, which adds it to the tree form and wires its AfterSelect
        /// there.
        /// </summary>
        public TreeView __main_st_tv;

        private string __main_st_firstcall(string var__main_path)
        {
            try
            {
                this.__main_st_loadfoldertree(Path.GetPathRoot(var__main_path));
                // Example: for "C:\Users\Pics" the tree starts at "C:\" and is opened through
                // "C:\Users" down to "C:\Users\Pics".
                this.__main_st_addfolderpath(var__main_path);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_firstcall");
                return "";
            }
        }

        private string __main_st_loadfoldertree(string var__main_path)
        {
            try
            {
                // Each node's key (Name) is its folder's full path, its text the folder's name.
                this.__main_st_tv.Nodes.Clear();
                this.__main_st_tv.Nodes.Add(var__main_path, var__main_path);
                this.__main_st_addfolders(var__main_path);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_loadfoldertree");
                return "";
            }
        }

        private string __main_st_addfolders(string var__main_path)
        {
            try
            {
                // Find searches every level, because its second argument is true, for the node
                // keyed by this path. The [0] throws when no node has that key; an unreadable
                // folder throws from GetDirectories. Either way the method ends in the catch and
                // adds nothing.
                TreeNode node = this.__main_st_tv.Nodes.Find(var__main_path, true)[0];
                string[] folders = Directory.GetDirectories(var__main_path);
                // Sorting ignores case, so "abc" and "Abd" sit next to each other.
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                // Old children are removed first, so reading a folder again lists its subfolders
                // once, not twice.
                node.Nodes.Clear();
                foreach (string folder in folders)
                {
                    node.Nodes.Add(folder, Path.GetFileName(folder));
                }
                node.Expand();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_addfolders");
                return "";
            }
        }

        private string __main_st_addfolderpath(string var__main_path)
        {
            try
            {
                // Opens the folders from the root down to the path, then selects the last.
                string folder = Path.GetPathRoot(var__main_path);
                // For "C:\Users\Pics", GetPathRoot gives "C:\", and the rest splits into "Users"
                // and "Pics". Path.Combine then builds "C:\Users" and "C:\Users\Pics", the same
                // strings that GetDirectories gave as keys. A doubled or trailing separator yields
                // empty parts, which are dropped.
                foreach (string name in var__main_path.Substring(folder.Length).Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    folder = Path.Combine(folder, name);
                    this.__main_st_addfolders(folder);
                }
                // Setting SelectedNode raises AfterSelect, so the last folder's subfolders are
                // read once more.
                this.__main_st_tv.SelectedNode = this.__main_st_tv.Nodes.Find(folder, true)[0];
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_addfolderpath");
                return "";
            }
        }

        private string __main_st_getselectedpath()
        {
            try
            {
                // With nothing selected, SelectedNode is null; the catch reports it and returns an
                // empty string.
                return this.__main_st_tv.SelectedNode.Name;
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_getselectedpath");
                return "";
            }
        }

        private string __main_st_tv_afterselect()
        {
            try
            {
                this.__main_st_addfolders(this.__main_st_getselectedpath());
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_st_tv_afterselect");
                return "";
            }
        }

        private string __main_treeviewok_click()
        {
            try
            {
                // The flag tells whether the viewer opened the tree. In every other case the path
                // goes to the settings form's folder box.
                if (this.LCompareEqual(this.var__main_form2active, "true"))
                {
                    this.__main_viewfolder.Text = this.__main_st_getselectedpath();
                }
                else
                {
                    this.__main_settingsfolder.Text = this.__main_st_getselectedpath();
                }
                this.__main_treeholder.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_treeviewok_click");
                return "";
            }
        }

        private string __main_treeviewcancel_click()
        {
            try
            {
                this.__main_treeholder.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_treeviewcancel_click");
                return "";
            }
        }

        private string __main_flibtreeholder_resize()
        {
            try
            {
                // The tree fills its form and keeps the selected folder in view.
                this.__main_st_tv.Bounds = this.__main_treeholder.ClientRectangle;
                // A resize with no node selected throws here and is reported.
                this.__main_st_tv.SelectedNode.EnsureVisible();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibtreeholder_resize");
                return "";
            }
        }
    }
}
