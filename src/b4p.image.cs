using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_editcaption_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editcaption_click");
                return "";
            }
        }

        private string __main_imageresize_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_imageresize_click");
                return "";
            }
        }

        private string __main_num4_valuechanged()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_num4_valuechanged");
                return "";
            }
        }

        private string __main_num5_valuechanged()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_num5_valuechanged");
                return "";
            }
        }

        private string __main_resizeok_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_resizeok_click");
                return "";
            }
        }

        private string __main_resizecancel_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_resizecancel_click");
                return "";
            }
        }

        private string __main_rotate_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_rotate_click");
                return "";
            }
        }

        private string __main_brighter_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_brighter_click");
                return "";
            }
        }

        private string __main_darker_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_darker_click");
                return "";
            }
        }
    }
}
