/*
 * Runs a window that hosts the film strip control above a docked Clear button and loads the first
 * four command-line paths as its photos. Whenever the control raises its selection event, the
 * window writes the selected position, image size and quality values to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FilmStripExample
{
    /// <summary>
    /// Shows up to four image files from the command line; a click on a slot writes the selection,
    /// the Clear button writes what clear() returns.
    /// </summary>
    public class ExampleForm : Form
    {
        private FilmStripControl.FilmStripControl filmStrip;
        private Button btnClear;

        public ExampleForm(string[] files)
        {
            this.filmStrip = new FilmStripControl.FilmStripControl();
            // The handler takes no arguments, so it reads everything it prints back from the
            // control's properties after the event fires.
            this.filmStrip.PhotoSelected += new FilmStripControl.FilmStripControl.PhotoSelectionHandler(this.filmStrip_PhotoSelected);
            this.btnClear = new Button();
            this.btnClear.Dock = DockStyle.Bottom;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.Controls.Add(this.filmStrip);
            this.Controls.Add(this.btnClear);
            // The docked button's height is added to the control's own height, so the client area
            // holds both.
            this.ClientSize = new Size(this.filmStrip.Width, this.filmStrip.Height + this.btnClear.Height);
            this.Text = "FilmStripExample";

            // Each path fills the slot of the same position, and paths past the fourth are
            // ignored. A missing or unreadable file makes Image.FromFile throw out of the
            // constructor before the window opens.
            if (files.Length > 0) this.filmStrip.photo1 = Image.FromFile(files[0]);
            if (files.Length > 1) this.filmStrip.photo2 = Image.FromFile(files[1]);
            if (files.Length > 2) this.filmStrip.photo3 = Image.FromFile(files[2]);
            if (files.Length > 3) this.filmStrip.photo4 = Image.FromFile(files[3]);
        }

        private void filmStrip_PhotoSelected()
        {
            FilmStripControl.FilmStripControl f = this.filmStrip;
            // An empty slot yields a null SelectedPhoto, so a placeholder is printed instead of
            // dereferencing it.
            string size = f.SelectedPhoto == null ? "no image" : f.SelectedPhoto.Width + "x" + f.SelectedPhoto.Height;
            Console.WriteLine("selected {0}: {1}, manually aligned {2}, centered {3}, contrast {4}, exposure {5}, faceness {6}, resolution {7}, texture {8}",
                f.SelectedPos, size, f.ManuallyAligned, f.QualityCentered, f.QualityContrast,
                f.QualityExposure, f.QualityFaceness, f.QualityResolution, f.QualityTexture);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Console.WriteLine("clear: {0}", this.filmStrip.clear());
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new ExampleForm(args));
        }
    }
}
