using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_showedit_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showedit_click");
                return "";
            }
        }

        private string __main_edit_show()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_show");
                return "";
            }
        }

        private string __main_edit_close()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_close");
                return "";
            }
        }

        private string __main_doeditpreview()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_doeditpreview");
                return "";
            }
        }

        private string __main_edit_mousedown(string var__main_x, string var__main_y)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_mousedown");
                return "";
            }
        }

        private string __main_edit_mousemove(string var__main_x, string var__main_y)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_mousemove");
                return "";
            }
        }

        private string __main_restoreselection()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_restoreselection");
                return "";
            }
        }

        private string __main_obscure()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscure");
                return "";
            }
        }

        private string __main_obscurefilter(string var__main_kind)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurefilter");
                return "";
            }
        }

        private string __main_obscurerainbow_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurerainbow_click");
                return "";
            }
        }

        private string __main_obscurerandom_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurerandom_click");
                return "";
            }
        }

        private string __main_editundo_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editundo_click");
                return "";
            }
        }

        private string __main_editsave_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editsave_click");
                return "";
            }
        }

        private string __main_closeedit_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_closeedit_click");
                return "";
            }
        }

        private string __main_flibedit_resize()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibedit_resize");
                return "";
            }
        }
    }
}
