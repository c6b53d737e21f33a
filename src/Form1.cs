using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MTGCardJapanizer
{
    public partial class Form1 : Form
    {
        // The first column where a glyph scores is often a pixel or two early, so the best of the
        // next few columns is taken.
        private const int LOOKAHEAD = 3;

        List<RecogData> glyphs = new List<RecogData>();
        Card card;

        /// <summary>
        /// Builds a glyph for each character of chars.txt, where line num holds a group of
        /// characters: from the saved image num_cnum.png where it exists, else from the font.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Font font = new Font("MS Gothic", 9);
            string[] lines = File.ReadAllLines("chars.txt", Encoding.UTF8);
            for (int num = 0; num < lines.Length; num++)
            {
                for (int cnum = 0; cnum < lines[num].Length; cnum++)
                {
                    char c = lines[num][cnum];
                    if (File.Exists(Path.Combine(RecogData.dir, num + "_" + cnum + ".png")))
                    {
                        glyphs.Add(new RecogData(num, cnum, c, 2));
                    }
                    else
                    {
                        glyphs.Add(new RecogData(font, c, 2));
                    }
                }
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            card = new Card(textBoxName.Text, "", textBoxSet.Text, int.Parse(textBoxNum.Text));
            pictureBoxScan.Image = card.GetImage();
            buttonRecognize.Enabled = pictureBoxScan.Image != null;
        }

        private void buttonRecognize_Click(object sender, EventArgs e)
        {
            bool wide = checkBoxWide.Checked;
            bool black = !checkBoxWhite.Checked;
            int len = wide ? 168 : 140;
            int left = int.Parse(textBoxX.Text);
            int margin = int.Parse(textBoxY.Text);

            // One byte a pixel of the strip, row by row: 0 for a dark pixel, 255 for a light one.
            Bitmap scan = (Bitmap)pictureBoxScan.Image;
            byte[] dots = new byte[len * scan.Height];
            for (int y = 0; y < scan.Height; y++)
            {
                for (int x = 0; x < len && left + x < scan.Width; x++)
                {
                    dots[y * len + x] = (byte)(scan.GetPixel(left + x, y).GetBrightness() < 0.5f ? 0 : 255);
                }
            }

            StringBuilder text = new StringBuilder();
            List<RecogData> found = new List<RecogData>();
            int top = 0;
            while (top < len)
            {
                int score;
                RecogData best = Best(dots, top, margin, black, wide, len, out score);
                if (best == null)
                {
                    top++;
                    continue;
                }
                int at = top;
                for (int x = top + 1; x <= top + LOOKAHEAD; x++)
                {
                    int s;
                    RecogData r = Best(dots, x, margin, black, wide, len, out s);
                    if (s > score)
                    {
                        best = r;
                        score = s;
                        at = x;
                    }
                }
                text.Append(best.C);
                found.Add(best);
                top = at + best.Width;
            }

            Bitmap preview = new Bitmap(Math.Max(1, found.Count) * RecogData.F_WIDTH, RecogData.F_HEIGHT);
            using (Graphics g = Graphics.FromImage(preview))
            {
                g.Clear(Color.White);
                for (int i = 0; i < found.Count; i++)
                {
                    found[i].DrawTo(g, i * RecogData.F_WIDTH, 0);
                }
            }
            pictureBoxGlyphs.Image = preview;
            textBoxResult.Text = card.text = text.ToString();
        }

        /// <summary>
        /// The glyph that scores best (matches less misses) at column top, or null where none has
        /// more matches than misses.
        /// </summary>
        private RecogData Best(byte[] dots, int top, int margin, bool black, bool wide, int len, out int score)
        {
            RecogData best = null;
            score = 0;
            foreach (RecogData r in glyphs)
            {
                if (top + r.Width > len)
                {
                    continue;
                }
                LMatch m = r.Recognize(dots, top, margin, black, wide);
                if (m.match - m.miss > score)
                {
                    best = r;
                    score = m.match - m.miss;
                }
            }
            return best;
        }
    }
}
