/*
 * Describes one card and loads its scan image. url() builds the download address from the set code
 * and number, using the Japanese scan folder for sets in setnames and English otherwise.
 * Filename() gives the relative path that serves as a disk cache. GetImage() loads the bitmap
 * once, from that file or by download, and saves downloads to the cache; errors appear in a
 * message box and leave the result null.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace MTGCardJapanizer
{
    public class Card
    {
        private const string baseURL = "http://magiccards.info/scans/";
        public string ename;
        public string text;
        public string setname;
        public int num;

        private Bitmap map;

        /// <summary>
        /// Set codes compared with setname in url(); they are lowercase to match the lowered Set
        /// from the constructor.
        /// </summary>
        string[] setnames = {"nph","mbs","som","roe","wwk","zen","arb","ala","cfx","m10","m11","m12"};

        public Card(string Name, string Text,string Set, int Num)
        {
            ename = Name;
            text = Text;
            setname = Set.ToLower();
            num = Num;
        }

        public string url()
        {
            string lang = "en";
            foreach (string s in setnames)
            {
                if (s == setname)
                {
                    lang = "jp";
                    break;
                }
            }
            return baseURL + lang + "/" + Filename();
        }

        public string Filename()
        {
            // Example: set "ZEN" and number 12 give zen/12.jpg, relative to the working directory.
            return setname + "/" + num.ToString() + ".jpg";
        }

        public Bitmap GetImage()
        {
            if (map == null)
            {
                try
                {

                    if (!File.Exists(Filename()))
                    {
                        using (WebClient client = new WebClient())
                        {
                            // A bitmap reads its stream for as long as it lives, so the scan is kept in memory.
                            Stream stream = new MemoryStream(client.DownloadData(url()));
                            map = new Bitmap(stream);
                        }
                    }
                    else
                    {
                        map = new Bitmap(Filename());
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message + ex.StackTrace); }
                try
                {
                    // Only a bitmap not already on disk is written, and the set folder is created
                    // first so Save has a place to write.
                    if (map != null && !File.Exists(Filename()))
                    {
                        Directory.CreateDirectory(setname);
                        map.Save(Filename());
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message + ex.StackTrace); }
            }
            return map;
        }
    }
}
