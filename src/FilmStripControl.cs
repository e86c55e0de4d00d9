/*
 * A user control that shows up to four photos in a two-by-two grid and reports which one the user
 * clicks. Callers load each slot through photo1 to photo4 and the parallel per-slot arrays. A
 * click copies that slot's image and scores into the single Selected/Quality fields and then
 * raises PhotoSelected, so subscribers read those fields from inside the handler. clear() empties
 * every slot and resets the position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FilmStripControl
{
    public class FilmStripControl : UserControl
    {
        private System.Windows.Forms.PictureBox pbImg1;
        private System.Windows.Forms.PictureBox pbImg2;
        private System.Windows.Forms.PictureBox pbImg3;
        private System.Windows.Forms.PictureBox pbImg4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Slot arrays run parallel: index i belongs to pbImg(i+1), so index 0 is photo1. Callers
        /// write the values directly, and nothing ties them to the image shown.
        /// </summary>
        public bool[] photoManuallyAligned = new bool[4];

        public float[] photoQualityCentered = new float[4];
        public float[] photoQualityContrast = new float[4];
        public float[] photoQualityExposure = new float[4];
        public float[] photoQualityFaceness = new float[4];
        public float[] photoQualityResolution = new float[4];
        public float[] photoQualityTexture = new float[4];

        /// <summary>
        /// Passes straight through to the picture box's Image. Setting a photo leaves that slot's
        /// quality values unchanged.
        /// </summary>
        [Category("FaceQualities")]
        public System.Drawing.Image photo1
        {
            get { return pbImg1.Image; }
            set { pbImg1.Image = value; }
        }

        [Category("FaceQualities")]
        public System.Drawing.Image photo2
        {
            get { return pbImg2.Image; }
            set { pbImg2.Image = value; }
        }

        [Category("FaceQualities")]
        public System.Drawing.Image photo3
        {
            get { return pbImg3.Image; }
            set { pbImg3.Image = value; }
        }

        [Category("FaceQualities")]
        public System.Drawing.Image photo4
        {
            get { return pbImg4.Image; }
            set { pbImg4.Image = value; }
        }

        /// <summary>
        /// These fields are a snapshot taken by the click handlers just before the event fires.
        /// Later changes to the slot arrays do not reach them until the next click.
        /// </summary>
        public Image SelectedPhoto;
        public bool ManuallyAligned;
        public float QualityCentered;
        public float QualityContrast;
        public float QualityExposure;
        public float QualityFaceness;
        public float QualityResolution;
        public float QualityTexture;
        /// <summary>
        /// One-based slot number, 1 to 4, for the last click. It is 0 before any click and after
        /// clear().
        /// </summary>
        public int SelectedPos;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The picture boxes belong to Controls
            // and are disposed by the base Control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Boxes are 100x120 at x 9 and 113 and at y 1 and 125, so the second row starts 4 pixels
        /// below the first row's bottom edge (1 + 120 = 121). StretchImage fills the box without
        /// keeping the aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbImg1 = new System.Windows.Forms.PictureBox();
            this.pbImg2 = new System.Windows.Forms.PictureBox();
            this.pbImg3 = new System.Windows.Forms.PictureBox();
            this.pbImg4 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg4)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImg1
            // 
            this.pbImg1.BackColor = System.Drawing.Color.Transparent;
            this.pbImg1.Location = new System.Drawing.Point(9, 1);
            this.pbImg1.Name = "pbImg1";
            this.pbImg1.Size = new System.Drawing.Size(100, 120);
            this.pbImg1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImg1.TabIndex = 0;
            this.pbImg1.TabStop = false;
            this.pbImg1.Click += new System.EventHandler(this.pbImg1_Click);
            // 
            // pbImg2
            // 
            this.pbImg2.BackColor = System.Drawing.Color.Transparent;
            this.pbImg2.Location = new System.Drawing.Point(113, 1);
            this.pbImg2.Name = "pbImg2";
            this.pbImg2.Size = new System.Drawing.Size(100, 120);
            this.pbImg2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImg2.TabIndex = 1;
            this.pbImg2.TabStop = false;
            this.pbImg2.Click += new System.EventHandler(this.pbImg2_Click);
            // 
            // pbImg3
            // 
            this.pbImg3.BackColor = System.Drawing.Color.Transparent;
            this.pbImg3.Location = new System.Drawing.Point(9, 125);
            this.pbImg3.Name = "pbImg3";
            this.pbImg3.Size = new System.Drawing.Size(100, 120);
            this.pbImg3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImg3.TabIndex = 2;
            this.pbImg3.TabStop = false;
            this.pbImg3.Click += new System.EventHandler(this.pbImg3_Click);
            // 
            // pbImg4
            // 
            this.pbImg4.BackColor = System.Drawing.Color.Transparent;
            this.pbImg4.Location = new System.Drawing.Point(113, 125);
            this.pbImg4.Name = "pbImg4";
            this.pbImg4.Size = new System.Drawing.Size(100, 120);
            this.pbImg4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImg4.TabIndex = 3;
            this.pbImg4.TabStop = false;
            this.pbImg4.Click += new System.EventHandler(this.pbImg4_Click);
            // 
            // FilmStripControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbImg4);
            this.Controls.Add(this.pbImg3);
            this.Controls.Add(this.pbImg2);
            this.Controls.Add(this.pbImg1);
            this.Name = "FilmStripControl";
            this.Size = new System.Drawing.Size(222, 256);
            ((System.ComponentModel.ISupportInitialize)(this.pbImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg4)).EndInit();
            this.ResumeLayout(false);

        }

        #region Events
        /// <summary>
        /// Carries no arguments: handlers must read SelectedPhoto, SelectedPos and the Quality
        /// fields from the control.
        /// </summary>
        public delegate void PhotoSelectionHandler();
        [
        Category("Action"),
        Description("Fires when the Photo is selected.")
        ]
        public event PhotoSelectionHandler PhotoSelected;
        #endregion
        protected virtual void OnPhotoSelected()
        {
            // With no subscribers a click still updates the selection fields, but nothing is
            // notified.
            if (PhotoSelected != null)
                PhotoSelected();
        }
        public FilmStripControl()
        {
            // Must run before any photo property is used, because those properties dereference the
            // picture box fields.
            InitializeComponent();
        }

        /// <summary>
        /// Clicking the top-left box copies index 0 and sets SelectedPos to 1. If the slot is
        /// empty, SelectedPhoto becomes null and the event still fires.
        /// </summary>
        private void pbImg1_Click(object sender, EventArgs e)
        {
            SelectedPhoto = this.pbImg1.Image;
            ManuallyAligned = photoManuallyAligned[0];
            QualityCentered = photoQualityCentered[0];
            QualityContrast = photoQualityContrast[0];
            QualityExposure = photoQualityExposure[0];
            QualityFaceness = photoQualityFaceness[0];
            QualityResolution = photoQualityResolution[0];
            QualityTexture = photoQualityTexture[0];
            SelectedPos = 1;
            OnPhotoSelected();
        }
        private void pbImg2_Click(object sender, EventArgs e)
        {
            SelectedPhoto = this.pbImg2.Image;
            ManuallyAligned = photoManuallyAligned[1];
            QualityCentered = photoQualityCentered[1];
            QualityContrast = photoQualityContrast[1];
            QualityExposure = photoQualityExposure[1];
            QualityFaceness = photoQualityFaceness[1];
            QualityResolution = photoQualityResolution[1];
            QualityTexture = photoQualityTexture[1];
            SelectedPos = 2;
            OnPhotoSelected();
        }
        private void pbImg3_Click(object sender, EventArgs e)
        {
            SelectedPhoto = this.pbImg3.Image;
            ManuallyAligned = photoManuallyAligned[2];
            QualityCentered = photoQualityCentered[2];
            QualityContrast = photoQualityContrast[2];
            QualityExposure = photoQualityExposure[2];
            QualityFaceness = photoQualityFaceness[2];
            QualityResolution = photoQualityResolution[2];
            QualityTexture = photoQualityTexture[2];
            SelectedPos = 3;
            OnPhotoSelected();
        }
        private void pbImg4_Click(object sender, EventArgs e)
        {
            SelectedPhoto = this.pbImg4.Image;
            ManuallyAligned = photoManuallyAligned[3];
            QualityCentered = photoQualityCentered[3];
            QualityContrast = photoQualityContrast[3];
            QualityExposure = photoQualityExposure[3];
            QualityFaceness = photoQualityFaceness[3];
            QualityResolution = photoQualityResolution[3];
            QualityTexture = photoQualityTexture[3];
            SelectedPos = 4;
            OnPhotoSelected();
        }

        /// <summary>
        /// Returns true unless an exception occurs. SelectedPhoto, ManuallyAligned and the Quality
        /// fields keep their last values, and the removed images are not disposed here.
        /// </summary>
        public bool clear()
        {
            bool succ = false;
            try
            {
                pbImg1.Image = null;
                pbImg2.Image = null;
                pbImg3.Image = null;
                pbImg4.Image = null;
                // Fresh arrays replace the old ones. A caller still holding a reference to an old
                // array no longer feeds the control.
                photoManuallyAligned = new bool[4];
                photoQualityCentered = new float[4];
                photoQualityContrast = new float[4];
                photoQualityExposure = new float[4];
                photoQualityFaceness = new float[4];
                photoQualityResolution = new float[4];
                photoQualityTexture = new float[4];
                SelectedPos = 0;
                succ = true;
            }
            catch (Exception)
            {
                succ = false;
            }
            return succ;
        }


    }
}
