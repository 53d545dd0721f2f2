using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_viewer_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewer_click");
                return "";
            }
        }

        private string __main_viewbrowse_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewbrowse_click");
                return "";
            }
        }

        private string __main_viewlistbox_selectionchanged(string var__main_index, string var__main_value)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewlistbox_selectionchanged");
                return "";
            }
        }

        private string __main_viewok_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewok_click");
                return "";
            }
        }

        private string __main_viewclose_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewclose_click");
                return "";
            }
        }

        private string __main_flibform2_resize()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibform2_resize");
                return "";
            }
        }
    }
}
