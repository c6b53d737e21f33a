/*
 * Checks glyph matching on a drawn character: both kinds of glyph must match all its ink in either
 * text colour, and a blank glyph must score lower.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace MTGCardJapanizer.Tests
{
    public class RecogDataTests : Scratch
    {
        // The character drawn as the font constructor draws it, and dots of it in black or white.
        readonly Bitmap glyph = Draw(RecogData.F_WIDTH, RecogData.F_HEIGHT, "ゴ", 0, 0);

        byte[] Dots(bool white)
        {
            // A 140-column strip, the non-wide length, with the character in its first F_WIDTH
            // columns; ink, where blue is 0, is dark unless white is set.
            byte[] dots = new byte[140 * RecogData.F_HEIGHT];
            for (int i = 0; i < dots.Length; i++)
            {
                bool ink = i % 140 < RecogData.F_WIDTH && glyph.GetPixel(i % 140, i / 140).B == 0;
                dots[i] = (byte)(ink == white ? 255 : 0);
            }
            return dots;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FontAndSavedGlyphsMatchAllTheirInk(bool white)
        {
            glyph.Save(Path.Combine(RecogData.dir, "1_0.png"), ImageFormat.Png);
            foreach (RecogData r in new[] { new RecogData(font, 'ゴ', 2), new RecogData(1, 0, 'ゴ', 2) })
            {
                int ink = 0;
                for (int y = 0; y < r.Height; y++)
                {
                    for (int x = 0; x < r.Width; x++)
                    {
                        // The expected count is the ink in the glyph's box two pixels in on each
                        // axis, the same offset passed to Recognize as top and margin.
                        ink += glyph.GetPixel(x + 2, y + 2).B == 0 ? 1 : 0;
                    }
                }
                LMatch m = r.Recognize(Dots(white), 2, 2, !white, false);
                // More than 10 keeps an empty box from passing.
                Assert.True(ink > 10);
                Assert.Equal(ink, m.match);
                Assert.Equal(0, m.miss);
            }
        }

        [Fact]
        public void BlankGlyphNeverBeatsARealOne()
        {
            LMatch blank = new RecogData(font, ' ', 2).Recognize(Dots(false), 2, 2, true, false);
            LMatch real = new RecogData(font, 'ゴ', 2).Recognize(Dots(false), 2, 2, true, false);
            Assert.True(blank.match - blank.miss < real.match - real.miss);
        }
    }
}
