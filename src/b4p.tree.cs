using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_st_firstcall(string var__main_path)
        {
            try
            {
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
                return "";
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
