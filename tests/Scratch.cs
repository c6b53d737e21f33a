using System;
using System.Drawing;
using System.IO;

namespace MTGCardJapanizer.Tests
{
    /// <summary>
    /// Runs each test in a new working directory holding chars.txt, as the program's own folder does.
    /// </summary>
    public abstract class Scratch : IDisposable
    {
        protected static readonly Font font = new Font("MS Gothic", 9);
        readonly string home = Environment.CurrentDirectory;

        protected Scratch()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, RecogData.dir));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chars.txt"), Path.Combine(dir, "chars.txt"));
            Environment.CurrentDirectory = dir;
        }

        /// <summary>Draws text in black on white with the font that the glyphs are rendered from.</summary>
        protected static Bitmap Draw(int width, int height, string text, int x, int y)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.Black, x, y);
            }
            return image;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
        }
    }
}
