/*
 * Exercises the film strip control through a subclass that finds the slot picture boxes by name
 * and fires their clicks. The tests check that the four photo properties land in slots arranged as
 * a two-by-two grid. They check that a click copies the slot's image, position and per-slot values
 * into the selection and raises the event once. They also check that clearing empties the slots
 * and replaces the quality arrays while the last selection stays readable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FilmStripControl.Tests
{
    public class FilmStripControlTests
    {
        /// <summary>
        /// Clicks a slot through the Click wiring that InitializeComponent sets up.
        /// </summary>
        private class ClickableStrip : FilmStripControl
        {
            /// <summary>
            /// Slots are looked up by control name, so positions are 1-based. A name the control
            /// lacks gives null rather than throwing.
            /// </summary>
            public PictureBox Slot(int pos)
            {
                return (PictureBox)this.Controls["pbImg" + pos];
            }

            public void ClickSlot(int pos)
            {
                // InvokeOnClick is protected on Control, which is why this helper lives in a
                // subclass. It runs the slot's Click handlers as a real click would.
                InvokeOnClick(Slot(pos), EventArgs.Empty);
            }
        }

        [Fact]
        public void PhotosLandInTheirGridSlots()
        {
            ClickableStrip strip = new ClickableStrip();
            // Widths 1 to 4 keep each bitmap distinct. The first assert checks that each photo
            // property reads back what was assigned to it.
            Image[] images = { new Bitmap(1, 1), new Bitmap(2, 1), new Bitmap(3, 1), new Bitmap(4, 1) };
            strip.photo1 = images[0];
            strip.photo2 = images[1];
            strip.photo3 = images[2];
            strip.photo4 = images[3];

            Assert.Equal(images, new Image[] { strip.photo1, strip.photo2, strip.photo3, strip.photo4 });
            for (int i = 0; i < 4; i++)
            {
                Assert.Same(images[i], strip.Slot(i + 1).Image);
            }
            // Mono scales the designer's 9/113 and 1/125 with the font, so the grid is checked by order.
            Point p1 = strip.Slot(1).Location, p2 = strip.Slot(2).Location;
            Point p3 = strip.Slot(3).Location, p4 = strip.Slot(4).Location;
            // Slots 1 and 3 share the left column and slots 2 and 4 the right column, with the
            // first row above the second.
            Assert.True(p1.X == p3.X && p2.X == p4.X && p1.X < p2.X);
            Assert.True(p1.Y == p2.Y && p3.Y == p4.Y && p1.Y < p3.Y);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void ClickSelectsThatSlot(int pos)
        {
            ClickableStrip strip = new ClickableStrip();
            Image image = new Bitmap(pos, 1);
            strip.Slot(pos).Image = image;
            int i = pos - 1;
            // Only the clicked slot is marked aligned, and every slot gets different values, so
            // reading the wrong index fails. For pos 3, i is 2 and the expected values are 12, 22,
            // 32, 42, 52 and 62.
            strip.photoManuallyAligned[i] = true;
            for (int j = 0; j < 4; j++)
            {
                strip.photoQualityCentered[j] = 10 + j;
                strip.photoQualityContrast[j] = 20 + j;
                strip.photoQualityExposure[j] = 30 + j;
                strip.photoQualityFaceness[j] = 40 + j;
                strip.photoQualityResolution[j] = 50 + j;
                strip.photoQualityTexture[j] = 60 + j;
            }
            int raised = 0;
            strip.PhotoSelected += () => raised++;

            strip.ClickSlot(pos);
            // Changing the slot's values after the click checks that the selection holds copies
            // taken at click time, not live reads of the arrays.
            strip.photoManuallyAligned[i] = false;
            strip.photoQualityCentered[i] = -1;

            Assert.Equal(1, raised);
            Assert.Same(image, strip.SelectedPhoto);
            Assert.Equal(pos, strip.SelectedPos);
            Assert.True(strip.ManuallyAligned);
            Assert.Equal(new float[] { 10 + i, 20 + i, 30 + i, 40 + i, 50 + i, 60 + i },
                new float[] { strip.QualityCentered, strip.QualityContrast, strip.QualityExposure,
                    strip.QualityFaceness, strip.QualityResolution, strip.QualityTexture });
        }

        [Fact]
        public void ClickOnEmptySlotWithNoSubscriberSelectsNoPhoto()
        {
            ClickableStrip strip = new ClickableStrip();

            // No handler is attached and the slot has no image, so this checks that such a click
            // still records the position.
            strip.ClickSlot(3);

            Assert.Null(strip.SelectedPhoto);
            Assert.Equal(3, strip.SelectedPos);
        }

        [Fact]
        public void ClearEmptiesSlotsAndKeepsLastSelection()
        {
            ClickableStrip strip = new ClickableStrip();
            Image image = new Bitmap(1, 1);
            strip.photo2 = image;
            strip.photo4 = new Bitmap(1, 1);
            strip.photoQualityTexture[1] = 7;
            strip.ClickSlot(2);
            // Holds the array in place before clear, to show that clear swaps in new arrays rather
            // than zeroing the old one.
            float[] before = strip.photoQualityTexture;

            Assert.True(strip.clear());

            Assert.Null(strip.photo2);
            Assert.Null(strip.photo4);
            Assert.Equal(0, strip.SelectedPos);
            Assert.NotSame(before, strip.photoQualityTexture);
            Assert.Equal(7, before[1]);
            Assert.Equal(0, strip.photoQualityTexture[1]);
            // The selection made before clear survives it: the same image and the texture value 7
            // captured from slot 2.
            Assert.Same(image, strip.SelectedPhoto);
            Assert.Equal(7, strip.QualityTexture);
        }
    }
}
