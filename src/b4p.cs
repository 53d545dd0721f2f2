/*
 * Implements image-editing commands, capture-file naming, command-line capture runs, settings
 * loading and a dialog close handler, all sharing state held in fields of the partial class.
 * Emboss and crop both take the stylus rectangle stored in the edit fields and convert it from
 * preview coordinates to full-image coordinates. Each then changes the bitmap in slot 0 of
 * __main_imagelist3 and redraws the preview. Settings live in a 14-entry string array whose
 * indices have fixed meanings: getsettings fills it from defaults and the config file, and the
 * command-line handler and file-name builder read it. Numbers are kept as strings and parsed with
 * cul, an empty string counting as 0.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Dbasic;
using Dbasic.EnhancedControls;
namespace Dbasic
{
        public partial class b4p
        {
/// <summary>
/// Applies a fixed 3x3 filter to the selected rectangle only. It needs var__main_editboxready to be
/// "true"; otherwise it warns and returns without touching the image. The filtered copy is pasted
/// back at the same spot, so the image size does not change.
/// </summary>
private string __main_emboss_click() { try{string var__main_embossx1, var__main_embossy1, var__main_embosswidth, var__main_embossheight, var__main_editreduce;
if(!LCompareEqual(var__main_editboxready,"true")) {
MessageBox.Show("用铁笔划出浮雕处理的范围. 然后选择浮雕效果.                                                                     ", "没有选取浮雕处理的范围            ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
return "";
}
Cursor.Current=Cursors.WaitCursor;
// Orders the two corners so the left edge is the smaller x and the width is never negative,
// whichever direction the stroke was drawn. The y block below does the same for the top edge and
// the height.
if((var__main_editx1==""?0:double.Parse(var__main_editx1,cul))<(var__main_editx2==""?0:double.Parse(var__main_editx2,cul))) {
var__main_embossx1=var__main_editx1;
var__main_embosswidth=((var__main_editx2==""?0:double.Parse(var__main_editx2,cul))-(var__main_editx1==""?0:double.Parse(var__main_editx1,cul))).ToString(cul);
}
 else {
var__main_embossx1=var__main_editx2;
var__main_embosswidth=((var__main_editx1==""?0:double.Parse(var__main_editx1,cul))-(var__main_editx2==""?0:double.Parse(var__main_editx2,cul))).ToString(cul);
}
 
if((var__main_edity1==""?0:double.Parse(var__main_edity1,cul))<(var__main_edity2==""?0:double.Parse(var__main_edity2,cul))) {
var__main_embossy1=var__main_edity1;
var__main_embossheight=((var__main_edity2==""?0:double.Parse(var__main_edity2,cul))-(var__main_edity1==""?0:double.Parse(var__main_edity1,cul))).ToString(cul);
}
 else {
var__main_embossy1=var__main_edity2;
var__main_embossheight=((var__main_edity1==""?0:double.Parse(var__main_edity1,cul))-(var__main_edity2==""?0:double.Parse(var__main_edity2,cul))).ToString(cul);
}
 
// Maps preview pixels to image pixels by subtracting the preview's offset and then dividing by its
// scale. With editpreviewx 10, editpreviewreduce 0.5 and a left edge at 110, the image x is
// (110-10)/0.5 = 200. Width and height are only divided, since they carry no offset.
var__main_embossx1=(((var__main_embossx1==""?0:double.Parse(var__main_embossx1,cul))-(var__main_editpreviewx==""?0:double.Parse(var__main_editpreviewx,cul)))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_embossy1=(((var__main_embossy1==""?0:double.Parse(var__main_embossy1,cul))-(var__main_editpreviewy==""?0:double.Parse(var__main_editpreviewy,cul)))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_embossheight=((var__main_embossheight==""?0:double.Parse(var__main_embossheight,cul))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_embosswidth=((var__main_embosswidth==""?0:double.Parse(var__main_embosswidth,cul))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
// Draws over the overlay graphics across the screen bounds, less 52 pixels of height, in
// transColor, before the image is rewritten.
__main_edit.line(__main_edit.foreGraphics,0,0,Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height-52,transColor,true,true);
var__main_editreduce=var__main_embosswidth;
if((var__main_embosswidth==""?0:double.Parse(var__main_embosswidth,cul))>(var__main_embossheight==""?0:double.Parse(var__main_embossheight,cul))) {
var__main_editreduce=var__main_embossheight;
}
 
var__main_editreduce=((var__main_editreduce==""?0:double.Parse(var__main_editreduce,cul))/2).ToString(cul);
// Loads only the selected region into __main_imgedit; the int casts truncate any fractional
// coordinates the scaling produced.
__main_imgedit.LoadImage(__main_img.CopyImage((Bitmap)__main_imagelist3[0],(int)(var__main_embossx1==""?0:double.Parse(var__main_embossx1,cul)),(int)(var__main_embossy1==""?0:double.Parse(var__main_embossy1,cul)),(int)(var__main_embosswidth==""?0:double.Parse(var__main_embosswidth,cul)),(int)(var__main_embossheight==""?0:double.Parse(var__main_embossheight,cul))));
((int[])var__main_filtermatrix)[0]=-2;
((int[])var__main_filtermatrix)[1]=-1;
((int[])var__main_filtermatrix)[2]=0;
((int[])var__main_filtermatrix)[3]=-1;
((int[])var__main_filtermatrix)[4]=1;
((int[])var__main_filtermatrix)[5]=1;
((int[])var__main_filtermatrix)[6]=0;
((int[])var__main_filtermatrix)[7]=1;
((int[])var__main_filtermatrix)[8]=2;
// The nine values above are written in place into the shared var__main_filtermatrix, so that array
// must already exist with at least nine int slots. The kernel is then applied here with a second
// argument of 1.
__main_imgedit.Filter((int[])var__main_filtermatrix,1);
__main_imgedit.UndoClear();
// Pastes the filtered buffer back over the full image at the same origin and size, then stores the
// result in slot 0 so later edits start from it.
__main_img.Image=__main_img.DrawImage((Bitmap)__main_imagelist3[0],__main_imgedit.GetImage("C"),(int)(var__main_embossx1==""?0:double.Parse(var__main_embossx1,cul)),(int)(var__main_embossy1==""?0:double.Parse(var__main_embossy1,cul)),(int)(var__main_embosswidth==""?0:double.Parse(var__main_embosswidth,cul)),(int)(var__main_embossheight==""?0:double.Parse(var__main_embossheight,cul)));
__main_imagelist3[0]=__main_img.Image;
__main_doeditpreview();
// Resets the ready flag, so another rectangle must be drawn before the next emboss or crop.
var__main_editboxready="false";
Cursor.Current=Cursors.Default;
__main_restoreselection();
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_emboss_click");return "";}
}
/// <summary>
/// Only records that the tree view is active; nothing is drawn here.
/// </summary>
private string __main_treeholder_show() { try{var__main_treeviewactive="true";
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_treeholder_show");return "";}
}
/// <summary>
/// Cuts the full image down to the selected rectangle, using the same ready check, corner ordering
/// and preview-to-image mapping as emboss. Unlike emboss, it replaces the whole image, so slot 0 of
/// __main_imagelist3 becomes smaller.
/// </summary>
private string __main_crop_click() { try{string var__main_cropx1, var__main_cropwidth, var__main_cropy1, var__main_cropheight;
if(!LCompareEqual(var__main_editboxready,"true")) {
MessageBox.Show("用铁笔划出剪切处理的范围. 然后选择剪切处理.                                                                 ", "没有选取剪切范围             ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
return "";
}
Cursor.Current=Cursors.WaitCursor;
if((var__main_editx1==""?0:double.Parse(var__main_editx1,cul))<(var__main_editx2==""?0:double.Parse(var__main_editx2,cul))) {
var__main_cropx1=var__main_editx1;
var__main_cropwidth=((var__main_editx2==""?0:double.Parse(var__main_editx2,cul))-(var__main_editx1==""?0:double.Parse(var__main_editx1,cul))).ToString(cul);
}
 else {
var__main_cropx1=var__main_editx2;
var__main_cropwidth=((var__main_editx1==""?0:double.Parse(var__main_editx1,cul))-(var__main_editx2==""?0:double.Parse(var__main_editx2,cul))).ToString(cul);
}
 
if((var__main_edity1==""?0:double.Parse(var__main_edity1,cul))<(var__main_edity2==""?0:double.Parse(var__main_edity2,cul))) {
var__main_cropy1=var__main_edity1;
var__main_cropheight=((var__main_edity2==""?0:double.Parse(var__main_edity2,cul))-(var__main_edity1==""?0:double.Parse(var__main_edity1,cul))).ToString(cul);
}
 else {
var__main_cropy1=var__main_edity2;
var__main_cropheight=((var__main_edity1==""?0:double.Parse(var__main_edity1,cul))-(var__main_edity2==""?0:double.Parse(var__main_edity2,cul))).ToString(cul);
}
 
var__main_cropx1=(((var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul))-(var__main_editpreviewx==""?0:double.Parse(var__main_editpreviewx,cul)))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_cropy1=(((var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul))-(var__main_editpreviewy==""?0:double.Parse(var__main_editpreviewy,cul)))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_cropheight=((var__main_cropheight==""?0:double.Parse(var__main_cropheight,cul))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
var__main_cropwidth=((var__main_cropwidth==""?0:double.Parse(var__main_cropwidth,cul))/(var__main_editpreviewreduce==""?0:double.Parse(var__main_editpreviewreduce,cul))).ToString(cul);
// Only crop clamps the rectangle to the image: a part before its left or top edge is cut off, and
// the size is cut so it ends at the image edge. Emboss passes its rectangle through unclamped.
if((var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul))<0) {
// Moves the left edge to 0 and shortens the width by the overhang: x1 -20 with width 100 becomes
// x1 0 with width 80.
var__main_cropwidth=((var__main_cropwidth==""?0:double.Parse(var__main_cropwidth,cul))+(var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul))).ToString(cul);
var__main_cropx1="0";
}
 
if((var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul))<0) {
var__main_cropheight=((var__main_cropheight==""?0:double.Parse(var__main_cropheight,cul))+(var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul))).ToString(cul);
var__main_cropy1="0";
}
 
// Trims the width so the rectangle ends at the right edge: on a 1000-pixel-wide image, x1 950 with
// width 100 gives width 50. The height check below does the same against the bottom edge.
if((var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul))+(var__main_cropwidth==""?0:double.Parse(var__main_cropwidth,cul))>((Bitmap)__main_imagelist3[0]).Width) {
var__main_cropwidth=(((Bitmap)__main_imagelist3[0]).Width-(var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul))).ToString(cul);
}
 
if((var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul))+(var__main_cropheight==""?0:double.Parse(var__main_cropheight,cul))>((Bitmap)__main_imagelist3[0]).Height) {
var__main_cropheight=(((Bitmap)__main_imagelist3[0]).Height-(var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul))).ToString(cul);
}
 
__main_edit.line(__main_edit.foreGraphics,0,0,Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height-52,transColor,true,true);
__main_img.Image=__main_img.CopyImage((Bitmap)__main_imagelist3[0],(int)(var__main_cropx1==""?0:double.Parse(var__main_cropx1,cul)),(int)(var__main_cropy1==""?0:double.Parse(var__main_cropy1,cul)),(int)(var__main_cropwidth==""?0:double.Parse(var__main_cropwidth,cul)),(int)(var__main_cropheight==""?0:double.Parse(var__main_cropheight,cul)));
__main_imagelist3[0]=__main_img.Image;
__main_doeditpreview();
Cursor.Current=Cursors.Default;
__main_restoreselection();
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_crop_click");return "";}
}
/// <summary>
/// Builds a file name, without folder or extension, from the template in settings[13] by replacing
/// each token with part of the current local time or with a setting. Replace is case-sensitive, so
/// %m (month) and %M (minute) stay distinct. Two-digit fields are zero-padded: at 09:05:03, %h, %M
/// and %s give 09, 05 and 03.
/// </summary>
private string __main_returnfilename() { try{string var__main_tmpstring;
var__main_tmpstring=((string[])var__main_settings)[13];
var__main_tmpstring=((var__main_tmpstring==null?"":var__main_tmpstring).Replace("%d",System.DateTime.Now.Day.ToString("d2",cul)));
var__main_tmpstring=(var__main_tmpstring.Replace("%m",System.DateTime.Now.Month.ToString("d2",cul)));
var__main_tmpstring=(var__main_tmpstring.Replace("%y",System.DateTime.Now.Year.ToString(cul)));
var__main_tmpstring=(var__main_tmpstring.Replace("%h",System.DateTime.Now.Hour.ToString("d2",cul)));
var__main_tmpstring=(var__main_tmpstring.Replace("%M",System.DateTime.Now.Minute.ToString("d2",cul)));
var__main_tmpstring=(var__main_tmpstring.Replace("%s",System.DateTime.Now.Second.ToString("d2",cul)));
// %n becomes settings[12] floored and padded to four digits, so "7" gives "0007". This method only
// reads that value and does not advance it.
var__main_tmpstring=(var__main_tmpstring.Replace("%n",((int)System.Math.Floor((double)(((string[])var__main_settings)[12]==null?0:double.Parse((((string[])var__main_settings)[12])==""?"0":((string[])var__main_settings)[12],cul)))).ToString("d4",cul)));
// %v becomes the app version with its dots removed, so "1.2" gives "12".
var__main_tmpstring=(var__main_tmpstring.Replace("%v",var__main_appversion.Replace(".","")));
return var__main_tmpstring;
}catch(Exception __ex__){ShowError(__ex__,"__main_returnfilename");return "";}
}
/// <summary>
/// Stores the chosen list entry's text in settings[3], the window title the shoot loop passes to
/// __main_dz. Both parameters are ignored.
/// </summary>
private string __main_applist_selectionchanged(string var__main_index,string var__main_value) { try{((string[])var__main_settings)[3]=__main_applist.Items[__main_applist.SelectedIndex].ToString();
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_applist_selectionchanged");return "";}
}
/// <summary>
/// Processes command-line arguments in two passes, comparing each in lower case with spaces
/// removed. The first pass runs only whichever of "shoot" or "quick" it meets first. The second
/// pass looks for "silent" and, if present, closes the app before the last image is loaded.
/// </summary>
private string __main_handlecommandline() { try{string var__main_tmpstringx, var__main_shootfilename, var__main_varcmd, var__main_quickfilename, var__main_shotcount="";
var__main_tmpstringx="0";
for(double var__main_i=System.Convert.ToDouble(var__main_tmpstringx); var__main_i<=(var__main_args.GetLength(0)-1);var__main_i++,var__main_tmpstringx=var__main_i.ToString(cul)) {
var__main_varcmd=var__main_args[(int)(var__main_tmpstringx==""?0:double.Parse(var__main_tmpstringx,cul))];
if((var__main_varcmd==null?"":var__main_varcmd).ToLower(cul).Replace(" ","")=="shoot") {
// Repeats captures until the repeat condition fails. With settings[6] "true", settings[8] "10" and
// settings[7] "30", it takes 10 shots with a 30-second pause after each of the first nine. With
// settings[6] not "true", it takes one.
while(true) {
// When settings[2] is "true", the window title in settings[3] is passed to __main_dz before each
// shot; the form then pumps messages and waits one second.
if(LCompareEqual((((string[])var__main_settings)[2]==null?"":((string[])var__main_settings)[2]),"true")) {
__main_dz.ShowWindow((int)__main_dz.GetWindowHandle("null",(((string[])var__main_settings)[3]==null?"":((string[])var__main_settings)[3])),5);
__main_dz.BringWindowToFront((((string[])var__main_settings)[3]==null?"":((string[])var__main_settings)[3]));
Application.DoEvents();
Thread.Sleep(1000);
}
 
// Adds an optional delay of settings[5] whole seconds before every shot, floored from the stored
// text.
if(LCompareEqual((((string[])var__main_settings)[4]==null?"":((string[])var__main_settings)[4]),"true")) {
Thread.Sleep((int)(System.Math.Floor((double)(((string[])var__main_settings)[5]==null?0:double.Parse((((string[])var__main_settings)[5])==""?"0":((string[])var__main_settings)[5],cul)))*1000));
}
 
// The path is settings[10], a backslash, the expanded template and the extension from settings[9]
// in lower case. Settings[9] itself goes unchanged to __main_docapture.
var__main_shootfilename=((((string[])var__main_settings)[10]==null?"":((string[])var__main_settings)[10]))+"\\"+__main_returnfilename()+"."+(((string[])var__main_settings)[9]==null?"":((string[])var__main_settings)[9]).ToLower(cul);
__main_docapture(var__main_shootfilename,(((string[])var__main_settings)[9]==null?"":((string[])var__main_settings)[9]));
Application.DoEvents();
var__main_shotcount=((var__main_shotcount==""?0:double.Parse(var__main_shotcount,cul))+1).ToString(cul);
if(LCompareEqual((((string[])var__main_settings)[6]==null?"":((string[])var__main_settings)[6]),"true")&&(var__main_shotcount==""?0:double.Parse(var__main_shotcount,cul))<System.Math.Floor((double)(((string[])var__main_settings)[8]==null?0:double.Parse((((string[])var__main_settings)[8])==""?"0":((string[])var__main_settings)[8],cul)))) {
Thread.Sleep((int)(System.Math.Floor((double)(((string[])var__main_settings)[7]==null?0:double.Parse((((string[])var__main_settings)[7])==""?"0":((string[])var__main_settings)[7],cul)))*1000));
} else {
 
break;
}
 
}
// Leaves the argument loop after the shoot run, so later arguments, including a quick, are not
// handled in this pass.
break;
}
 
var__main_varcmd=var__main_args[(int)(var__main_tmpstringx==""?0:double.Parse(var__main_tmpstringx,cul))];
if((var__main_varcmd==null?"":var__main_varcmd).ToLower(cul).Replace(" ","")=="quick") {
var__main_quickfilename=((((string[])var__main_settings)[10]==null?"":((string[])var__main_settings)[10]))+"\\"+__main_returnfilename()+"."+(((string[])var__main_settings)[9]==null?"":((string[])var__main_settings)[9]).ToLower(cul);
__main_docapture(var__main_quickfilename,(((string[])var__main_settings)[9]==null?"":((string[])var__main_settings)[9]));
break;
}
 
}
 
var__main_tmpstringx="0";
for(double var__main_i=System.Convert.ToDouble(var__main_tmpstringx); var__main_i<=(var__main_args.GetLength(0)-1);var__main_i++,var__main_tmpstringx=var__main_i.ToString(cul)) {
var__main_varcmd=var__main_args[(int)(var__main_tmpstringx==""?0:double.Parse(var__main_tmpstringx,cul))];
// Silent returns at once, so the last-image preview below is skipped.
if((var__main_varcmd==null?"":var__main_varcmd).ToLower(cul).Replace(" ","")=="silent") {
if(mainForm!=null) {
mainForm.Close();
}
 else {
CloseProgram();
}
 
return "";
}
 
}
 
// Reloads the image named in settings[11], resolved against b4pdir, and records its width and
// height as strings. It then builds the preview and empties __main_imagelist1, so the bitmap is
// held only while the preview is made.
if(File.Exists(Path.Combine(b4pdir,((string[])var__main_settings)[11]==null?"":((string[])var__main_settings)[11]))) {
var__main_lastimage=((string[])var__main_settings)[11];
__main_imagelist1.Add((this.Other.GetBitmapFromString(var__main_lastimage)));
var__main_imagesize=__main_img.ImageSize((Bitmap)__main_imagelist1[0]);
var__main_imglastwidth=((int[])var__main_imagesize)[0].ToString(cul);
var__main_imglastheight=((int[])var__main_imagesize)[1].ToString(cul);
__main_dopreview();
__main_imagelist1.Clear();
}
 
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_handlecommandline");return "";}
}
/// <summary>
/// Resets settings to defaults, then overwrites them from the config file line by line, entry i
/// taking line i+1. Any exception after the array exists stores the locals and the error, sets
/// err__main_getsettings to 1 and calls this method again. That second call sees the flag, clears
/// it, shows a warning and returns, so the array keeps whatever defaults and lines were set before
/// the failure.
/// </summary>
private string __main_getsettings() { string var__main_curfile="", var__main_cfgline="", var__main_tmpstring="", var__main_image="";
int var__err_sp=0;
try{if(err__main_getsettings>0) {
var__main_image=localVars[3];
var__main_tmpstring=localVars[2];
var__main_cfgline=localVars[1];
var__main_curfile=localVars[0];
if(err__main_getsettings==1) {
err__main_getsettings=0;
MessageBox.Show("There was an error reading settings from the configuration file.",var__main_appname,MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
return "";
}
 
}
 
// Index meanings, from reads elsewhere: 2 bring window forward, 3 window title, 4 and 5 delay flag
// and seconds, 6, 7 and 8 repeat flag, pause seconds and shot count, 9 format, 10 folder, 11 last
// image, 12 the %n number, 13 name template.
var__main_settings=new string[14];
var__err_sp=1;
Cursor.Current=Cursors.WaitCursor;
((string[])var__main_settings)[0]=var__main_appname+" Settings";
((string[])var__main_settings)[1]="true";
((string[])var__main_settings)[2]="false";
((string[])var__main_settings)[3]="";
((string[])var__main_settings)[4]="false";
((string[])var__main_settings)[5]="15";
((string[])var__main_settings)[6]="false";
((string[])var__main_settings)[7]="30";
((string[])var__main_settings)[8]="10";
((string[])var__main_settings)[9]="JPG";
// Where cPPC is "true", the save folder defaults to a fixed device path; otherwise it defaults to
// the program folder b4pdir.
if(cPPC=="true") {
((string[])var__main_settings)[10]="\\My Documents\\My Pictures";
}
 else {
((string[])var__main_settings)[10]=b4pdir;
}
 
((string[])var__main_settings)[11]="";
((string[])var__main_settings)[12]="0";
((string[])var__main_settings)[13]="%y %m %d_%h %M %s_%n_%v";
if(File.Exists(Path.Combine(b4pdir,var__main_cfg))) {
htStreams.Add("_main_f1",new CStreamReader(Path.Combine(b4pdir,var__main_cfg),System.Text.Encoding.UTF8));
var__main_tmpstring="0";
// Reads exactly one line per entry; when the file has fewer lines, each remaining entry becomes
// "@eof@" rather than keeping its default.
for(double var__main_i=System.Convert.ToDouble(var__main_tmpstring); var__main_i<=(((System.Array)var__main_settings).GetLength(0)-1);var__main_i++,var__main_tmpstring=var__main_i.ToString(cul)) {
var__main_cfgline=((System.IO.StreamReader)htStreams["_main_f1"]).ReadLine();
((string[])var__main_settings)[(int)(var__main_tmpstring==""?0:double.Parse(var__main_tmpstring,cul))]=var__main_cfgline==null?"@eof@":var__main_cfgline;
}
 
// Closes the reader and removes its key, so "_main_f1" is free to be added again on the next call.
if(htStreams.Contains("_main_f1")) {
((IStream)htStreams["_main_f1"]).Close();
htStreams.Remove("_main_f1");
GC.Collect();
}
 
}
 
Cursor.Current=Cursors.Default;
// Does the same last-image reload as the command-line handler, using settings[11] as just read.
if(File.Exists(Path.Combine(b4pdir,((string[])var__main_settings)[11]==null?"":((string[])var__main_settings)[11]))) {
var__main_lastimage=((string[])var__main_settings)[11];
__main_imagelist1.Add((this.Other.GetBitmapFromString(var__main_lastimage)));
var__main_imagesize=__main_img.ImageSize((Bitmap)__main_imagelist1[0]);
var__main_imglastwidth=((int[])var__main_imagesize)[0].ToString(cul);
var__main_imglastheight=((int[])var__main_imagesize)[1].ToString(cul);
__main_dopreview();
__main_imagelist1.Clear();
}
 
return "";
}catch(Exception __ex__){if(var__err_sp>0) { lastError=__ex__;err__main_getsettings=var__err_sp;localVars=new string[]{var__main_curfile, var__main_cfgline, var__main_tmpstring, var__main_image};return __main_getsettings();}ShowError(__ex__,"__main_getsettings");return "";}
}
/// <summary>
/// Rebuilds the preview unless the dialog was closed through cancel. It then puts the view image
/// back to 120 by 160, disables the input panel and clears var__main_form2active.
/// </summary>
private string __main_form2_close() { try{if(LCompareEqual(var__main_closethroughcancel,"false")) {
__main_dopreview();
}
 
__main_viewimage.Width=120;
__main_viewimage.Height=160;
inputPanel.Enabled=false;
var__main_form2active="false";
return "";
}catch(Exception __ex__){ShowError(__ex__,"__main_form2_close");return "";}
}
		}
}
