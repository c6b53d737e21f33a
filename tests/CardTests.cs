/*
 * Tests Card's scan address and download cache against a Python stub serving a folder of scans
 * through an HTTP proxy setting.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace MTGCardJapanizer.Tests
{
    public class CardTests : Scratch
    {
        [Fact]
        public void UrlTakesListedSetsFromJapaneseScans()
        {
            // Listed sets like M11 go lower case under jp, others like XYZ under en.
            Assert.Equal("http://magiccards.info/scans/jp/m11/5.jpg", new Card("", "", "M11", 5).url());
            Assert.Equal("http://magiccards.info/scans/en/xyz/3.jpg", new Card("", "", "XYZ", 3).url());
        }

        [Fact]
        public void DownloadsOnceThenReadsTheCache()
        {
            Directory.CreateDirectory("site/scans/jp/m11");
            Draw(312, 445, "ゴブリン", 30, 20).Save("site/scans/jp/m11/5.jpg", ImageFormat.Jpeg);
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "scansite.py");
            Process site = Process.Start(new ProcessStartInfo("python3", "\"" + stub + "\" site 0") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The stub's first output line is read as its port.
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + site.StandardOutput.ReadLine());
                Assert.NotNull(new Card("Goblin", "", "M11", 5).GetImage());
                Assert.True(File.Exists("m11/5.jpg"));
            }
            finally
            {
                site.Kill();
                site.WaitForExit();
            }
            // With the stub stopped, this load, with the set in lower case, must come from
            // m11/5.jpg; 312 is the drawn width.
            Assert.Equal(312, new Card("Goblin", "", "m11", 5).GetImage().Width);
        }
    }
}
