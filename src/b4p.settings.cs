using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_typescreen_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typescreen_click");
                return "";
            }
        }

        private string __main_typeapp_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typeapp_click");
                return "";
            }
        }

        private string __main_typetimed_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typetimed_click");
                return "";
            }
        }

        private string __main_listapps()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_listapps");
                return "";
            }
        }

        private string __main_showhelpfilename_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelpfilename_click");
                return "";
            }
        }

        private string __main_showhelpapp_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelpapp_click");
                return "";
            }
        }

        private string __main_showhelptimed_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelptimed_click");
                return "";
            }
        }

        private string __main_showhelprepeat_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelprepeat_click");
                return "";
            }
        }

        private string __main_helpclose_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_helpclose_click");
                return "";
            }
        }

        private string __main_settingsok_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingsok_click");
                return "";
            }
        }

        private string __main_settingscancel_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingscancel_click");
                return "";
            }
        }

        private string __main_form3_show()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_form3_show");
                return "";
            }
        }

        private string __main_form3_close()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_form3_close");
                return "";
            }
        }

        private string __main_flibform3_resize()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibform3_resize");
                return "";
            }
        }

        private string __main_settingsbrowse_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingsbrowse_click");
                return "";
            }
        }
    }
}
