/*
 * Tests the app's Form through reflection: helpers read private fields, type into its text box and
 * fetch the NichiBox preview bitmap, and pixel checks find where glyphs start. Cases cover startup
 * tables, line layout with glyph widths, unknown characters, carriage returns and wheel zoom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UchuujinTranslateBox
{
    public class FormTests
    {
        static T Field<T>(Form form, string name)
        {
            return (T)typeof(Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static Bitmap Preview(Form form, string text)
        {
            // Relies on the text change redrawing the preview at once, since Image is read
            // straight after.
            Field<TextBox>(form, "textBox1").Text = text;
            return (Bitmap)Field<NichiBox>(form, "nichiBox").Image;
        }

        static void AssertGlyphsStartAt(Bitmap preview, int y, params int[] xs)
        {
            foreach (int x in xs)
            {
                // Pixel (0,0) is taken as background; a glyph starts at x when x-1 is background
                // and x is white.
                Assert.Equal(preview.GetPixel(0, 0), preview.GetPixel(x - 1, y));
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void StartLoadsTablesAndShowsBox()
        {
            using (Form form = new Form())
            {
                Assert.Equal(0x41, Field<Dictionary<char, int>>(form, "table")['A']);
                Assert.Equal(16, Field<Dictionary<int, int>>(form, "widthFont")[0x4D]);
                Image shown = Field<NichiBox>(form, "nichiBox").Image;
                Assert.Same(Field<Image>(form, "boxImg"), shown);
                Assert.Equal(new Size(372, 74), shown.Size);
            }
        }

        [Fact]
        public void PreviewDrawsSpeakerNameAndEachLineInGameFont()
        {
            using (Form form = new Form())
            {
                Bitmap preview = Preview(form, "Ami\nWiW");
                // Row 2 holds the speaker name; the following lines start at rows 20 and 38.
                AssertGlyphsStartAt(preview, 2, 10);
                Assert.Equal(preview.GetPixel(0, 0), preview.GetPixel(10, 15));
                // A advances 10 px, m 16, i 6, W 16
                AssertGlyphsStartAt(preview, 20, 10, 20, 36);
                // For WiW: W at 10, i at 10 + 16 = 26, W at 26 + 6 = 32.
                AssertGlyphsStartAt(preview, 38, 10, 26, 32);
                Preview(form, "A");
                // A new preview disposes the old bitmap, so its Width throws.
                Assert.Throws<ArgumentException>(() => preview.Width);
            }
        }

        [Fact]
        public void PreviewDrawsCrossForUnknownCharacterAndSkipsCarriageReturn()
        {
            using (Form form = new Form())
            {
                Bitmap preview = Preview(form, "\u00e9A\rA");
                Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(10, 20).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(27, 20).ToArgb());
                // The cross covers x 10 to 27, so A starts at 28; the next A at 38 means the
                // carriage return took no width.
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(28, 20).ToArgb());
                AssertGlyphsStartAt(preview, 20, 38);
            }
        }

        [Fact]
        public void WheelZoomsBoxAndResetsBelowHalfSize()
        {
            using (Form form = new Form())
            {
                NichiBox nichiBox = Field<NichiBox>(form, "nichiBox");
                MethodInfo onMouseWheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
                Action<int> wheel = delta => onMouseWheel.Invoke(nichiBox, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta) });
                Size start = nichiBox.Size;
                // Negative delta doubles the size; each positive delta halves it.
                wheel(-120);
                Assert.Equal(new Size(start.Width * 2, start.Height * 2), nichiBox.Size);
                wheel(120);
                wheel(120);
                Assert.Equal(new Size(start.Width / 2, start.Height / 2), nichiBox.Size);
                // A further halving would fall below half the start size, so the box resets to 372
                // by 74.
                wheel(120);
                Assert.Equal(new Size(372, 74), nichiBox.Size);
            }
        }
    }
}
