/*
 * Builds the program's whole user interface in one pass and fills the two lookup tables the rest
 * of the class works through. It first loads htSubs with string keys mapped to delegates over
 * handler methods. It then creates six forms in turn (treeholder, about, form2, edit, form3,
 * form1), each followed by its child controls and menus. Each control gets its layout, text,
 * colors and font, is wired with AddEvents where the code calls it, and is stored in htControls
 * under a key equal to its name property. Plain controls join a parent's Controls collection,
 * while menus name their parent by key through AddToObject, so a parent is always created and
 * registered before a child names it.
 */
using System;
using System.Collections;
using System.Timers;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using dzImage;
using ImageEdit;
using dzHW;
namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// 初始化
        /// </summary>
        private void initialize()
        {
            // Each of the 82 entries that follow maps a string key to a delegate over the method
            // with exactly the same name, so a handler can be found by text rather than by a
            // direct call. The delegate type has to fit the method's parameter list, and the
            // compiler rejects any pairing that doesn't. Changing a handler's parameters therefore
            // also means changing which of del0, del1 or del2 wraps it here. All the keys in this
            // block are distinct, and any new key has to be distinct as well.
            htSubs.Add("__main_obscureblur_click", new del0(__main_obscureblur_click));
            htSubs.Add("__main_showcommandhelp_click", new del0(__main_showcommandhelp_click));
            // The edit form's three mouse handlers (mouseup here, mousedown and mousemove further
            // down), the two selectionchanged handlers and docapture are the only entries wrapped
            // in del2. That means all six share a single delegate signature. A new handler of the
            // same kind should use del2 so it matches them.
            htSubs.Add("__main_edit_mouseup", new del2(__main_edit_mouseup));
            htSubs.Add("__main_form2_show", new del0(__main_form2_show));
            htSubs.Add("__main_treeholder_close", new del0(__main_treeholder_close));
            htSubs.Add("__main_shootsettings_click", new del0(__main_shootsettings_click));
            // Most keys follow the pattern of a control's htControls key plus an event suffix such
            // as _click, _show, _close or _resize. For example, the menu registered below as
            // "__main_close" pairs with the key "__main_close_click" here.
            htSubs.Add("__main_close_click", new del0(__main_close_click));
            htSubs.Add("__main_savesettings", new del0(__main_savesettings));
            htSubs.Add("__main_changetovga", new del0(__main_changetovga));
            htSubs.Add("__main_flibform3_resize", new del0(__main_flibform3_resize));
            htSubs.Add("__main_imageresize_click", new del0(__main_imageresize_click));
            htSubs.Add("__main_helpclose_click", new del0(__main_helpclose_click));
            htSubs.Add("__main_treeviewok_click", new del0(__main_treeviewok_click));
            htSubs.Add("__main_restoreselection", new del0(__main_restoreselection));
            htSubs.Add("__main_shoot_click", new del0(__main_shoot_click));
            htSubs.Add("__main_settingsbrowse_click", new del0(__main_settingsbrowse_click));
            // docapture is wrapped in del2 even though its key names no control built below. It
            // therefore shares the two-parameter shape of the mouse and selectionchanged handlers
            // rather than the parameterless shape of the click handlers.
            htSubs.Add("__main_docapture", new del2(__main_docapture));
            htSubs.Add("__main_showhelpfilename_click", new del0(__main_showhelpfilename_click));
            // The del1 delegate wraps only five methods: st_addfolders, st_addfolderpath,
            // st_firstcall, st_loadfoldertree and obscurefilter. Any other handler given del1 must
            // take the same parameters as these.
            htSubs.Add("__main_st_addfolders", new del1(__main_st_addfolders));
            htSubs.Add("__main_obscurerainbow_click", new del0(__main_obscurerainbow_click));
            // Entries such as app_start, getsettings, savesettings, dopreview and listapps carry
            // no suffix of any control created below. They are reachable only through their key in
            // this table, not as events of a control built in this method.
            htSubs.Add("__main_app_start", new del0(__main_app_start));
            htSubs.Add("__main_dopreview", new del0(__main_dopreview));
            htSubs.Add("__main_showhelpapp_click", new del0(__main_showhelpapp_click));
            htSubs.Add("__main_typeapp_click", new del0(__main_typeapp_click));
            htSubs.Add("__main_edit_show", new del0(__main_edit_show));
            htSubs.Add("__main_closeabout_click", new del0(__main_closeabout_click));
            htSubs.Add("__main_editsave_click", new del0(__main_editsave_click));
            htSubs.Add("__main_form2_close", new del0(__main_form2_close));
            htSubs.Add("__main_getsettings", new del0(__main_getsettings));
            htSubs.Add("__main_handlecommandline", new del0(__main_handlecommandline));
            htSubs.Add("__main_applist_selectionchanged", new del2(__main_applist_selectionchanged));
            htSubs.Add("__main_returnfilename", new del0(__main_returnfilename));
            htSubs.Add("__main_crop_click", new del0(__main_crop_click));
            htSubs.Add("__main_treeholder_show", new del0(__main_treeholder_show));
            htSubs.Add("__main_emboss_click", new del0(__main_emboss_click));
            htSubs.Add("__main_about_show", new del0(__main_about_show));
            htSubs.Add("__main_form3_close", new del0(__main_form3_close));
            htSubs.Add("__main_st_addfolderpath", new del1(__main_st_addfolderpath));
            htSubs.Add("__main_edit_close", new del0(__main_edit_close));
            htSubs.Add("__main_flibtreeholder_resize", new del0(__main_flibtreeholder_resize));
            htSubs.Add("__main_about_close", new del0(__main_about_close));
            htSubs.Add("__main_st_firstcall", new del1(__main_st_firstcall));
            htSubs.Add("__main_num5_valuechanged", new del0(__main_num5_valuechanged));
            htSubs.Add("__main_viewok_click", new del0(__main_viewok_click));
            htSubs.Add("__main_flibabout_resize", new del0(__main_flibabout_resize));
            htSubs.Add("__main_editcaption_click", new del0(__main_editcaption_click));
            htSubs.Add("__main_closeedit_click", new del0(__main_closeedit_click));
            htSubs.Add("__main_resizeok_click", new del0(__main_resizeok_click));
            htSubs.Add("__main_num4_valuechanged", new del0(__main_num4_valuechanged));
            htSubs.Add("__main_showedit_click", new del0(__main_showedit_click));
            htSubs.Add("__main_editundo_click", new del0(__main_editundo_click));
            // obscure and obscurefilter are registered under separate delegate types, del0 and
            // del1. Their keys therefore cannot be swapped without also changing the wrapped
            // method's parameters.
            htSubs.Add("__main_obscure", new del0(__main_obscure));
            htSubs.Add("__main_treeviewcancel_click", new del0(__main_treeviewcancel_click));
            htSubs.Add("__main_obscurefilter", new del1(__main_obscurefilter));
            htSubs.Add("__main_settingscancel_click", new del0(__main_settingscancel_click));
            htSubs.Add("__main_edit_mousedown", new del2(__main_edit_mousedown));
            htSubs.Add("__main_typescreen_click", new del0(__main_typescreen_click));
            htSubs.Add("__main_st_getselectedpath", new del0(__main_st_getselectedpath));
            htSubs.Add("__main_showhelptimed_click", new del0(__main_showhelptimed_click));
            htSubs.Add("__main_rotate_click", new del0(__main_rotate_click));
            htSubs.Add("__main_obscurerandom_click", new del0(__main_obscurerandom_click));
            htSubs.Add("__main_doeditpreview", new del0(__main_doeditpreview));
            htSubs.Add("__main_st_loadfoldertree", new del1(__main_st_loadfoldertree));
            htSubs.Add("__main_settingsok_click", new del0(__main_settingsok_click));
            htSubs.Add("__main_commandhelpbutton_click", new del0(__main_commandhelpbutton_click));
            htSubs.Add("__main_showhelprepeat_click", new del0(__main_showhelprepeat_click));
            htSubs.Add("__main_resizecancel_click", new del0(__main_resizecancel_click));
            // st_tv_afterselect is wrapped in del0, unlike the two selectionchanged handlers,
            // which use del2. A handler's name suffix does not fix its delegate type; the method's
            // own signature does.
            htSubs.Add("__main_st_tv_afterselect", new del0(__main_st_tv_afterselect));
            htSubs.Add("__main_listapps", new del0(__main_listapps));
            htSubs.Add("__main_darker_click", new del0(__main_darker_click));
            htSubs.Add("__main_flibform2_resize", new del0(__main_flibform2_resize));
            htSubs.Add("__main_flibedit_resize", new del0(__main_flibedit_resize));
            htSubs.Add("__main_edit_mousemove", new del2(__main_edit_mousemove));
            htSubs.Add("__main_viewer_click", new del0(__main_viewer_click));
            htSubs.Add("__main_brighter_click", new del0(__main_brighter_click));
            htSubs.Add("__main_form3_show", new del0(__main_form3_show));
            htSubs.Add("__main_viewlistbox_selectionchanged", new del2(__main_viewlistbox_selectionchanged));
            htSubs.Add("__main_viewclose_click", new del0(__main_viewclose_click));
            htSubs.Add("__main_typetimed_click", new del0(__main_typetimed_click));
            htSubs.Add("__main_showabout_click", new del0(__main_showabout_click));
            htSubs.Add("__main_flib_resize", new del0(__main_flib_resize));
            // This is the last handler entry. The rest of the method only creates controls, and
            // none of the control blocks below adds anything to htSubs.
            htSubs.Add("__main_viewbrowse_click", new del0(__main_viewbrowse_click));


            // Each form is created ahead of the controls and menus that belong to it, because
            // those children either reference the form's field in Controls.Add or name its key in
            // AddToObject. FromArgb(-1) packs to 0xFFFFFFFF, meaning alpha, red, green and blue
            // are all 255, which is opaque white.
            __main_treeholder = new EnhancedControls.CEnhancedForm(this);
            __main_treeholder.name = "__main_treeholder";
            __main_treeholder.Text = "";
            __main_treeholder.BackColor = Color.FromArgb(-1);
            // This paints the form's graphics surface in its own back color from the origin across
            // Width by Height. Because the fill uses the color set one line earlier, a later
            // change to BackColor would not repaint this surface by itself.
            __main_treeholder.graphics.FillRectangle(new SolidBrush(__main_treeholder.BackColor), 0, 0, __main_treeholder.Width, __main_treeholder.Height);
            // Forms call AddEvents after their appearance is set and before they are stored in
            // htControls. Every form in this method follows that same order.
            __main_treeholder.AddEvents();
            // The key passed here equals the name assigned two lines above, and every block in
            // this method repeats that pairing. A control renamed in one place must be renamed in
            // both, and in any htSubs key that is built from it.
            htControls.Add("__main_treeholder", __main_treeholder);
            
            // Menus get no position or size. They are placed only by AddToObject, which takes the
            // parent's key as a string. Here the key is "__main_treeholder", which was registered
            // just above, so the parent key already exists in htControls when the menu names it.
            __main_treeviewok = new EnhancedControls.CEnhancedMenu(this);
            __main_treeviewok.name = "__main_treeviewok";
            __main_treeviewok.Text = "确定";
            __main_treeviewok.Enabled = true;
            __main_treeviewok.Checked = false;
            __main_treeviewok.AddToObject("__main_treeholder");
            __main_treeviewok.AddEvents();
            htControls.Add("__main_treeviewok", __main_treeviewok);
            
            // The cancel menu attaches to the same form as the OK menu. Their click handlers are
            // registered above as __main_treeviewok_click and __main_treeviewcancel_click,
            // matching each key plus "_click".
            __main_treeviewcancel = new EnhancedControls.CEnhancedMenu(this);
            __main_treeviewcancel.name = "__main_treeviewcancel";
            __main_treeviewcancel.Text = "返回    ";
            __main_treeviewcancel.Enabled = true;
            __main_treeviewcancel.Checked = false;
            __main_treeviewcancel.AddToObject("__main_treeholder");
            __main_treeviewcancel.AddEvents();
            htControls.Add("__main_treeviewcancel", __main_treeviewcancel);
            
            // The about form has no click handler of its own. It is paired in htSubs with
            // __main_about_show and __main_about_close, plus a resize handler under the flibabout
            // key.
            __main_about = new EnhancedControls.CEnhancedForm(this);
            __main_about.name = "__main_about";
            __main_about.Text = "关于   ";
            __main_about.BackColor = Color.FromArgb(-1);
            __main_about.graphics.FillRectangle(new SolidBrush(__main_about.BackColor), 0, 0, __main_about.Width, __main_about.Height);
            __main_about.AddEvents();
            htControls.Add("__main_about", __main_about);
            
            // The multiline text box spans 210 by 125 from (15, 35), so it covers x 15 to 225 and
            // y 35 to 160 on the about form. It sits below the two header labels that are added
            // next.
            __main_textbox8 = new EnhancedControls.CEnhancedTextBox(this);
            __main_textbox8.name = "__main_textbox8";
            __main_textbox8.Left = 15;
            __main_textbox8.Top = 35;
            __main_textbox8.Width = 210;
            __main_textbox8.Height = 125;
            __main_textbox8.Text = "TextBox8";
            __main_textbox8.BackColor = Color.FromArgb(-1);
            __main_textbox8.ForeColor = Color.FromArgb(-16777216);
            __main_textbox8.Enabled = true;
            __main_textbox8.Visible = true;
            // A new Font is built from the control's current font name and style, so only the size
            // changes. For example, a 9-point bold font of some face becomes 8-point bold in the
            // same face. The same pattern appears on every control in this method that sets a
            // font.
            __main_textbox8.Font = new Font(__main_textbox8.Font.Name, 8f, __main_textbox8.Font.Style);
            __main_textbox8.multiline = true;
            __main_textbox8.AddEvents();
            __main_about.Controls.Add(__main_textbox8);
            htControls.Add("__main_textbox8", __main_textbox8);
            
            // Labels never call AddEvents anywhere in this method, so no event wiring is added for
            // them here. Each label is still registered in htControls and can be found by its key.
            __main_label15 = new EnhancedControls.CEnhancedLabel(this);
            __main_label15.name = "__main_label15";
            __main_label15.Left = 115;
            __main_label15.Top = 15;
            __main_label15.Width = 165;
            __main_label15.Height = 25;
            __main_label15.Text = "© 2008 Sam Ashford";
            __main_label15.BackColor = Color.FromArgb(-1);
            __main_label15.ForeColor = Color.FromArgb(-16777216);
            __main_label15.Enabled = true;
            __main_label15.Visible = true;
            __main_label15.Font = new Font(__main_label15.Font.Name, 8f, __main_label15.Font.Style);
            __main_about.Controls.Add(__main_label15);
            htControls.Add("__main_label15", __main_label15);
            
            // The 14-point size is the largest font set in this method. This header label occupies
            // x 15 to 115 at top 10, which ends where the label beside it starts at x 115.
            __main_label14 = new EnhancedControls.CEnhancedLabel(this);
            __main_label14.name = "__main_label14";
            __main_label14.Left = 15;
            __main_label14.Top = 10;
            __main_label14.Width = 100;
            __main_label14.Height = 25;
            __main_label14.Text = "Capsure";
            __main_label14.BackColor = Color.FromArgb(-1);
            __main_label14.ForeColor = Color.FromArgb(-16777216);
            __main_label14.Enabled = true;
            __main_label14.Visible = true;
            __main_label14.Font = new Font(__main_label14.Font.Name, 14f, __main_label14.Font.Style);
            __main_about.Controls.Add(__main_label14);
            htControls.Add("__main_label14", __main_label14);
            
            // Closing the about form goes through the key __main_closeabout_click in htSubs. A
            // menu's name and its handler key have to stay consistent for that lookup to work.
            __main_closeabout = new EnhancedControls.CEnhancedMenu(this);
            __main_closeabout.name = "__main_closeabout";
            __main_closeabout.Text = "关闭   ";
            __main_closeabout.Enabled = true;
            __main_closeabout.Checked = false;
            // The parent string must match the about form's key exactly.
            __main_closeabout.AddToObject("__main_about");
            __main_closeabout.AddEvents();
            htControls.Add("__main_closeabout", __main_closeabout);
            
            // form2 holds a folder text box with a "..." button, a list box, a stretched image, a
            // label and two menus. Its show and close handlers are registered above under
            // __main_form2_show and __main_form2_close.
            __main_form2 = new EnhancedControls.CEnhancedForm(this);
            __main_form2.name = "__main_form2";
            __main_form2.Text = "Form2";
            __main_form2.BackColor = Color.FromArgb(-1);
            __main_form2.graphics.FillRectangle(new SolidBrush(__main_form2.BackColor), 0, 0, __main_form2.Width, __main_form2.Height);
            __main_form2.AddEvents();
            htControls.Add("__main_form2", __main_form2);
            
            // The label's box runs from x 105 to 180 and y 100 to 155. That lies entirely inside
            // the image control added below, which spans x 105 to 225 and y 35 to 195, so the two
            // occupy the same screen area.
            __main_viewlabel = new EnhancedControls.CEnhancedLabel(this);
            __main_viewlabel.name = "__main_viewlabel";
            __main_viewlabel.Left = 105;
            __main_viewlabel.Top = 100;
            __main_viewlabel.Width = 75;
            __main_viewlabel.Height = 55;
            __main_viewlabel.Text = "Label";
            __main_viewlabel.BackColor = Color.FromArgb(-1);
            __main_viewlabel.ForeColor = Color.FromArgb(-16777216);
            __main_viewlabel.Enabled = true;
            __main_viewlabel.Visible = true;
            __main_viewlabel.Font = new Font(__main_viewlabel.Font.Name, 9f, __main_viewlabel.Font.Style);
            __main_form2.Controls.Add(__main_viewlabel);
            htControls.Add("__main_viewlabel", __main_viewlabel);
            
            // Unlike most controls here, this list box calls AddEvents only after it has been
            // parented and registered in htControls. The application list box and the format combo
            // on form3 follow the same late order.
            __main_viewlistbox = new EnhancedControls.CEnhancedListBox(this);
            __main_viewlistbox.name = "__main_viewlistbox";
            __main_viewlistbox.Left = 5;
            __main_viewlistbox.Top = 35;
            __main_viewlistbox.Width = 95;
            __main_viewlistbox.Height = 225;
            __main_viewlistbox.Text = "";
            __main_viewlistbox.BackColor = Color.FromArgb(-1);
            __main_viewlistbox.ForeColor = Color.FromArgb(-16777216);
            __main_viewlistbox.Enabled = true;
            __main_viewlistbox.Visible = true;
            __main_viewlistbox.Font = new Font(__main_viewlistbox.Font.Name, 8f, __main_viewlistbox.Font.Style);
            __main_form2.Controls.Add(__main_viewlistbox);
            htControls.Add("__main_viewlistbox", __main_viewlistbox);
            __main_viewlistbox.AddEvents();
            
            // The image mode is given as the string "cStretchImage", not as a typed value. A
            // misspelling would compile without complaint, so the value must match whatever
            // MyImageMode accepts.
            __main_viewimage = new EnhancedControls.CEnhancedImage(this);
            __main_viewimage.name = "__main_viewimage";
            __main_viewimage.Left = 105;
            __main_viewimage.Top = 35;
            __main_viewimage.Width = 120;
            __main_viewimage.Height = 160;
            __main_viewimage.BackColor = Color.FromArgb(-1);
            __main_viewimage.Enabled = true;
            __main_viewimage.Visible = true;
            __main_viewimage.MyImageMode = "cStretchImage";
            __main_viewimage.AddEvents();
            __main_form2.Controls.Add(__main_viewimage);
            htControls.Add("__main_viewimage", __main_viewimage);
            
            // An ArrayList is stored in htControls alongside the real controls. This method stores
            // three such lists: viewimagelist, imagelist3 and imagelist1. Any code that walks
            // htControls and casts each value to a control type has to allow for these entries.
            __main_viewimagelist = new ArrayList();
            htControls.Add("__main_viewimagelist", __main_viewimagelist);
            
            // The button spans x 205 to 225 at top 10 and height 20, which places it flush against
            // the right edge of the folder text box below, which spans x 5 to 205 on the same row.
            // FromArgb(-2830136) packs to 0xFFD4D0C8, a light gray shared by the four push buttons
            // that use it.
            __main_viewbrowse = new EnhancedControls.CEnhancedButton(this);
            __main_viewbrowse.name = "__main_viewbrowse";
            __main_viewbrowse.Left = 205;
            __main_viewbrowse.Top = 10;
            __main_viewbrowse.Width = 20;
            __main_viewbrowse.Height = 20;
            __main_viewbrowse.Text = "...";
            __main_viewbrowse.BackColor = Color.FromArgb(-2830136);
            __main_viewbrowse.ForeColor = Color.FromArgb(-16777216);
            __main_viewbrowse.Enabled = true;
            __main_viewbrowse.Visible = true;
            __main_viewbrowse.Font = new Font(__main_viewbrowse.Font.Name, 9f, __main_viewbrowse.Font.Style);
            __main_viewbrowse.AddEvents();
            __main_form2.Controls.Add(__main_viewbrowse);
            htControls.Add("__main_viewbrowse", __main_viewbrowse);
            
            // The folder box starts empty and single-line. Its width of 200 is exactly the gap
            // from x 5 up to the browse button's left edge at 205.
            __main_viewfolder = new EnhancedControls.CEnhancedTextBox(this);
            __main_viewfolder.name = "__main_viewfolder";
            __main_viewfolder.Left = 5;
            __main_viewfolder.Top = 10;
            __main_viewfolder.Width = 200;
            __main_viewfolder.Height = 20;
            __main_viewfolder.Text = "";
            __main_viewfolder.BackColor = Color.FromArgb(-1);
            __main_viewfolder.ForeColor = Color.FromArgb(-16777216);
            __main_viewfolder.Enabled = true;
            __main_viewfolder.Visible = true;
            __main_viewfolder.Font = new Font(__main_viewfolder.Font.Name, 8f, __main_viewfolder.Font.Style);
            __main_viewfolder.multiline = false;
            __main_viewfolder.AddEvents();
            __main_form2.Controls.Add(__main_viewfolder);
            htControls.Add("__main_viewfolder", __main_viewfolder);
            
            // Both form2 menus attach by the key "__main_form2", which was registered before
            // either of them names it. Their click handlers exist in htSubs as __main_viewok_click
            // and __main_viewclose_click.
            __main_viewok = new EnhancedControls.CEnhancedMenu(this);
            __main_viewok.name = "__main_viewok";
            __main_viewok.Text = "确定";
            __main_viewok.Enabled = true;
            __main_viewok.Checked = false;
            __main_viewok.AddToObject("__main_form2");
            __main_viewok.AddEvents();
            htControls.Add("__main_viewok", __main_viewok);
            
            __main_viewclose = new EnhancedControls.CEnhancedMenu(this);
            __main_viewclose.name = "__main_viewclose";
            __main_viewclose.Text = "关闭   ";
            __main_viewclose.Enabled = true;
            __main_viewclose.Checked = false;
            __main_viewclose.AddToObject("__main_form2");
            __main_viewclose.AddEvents();
            htControls.Add("__main_viewclose", __main_viewclose);
            
            // The edit form hosts the hidden resize panel, a hidden one-pixel text box, the
            // caption text box and the deepest menu tree in this method. Its mouse handlers are
            // the del2 entries registered above.
            __main_edit = new EnhancedControls.CEnhancedForm(this);
            __main_edit.name = "__main_edit";
            __main_edit.Text = "Form6";
            __main_edit.BackColor = Color.FromArgb(-1);
            __main_edit.graphics.FillRectangle(new SolidBrush(__main_edit.BackColor), 0, 0, __main_edit.Width, __main_edit.Height);
            __main_edit.AddEvents();
            htControls.Add("__main_edit", __main_edit);
            
            // The panel starts hidden and spans the full 240 width from y 110 to 265 on the edit
            // form. Its child buttons, labels and numeric boxes are each marked Visible = true, so
            // the panel's own Visible flag alone decides whether the group shows.
            __main_resizepanel = new EnhancedControls.CEnhancedPanel(this);
            __main_resizepanel.name = "__main_resizepanel";
            __main_resizepanel.Left = 0;
            __main_resizepanel.Top = 110;
            __main_resizepanel.Width = 240;
            __main_resizepanel.Height = 155;
            __main_resizepanel.BackColor = Color.FromArgb(-1);
            __main_resizepanel.Enabled = true;
            __main_resizepanel.Visible = false;
            __main_resizepanel.AddEvents();
            __main_edit.Controls.Add(__main_resizepanel);
            htControls.Add("__main_resizepanel", __main_resizepanel);
            
            // Coordinates of panel children are relative to the panel. The cancel button spans x
            // 125 to 200 at top 130, and the OK button added next spans x 10 to 85 on the same
            // row. Both end at y 153, inside the panel's 155-pixel height.
            __main_resizecancel = new EnhancedControls.CEnhancedButton(this);
            __main_resizecancel.name = "__main_resizecancel";
            __main_resizecancel.Left = 125;
            __main_resizecancel.Top = 130;
            __main_resizecancel.Width = 75;
            __main_resizecancel.Height = 23;
            __main_resizecancel.Text = "返回    ";
            __main_resizecancel.BackColor = Color.FromArgb(-2830136);
            __main_resizecancel.ForeColor = Color.FromArgb(-16777216);
            __main_resizecancel.Enabled = true;
            __main_resizecancel.Visible = true;
            __main_resizecancel.Font = new Font(__main_resizecancel.Font.Name, 9f, __main_resizecancel.Font.Style);
            __main_resizecancel.AddEvents();
            __main_resizepanel.Controls.Add(__main_resizecancel);
            htControls.Add("__main_resizecancel", __main_resizecancel);
            
            // The OK button uses the same 75 by 23 size and gray as the cancel button. Its click
            // handler is registered as __main_resizeok_click.
            __main_resizeok = new EnhancedControls.CEnhancedButton(this);
            __main_resizeok.name = "__main_resizeok";
            __main_resizeok.Left = 10;
            __main_resizeok.Top = 130;
            __main_resizeok.Width = 75;
            __main_resizeok.Height = 23;
            __main_resizeok.Text = "确定";
            __main_resizeok.BackColor = Color.FromArgb(-2830136);
            __main_resizeok.ForeColor = Color.FromArgb(-16777216);
            __main_resizeok.Enabled = true;
            __main_resizeok.Visible = true;
            __main_resizeok.Font = new Font(__main_resizeok.Font.Name, 9f, __main_resizeok.Font.Style);
            __main_resizeok.AddEvents();
            __main_resizepanel.Controls.Add(__main_resizeok);
            htControls.Add("__main_resizeok", __main_resizeok);
            
            // Two labels in this panel, at tops 55 and 100, start with the same placeholder text.
            // Nothing in this method changes either label's text after it is set here.
            __main_label23 = new EnhancedControls.CEnhancedLabel(this);
            __main_label23.name = "__main_label23";
            __main_label23.Left = 0;
            __main_label23.Top = 100;
            __main_label23.Width = 230;
            __main_label23.Height = 20;
            __main_label23.Text = "约. x kb     ";
            __main_label23.BackColor = Color.FromArgb(-1);
            __main_label23.ForeColor = Color.FromArgb(-16777216);
            __main_label23.Enabled = true;
            __main_label23.Visible = true;
            __main_label23.Font = new Font(__main_label23.Font.Name, 9f, __main_label23.Font.Style);
            __main_resizepanel.Controls.Add(__main_label23);
            htControls.Add("__main_label23", __main_label23);
            
            // The single "x" label spans x 105 to 125 at top 75. That places it between the two
            // numeric boxes, which span x 45 to 105 and x 140 to 200 on the same row.
            __main_label22 = new EnhancedControls.CEnhancedLabel(this);
            __main_label22.name = "__main_label22";
            __main_label22.Left = 105;
            __main_label22.Top = 75;
            __main_label22.Width = 20;
            __main_label22.Height = 20;
            __main_label22.Text = "x";
            __main_label22.BackColor = Color.FromArgb(-1);
            __main_label22.ForeColor = Color.FromArgb(-16777216);
            __main_label22.Enabled = true;
            __main_label22.Visible = true;
            __main_label22.Font = new Font(__main_label22.Font.Name, 9f, __main_label22.Font.Style);
            __main_resizepanel.Controls.Add(__main_label22);
            htControls.Add("__main_label22", __main_label22);
            
            // The numeric box gets a Maximum of 100 and no Minimum in this method, and no Height
            // is set for any numeric box here. Value is assigned before AddEvents, so whatever
            // wiring that call adds is not yet in place when the initial value is set.
            __main_num5 = new EnhancedControls.CEnhancedNumUpDown(this);
            __main_num5.name = "__main_num5";
            __main_num5.Left = 140;
            __main_num5.Top = 75;
            __main_num5.Width = 60;
            __main_num5.Maximum = 100m;
            __main_num5.Value = 0m;
            __main_num5.BackColor = Color.FromArgb(-1);
            __main_num5.Enabled = true;
            __main_num5.Visible = true;
            __main_num5.AddEvents();
            __main_resizepanel.Controls.Add(__main_num5);
            htControls.Add("__main_num5", __main_num5);
            
            // Both numeric boxes in the resize panel have a valuechanged handler in htSubs, as
            // __main_num4_valuechanged and __main_num5_valuechanged. A change to either box's key
            // has to be mirrored there.
            __main_num4 = new EnhancedControls.CEnhancedNumUpDown(this);
            __main_num4.name = "__main_num4";
            __main_num4.Left = 45;
            __main_num4.Top = 75;
            __main_num4.Width = 60;
            __main_num4.Maximum = 100m;
            __main_num4.Value = 0m;
            __main_num4.BackColor = Color.FromArgb(-1);
            __main_num4.Enabled = true;
            __main_num4.Visible = true;
            __main_num4.AddEvents();
            __main_resizepanel.Controls.Add(__main_num4);
            htControls.Add("__main_num4", __main_num4);
            
            // The 50-pixel label ends at x 50, while the numeric box beside it starts at x 45. The
            // two therefore share a 5-pixel strip on row 75.
            __main_label21 = new EnhancedControls.CEnhancedLabel(this);
            __main_label21.name = "__main_label21";
            __main_label21.Left = 0;
            __main_label21.Top = 75;
            __main_label21.Width = 50;
            __main_label21.Height = 20;
            __main_label21.Text = "新尺寸: ";
            __main_label21.BackColor = Color.FromArgb(-1);
            __main_label21.ForeColor = Color.FromArgb(-16777216);
            __main_label21.Enabled = true;
            __main_label21.Visible = true;
            __main_label21.Font = new Font(__main_label21.Font.Name, 9f, __main_label21.Font.Style);
            __main_resizepanel.Controls.Add(__main_label21);
            htControls.Add("__main_label21", __main_label21);
            
            // The panel's labels stack downward at tops 10, 35, 55, 75 and 100. Each has a height
            // of 20, so each row ends where the next one begins, apart from the step from 10 to
            // 35.
            __main_label20 = new EnhancedControls.CEnhancedLabel(this);
            __main_label20.name = "__main_label20";
            __main_label20.Left = 0;
            __main_label20.Top = 55;
            __main_label20.Width = 230;
            __main_label20.Height = 20;
            __main_label20.Text = "约. x kb     ";
            __main_label20.BackColor = Color.FromArgb(-1);
            __main_label20.ForeColor = Color.FromArgb(-16777216);
            __main_label20.Enabled = true;
            __main_label20.Visible = true;
            __main_label20.Font = new Font(__main_label20.Font.Name, 9f, __main_label20.Font.Style);
            __main_resizepanel.Controls.Add(__main_label20);
            htControls.Add("__main_label20", __main_label20);
            
            // This 230-pixel label spans nearly the full panel width, like the others at tops 55
            // and 100. Each is long enough to hold a full line of text.
            __main_label19 = new EnhancedControls.CEnhancedLabel(this);
            __main_label19.name = "__main_label19";
            __main_label19.Left = 0;
            __main_label19.Top = 35;
            __main_label19.Width = 230;
            __main_label19.Height = 20;
            __main_label19.Text = "Current: ";
            __main_label19.BackColor = Color.FromArgb(-1);
            __main_label19.ForeColor = Color.FromArgb(-16777216);
            __main_label19.Enabled = true;
            __main_label19.Visible = true;
            __main_label19.Font = new Font(__main_label19.Font.Name, 9f, __main_label19.Font.Style);
            __main_resizepanel.Controls.Add(__main_label19);
            htControls.Add("__main_label19", __main_label19);
            
            // FromArgb(-16776961) packs to 0xFF0000FF, opaque blue, and the text color -1 is
            // opaque white. The same blue-and-white pairing marks the help panel headers on form3
            // and form1.
            __main_label17 = new EnhancedControls.CEnhancedLabel(this);
            __main_label17.name = "__main_label17";
            __main_label17.Left = 0;
            __main_label17.Top = 10;
            __main_label17.Width = 235;
            __main_label17.Height = 20;
            __main_label17.Text = " 调整图像大小              ";
            __main_label17.BackColor = Color.FromArgb(-16776961);
            __main_label17.ForeColor = Color.FromArgb(-1);
            __main_label17.Enabled = true;
            __main_label17.Visible = true;
            __main_label17.Font = new Font(__main_label17.Font.Name, 9f, __main_label17.Font.Style);
            __main_resizepanel.Controls.Add(__main_label17);
            htControls.Add("__main_label17", __main_label17);
            
            // The text box is hidden, 1 pixel wide, set in a 1-point font and placed at the edit
            // form's origin. It is added to the edit form directly, not to the resize panel.
            __main_textbox11 = new EnhancedControls.CEnhancedTextBox(this);
            __main_textbox11.name = "__main_textbox11";
            __main_textbox11.Left = 0;
            __main_textbox11.Top = 0;
            __main_textbox11.Width = 1;
            __main_textbox11.Height = 15;
            __main_textbox11.Text = "TextBox11";
            __main_textbox11.BackColor = Color.FromArgb(-1);
            __main_textbox11.ForeColor = Color.FromArgb(-16777216);
            __main_textbox11.Enabled = true;
            __main_textbox11.Visible = false;
            __main_textbox11.Font = new Font(__main_textbox11.Font.Name, 1f, __main_textbox11.Font.Style);
            __main_textbox11.multiline = false;
            __main_textbox11.AddEvents();
            __main_edit.Controls.Add(__main_textbox11);
            htControls.Add("__main_textbox11", __main_textbox11);
            
            // The caption box is only 75 pixels wide while its initial text is much longer.
            // Because it is single-line, only the start of that text is visible until it is
            // scrolled or replaced.
            __main_caption = new EnhancedControls.CEnhancedTextBox(this);
            __main_caption.name = "__main_caption";
            __main_caption.Left = 30;
            __main_caption.Top = 10;
            __main_caption.Width = 75;
            __main_caption.Height = 22;
            __main_caption.Text = "添加文字并选择编辑 -> 添加文字                                ";
            __main_caption.BackColor = Color.FromArgb(-1);
            __main_caption.ForeColor = Color.FromArgb(-16777216);
            __main_caption.Enabled = true;
            __main_caption.Visible = true;
            __main_caption.Font = new Font(__main_caption.Font.Name, 9f, __main_caption.Font.Style);
            __main_caption.multiline = false;
            __main_caption.AddEvents();
            __main_edit.Controls.Add(__main_caption);
            htControls.Add("__main_caption", __main_caption);
            
            // This list is the second of three ArrayLists registered in htControls. Like the
            // others, it starts empty.
            __main_imagelist3 = new ArrayList();
            htControls.Add("__main_imagelist3", __main_imagelist3);
            
            // AddToObject accepts either a form's key or a menu's key as the parent. The same call
            // therefore builds both top-level items and nested submenus, as the items below show
            // by naming "__main_editfile".
            __main_editfile = new EnhancedControls.CEnhancedMenu(this);
            __main_editfile.name = "__main_editfile";
            __main_editfile.Text = "Edit";
            __main_editfile.Enabled = true;
            __main_editfile.Checked = false;
            __main_editfile.AddToObject("__main_edit");
            __main_editfile.AddEvents();
            htControls.Add("__main_editfile", __main_editfile);
            
            // The selection submenu gets six children in turn: three obscure items, one dash item,
            // emboss and crop. Each child names "__main_selection" only after this block has
            // registered it.
            __main_selection = new EnhancedControls.CEnhancedMenu(this);
            __main_selection.name = "__main_selection";
            __main_selection.Text = "选取处理     ";
            __main_selection.Enabled = true;
            __main_selection.Checked = false;
            __main_selection.AddToObject("__main_editfile");
            __main_selection.AddEvents();
            htControls.Add("__main_selection", __main_selection);
            
            // Each obscure variant has its own _click key in htSubs. This is separate from the
            // general __main_obscure and __main_obscurefilter entries registered earlier.
            __main_obscureblur = new EnhancedControls.CEnhancedMenu(this);
            __main_obscureblur.name = "__main_obscureblur";
            __main_obscureblur.Text = "虚化: 模糊       ";
            __main_obscureblur.Enabled = true;
            __main_obscureblur.Checked = false;
            __main_obscureblur.AddToObject("__main_selection");
            __main_obscureblur.AddEvents();
            htControls.Add("__main_obscureblur", __main_obscureblur);
            
            __main_obscurerainbow = new EnhancedControls.CEnhancedMenu(this);
            __main_obscurerainbow.name = "__main_obscurerainbow";
            __main_obscurerainbow.Text = "虚化: 色彩          ";
            __main_obscurerainbow.Enabled = true;
            __main_obscurerainbow.Checked = false;
            __main_obscurerainbow.AddToObject("__main_selection");
            __main_obscurerainbow.AddEvents();
            htControls.Add("__main_obscurerainbow", __main_obscurerainbow);
            
            __main_obscurerandom = new EnhancedControls.CEnhancedMenu(this);
            __main_obscurerandom.name = "__main_obscurerandom";
            __main_obscurerandom.Text = "虚化: 随意         ";
            __main_obscurerandom.Enabled = true;
            __main_obscurerandom.Checked = false;
            __main_obscurerandom.AddToObject("__main_selection");
            __main_obscurerandom.AddEvents();
            htControls.Add("__main_obscurerandom", __main_obscurerandom);
            
            // The three menu items captioned with a single dash (this one, menuline2 and
            // menuline1) have no matching _click key in htSubs. They are still wired with
            // AddEvents and registered like any other menu.
            __main_menu32 = new EnhancedControls.CEnhancedMenu(this);
            __main_menu32.name = "__main_menu32";
            __main_menu32.Text = "-";
            __main_menu32.Enabled = true;
            __main_menu32.Checked = false;
            __main_menu32.AddToObject("__main_selection");
            __main_menu32.AddEvents();
            htControls.Add("__main_menu32", __main_menu32);
            
            // Emboss and crop attach to the same selection submenu as the obscure items, and each
            // has a click handler registered above.
            __main_emboss = new EnhancedControls.CEnhancedMenu(this);
            __main_emboss.name = "__main_emboss";
            __main_emboss.Text = "浮雕    ";
            __main_emboss.Enabled = true;
            __main_emboss.Checked = false;
            __main_emboss.AddToObject("__main_selection");
            __main_emboss.AddEvents();
            htControls.Add("__main_emboss", __main_emboss);
            
            __main_crop = new EnhancedControls.CEnhancedMenu(this);
            __main_crop.name = "__main_crop";
            __main_crop.Text = "剪切  ";
            __main_crop.Enabled = true;
            __main_crop.Checked = false;
            __main_crop.AddToObject("__main_selection");
            __main_crop.AddEvents();
            htControls.Add("__main_crop", __main_crop);
            
            // The image submenu gets five children: editcaption, imageresize, rotate, brighter and
            // darker. No _click key exists for this parent item itself, only for its children.
            __main_image = new EnhancedControls.CEnhancedMenu(this);
            __main_image.name = "__main_image";
            __main_image.Text = "图像   ";
            __main_image.Enabled = true;
            __main_image.Checked = false;
            __main_image.AddToObject("__main_editfile");
            __main_image.AddEvents();
            htControls.Add("__main_image", __main_image);
            
            __main_editcaption = new EnhancedControls.CEnhancedMenu(this);
            __main_editcaption.name = "__main_editcaption";
            __main_editcaption.Text = "增加文字       ";
            __main_editcaption.Enabled = true;
            __main_editcaption.Checked = false;
            __main_editcaption.AddToObject("__main_image");
            __main_editcaption.AddEvents();
            htControls.Add("__main_editcaption", __main_editcaption);
            
            // The resize item's click handler is registered as __main_imageresize_click. The
            // resize panel it belongs beside starts hidden on the edit form.
            __main_imageresize = new EnhancedControls.CEnhancedMenu(this);
            __main_imageresize.name = "__main_imageresize";
            __main_imageresize.Text = "调整大小  ";
            __main_imageresize.Enabled = true;
            __main_imageresize.Checked = false;
            __main_imageresize.AddToObject("__main_image");
            __main_imageresize.AddEvents();
            htControls.Add("__main_imageresize", __main_imageresize);
            
            __main_rotate = new EnhancedControls.CEnhancedMenu(this);
            __main_rotate.name = "__main_rotate";
            __main_rotate.Text = "旋转    ";
            __main_rotate.Enabled = true;
            __main_rotate.Checked = false;
            __main_rotate.AddToObject("__main_image");
            __main_rotate.AddEvents();
            htControls.Add("__main_rotate", __main_rotate);
            
            __main_brighter = new EnhancedControls.CEnhancedMenu(this);
            __main_brighter.name = "__main_brighter";
            __main_brighter.Text = "明亮      ";
            __main_brighter.Enabled = true;
            __main_brighter.Checked = false;
            __main_brighter.AddToObject("__main_image");
            __main_brighter.AddEvents();
            htControls.Add("__main_brighter", __main_brighter);
            
            __main_darker = new EnhancedControls.CEnhancedMenu(this);
            __main_darker.name = "__main_darker";
            __main_darker.Text = "变暗    ";
            __main_darker.Enabled = true;
            __main_darker.Checked = false;
            __main_darker.AddToObject("__main_image");
            __main_darker.AddEvents();
            htControls.Add("__main_darker", __main_darker);
            
            // Undo and save attach directly to the editfile menu, after its two submenus, so they
            // sit at the same level as those submenus.
            __main_editundo = new EnhancedControls.CEnhancedMenu(this);
            __main_editundo.name = "__main_editundo";
            __main_editundo.Text = "取消编辑    ";
            __main_editundo.Enabled = true;
            __main_editundo.Checked = false;
            __main_editundo.AddToObject("__main_editfile");
            __main_editundo.AddEvents();
            htControls.Add("__main_editundo", __main_editundo);
            
            __main_editsave = new EnhancedControls.CEnhancedMenu(this);
            __main_editsave.name = "__main_editsave";
            __main_editsave.Text = "保存  ";
            __main_editsave.Enabled = true;
            __main_editsave.Checked = false;
            __main_editsave.AddToObject("__main_editfile");
            __main_editsave.AddEvents();
            htControls.Add("__main_editsave", __main_editsave);
            
            // The close item attaches to the edit form itself, not to editfile, so it is a sibling
            // of editfile rather than one of its children.
            __main_closeedit = new EnhancedControls.CEnhancedMenu(this);
            __main_closeedit.name = "__main_closeedit";
            __main_closeedit.Text = "关闭   ";
            __main_closeedit.Enabled = true;
            __main_closeedit.Checked = false;
            __main_closeedit.AddToObject("__main_edit");
            __main_closeedit.AddEvents();
            htControls.Add("__main_closeedit", __main_closeedit);
            
            // FromArgb(-2302756) packs to 0xFFDCDCDC, a light gray. That differs from the white of
            // the other five forms, and a full-size white panel is placed over this form further
            // down.
            __main_form3 = new EnhancedControls.CEnhancedForm(this);
            __main_form3.name = "__main_form3";
            __main_form3.Text = "Form3";
            __main_form3.BackColor = Color.FromArgb(-2302756);
            __main_form3.graphics.FillRectangle(new SolidBrush(__main_form3.BackColor), 0, 0, __main_form3.Width, __main_form3.Height);
            __main_form3.AddEvents();
            htControls.Add("__main_form3", __main_form3);
            
            // The help panel starts hidden at (10, 5), spanning 225 by 110. It parents the help
            // text box and its red close button, so the panel's Visible flag alone decides whether
            // that group shows.
            __main_helppanel = new EnhancedControls.CEnhancedPanel(this);
            __main_helppanel.name = "__main_helppanel";
            __main_helppanel.Left = 10;
            __main_helppanel.Top = 5;
            __main_helppanel.Width = 225;
            __main_helppanel.Height = 110;
            __main_helppanel.BackColor = Color.FromArgb(-16776961);
            __main_helppanel.Enabled = true;
            __main_helppanel.Visible = false;
            __main_helppanel.AddEvents();
            __main_form3.Controls.Add(__main_helppanel);
            htControls.Add("__main_helppanel", __main_helppanel);
            
            // The file name box runs from x 65 to 218 at top 200 and starts with a placeholder
            // word. The format combo is also placed on this row further down.
            __main_settingsfilename = new EnhancedControls.CEnhancedTextBox(this);
            __main_settingsfilename.name = "__main_settingsfilename";
            __main_settingsfilename.Left = 65;
            __main_settingsfilename.Top = 200;
            __main_settingsfilename.Width = 153;
            __main_settingsfilename.Height = 20;
            __main_settingsfilename.Text = "FileName";
            __main_settingsfilename.BackColor = Color.FromArgb(-1);
            __main_settingsfilename.ForeColor = Color.FromArgb(-16777216);
            __main_settingsfilename.Enabled = true;
            __main_settingsfilename.Visible = true;
            __main_settingsfilename.Font = new Font(__main_settingsfilename.Font.Name, 8f, __main_settingsfilename.Font.Style);
            __main_settingsfilename.multiline = false;
            __main_settingsfilename.AddEvents();
            __main_form3.Controls.Add(__main_settingsfilename);
            htControls.Add("__main_settingsfilename", __main_settingsfilename);
            
            // Like the other two numeric boxes on this form, this one has a Maximum of 100 and is
            // added straight to form3 rather than to the panel. It spans x 55 to 103 at top 180,
            // between the two labels at x 23 and x 103.
            __main_settingsrepeattotal = new EnhancedControls.CEnhancedNumUpDown(this);
            __main_settingsrepeattotal.name = "__main_settingsrepeattotal";
            __main_settingsrepeattotal.Left = 55;
            __main_settingsrepeattotal.Top = 180;
            __main_settingsrepeattotal.Width = 48;
            __main_settingsrepeattotal.Maximum = 100m;
            __main_settingsrepeattotal.Value = 0m;
            __main_settingsrepeattotal.BackColor = Color.FromArgb(-1);
            __main_settingsrepeattotal.Enabled = true;
            __main_settingsrepeattotal.Visible = true;
            __main_settingsrepeattotal.AddEvents();
            __main_form3.Controls.Add(__main_settingsrepeattotal);
            htControls.Add("__main_settingsrepeattotal", __main_settingsrepeattotal);
            
            // This box spans x 100 to 148 at top 150, and the seconds label at x 149 starts one
            // pixel after it ends.
            __main_settingsrepeattime = new EnhancedControls.CEnhancedNumUpDown(this);
            __main_settingsrepeattime.name = "__main_settingsrepeattime";
            __main_settingsrepeattime.Left = 100;
            __main_settingsrepeattime.Top = 150;
            __main_settingsrepeattime.Width = 48;
            __main_settingsrepeattime.Maximum = 100m;
            __main_settingsrepeattime.Value = 0m;
            __main_settingsrepeattime.BackColor = Color.FromArgb(-1);
            __main_settingsrepeattime.Enabled = true;
            __main_settingsrepeattime.Visible = true;
            __main_settingsrepeattime.AddEvents();
            __main_form3.Controls.Add(__main_settingsrepeattime);
            htControls.Add("__main_settingsrepeattime", __main_settingsrepeattime);
            
            // This is the only numeric box in this method given a nonzero start value, 5, which
            // lies within the 100 ceiling set just above. It spans x 121 to 169, and its seconds
            // label starts at x 170.
            __main_settingstime = new EnhancedControls.CEnhancedNumUpDown(this);
            __main_settingstime.name = "__main_settingstime";
            __main_settingstime.Left = 121;
            __main_settingstime.Top = 120;
            __main_settingstime.Width = 48;
            __main_settingstime.Maximum = 100m;
            __main_settingstime.Value = 5m;
            __main_settingstime.BackColor = Color.FromArgb(-1);
            __main_settingstime.Enabled = true;
            __main_settingstime.Visible = true;
            __main_settingstime.AddEvents();
            __main_form3.Controls.Add(__main_settingstime);
            htControls.Add("__main_settingstime", __main_settingstime);
            
            // Despite its field name, this is a multiline text box, not a label. It fills x 10 to
            // 215 and y 35 to 100 inside the help panel, below the panel's title row.
            __main_helplabel = new EnhancedControls.CEnhancedTextBox(this);
            __main_helplabel.name = "__main_helplabel";
            __main_helplabel.Left = 10;
            __main_helplabel.Top = 35;
            __main_helplabel.Width = 205;
            __main_helplabel.Height = 65;
            __main_helplabel.Text = "TextBox7";
            __main_helplabel.BackColor = Color.FromArgb(-1);
            __main_helplabel.ForeColor = Color.FromArgb(-16777216);
            __main_helplabel.Enabled = true;
            __main_helplabel.Visible = true;
            __main_helplabel.Font = new Font(__main_helplabel.Font.Name, 9f, __main_helplabel.Font.Style);
            __main_helplabel.multiline = true;
            __main_helplabel.AddEvents();
            __main_helppanel.Controls.Add(__main_helplabel);
            htControls.Add("__main_helplabel", __main_helplabel);
            
            // The button sits at x 213 to 233 at top 232, directly after the folder box added
            // next, which spans x 60 to 213. Its click handler is __main_settingsbrowse_click.
            __main_settingsbrowse = new EnhancedControls.CEnhancedButton(this);
            __main_settingsbrowse.name = "__main_settingsbrowse";
            __main_settingsbrowse.Left = 213;
            __main_settingsbrowse.Top = 232;
            __main_settingsbrowse.Width = 20;
            __main_settingsbrowse.Height = 20;
            __main_settingsbrowse.Text = "...";
            __main_settingsbrowse.BackColor = Color.FromArgb(-2830136);
            __main_settingsbrowse.ForeColor = Color.FromArgb(-16777216);
            __main_settingsbrowse.Enabled = true;
            __main_settingsbrowse.Visible = true;
            __main_settingsbrowse.Font = new Font(__main_settingsbrowse.Font.Name, 9f, __main_settingsbrowse.Font.Style);
            __main_settingsbrowse.AddEvents();
            __main_form3.Controls.Add(__main_settingsbrowse);
            htControls.Add("__main_settingsbrowse", __main_settingsbrowse);
            
            // The folder box starts with a placeholder word. Its right edge at x 213 is exactly
            // where the browse button begins.
            __main_settingsfolder = new EnhancedControls.CEnhancedTextBox(this);
            __main_settingsfolder.name = "__main_settingsfolder";
            __main_settingsfolder.Left = 60;
            __main_settingsfolder.Top = 232;
            __main_settingsfolder.Width = 153;
            __main_settingsfolder.Height = 20;
            __main_settingsfolder.Text = "Folder";
            __main_settingsfolder.BackColor = Color.FromArgb(-1);
            __main_settingsfolder.ForeColor = Color.FromArgb(-16777216);
            __main_settingsfolder.Enabled = true;
            __main_settingsfolder.Visible = true;
            __main_settingsfolder.Font = new Font(__main_settingsfolder.Font.Name, 8f, __main_settingsfolder.Font.Style);
            __main_settingsfolder.multiline = false;
            __main_settingsfolder.AddEvents();
            __main_form3.Controls.Add(__main_settingsfolder);
            htControls.Add("__main_settingsfolder", __main_settingsfolder);
            
            // This label at top 235 labels the folder row. Like every label here, it gets no
            // AddEvents call.
            __main_label11 = new EnhancedControls.CEnhancedLabel(this);
            __main_label11.name = "__main_label11";
            __main_label11.Left = 5;
            __main_label11.Top = 235;
            __main_label11.Width = 60;
            __main_label11.Height = 20;
            __main_label11.Text = "保存到:     ";
            __main_label11.BackColor = Color.FromArgb(-1);
            __main_label11.ForeColor = Color.FromArgb(-16777216);
            __main_label11.Enabled = true;
            __main_label11.Visible = true;
            __main_label11.Font = new Font(__main_label11.Font.Name, 9f, __main_label11.Font.Style);
            __main_form3.Controls.Add(__main_label11);
            htControls.Add("__main_label11", __main_label11);
            
            // FromArgb(-65536) packs to 0xFFFF0000, opaque red, on white text. The 16-pixel button
            // at x 200 ends at 216, inside the help panel's 225 width. The close button on form1's
            // command help panel uses the same colors and size but a 9-point font.
            __main_helpclose = new EnhancedControls.CEnhancedButton(this);
            __main_helpclose.name = "__main_helpclose";
            __main_helpclose.Left = 200;
            __main_helpclose.Top = 5;
            __main_helpclose.Width = 16;
            __main_helpclose.Height = 16;
            __main_helpclose.Text = "X";
            __main_helpclose.BackColor = Color.FromArgb(-65536);
            __main_helpclose.ForeColor = Color.FromArgb(-1);
            __main_helpclose.Enabled = true;
            __main_helpclose.Visible = true;
            __main_helpclose.Font = new Font(__main_helpclose.Font.Name, 7f, __main_helpclose.Font.Style);
            __main_helpclose.AddEvents();
            __main_helppanel.Controls.Add(__main_helpclose);
            htControls.Add("__main_helpclose", __main_helpclose);
            
            // The title label shares the panel's blue back color, so the panel's header band reads
            // as one strip of color.
            __main_label10 = new EnhancedControls.CEnhancedLabel(this);
            __main_label10.name = "__main_label10";
            __main_label10.Left = 10;
            __main_label10.Top = 5;
            __main_label10.Width = 170;
            __main_label10.Height = 20;
            __main_label10.Text = "帮助  ";
            __main_label10.BackColor = Color.FromArgb(-16776961);
            __main_label10.ForeColor = Color.FromArgb(-1);
            __main_label10.Enabled = true;
            __main_label10.Visible = true;
            __main_label10.Font = new Font(__main_label10.Font.Name, 9f, __main_label10.Font.Style);
            __main_helppanel.Controls.Add(__main_label10);
            htControls.Add("__main_label10", __main_label10);
            
            // The two labels at top 175, at x 23 and x 103, frame the repeat-count numeric box
            // that sits between them at x 55.
            __main_label8 = new EnhancedControls.CEnhancedLabel(this);
            __main_label8.name = "__main_label8";
            __main_label8.Left = 103;
            __main_label8.Top = 175;
            __main_label8.Width = 80;
            __main_label8.Height = 20;
            __main_label8.Text = "张图片  ";
            __main_label8.BackColor = Color.FromArgb(-1);
            __main_label8.ForeColor = Color.FromArgb(-16777216);
            __main_label8.Enabled = true;
            __main_label8.Visible = true;
            __main_label8.Font = new Font(__main_label8.Font.Name, 9f, __main_label8.Font.Style);
            __main_form3.Controls.Add(__main_label8);
            htControls.Add("__main_label8", __main_label8);
            
            __main_label7 = new EnhancedControls.CEnhancedLabel(this);
            __main_label7.name = "__main_label7";
            __main_label7.Left = 23;
            __main_label7.Top = 175;
            __main_label7.Width = 45;
            __main_label7.Height = 20;
            __main_label7.Text = "直到    ";
            __main_label7.BackColor = Color.FromArgb(-1);
            __main_label7.ForeColor = Color.FromArgb(-16777216);
            __main_label7.Enabled = true;
            __main_label7.Visible = true;
            __main_label7.Font = new Font(__main_label7.Font.Name, 9f, __main_label7.Font.Style);
            __main_form3.Controls.Add(__main_label7);
            htControls.Add("__main_label7", __main_label7);
            
            // Two seconds labels follow, one for the repeat interval at top 155 and one for the
            // timed capture at top 120. Each sits just past the right edge of its numeric box.
            __main_label6 = new EnhancedControls.CEnhancedLabel(this);
            __main_label6.name = "__main_label6";
            __main_label6.Left = 149;
            __main_label6.Top = 155;
            __main_label6.Width = 50;
            __main_label6.Height = 20;
            __main_label6.Text = "秒   ";
            __main_label6.BackColor = Color.FromArgb(-1);
            __main_label6.ForeColor = Color.FromArgb(-16777216);
            __main_label6.Enabled = true;
            __main_label6.Visible = true;
            __main_label6.Font = new Font(__main_label6.Font.Name, 9f, __main_label6.Font.Style);
            __main_form3.Controls.Add(__main_label6);
            htControls.Add("__main_label6", __main_label6);
            
            __main_label5 = new EnhancedControls.CEnhancedLabel(this);
            __main_label5.name = "__main_label5";
            __main_label5.Left = 170;
            __main_label5.Top = 120;
            __main_label5.Width = 40;
            __main_label5.Height = 20;
            __main_label5.Text = "秒   ";
            __main_label5.BackColor = Color.FromArgb(-1);
            __main_label5.ForeColor = Color.FromArgb(-16777216);
            __main_label5.Enabled = true;
            __main_label5.Visible = true;
            __main_label5.Font = new Font(__main_label5.Font.Name, 9f, __main_label5.Font.Style);
            __main_form3.Controls.Add(__main_label5);
            htControls.Add("__main_label5", __main_label5);
            
            // This label at x 60 to 130 and top 115 lies between the timed radio button on its
            // left and the time numeric box, which starts at x 121.
            __main_label4 = new EnhancedControls.CEnhancedLabel(this);
            __main_label4.name = "__main_label4";
            __main_label4.Left = 60;
            __main_label4.Top = 115;
            __main_label4.Width = 70;
            __main_label4.Height = 25;
            __main_label4.Text = "捕获在        ";
            __main_label4.BackColor = Color.FromArgb(-1);
            __main_label4.ForeColor = Color.FromArgb(-16777216);
            __main_label4.Enabled = true;
            __main_label4.Visible = true;
            __main_label4.Font = new Font(__main_label4.Font.Name, 9f, __main_label4.Font.Style);
            __main_form3.Controls.Add(__main_label4);
            htControls.Add("__main_label4", __main_label4);
            
            // The checkbox starts unchecked, and no key in htSubs starts with
            // "__main_settingsrepeat", so no handler for this checkbox is registered in this
            // method.
            __main_settingsrepeat = new EnhancedControls.CEnhancedCheckBox(this);
            __main_settingsrepeat.name = "__main_settingsrepeat";
            __main_settingsrepeat.Left = 5;
            __main_settingsrepeat.Top = 150;
            __main_settingsrepeat.Width = 105;
            __main_settingsrepeat.Height = 20;
            __main_settingsrepeat.Text = "间隔时间        ";
            __main_settingsrepeat.BackColor = Color.FromArgb(-1);
            __main_settingsrepeat.ForeColor = Color.FromArgb(-16777216);
            __main_settingsrepeat.Enabled = true;
            __main_settingsrepeat.Visible = true;
            __main_settingsrepeat.Checked = false;
            __main_settingsrepeat.Font = new Font(__main_settingsrepeat.Font.Name, 9f, __main_settingsrepeat.Font.Style);
            __main_settingsrepeat.AddEvents();
            __main_form3.Controls.Add(__main_settingsrepeat);
            htControls.Add("__main_settingsrepeat", __main_settingsrepeat);
            
            // The combo's text starts empty and no items are added to it in this method, so its
            // list is empty when initialization ends. Its AddEvents call is deferred until after
            // registration, separated below by a blank line.
            __main_settingsformat = new EnhancedControls.CEnhancedCombo(this);
            __main_settingsformat.name = "__main_settingsformat";
            __main_settingsformat.Left = 95;
            __main_settingsformat.Top = 203;
            __main_settingsformat.Width = 45;
            __main_settingsformat.Height = 20;
            __main_settingsformat.Text = "";
            __main_settingsformat.BackColor = Color.FromArgb(-1);
            __main_settingsformat.ForeColor = Color.FromArgb(-16777216);
            __main_settingsformat.Enabled = true;
            __main_settingsformat.Visible = true;
            __main_settingsformat.Font = new Font(__main_settingsformat.Font.Name, 8f, __main_settingsformat.Font.Style);
            __main_form3.Controls.Add(__main_settingsformat);
            htControls.Add("__main_settingsformat", __main_settingsformat);
            
            __main_settingsformat.AddEvents();

            
            // The format label at x 5 to 65 shares row 205 with the file name box and the combo.
            __main_label3 = new EnhancedControls.CEnhancedLabel(this);
            __main_label3.name = "__main_label3";
            __main_label3.Left = 5;
            __main_label3.Top = 205;
            __main_label3.Width = 60;
            __main_label3.Height = 20;
            __main_label3.Text = "保存形式:    ";
            __main_label3.BackColor = Color.FromArgb(-1);
            __main_label3.ForeColor = Color.FromArgb(-16777216);
            __main_label3.Enabled = true;
            __main_label3.Visible = true;
            __main_label3.Font = new Font(__main_label3.Font.Name, 9f, __main_label3.Font.Style);
            __main_form3.Controls.Add(__main_label3);
            htControls.Add("__main_label3", __main_label3);
            
            // The application list spans x 135 to 235 and y 30 to 80. Its selectionchanged handler
            // is one of the del2 entries, and AddEvents again comes after registration.
            __main_applist = new EnhancedControls.CEnhancedListBox(this);
            __main_applist.name = "__main_applist";
            __main_applist.Left = 135;
            __main_applist.Top = 30;
            __main_applist.Width = 100;
            __main_applist.Height = 50;
            __main_applist.Text = "";
            __main_applist.BackColor = Color.FromArgb(-1);
            __main_applist.ForeColor = Color.FromArgb(-16777216);
            __main_applist.Enabled = true;
            __main_applist.Visible = true;
            __main_applist.Font = new Font(__main_applist.Font.Name, 8f, __main_applist.Font.Style);
            __main_form3.Controls.Add(__main_applist);
            htControls.Add("__main_applist", __main_applist);
            __main_applist.AddEvents();
            
            
            
            // The panel covers form3 from the origin across 240 by 270, and it is added after the
            // other form3 children. Because its origin matches the form's, its children's
            // coordinates read the same as form coordinates.
            __main_panel1 = new EnhancedControls.CEnhancedPanel(this);
            __main_panel1.name = "__main_panel1";
            __main_panel1.Left = 0;
            __main_panel1.Top = 0;
            __main_panel1.Width = 240;
            __main_panel1.Height = 270;
            __main_panel1.BackColor = Color.FromArgb(-1);
            __main_panel1.Enabled = true;
            __main_panel1.Visible = true;
            __main_panel1.AddEvents();
            __main_form3.Controls.Add(__main_panel1);
            htControls.Add("__main_panel1", __main_panel1);
            
            // Four "?" buttons share x 215 to 235 at tops 200, 120, 155 and 30, each beside the
            // setting it belongs to. Each has a matching _click entry in htSubs: showhelpfilename,
            // showhelptimed, showhelprepeat and showhelpapp.
            __main_showhelpfilename = new EnhancedControls.CEnhancedButton(this);
            __main_showhelpfilename.name = "__main_showhelpfilename";
            __main_showhelpfilename.Left = 215;
            __main_showhelpfilename.Top = 200;
            __main_showhelpfilename.Width = 20;
            __main_showhelpfilename.Height = 20;
            __main_showhelpfilename.Text = "?";
            __main_showhelpfilename.BackColor = Color.FromArgb(-16776961);
            __main_showhelpfilename.ForeColor = Color.FromArgb(-1);
            __main_showhelpfilename.Enabled = true;
            __main_showhelpfilename.Visible = true;
            __main_showhelpfilename.Font = new Font(__main_showhelpfilename.Font.Name, 9f, __main_showhelpfilename.Font.Style);
            __main_showhelpfilename.AddEvents();
            __main_panel1.Controls.Add(__main_showhelpfilename);
            htControls.Add("__main_showhelpfilename", __main_showhelpfilename);
            
            __main_showhelptimed = new EnhancedControls.CEnhancedButton(this);
            __main_showhelptimed.name = "__main_showhelptimed";
            __main_showhelptimed.Left = 215;
            __main_showhelptimed.Top = 120;
            __main_showhelptimed.Width = 20;
            __main_showhelptimed.Height = 20;
            __main_showhelptimed.Text = "?";
            __main_showhelptimed.BackColor = Color.FromArgb(-16776961);
            __main_showhelptimed.ForeColor = Color.FromArgb(-1);
            __main_showhelptimed.Enabled = true;
            __main_showhelptimed.Visible = true;
            __main_showhelptimed.Font = new Font(__main_showhelptimed.Font.Name, 9f, __main_showhelptimed.Font.Style);
            __main_showhelptimed.AddEvents();
            __main_panel1.Controls.Add(__main_showhelptimed);
            htControls.Add("__main_showhelptimed", __main_showhelptimed);
            
            __main_showhelprepeat = new EnhancedControls.CEnhancedButton(this);
            __main_showhelprepeat.name = "__main_showhelprepeat";
            __main_showhelprepeat.Left = 215;
            __main_showhelprepeat.Top = 155;
            __main_showhelprepeat.Width = 20;
            __main_showhelprepeat.Height = 20;
            __main_showhelprepeat.Text = "?";
            __main_showhelprepeat.BackColor = Color.FromArgb(-16776961);
            __main_showhelprepeat.ForeColor = Color.FromArgb(-1);
            __main_showhelprepeat.Enabled = true;
            __main_showhelprepeat.Visible = true;
            __main_showhelprepeat.Font = new Font(__main_showhelprepeat.Font.Name, 9f, __main_showhelprepeat.Font.Style);
            __main_showhelprepeat.AddEvents();
            __main_panel1.Controls.Add(__main_showhelprepeat);
            htControls.Add("__main_showhelprepeat", __main_showhelprepeat);
            
            __main_showhelpapp = new EnhancedControls.CEnhancedButton(this);
            __main_showhelpapp.name = "__main_showhelpapp";
            __main_showhelpapp.Left = 215;
            __main_showhelpapp.Top = 30;
            __main_showhelpapp.Width = 20;
            __main_showhelpapp.Height = 20;
            __main_showhelpapp.Text = "?";
            __main_showhelpapp.BackColor = Color.FromArgb(-16776961);
            __main_showhelpapp.ForeColor = Color.FromArgb(-1);
            __main_showhelpapp.Enabled = true;
            __main_showhelpapp.Visible = true;
            __main_showhelpapp.Font = new Font(__main_showhelpapp.Font.Name, 9f, __main_showhelpapp.Font.Style);
            __main_showhelpapp.AddEvents();
            __main_panel1.Controls.Add(__main_showhelpapp);
            htControls.Add("__main_showhelpapp", __main_showhelpapp);
            
            // The three radio buttons (timed, app and screen) all share panel1 as their parent,
            // and each has a _click handler in htSubs. Only the screen button is created checked.
            __main_typetimed = new EnhancedControls.CEnhancedRadioBtn(this);
            __main_typetimed.name = "__main_typetimed";
            __main_typetimed.Left = 5;
            __main_typetimed.Top = 115;
            __main_typetimed.Width = 65;
            __main_typetimed.Height = 20;
            __main_typetimed.Text = "定时   ";
            __main_typetimed.BackColor = Color.FromArgb(-1);
            __main_typetimed.ForeColor = Color.FromArgb(-16777216);
            __main_typetimed.Enabled = true;
            __main_typetimed.Visible = true;
            __main_typetimed.Checked = false;
            __main_typetimed.Font = new Font(__main_typetimed.Font.Name, 9f, __main_typetimed.Font.Style);
            __main_typetimed.AddEvents();
            __main_panel1.Controls.Add(__main_typetimed);
            htControls.Add("__main_typetimed", __main_typetimed);
            
            // The app radio button at top 30 sits on the same row as the application list and its
            // "?" button.
            __main_typeapp = new EnhancedControls.CEnhancedRadioBtn(this);
            __main_typeapp.name = "__main_typeapp";
            __main_typeapp.Left = 5;
            __main_typeapp.Top = 30;
            __main_typeapp.Width = 100;
            __main_typeapp.Height = 20;
            __main_typeapp.Text = "应用程序       ";
            __main_typeapp.BackColor = Color.FromArgb(-1);
            __main_typeapp.ForeColor = Color.FromArgb(-16777216);
            __main_typeapp.Enabled = true;
            __main_typeapp.Visible = true;
            __main_typeapp.Checked = false;
            __main_typeapp.Font = new Font(__main_typeapp.Font.Name, 9f, __main_typeapp.Font.Style);
            __main_typeapp.AddEvents();
            __main_panel1.Controls.Add(__main_typeapp);
            htControls.Add("__main_typeapp", __main_typeapp);
            
            // Checked is true only for this radio button, so the screen option is the one selected
            // when the form first opens.
            __main_typescreen = new EnhancedControls.CEnhancedRadioBtn(this);
            __main_typescreen.name = "__main_typescreen";
            __main_typescreen.Left = 5;
            __main_typescreen.Top = 5;
            __main_typescreen.Width = 75;
            __main_typescreen.Height = 20;
            __main_typescreen.Text = "屏幕    ";
            __main_typescreen.BackColor = Color.FromArgb(-1);
            __main_typescreen.ForeColor = Color.FromArgb(-16777216);
            __main_typescreen.Enabled = true;
            __main_typescreen.Visible = true;
            __main_typescreen.Checked = true;
            __main_typescreen.Font = new Font(__main_typescreen.Font.Name, 9f, __main_typescreen.Font.Style);
            __main_typescreen.AddEvents();
            __main_panel1.Controls.Add(__main_typescreen);
            htControls.Add("__main_typescreen", __main_typescreen);
            
            // The settings OK and cancel menus attach by the key "__main_form3", which was
            // registered before the panel and its children were built.
            __main_settingsok = new EnhancedControls.CEnhancedMenu(this);
            __main_settingsok.name = "__main_settingsok";
            __main_settingsok.Text = "确定";
            __main_settingsok.Enabled = true;
            __main_settingsok.Checked = false;
            __main_settingsok.AddToObject("__main_form3");
            __main_settingsok.AddEvents();
            htControls.Add("__main_settingsok", __main_settingsok);
            
            __main_settingscancel = new EnhancedControls.CEnhancedMenu(this);
            __main_settingscancel.name = "__main_settingscancel";
            __main_settingscancel.Text = "返回    ";
            __main_settingscancel.Enabled = true;
            __main_settingscancel.Checked = false;
            __main_settingscancel.AddToObject("__main_form3");
            __main_settingscancel.AddEvents();
            htControls.Add("__main_settingscancel", __main_settingscancel);
            
            // The form built last is the one whose Text holds the program's title. It receives the
            // command help panel, the preview label and the two top menus.
            __main_form1 = new EnhancedControls.CEnhancedForm(this);
            __main_form1.name = "__main_form1";
            __main_form1.Text = "CapSure";
            __main_form1.BackColor = Color.FromArgb(-1);
            __main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
            __main_form1.AddEvents();
            htControls.Add("__main_form1", __main_form1);
            
            // The command help panel starts hidden at (5, 5), spanning 90 by 205, in the same blue
            // as the form3 help panel. Its children are its close button, its title label and its
            // text box.
            __main_commandhelppanel = new EnhancedControls.CEnhancedPanel(this);
            __main_commandhelppanel.name = "__main_commandhelppanel";
            __main_commandhelppanel.Left = 5;
            __main_commandhelppanel.Top = 5;
            __main_commandhelppanel.Width = 90;
            __main_commandhelppanel.Height = 205;
            __main_commandhelppanel.BackColor = Color.FromArgb(-16776961);
            __main_commandhelppanel.Enabled = true;
            __main_commandhelppanel.Visible = false;
            __main_commandhelppanel.AddEvents();
            __main_form1.Controls.Add(__main_commandhelppanel);
            htControls.Add("__main_commandhelppanel", __main_commandhelppanel);
            
            // The close button spans x 65 to 81 inside the 90-wide panel. Its click handler is
            // registered as __main_commandhelpbutton_click.
            __main_commandhelpbutton = new EnhancedControls.CEnhancedButton(this);
            __main_commandhelpbutton.name = "__main_commandhelpbutton";
            __main_commandhelpbutton.Left = 65;
            __main_commandhelpbutton.Top = 5;
            __main_commandhelpbutton.Width = 16;
            __main_commandhelpbutton.Height = 16;
            __main_commandhelpbutton.Text = "X";
            __main_commandhelpbutton.BackColor = Color.FromArgb(-65536);
            __main_commandhelpbutton.ForeColor = Color.FromArgb(-1);
            __main_commandhelpbutton.Enabled = true;
            __main_commandhelpbutton.Visible = true;
            __main_commandhelpbutton.Font = new Font(__main_commandhelpbutton.Font.Name, 9f, __main_commandhelpbutton.Font.Style);
            __main_commandhelpbutton.AddEvents();
            __main_commandhelppanel.Controls.Add(__main_commandhelpbutton);
            htControls.Add("__main_commandhelpbutton", __main_commandhelpbutton);
            
            __main_commandhelplabel = new EnhancedControls.CEnhancedLabel(this);
            __main_commandhelplabel.name = "__main_commandhelplabel";
            __main_commandhelplabel.Left = 5;
            __main_commandhelplabel.Top = 5;
            __main_commandhelplabel.Width = 75;
            __main_commandhelplabel.Height = 20;
            __main_commandhelplabel.Text = "Command Line Help";
            __main_commandhelplabel.BackColor = Color.FromArgb(-16776961);
            __main_commandhelplabel.ForeColor = Color.FromArgb(-1);
            __main_commandhelplabel.Enabled = true;
            __main_commandhelplabel.Visible = true;
            __main_commandhelplabel.Font = new Font(__main_commandhelplabel.Font.Name, 9f, __main_commandhelplabel.Font.Style);
            __main_commandhelppanel.Controls.Add(__main_commandhelplabel);
            htControls.Add("__main_commandhelplabel", __main_commandhelplabel);
            
            // The text box spans y 45 to 195, inside the panel's 205 height, and starts with
            // placeholder text. Nothing in this method replaces that text.
            __main_commandhelptextbox = new EnhancedControls.CEnhancedTextBox(this);
            __main_commandhelptextbox.name = "__main_commandhelptextbox";
            __main_commandhelptextbox.Left = 10;
            __main_commandhelptextbox.Top = 45;
            __main_commandhelptextbox.Width = 75;
            __main_commandhelptextbox.Height = 150;
            __main_commandhelptextbox.Text = "TextBox1";
            __main_commandhelptextbox.BackColor = Color.FromArgb(-1);
            __main_commandhelptextbox.ForeColor = Color.FromArgb(-16777216);
            __main_commandhelptextbox.Enabled = true;
            __main_commandhelptextbox.Visible = true;
            __main_commandhelptextbox.Font = new Font(__main_commandhelptextbox.Font.Name, 9f, __main_commandhelptextbox.Font.Style);
            __main_commandhelptextbox.multiline = true;
            __main_commandhelptextbox.AddEvents();
            __main_commandhelppanel.Controls.Add(__main_commandhelptextbox);
            htControls.Add("__main_commandhelptextbox", __main_commandhelptextbox);
            
            // The preview label starts hidden and uses the same light gray as form3, not the white
            // of the form it sits on. It is added directly to form1, not to the command help
            // panel.
            __main_previewinfo = new EnhancedControls.CEnhancedLabel(this);
            __main_previewinfo.name = "__main_previewinfo";
            __main_previewinfo.Left = 15;
            __main_previewinfo.Top = 215;
            __main_previewinfo.Width = 75;
            __main_previewinfo.Height = 16;
            __main_previewinfo.Text = "";
            __main_previewinfo.BackColor = Color.FromArgb(-2302756);
            __main_previewinfo.ForeColor = Color.FromArgb(-16777216);
            __main_previewinfo.Enabled = true;
            __main_previewinfo.Visible = false;
            __main_previewinfo.Font = new Font(__main_previewinfo.Font.Name, 8f, __main_previewinfo.Font.Style);
            __main_form1.Controls.Add(__main_previewinfo);
            htControls.Add("__main_previewinfo", __main_previewinfo);
            
            // This is the third ArrayList stored in htControls. Like the other two, it holds no
            // items when initialization ends.
            __main_imagelist1 = new ArrayList();
            htControls.Add("__main_imagelist1", __main_imagelist1);
            
            // Only three items in this method are created disabled: this menu, the settings menu
            // and the showedit menu. Nothing in this method enables them again.
            __main_shoot = new EnhancedControls.CEnhancedMenu(this);
            __main_shoot.name = "__main_shoot";
            __main_shoot.Text = "开始捕捉       ";
            __main_shoot.Enabled = false;
            __main_shoot.Checked = false;
            __main_shoot.AddToObject("__main_form1");
            __main_shoot.AddEvents();
            htControls.Add("__main_shoot", __main_shoot);
            
            // The settings menu starts disabled even though each of its eight children is created
            // with Enabled set to true.
            __main_settings = new EnhancedControls.CEnhancedMenu(this);
            __main_settings.name = "__main_settings";
            __main_settings.Text = "菜单     ";
            __main_settings.Enabled = false;
            __main_settings.Checked = false;
            __main_settings.AddToObject("__main_form1");
            __main_settings.AddEvents();
            htControls.Add("__main_settings", __main_settings);
            
            // The children attach in the order shootsettings, viewer, showedit, a dash item,
            // showcommandhelp, showabout, another dash item and close. Moving these blocks changes
            // the order in which the items reach their parent.
            __main_shootsettings = new EnhancedControls.CEnhancedMenu(this);
            __main_shootsettings.name = "__main_shootsettings";
            __main_shootsettings.Text = "设置      ";
            __main_shootsettings.Enabled = true;
            __main_shootsettings.Checked = false;
            __main_shootsettings.AddToObject("__main_settings");
            __main_shootsettings.AddEvents();
            htControls.Add("__main_shootsettings", __main_shootsettings);
            
            __main_viewer = new EnhancedControls.CEnhancedMenu(this);
            __main_viewer.name = "__main_viewer";
            __main_viewer.Text = "浏览     ";
            __main_viewer.Enabled = true;
            __main_viewer.Checked = false;
            __main_viewer.AddToObject("__main_settings");
            __main_viewer.AddEvents();
            htControls.Add("__main_viewer", __main_viewer);
            
            // showedit is the only child of the settings menu created disabled. Its click handler
            // is registered as __main_showedit_click.
            __main_showedit = new EnhancedControls.CEnhancedMenu(this);
            __main_showedit.name = "__main_showedit";
            __main_showedit.Text = "Edit";
            __main_showedit.Enabled = false;
            __main_showedit.Checked = false;
            __main_showedit.AddToObject("__main_settings");
            __main_showedit.AddEvents();
            htControls.Add("__main_showedit", __main_showedit);
            
            __main_menuline2 = new EnhancedControls.CEnhancedMenu(this);
            __main_menuline2.name = "__main_menuline2";
            __main_menuline2.Text = "-";
            __main_menuline2.Enabled = true;
            __main_menuline2.Checked = false;
            __main_menuline2.AddToObject("__main_settings");
            __main_menuline2.AddEvents();
            htControls.Add("__main_menuline2", __main_menuline2);
            
            // The help item's click handler is registered as __main_showcommandhelp_click. The
            // panel that handler name points to starts hidden on this same form.
            __main_showcommandhelp = new EnhancedControls.CEnhancedMenu(this);
            __main_showcommandhelp.name = "__main_showcommandhelp";
            __main_showcommandhelp.Text = "帮助  ";
            __main_showcommandhelp.Enabled = true;
            __main_showcommandhelp.Checked = false;
            __main_showcommandhelp.AddToObject("__main_settings");
            __main_showcommandhelp.AddEvents();
            htControls.Add("__main_showcommandhelp", __main_showcommandhelp);
            
            __main_showabout = new EnhancedControls.CEnhancedMenu(this);
            __main_showabout.name = "__main_showabout";
            __main_showabout.Text = "关于   ";
            __main_showabout.Enabled = true;
            __main_showabout.Checked = false;
            __main_showabout.AddToObject("__main_settings");
            __main_showabout.AddEvents();
            htControls.Add("__main_showabout", __main_showabout);
            
            __main_menuline1 = new EnhancedControls.CEnhancedMenu(this);
            __main_menuline1.name = "__main_menuline1";
            __main_menuline1.Text = "-";
            __main_menuline1.Enabled = true;
            __main_menuline1.Checked = false;
            __main_menuline1.AddToObject("__main_settings");
            __main_menuline1.AddEvents();
            htControls.Add("__main_menuline1", __main_menuline1);
            
            // The close item is the last control created, so every key in htControls has been
            // registered once this block runs. Its click handler is registered as
            // __main_close_click.
            __main_close = new EnhancedControls.CEnhancedMenu(this);
            __main_close.name = "__main_close";
            __main_close.Text = "关闭   ";
            __main_close.Enabled = true;
            __main_close.Checked = false;
            __main_close.AddToObject("__main_settings");
            __main_close.AddEvents();
            htControls.Add("__main_close", __main_close);
        }
    }
}
