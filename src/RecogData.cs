/*
 * Builds character templates and scores regions of a dot array against them. Each RecogData either
 * renders one character in a font or loads a saved image. It finds the ink's right and bottom
 * extent in the 14x14 cell and stores a grid of 0 for ink and 1 for background, read from column 2
 * and row oy onward. Recognize lays that grid over a caller's bytes at a row and column offset and
 * counts agreeing and disagreeing ink cells in an LMatch. The kept bitmap, marked with a blue box,
 * is drawn by DrawTo.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.IO;

namespace MTGCardJapanizer
{
    public class RecogData
    {
        /// <summary>
        /// Every glyph is drawn into or read from a cell of this size, and the offsets below use
        /// F_WIDTH as the row length in pixels.
        /// </summary>
        public const int F_WIDTH = 14;
        public const int F_HEIGHT = 14;
        /// <summary>
        /// Number of ink cells stored in data; both constructors increment it.
        /// </summary>
        int dotnum = 0;

        SolidBrush fbrush = new SolidBrush(Color.Black);
        Pen bPen = new Pen(Color.Blue, 1);
        public const string dir = "bmp";

        Bitmap m = null;
        /// <summary>
        /// Row-major template grid with Width columns: 0 marks ink, 1 background.
        /// </summary>
        byte[] data;

        public int Height, Width;
        public char C;

        /// <summary>
        /// Row in the cell where sampling of data starts; columns always start at 2.
        /// </summary>
        public int oy;

        public RecogData(Font f, char c, int oy_)
        {
            C = c;
            oy = oy_;

            Bitmap image = new Bitmap(F_WIDTH, F_HEIGHT);
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);

            g.DrawString(c.ToString(), f, fbrush, 0, 0);

            BitmapData pix = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);

            IntPtr ptr = pix.Scan0;

            // Copies 4 bytes per pixel, so each point index reads a pixel's first byte, which is
            // blue in the default 32-bit ARGB layout.
            byte[] pix_data = new byte[image.Width * image.Height * 4];
            Marshal.Copy(ptr, pix_data, 0, image.Width * image.Height * 4);
            image.UnlockBits(pix);

            m = image;
            int maxx = 0;
            int maxy = 0;
            // Checks every pixel for a byte below 250 and keeps the largest x and y seen, so grey
            // anti-aliased edges widen the bounds.
            for (int y = F_HEIGHT - 1; y > -1; y--)
            {
                for (int x = F_WIDTH - 1; x > -1; x--)
                {
                    int point = (y * F_WIDTH + x) * 4;

                    if (pix_data[point] < 250)
                    {
                        if (maxx < x)
                        {
                            maxx = x;
                        }
                        if (maxy < y)
                        {
                            maxy = y;
                        }
                    }
                }
            }
            // The box goes onto the kept bitmap after pix_data was copied, so it changes only what
            // DrawTo shows, not the template.
            g.DrawRectangle(bPen, 1, 1, maxx, maxy);
            g.Dispose();

            // Size is the far ink edge minus one, clamped to 1. Example: ink reaching x=9 and y=11
            // gives Width 8, Height 10 and an 80-byte grid.
            Width = maxx-1;
            if (Width < 1)
            {
                Width = 1;
            }
            Height = maxy-1;
            if (Height < 1)
            {
                Height = 1;
            }

            data = new byte[Width * Height];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    // Reads column x+2 and row y+oy, so with Width = maxx-1 the last column read
                    // is maxx; only a byte of exactly 0 counts as ink here.
                    int point = ((y+oy) * F_WIDTH + x + 2) * 4;
                    int index = y * Width + x;
                    
                    if (pix_data[point] == 0)
                    {
                        data[index] = 0;
                        dotnum++;
                    }
                    else
                    {
                        data[index] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a saved glyph from the relative path num_cnum.png in dir. The bounds scan looks only
        /// at the top-left 14x14 pixels.
        /// </summary>
        public RecogData(int num, int cnum, char c, int oy_)
        {
            C = c; oy = oy_;
            Bitmap image = new Bitmap(Path.Combine(dir, num.ToString() + "_" + cnum.ToString() + ".png"));
            Graphics g = Graphics.FromImage(image);

            #region getdata
            BitmapData pix = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);
            IntPtr ptr = pix.Scan0;

            byte[] pix_data = new byte[image.Width * image.Height * 4];
            Marshal.Copy(ptr, pix_data, 0, image.Width * image.Height * 4);
            image.UnlockBits(pix);
            #endregion
            m = image;
            int maxy = 0, maxx = 0;
            for (int y = F_HEIGHT - 1; y > -1; y--)
            {
                for (int x = F_WIDTH - 1; x > -1; x--)
                {
                    int point = (y * F_WIDTH + x) * 4;

                    // Bounds here take only pure 0 as ink, unlike the rendering constructor's
                    // below-250 test.
                    if (pix_data[point] == 0)
                    {
                        if (maxx < x)
                        {
                            maxx = x;
                        }
                        if (maxy < y)
                        {
                            maxy = y;
                        }
                    }
                }
            }
            #region getsize
            Width = maxx-1;
            if (Width < 1)
            {
                Width = 1;
            }
            Height = maxy-1;
            if (Height < 1)
            {
                Height = 1;
            }
            #endregion
            // pix_data was already copied, so clearing resets only the displayed image; ink cells
            // are then repainted as black dots where they were sampled, showing exactly what the
            // grid holds.
            g.Clear(Color.White);
            data = new byte[Width * Height];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    int point = ((y + oy) * F_WIDTH + x + 2) * 4;
                    int index = y * Width + x;

                    if (pix_data[point] == 0)
                    {
                        data[index] = 0;
                        g.FillRectangle(fbrush, x + 2, y + oy, 1, 1);
                        dotnum++;
                    }
                    else
                    {
                        data[index] = 1;
                    }
                }
            }
            g.DrawRectangle(bPen, 1, 1, maxx, maxy);
            g.Dispose();
        }

        public void DrawTo(Graphics g, int x, int y)
        {
            if (m == null)
                return;
            g.DrawImage(m, x, y);
        }

        public LMatch Recognize(byte[] dots,int top,int margin, bool black_flag,bool  wmode)
        {
            // A 1x1 glyph has no usable ink. It reports zero matches and int.MaxValue misses (note
            // that the constructor takes miss first), so it never beats a real glyph.
            if (Width == 1 && Height == 1)
            {
                return new LMatch(int.MaxValue, 0,1,1);
            }
            int match = 0;
            int miss = 0;
            int len;
            // len is the row length of dots. Example: with len 140, margin 5 and top 10, template
            // row 1 and column 2 read index 6*140+12 = 852.
            if (wmode)
            {
                len=168;
            }
            else
            {
                len=140;
            }
            for (int j = 0; j < Width; j++)
            {
                // At most 20 template rows are compared, even for taller glyphs.
                for (int i = 0; i < 20&&i<Height; i++)
                {
                    int pointSrc = (i + margin) * len + j + top;
                    int pointLog = i * Width + j;
                    if (black_flag)
                    {
                        // Here 0 in dots is ink: ink on both sides is a match, ink on only one
                        // side is a miss, and background on both adds nothing.
                        if (data[pointLog] == dots[pointSrc] && dots[pointSrc] == 0)
                        {
                            match++;
                            continue;
                        }
                        if (data[pointLog] != dots[pointSrc] && dots[pointSrc] == 0 ||
                            data[pointLog] != dots[pointSrc] && data[pointLog] == 0)
                        {
                            miss++;
                            continue;
                        }
                    }
                    else
                    {
                        // Light dots are ink here, while data still holds 0 for ink.
                        if (data[pointLog] == 0 && dots[pointSrc] == 255)
                        {
                            match++;
                            continue;
                        }
                        // A template background cell over a dot of 0 adds nothing, and neither
                        // does any dot value other than 0 or 255.
                        if (data[pointLog] == 0 && dots[pointSrc] == 0 ||
                            data[pointLog] == 1 && dots[pointSrc] == 255)
                        {
                            miss++;
                            continue;
                        }
                    }
                }
            }
            // Width and Height are returned so the caller can weigh the counts against glyph size.
            return new LMatch() { match = match, miss = miss, width = Width, height = Height };
        }
    }

    /// <summary>
    /// Result of one Recognize call: counts of matching and missing ink cells and the template's
    /// grid size.
    /// </summary>
    public struct LMatch
    {
        public int miss;
        public int match;
        public int width;
        public int height;
        public LMatch(int mi, int ma, int w, int h)
        {
            miss = mi;
            match = ma;
            width = w;
            height = h;
        }
    }
}
