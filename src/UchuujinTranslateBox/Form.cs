/*
 * Renders a preview of a game text box by stamping one glyph image per character onto a copy of a
 * background image and showing the result in nichiBox. The constructor loads a character-to-code
 * table and a code-to-width table, which every later drawing needs. When the embedded browser
 * finishes a script translation page, or a key is released in its body, the page's target_0
 * textarea is copied into textBox1. Its TextChanged handler then redraws the preview: the speaker
 * line first, then the body text underneath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace UchuujinTranslateBox
{
    public partial class Form : System.Windows.Forms.Form
    {
        Image boxImg;
        /// <summary>
        /// Maps each character to its glyph code. The code also names the glyph file as four
        /// decimal digits, so code 0x1F (31) loads ./res/font/0031.png.
        /// </summary>
        Dictionary<char, int> table;
        /// <summary>
        /// Horizontal advance in pixels for each glyph code, doubled when it is loaded.
        /// </summary>
        Dictionary<int, int> widthFont;
        string speakerName = "SPEAKER-NAME";
        public Form()
        {
            InitializeComponent();
            InitTbl();
            InitWidth();
            // boxImg is kept as the blank template. Each redraw copies it, and it is never
            // disposed because page loads reassign it.
            boxImg = Image.FromFile("./res/box.png");
            nichiBox.Image = boxImg;
        }

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            GenerateNichiBox();
        }

        private void CopyRegionIntoImage(Bitmap srcBitmap, Rectangle srcRegion, ref Bitmap destBitmap, Rectangle destRegion)
        {
            using (Graphics grD = System.Drawing.Graphics.FromImage(destBitmap))
            {
                grD.DrawImage(srcBitmap, destRegion, srcRegion, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// The pen starts at (10,2) and moves right by each glyph's width. A character with no
        /// table entry, a code with no width, or a missing glyph file throws. The catch then draws
        /// ./res/cross.png and advances 18 px.
        /// </summary>
        private void GenerateNichiBox()
        {
            Bitmap bitmap = new Bitmap(boxImg);
            Rectangle destRectangle = new Rectangle(10, 2, 20, 20);
            Rectangle srcRectangle = new Rectangle(0, 0, 20, 20);
            string text = speakerName;
            for (int j = 0; j < text.Length; j++)
            {
                char c = text[j];
                try
                {
                    using (Image glyph = Image.FromFile(string.Format("./res/font/{0,0:d4}.png", table[c])))
                    using (Bitmap srcBitmap = new Bitmap(glyph))
                    {
                        CopyRegionIntoImage(srcBitmap, srcRectangle, ref bitmap, destRectangle);
                    }
                    destRectangle.X += widthFont[table[c]];
                }
                catch (Exception)
                {
                    using (Image cross = Image.FromFile("./res/cross.png"))
                    using (Bitmap srcBitmap = new Bitmap(cross))
                    {
                        CopyRegionIntoImage(srcBitmap, srcRectangle, ref bitmap, destRectangle);
                    }
                    destRectangle.X += 18;
                }
            }
            // Body text starts 16 px below the speaker line, and each further line sits 18 px
            // lower.
            destRectangle.Y += 16;
            destRectangle.X = 10;
            text = textBox1.Text;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // '\n' returns the pen to x=10 and moves down a line, and '\r' is skipped, so a
                // CRLF pair breaks only once.
                if (c == '\n')
                {
                    destRectangle.X = 10;
                    destRectangle.Y += 18;
                }
                else if (c != '\r')
                {
                    try
                    {
                        using (Image glyph = Image.FromFile(string.Format("./res/font/{0,0:d4}.png", table[c])))
                        using (Bitmap srcBitmap = new Bitmap(glyph))
                        {
                            CopyRegionIntoImage(srcBitmap, srcRectangle, ref bitmap, destRectangle);
                        }
                        destRectangle.X += widthFont[table[c]];
                    }
                    catch (Exception)
                    {
                        using (Image cross = Image.FromFile("./res/cross.png"))
                        using (Bitmap srcBitmap = new Bitmap(cross))
                        {
                            CopyRegionIntoImage(srcBitmap, srcRectangle, ref bitmap, destRectangle);
                        }
                        destRectangle.X += 18;
                    }
                }
            }
            // Only a previously generated bitmap is disposed. boxImg is shared and must stay
            // alive.
            Image oldImage = nichiBox.Image;
            nichiBox.Image = bitmap;
            if (oldImage != boxImg)
            {
                oldImage.Dispose();
            }
        }

        private void GenerateTextBox()
        {
            // Pages outside the script translation path leave textBox1 unchanged.
            if (webBrowser.Url.ToString().StartsWith("https://weblate.translation-team.example/translate/uchuujin/script"))
            {
                HtmlElementCollection textareas = webBrowser.Document.GetElementsByTagName("textarea");
                foreach (HtmlElement textarea in textareas)
                {
                    // If several textareas carry this name, the last one read wins.
                    if (textarea.GetAttribute("name") == "target_0")
                    {
                        textBox1.Text = textarea.InnerHtml + "\n";
                    }
                }
            }
        }


        private void Body_KeyUp(object sender, HtmlElementEventArgs e)
        {
            GenerateTextBox();
        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Resets the preview to the blank box on every navigation.
            nichiBox.Image = boxImg;
            GenerateTextBox();
            // Each load creates a new document, so the key handler is attached to the new body
            // each time.
            webBrowser.Document.Body.KeyUp += new HtmlElementEventHandler(Body_KeyUp);
        }

        /// <summary>
        /// Wheel up halves the size and wheel down doubles it, and anything below 186x37 snaps back
        /// to 372x74. For example, 372x74 goes to 186x37, which is kept, then to 93x18, which
        /// resets to 372x74. Doubling has no upper limit.
        /// </summary>
        private void NichiBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                nichiBox.Width = nichiBox.Width / 2;
                nichiBox.Height = nichiBox.Height / 2;
            }
            else
            {
                nichiBox.Width = nichiBox.Width * 2;
                nichiBox.Height = nichiBox.Height * 2;
            }
            if (nichiBox.Width < 186 || nichiBox.Height < 37)
            {
                nichiBox.Width = 372;
                nichiBox.Height = 74;
            }
        }

        /// <summary>
        /// Each line holds a hex code, a tab, then one character, so "1F\tX" maps 'X' to 31. A
        /// repeated character makes Add throw, and a second field that is not exactly one character
        /// makes Convert.ToChar throw. Either exception escapes the constructor.
        /// </summary>
        private void InitTbl()
        {
            table = new Dictionary<char, int>();
            StreamReader reader = new StreamReader(new FileStream("./res/uchuujin.tbl", FileMode.Open, FileAccess.Read));
            String line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] SplitString = line.Split('\t');
                int code = int.Parse(SplitString[0], System.Globalization.NumberStyles.HexNumber);
                char character = Convert.ToChar(SplitString[1]);
                table.Add(character, code);
            }
            reader.Close();
        }

        /// <summary>
        /// Each line holds a hex code, a tab, then a decimal width, so "1F\t9" stores 31 → 18.
        /// </summary>
        private void InitWidth()
        {
            widthFont = new Dictionary<int, int>();
            StreamReader reader = new StreamReader(new FileStream("./res/width.tbl", FileMode.Open, FileAccess.Read));
            String line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] SplitString = line.Split('\t');
                int code = int.Parse(SplitString[0], System.Globalization.NumberStyles.HexNumber);
                int width = int.Parse(SplitString[1]) * 2;
                widthFont.Add(code, width);
            }
            reader.Close();
        }
    }
}
