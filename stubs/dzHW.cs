// Stand-in for the dzHW library of the device, whose window calls reach the device's window
// manager: here the windows are the program's own open forms, found by their titles.
using System;
using System.Linq;
using System.Windows.Forms;

namespace dzHW
{
    public class Hardware
    {
        private static Form Find(string title)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == title)
                {
                    return form;
                }
            }
            return null;
        }

        public IntPtr GetWindowHandle(string className, string title)
        {
            Form form = Find(title);
            return form == null ? IntPtr.Zero : form.Handle;
        }

        // Any command but 0 (hide) shows the window.
        public void ShowWindow(int handle, int command)
        {
            Control form = Control.FromHandle(new IntPtr(handle));
            if (form != null)
            {
                form.Visible = command != 0;
            }
        }

        // The titles of the open windows that are shown.
        public string[] GetWindowTitles()
        {
            return Application.OpenForms.Cast<Form>().Where(form => form.Visible).Select(form => form.Text).ToArray();
        }

        public void BringWindowToFront(string title)
        {
            Form form = Find(title);
            if (form != null)
            {
                form.BringToFront();
                form.Activate();
            }
        }
    }
}
