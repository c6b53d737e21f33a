/*
 * Drives the form end to end: a card scan with a drawn name line is loaded from the local set
 * folder and read back by Recognize.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MTGCardJapanizer.Tests
{
    public class Form1Tests : Scratch
    {
        [Fact]
        public void LoadAndRecognizeReadTheNameLine()
        {
            Directory.CreateDirectory("m11");
            Draw(312, 445, "ドラゴンのたまご", 30, 20).Save("m11/6.jpg", ImageFormat.Jpeg);
            using (Form1 form = new Form1())
            {
                // Shown first, since PerformClick does nothing on a control that cannot be
                // selected.
                form.Show();
                form.Controls["textBoxSet"].Text = "m11";
                form.Controls["textBoxNum"].Text = "6";
                // X is the text's left edge.
                form.Controls["textBoxX"].Text = "30";
                form.Controls["textBoxY"].Text = "22";
                ((Button)form.Controls["buttonLoad"]).PerformClick();
                ((Button)form.Controls["buttonRecognize"]).PerformClick();
                Assert.Equal("ドラゴンのたまご", form.Controls["textBoxResult"].Text);
            }
        }
    }
}
