/*
 * Tests the static common helpers, each test running in a fresh TestFolder directory that holds
 * the shipped CONFIG/. The helpers covered read the first language from CONFIG/SETTING.xml, write
 * and reread XML files, show PIC/ pictures on two panels and store their names in an element's PIC
 * attribute. They also convert colours to and from text, run the colour dialog, and build and fill
 * the picture paths of a menu tree. Pictures come from TestFolder.Picture and are compared by
 * their top-left pixel or their bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RalnoNor
{
    public class CommonTests : TestFolder
    {
        [Fact]
        public void GetFirstLang_ReadsFirstStart_OrEmptyWithoutStart()
        {
            // The shipped SETTING.xml copied into CONFIG/ gives JP, and the lines below overwrite
            // that file, so this check must come first.
            Assert.Equal("JP", common.getFirstLang());

            // An END element before the STARTs is skipped and only the first START counts, so the
            // result is EN rather than FR.
            File.WriteAllText("CONFIG/SETTING.xml", "<SETTING><END LANG=\"X\"/><START LANG=\"EN\"/><START LANG=\"FR\"/></SETTING>");
            Assert.Equal("EN", common.getFirstLang());

            File.WriteAllText("CONFIG/SETTING.xml", "<SETTING><END LANG=\"X\"/></SETTING>");
            // Without any START the result is an empty string, not null and not an exception.
            Assert.Equal("", common.getFirstLang());
        }

        [Fact]
        public void WriteXml_IsReadBackByGetXmlInfo()
        {
            XmlDocument doc = new XmlDocument();
            // Japanese text in an attribute must survive the write and the reread, so the file's
            // text encoding is checked along with its structure.
            doc.LoadXml("<MENU><ITEM NAME=\"コーヒー\" PIC=\"item1.png\"/></MENU>");

            common.writeXml(doc, "CONFIG/MENU.xml");
            XmlElement root = common.getXmlInfo("CONFIG/MENU.xml");

            Assert.Equal("MENU", root.Name);
            Assert.Equal("コーヒー", ((XmlElement)root.FirstChild).GetAttribute("NAME"));
            Assert.Equal("item1.png", ((XmlElement)root.FirstChild).GetAttribute("PIC"));
        }

        [Fact]
        public void DispImage_ShowsPicOnBothPanels_AndIgnoresEmptyOrMissingName()
        {
            Picture("PIC/item1.png", Color.Red);
            Panel panel1 = new Panel();
            Panel panel2 = new Panel();

            // An empty name and a name with no file under PIC/ both leave the panels untouched and
            // raise no exception.
            common.dispImage("", panel1, panel2);
            common.dispImage("missing.png", panel1, panel2);
            Assert.Null(panel1.BackgroundImage);
            Assert.Null(panel1.Tag);

            // panel1.Tag keeps the relative path of the shown file, which setPicFile reads, as the
            // next test shows; panel2 is set to stretch the picture.
            common.dispImage("item1.png", panel1, panel2);
            Assert.Equal(Color.Red.ToArgb(), Pixel(panel1.BackgroundImage));
            Assert.Equal(Color.Red.ToArgb(), Pixel(panel2.BackgroundImage));
            Assert.Equal(ImageLayout.Stretch, panel2.BackgroundImageLayout);
            Assert.Equal("PIC/item1.png", panel1.Tag);
            // Unlike dispImage, CreateImage throws when the file is missing.
            Assert.Throws<FileNotFoundException>(() => common.CreateImage("PIC/missing.png"));
        }

        [Fact]
        public void SetPicFile_CopiesNewPicture_KeepsShownOne_AndEmptiesAfterDelete()
        {
            Picture("PIC/item1.png", Color.Red);
            string source = Picture("new/photo.jpg", Color.Blue);
            XmlElement xmlChild = new XmlDocument().CreateElement("ITEM");
            xmlChild.SetAttribute("PIC", "item1.png");
            Panel panel1 = new Panel();
            Panel panel2 = new Panel();

            common.dispImage("item1.png", panel1, panel2);
            // Tag still holds the shown picture's path, so the PIC attribute stays item1.png
            // instead of taking the name item1.
            common.setPicFile(xmlChild, panel1, "item1");
            Assert.Equal("item1.png", xmlChild.GetAttribute("PIC"));

            // A Tag pointing outside PIC/ marks a newly chosen file: it is copied byte for byte
            // into PIC/ under the given name plus its own extension, so item2 + .jpg gives
            // item2.jpg.
            panel1.Tag = source;
            common.setPicFile(xmlChild, panel1, "item2");
            Assert.Equal("item2.jpg", xmlChild.GetAttribute("PIC"));
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes("PIC/item2.jpg"));

            common.deleteBackGroundPic(panel1, panel2);
            Assert.Null(panel1.BackgroundImage);
            Assert.Null(panel2.BackgroundImage);
            // Once the pictures are deleted, the attribute becomes an empty string rather than
            // keeping item2.jpg.
            common.setPicFile(xmlChild, panel1, "item2");
            Assert.Equal("", xmlChild.GetAttribute("PIC"));
        }

        [Fact]
        public void Colors_RoundTripAsRGB_AndEmptyStringGivesEmptyColor()
        {
            // Alpha 128 is dropped: only R, G and B are written, colon-separated, giving
            // 255:128:0.
            string s = common.colorToString(Color.FromArgb(128, 255, 128, 0));

            Assert.Equal("255:128:0", s);
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), common.stringToColor(s).ToArgb());
            // An empty string gives Color.Empty, which is neither black nor transparent.
            Assert.Equal(Color.Empty, common.stringToColor(""));
        }

        [Fact]
        public void SelectColor_ReturnsDialogColorOnOk_AndBackColorOnCancel()
        {
            Panel panel = new Panel();
            panel.BackColor = Color.Red;
            string chosen = null;

            // Picks a base colour of the dialog's palette and keeps what its Red, Green and Blue boxes show.
            Answer("OK", delegate(Form dialog)
            {
                // Answer hands over the open colour dialog; clicking the eighteenth child of the
                // control whose type is named BaseColorControl picks a palette colour without a
                // mouse.
                foreach (Control c in dialog.Controls)
                {
                    if (c.GetType().Name == "BaseColorControl")
                    {
                        Raise(c.Controls[17], "OnClick", EventArgs.Empty);
                    }
                }
                string[] rgb = new string[3];
                int n = 0;
                foreach (Control c in dialog.Controls)
                {
                    if (c is TextBox)
                    {
                        // Text boxes are read in control order, and n++ % 3 keeps the index in
                        // range if more than three are found, so the last three read fill the
                        // slots.
                        rgb[n++ % 3] = c.Text;
                    }
                }
                chosen = String.Join(":", rgb);
            });
            Color color = common.selectColor(panel);
            Assert.Equal(chosen, common.colorToString(color));
            // The chosen colour differs from the panel's red, which shows that the OK result comes
            // from the dialog and not from BackColor.
            Assert.NotEqual("255:0:0", chosen);

            // On Cancel the panel's own BackColor comes back unchanged.
            Answer("Cancel");
            Assert.Equal(Color.Red, common.selectColor(panel));
        }

        [Fact]
        public void GetFullPath_OfMenuNodeAndItsItem_AndCopyCreatesFolderAndOverwrites()
        {
            TreeNode root = new TreeNode("ROOT");
            root.Tag = new string[] { "", "R" };
            TreeNode folder = new TreeNode("FOLDER");
            folder.Tag = new string[] { "", "B" };
            TreeNode menu = new TreeNode("<MENU>");
            menu.Tag = new string[] { "", "A" };
            TreeNode item = new TreeNode("ITEM01");
            root.Nodes.Add(folder);
            folder.Nodes.Add(menu);
            menu.Nodes.Add(item);

            // The path joins SOLTANOR/MENU/PIC/, then Tag[1] of each node from the root down to
            // the "<MENU>" node, then the name and .jpg: R/B/A plus A.jpg.
            Assert.Equal("SOLTANOR/MENU/PIC/R/B/A/A.jpg", common.getFullPath(menu, "A", "A"));

            // An item's pictures lie in its "<MENU>" node's folder, which the copy creates.
            string target = common.getFullPath(item, "I", "I");
            // The untagged item uses its "<MENU>" parent's folder, giving R/B/A/I.jpg; none of
            // those folders exist yet, so the copy has to create them.
            common.CreateDirAndCopyFile(Picture("red.png", Color.Red), target);
            Assert.Equal(File.ReadAllBytes("red.png"), File.ReadAllBytes("SOLTANOR/MENU/PIC/R/B/A/I.jpg"));
            // Copying again onto the same target replaces the earlier file instead of throwing.
            common.CreateDirAndCopyFile(Picture("blue.png", Color.Blue), target);
            Assert.Equal(File.ReadAllBytes("blue.png"), File.ReadAllBytes("SOLTANOR/MENU/PIC/R/B/A/I.jpg"));
        }
    }
}
