using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_shoot_click()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_shoot_click");
                return "";
            }
        }

        private string __main_docapture(string var__main_file, string var__main_format)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_docapture");
                return "";
            }
        }
    }
}
