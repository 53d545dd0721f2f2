/*
 * Holds the program's run-time state and plumbing: handler and control tables, the invariant
 * culture that numbers are formatted and parsed with, the transparent key colour, and the
 * string-typed variables and controls the handlers share. Main builds the instance, calls
 * initialize and then __main_app_start, and enters the message loop only when a main form is
 * showing. Raise dispatches named events from the control wrappers to the delegates registered for
 * them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using dzHW;
using dzImage;
using ImageEdit;

namespace Dbasic
{
    /// <summary>
    /// The handler shapes Raise can call: none, one or two string arguments, matching what the
    /// control wrappers pass.
    /// </summary>
    public delegate string del0();
    public delegate string del1(string a);
    public delegate string del2(string a, string b);

    // The run-time members that the compiled handlers use.
    public partial class b4p
    {
        /// <summary>
        /// htSubs maps event names to handler delegates, and htControls maps control names to
        /// controls, as AddToObject reads it.
        /// </summary>
        public readonly Hashtable htSubs = new Hashtable(), htControls = new Hashtable(), htStreams = new Hashtable();
        /// <summary>
        /// The invariant culture keeps numbers stored as strings, such as "0.3", independent of the
        /// device's locale.
        /// </summary>
        public readonly CultureInfo cul = CultureInfo.InvariantCulture;
        public string b4pdir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
        public readonly string cPPC = "false";
        /// <summary>
        /// Pure magenta marks transparent pixels in every form's foreground.
        /// </summary>
        public readonly Color transColor = Color.FromArgb(255, 0, 255);
        public readonly InputPanel inputPanel = new InputPanel();
        public readonly COther Other;
        /// <summary>
        /// Set by the first CEnhancedForm.show. It is the only form whose closing is not cancelled.
        /// </summary>
        public Form mainForm;
        public Exception lastError;
        public string[] localVars;
        public int err__main_getsettings;

        public string[] var__main_args;
        public object var__main_settings, var__main_filtermatrix, var__main_imagesize;
        /// <summary>
        /// Flags are held as the strings "true" and "false" and tested with LCompareEqual.
        /// </summary>
        public string var__main_appname = "", var__main_appversion = "", var__main_cfg = "", var__main_lastimage = "", var__main_imglastwidth = "", var__main_imglastheight = "",
            var__main_closethroughcancel = "", var__main_form2active = "", var__main_treeviewactive = "", var__main_editboxactive = "", var__main_editboxready = "",
            var__main_editx1 = "", var__main_edity1 = "", var__main_editx2 = "", var__main_edity2 = "", var__main_editpreviewx = "", var__main_editpreviewy = "", var__main_editpreviewreduce = "";

        public ArrayList __main_imagelist1, __main_imagelist3, __main_viewimagelist;
        public ImageLibrary __main_img;
        public ImageEditor __main_imgedit;
        public Hardware __main_dz;
        public CFormResize flib, flibform2, flibform3, flibedit, flibabout, flibtreeholder;
        public EnhancedControls.CEnhancedButton __main_viewbrowse, __main_resizecancel, __main_resizeok, __main_settingsbrowse, __main_helpclose, __main_showhelpfilename, __main_showhelptimed, __main_showhelprepeat, __main_showhelpapp, __main_commandhelpbutton;
        public EnhancedControls.CEnhancedCheckBox __main_settingsrepeat;
        public EnhancedControls.CEnhancedCombo __main_settingsformat;
        public EnhancedControls.CEnhancedForm __main_treeholder, __main_about, __main_form2, __main_edit, __main_form3, __main_form1;
        public EnhancedControls.CEnhancedImage __main_viewimage;
        public EnhancedControls.CEnhancedLabel __main_label15, __main_label14, __main_viewlabel, __main_label23, __main_label22, __main_label21, __main_label20, __main_label19, __main_label17, __main_label11, __main_label10, __main_label8, __main_label7, __main_label6, __main_label5, __main_label4, __main_label3, __main_commandhelplabel, __main_previewinfo;
        public EnhancedControls.CEnhancedListBox __main_viewlistbox, __main_applist;
        public EnhancedControls.CEnhancedMenu __main_treeviewok, __main_treeviewcancel, __main_closeabout, __main_viewok, __main_viewclose, __main_editfile, __main_selection, __main_obscureblur, __main_obscurerainbow, __main_obscurerandom, __main_menu32, __main_emboss, __main_crop, __main_image, __main_editcaption, __main_imageresize, __main_rotate, __main_brighter, __main_darker, __main_editundo, __main_editsave, __main_closeedit, __main_settingsok, __main_settingscancel, __main_shoot, __main_settings, __main_shootsettings, __main_viewer, __main_showedit, __main_menuline2, __main_showcommandhelp, __main_showabout, __main_menuline1, __main_close;
        public EnhancedControls.CEnhancedNumUpDown __main_num5, __main_num4, __main_settingsrepeattotal, __main_settingsrepeattime, __main_settingstime;
        public EnhancedControls.CEnhancedPanel __main_resizepanel, __main_helppanel, __main_panel1, __main_commandhelppanel;
        public EnhancedControls.CEnhancedRadioBtn __main_typetimed, __main_typeapp, __main_typescreen;
        public EnhancedControls.CEnhancedTextBox __main_textbox8, __main_viewfolder, __main_textbox11, __main_caption, __main_settingsfilename, __main_helplabel, __main_settingsfolder, __main_commandhelptextbox;

        public b4p()
        {
            this.Other = new COther(this);
        }

        [STAThread]
        public static void Main(string[] args)
        {
            b4p app = new b4p();
            app.var__main_args = args;
            app.initialize();
            app.__main_app_start();
            // If the start code shows no form, or hides it again, Main returns and the program
            // ends without a message loop.
            if (app.mainForm != null && app.mainForm.Visible)
            {
                Application.Run(app.mainForm);
            }
        }

        // Runs the handler registered under sub, if there is one.
        public void Raise(string sub, params string[] args)
        {
            // A name with no registered handler is ignored. DynamicInvoke needs the argument count
            // to match the delegate's, and it wraps a handler's exception in
            // TargetInvocationException.
            Delegate handler = this.htSubs[sub] as Delegate;
            if (handler != null)
            {
                handler.DynamicInvoke(args);
            }
        }

        public void CloseProgram()
        {
            // Exit ends the process at once, without closing the forms.
            Environment.Exit(0);
        }

        public void ShowError(Exception ex, string sub)
        {
            // The exception is kept in lastError after the message box closes.
            this.lastError = ex;
            MessageBox.Show("Error in " + sub + ":\r\n" + ex.Message, this.var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        // Case-blind string test, as booleans are stored "true" or "True".
        public bool LCompareEqual(string a, string b)
        {
            // With ignoreCase set, "TRUE" and "true" compare equal.
            return string.Compare(a, b, true, this.cul) == 0;
        }

        public bool RCompareEqual(string a, string b)
        {
            // Exact, case-sensitive equality, unlike LCompareEqual.
            return a == b;
        }
    }

    public class COther
    {
        private readonly b4p owner;
        public COther(b4p owner) { this.owner = owner; }

        // Loads an image file, a path relative to the program's folder, without keeping the file open.
        public Bitmap GetBitmapFromString(string path)
        {
            // Path.Combine returns a rooted path unchanged, so absolute paths work as well. The
            // whole file is read and closed before decoding.
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(Path.Combine(this.owner.b4pdir, path))))
            using (Bitmap file = new Bitmap(data))
            {
                // A Bitmap made from a stream needs the stream for its whole life, so an
                // independent copy is returned before both are disposed.
                return new Bitmap(file);
            }
        }
    }

    public interface IStream
    {
        void Close();
    }

    /// <summary>
    /// StreamReader's own Close satisfies IStream, so readers can be closed through that interface.
    /// </summary>
    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
    }
}
