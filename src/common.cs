/*
 * Static helpers for the forms: they read and save XML files, load images into memory, pick and
 * convert colors, and build and fill the picture paths of a tree of menu nodes. A panel's picture
 * is tracked through its Tag. dispImage stores the "PIC/" path there, setPicFile reads it back to
 * decide whether to copy and what to write to the element's PIC attribute, and deleteBackGroundPic
 * clears it. Relative paths such as "CONFIG/" and "PIC/" resolve against the process's current
 * directory.
 */
using System;

using System.Xml;
using System.IO;

using System.Windows.Forms;
using System.Drawing;


namespace RalnoNor
{
    public class common
    {
        public common() { }

        static public XmlElement _ItemNameXmlRoot = null;

        static public string getFirstLang()
        {
            // Returns the LANG attribute of the first direct child of the root named START. If
            // there is no such child, or it lacks the attribute, the result is an empty string.
            string settingFname = "CONFIG/SETTING.xml";
            XmlDocument xmlSetting = new XmlDocument();
            xmlSetting.Load(settingFname);

            XmlElement root = xmlSetting.DocumentElement;
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                if(root.ChildNodes[i].Name == "START"){
                    XmlElement xmlchild = (XmlElement)root.ChildNodes[i];
                    return xmlchild.GetAttribute("LANG");
                }
            }

            return "";
        }
        static public XmlElement getXmlInfo(string fname)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fname);

            return xmlDoc.DocumentElement;
        }

        static public void writeXml(XmlDocument xmlDoc, string fname)
        {
            xmlDoc.Save(fname);
        }

        static public System.Drawing.Image CreateImage(string filename)
        {
            using (System.IO.FileStream inStrm = new System.IO.FileStream(filename,
                System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (Image retv = Image.FromStream(inStrm))
            {
                // A copy, as an image read from a stream needs that stream for its lifetime.
                return new Bitmap(retv);
            }
        }

        static public void setPicFile(XmlElement xmlChild, Panel panel, string fname)
        {
            // panel.Tag must be null or a string, or the cast throws. The stored name is fname
            // plus the source's extension: a Tag of "D:/in/photo.png" with fname "item3" copies
            // the file to "PIC/item3.png" and sets PIC to "item3.png".
            if (!String.IsNullOrEmpty((string)panel.Tag))
            {
                string sourceName = panel.Tag.ToString();
                fname = fname + System.IO.Path.GetExtension(sourceName);
                string distName = "PIC/" + fname;

                // A Tag set by dispImage already equals "PIC/" plus the name, so an unchanged
                // picture is neither copied onto itself nor rewritten in the attribute.
                if (sourceName == distName) //指定したファイルと同じならコピーはしない
                {

                }
                else {
                    if (System.IO.File.Exists(sourceName))
                    {
                        System.IO.File.Copy(sourceName, distName, true);
                    }
                    xmlChild.SetAttribute("PIC", fname);
                }

            }
            else {
                //サムネイルのタグに何も入っていない場合、イメージはブランク

                xmlChild.SetAttribute("PIC", "");
        
            }

        }

        static public System.Drawing.Color stringToColor(string s)
        {
            // Expects the "R:G:B" form that colorToString writes, with each part read by
            // int.Parse; "255:128:0" gives red 255, green 128, blue 0. Null or empty input yields
            // the default Color instead.
            if(String.IsNullOrEmpty(s)) {
                return new System.Drawing.Color();
            }
            string[] col = s.Split(':');

            int[] icol = new int[3];

            int i = 0;
            foreach (string c in col)
            {
                icol[i++] = int.Parse(c);
            }

            return System.Drawing.Color.FromArgb(icol[0], icol[1], icol[2]);

        }

        static public System.Drawing.Color selectColor(Control panel)
        {
            ColorDialog dlg01 = new ColorDialog();

            dlg01.Color = panel.BackColor;
            dlg01.FullOpen = true;
            dlg01.AnyColor = true;
            dlg01.SolidColorOnly = true;
            dlg01.CustomColors = new int[] { 0x8040ff, 0xff8040, 0x80ff40, 0x4080ff };

            // A cancelled dialog returns the control's current BackColor, so callers can assign
            // the result unconditionally.
            if (dlg01.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dlg01.Color;
            }

            return panel.BackColor;

        }

        static public void dispImage(string fname, Panel panel1, Panel panel2)
        {
            if (!String.IsNullOrEmpty(fname))
            {
                fname = "PIC/" + fname;
                if (System.IO.File.Exists(fname))
                {
                    panel1.BackgroundImageLayout = ImageLayout.Stretch;
                    // Each panel gets its own in-memory copy, but only panel1's Tag records the
                    // path that setPicFile later reads. An empty name or a missing file leaves
                    // both panels and the Tag unchanged.
                    panel1.BackgroundImage = CreateImage(fname);

                    panel2.BackgroundImageLayout = ImageLayout.Stretch;
                    panel2.BackgroundImage = CreateImage(fname);

                    panel1.Tag = fname;
                }
            }
        }

        static public string colorToString(Color c)
        {
            string col;
            col = "";
            col += c.R.ToString() + ":";
            col += c.G.ToString() + ":";
            col += c.B.ToString();
            return col;
        }

        static public void deleteBackGroundPic(Panel panel1, Panel panel2)
        {
            panel2.BackgroundImage = null;
            panel1.BackgroundImage = null;

            // With the Tag cleared, a later setPicFile writes an empty PIC attribute.
            panel1.Tag = null;
        
        }

        /// <summary>
        /// Every ancestor's Tag must be a string[] with a folder name at index 1. A "&lt;MENU&gt;"
        /// node with parent "B", whose parent is "R", and pName1 = pName2 = "A", gives
        /// "SOLTANOR/MENU/PIC/R/B/A/A.jpg".
        /// </summary>
        static public string getFullPath(TreeNode node, string pName1, string pName2)
        {
            TreeNode parentNode = node.Parent;
            string path = "";

            // Only a "<MENU>" node adds its own folder, pName1. For other nodes the path starts
            // empty, so only the ancestor folders come before pName2.
            if (node.Text.StartsWith("<MENU>", StringComparison.Ordinal))
            {
                path = pName1;
            }

            while (parentNode != null)
            {
                path = ((string[])parentNode.Tag)[1] + "/" + path;
                parentNode = parentNode.Parent;
            }

            path = "SOLTANOR/MENU/PIC/" + path;
            return path + "/" + pName2 + ".jpg";
        }

        static public void CreateDirAndCopyFile(string sourceFullPath, string distFullPath)
        {
            string dirName = System.IO.Path.GetDirectoryName(distFullPath);
            // CreateDirectory also makes any missing parent folders, and the copy overwrites an
            // existing target.
            if (!System.IO.Directory.Exists(dirName))
            {
                System.IO.Directory.CreateDirectory(dirName);
            }
            System.IO.File.Copy(sourceFullPath, distFullPath, true);
        }
 
    }
}
