/*
 * Wraps the Windows Forms controls so that each one reports its events to the owning b4p through
 * Raise. The event name is the control's name plus an event suffix, and mouse positions and list
 * selections are passed as invariant-culture strings. The form wrapper covers the primary screen
 * and keeps two bitmaps: a background that handlers paint pictures into, and a foreground whose
 * transparent colour is keyed out when it is painted over the background. Selection marks can
 * therefore be erased from the foreground without redrawing the picture. The first form shown
 * becomes the owner's main form, and closing any other form only hides it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
    // Thin wrappers of the Windows Forms controls; AddEvents() joins a control's events to the
    // handlers that initialize() registers in htSubs under name + "_" + event.
    public class CEnhancedForm : Form
    {
        private readonly b4p owner;
        /// <summary>
        /// Readonly and created once in the constructor, so both keep the primary screen's size for
        /// the form's whole life.
        /// </summary>
        private readonly Bitmap background, foreground;
        public string name;
        /// <summary>
        /// Drawing through these changes only the bitmaps; nothing appears until the form is
        /// invalidated, which line does after each call.
        /// </summary>
        public Graphics graphics, foreGraphics;

        public CEnhancedForm(b4p owner)
        {
            this.owner = owner;
            this.StartPosition = FormStartPosition.Manual;
            this.FormBorderStyle = FormBorderStyle.None;
            // The bounds must be set before the bitmaps are made, because the bitmaps take their
            // size from Width and Height.
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.DoubleBuffered = true;
            this.background = new Bitmap(this.Width, this.Height);
            this.foreground = new Bitmap(this.Width, this.Height);
            this.graphics = Graphics.FromImage(this.background);
            this.foreGraphics = Graphics.FromImage(this.foreground);
            // A foreground filled with the key colour is wholly transparent once OnPaint keys that
            // colour out.
            this.foreGraphics.Clear(owner.transColor);
        }

        public void AddEvents()
        {
            // VisibleChanged fires on hiding as well, so _show is raised only when the form
            // becomes visible. The name is read when the event fires, so it may be set after
            // AddEvents.
            this.VisibleChanged += delegate { if (this.Visible) this.owner.Raise(this.name + "_show"); };
            this.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // _close is raised for every form before the decision below, so the handler runs
                // even when the close is turned into a hide.
                this.owner.Raise(this.name + "_close");
                if (this != this.owner.mainForm)
                {
                    // Cancelling keeps this form and its bitmaps alive for the next show. Only the
                    // main form really closes, and with it the message loop that Main runs.
                    e.Cancel = true;
                    this.Hide();
                }
            };
            this.MouseDown += delegate(object sender, MouseEventArgs e) { this.RaiseMouse("_mousedown", e); };
            this.MouseMove += delegate(object sender, MouseEventArgs e) { this.RaiseMouse("_mousemove", e); };
            this.MouseUp += delegate(object sender, MouseEventArgs e) { this.RaiseMouse("_mouseup", e); };
        }

        private void RaiseMouse(string evt, MouseEventArgs e)
        {
            // Coordinates are client pixels formatted with the invariant culture, so handlers read
            // them back with int.Parse and cul.
            this.owner.Raise(this.name + evt, e.X.ToString(this.owner.cul), e.Y.ToString(this.owner.cul));
        }

        public void show()
        {
            // The first form ever shown becomes the main form, which Main passes to
            // Application.Run and whose closing is not cancelled.
            if (this.owner.mainForm == null)
            {
                this.owner.mainForm = this;
            }
            this.Show();
            this.BringToFront();
            this.Activate();
            // Invalidate makes the form paint both bitmaps at once instead of waiting for a later
            // repaint.
            this.Invalidate();
        }

        // Draws a line from (x1, y1) to (x2, y2), or with box the rectangle between them, filled with fill.
        public void line(Graphics g, int x1, int y1, int x2, int y2, Color colour, bool box, bool fill)
        {
            // Taking min and max lets the corners come in any order: (50, 40) and (10, 20) both
            // give left 10, top 20, width 40, height 20.
            Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            if (box && fill)
            {
                // Filling with the owner's key colour on foreGraphics is how callers erase marks
                // from the foreground.
                g.FillRectangle(new SolidBrush(colour), r);
            }
            else if (box)
            {
                g.DrawRectangle(new Pen(colour), r);
            }
            else
            {
                g.DrawLine(new Pen(colour), x1, y1, x2, y2);
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background goes down first at the origin, unscaled, and the foreground is
            // layered over it.
            e.Graphics.DrawImageUnscaled(this.background, 0, 0);
            ImageAttributes see = new ImageAttributes();
            // Low and high keys are the same colour, so only that exact colour becomes
            // transparent.
            see.SetColorKey(this.owner.transColor, this.owner.transColor);
            e.Graphics.DrawImage(this.foreground, new Rectangle(0, 0, this.foreground.Width, this.foreground.Height), 0, 0, this.foreground.Width, this.foreground.Height, GraphicsUnit.Pixel, see);
            base.OnPaint(e);
        }
    }

    public class CEnhancedMenu : MenuItem
    {
        private readonly b4p owner;
        public string name;
        public CEnhancedMenu(b4p owner) { this.owner = owner; }

        // The parent is a form, whose menu bar takes the item, or another menu.
        public void AddToObject(string parent)
        {
            // The `as` cast gives null for any registered control that is not a form, which sends
            // the item to the menu branch.
            CEnhancedForm form = this.owner.htControls[parent] as CEnhancedForm;
            if (form != null)
            {
                if (form.Menu == null)
                {
                    // The first item added to a form creates its menu bar.
                    form.Menu = new MainMenu();
                }
                form.Menu.MenuItems.Add(this);
            }
            else
            {
                ((Menu)this.owner.htControls[parent]).MenuItems.Add(this);
            }
        }

        public void AddEvents() { this.Click += delegate { this.owner.Raise(this.name + "_click"); }; }
    }

    public class CEnhancedButton : Button
    {
        private readonly b4p owner;
        public string name;
        public CEnhancedButton(b4p owner)
        {
            this.owner = owner;
            // Mono draws a button's text only where a whole line fits inside its border, and the
            // designer's buttons are sized for the device's smaller fonts.
            this.Padding = new Padding(-4);
        }
        public void AddEvents() { this.Click += delegate { this.owner.Raise(this.name + "_click"); }; }
    }

    public class CEnhancedRadioBtn : RadioButton
    {
        private readonly b4p owner;
        public string name;
        public CEnhancedRadioBtn(b4p owner) { this.owner = owner; }
        public void AddEvents() { this.Click += delegate { this.owner.Raise(this.name + "_click"); }; }
    }

    public class CEnhancedListBox : ListBox
    {
        private readonly b4p owner;
        public string name;
        public CEnhancedListBox(b4p owner) { this.owner = owner; }

        public void AddEvents()
        {
            this.SelectedIndexChanged += delegate
            {
                // SelectedIndex is -1 when the selection is cleared, and no event is raised then.
                // Otherwise the handler gets the index and the item's text.
                if (this.SelectedIndex >= 0)
                {
                    this.owner.Raise(this.name + "_selectionchanged", this.SelectedIndex.ToString(this.owner.cul), this.Items[this.SelectedIndex].ToString());
                }
            };
        }
    }

    public class CEnhancedNumUpDown : NumericUpDown
    {
        private readonly b4p owner;
        public string name;
        public CEnhancedNumUpDown(b4p owner) { this.owner = owner; }
        public void AddEvents() { this.ValueChanged += delegate { this.owner.Raise(this.name + "_valuechanged"); }; }
    }

    // The controls below report no event that initialize() registers.
    public class CEnhancedCheckBox : CheckBox
    {
        public string name;
        public CEnhancedCheckBox(b4p owner) { }
        public void AddEvents() { }
    }

    public class CEnhancedCombo : ComboBox
    {
        public string name;
        /// <summary>
        /// DropDownList allows only values picked from the items, never typed text.
        /// </summary>
        public CEnhancedCombo(b4p owner) { this.DropDownStyle = ComboBoxStyle.DropDownList; }
        public void AddEvents() { }
    }

    public class CEnhancedLabel : Label
    {
        public string name;
        public CEnhancedLabel(b4p owner) { }
    }

    public class CEnhancedPanel : Panel
    {
        public string name;
        public CEnhancedPanel(b4p owner) { }
        public void AddEvents() { }
    }

    public class CEnhancedTextBox : TextBox
    {
        public string name;
        public CEnhancedTextBox(b4p owner) { }
        public bool multiline
        {
            get { return this.Multiline; }
            // The vertical scroll bar is switched on and off together with multiline, so a
            // single-line box never shows one.
            set { this.Multiline = value; this.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }
        public void AddEvents() { }
    }

    public class CEnhancedImage : PictureBox
    {
        public string name;
        public CEnhancedImage(b4p owner) { }
        // "cStretchImage" stretches the picture over the control; any other mode shows it at its size.
        public string MyImageMode
        {
            set { this.SizeMode = value == "cStretchImage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }
        public void AddEvents() { }
    }

    // Reports a form's own Resize event, and its showing, when it is laid out for its size, to the
    // handler registered under name + "_resize".
    public class CFormResize
    {
        public CFormResize(b4p owner, string name, Form form)
        {
            form.Resize += delegate { owner.Raise(name + "_resize"); };
            // Hiding also fires VisibleChanged, but only becoming visible raises _resize.
            form.VisibleChanged += delegate { if (form.Visible) owner.Raise(name + "_resize"); };
        }
    }
}
