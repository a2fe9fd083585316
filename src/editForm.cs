/*
 * A dialog that edits one tree node whose Tag is a string array. Index 1 holds the folder and
 * small-picture name; the large-picture name is at index 2 for "<MENU>" nodes and at 4 for others;
 * index 3 holds the detail text and 5 the price. The constructor labels the controls from
 * CONFIG/ITEMNAME.xml and then fills them from the Tag. Dropping a file shows it and marks it for
 * copying. button1 writes the Tag back, copies the marked files to the paths from
 * common.getFullPath, and reports the large name through DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;

using System.IO;

namespace RalnoNor
{
    public partial class editForm : Form
    {

        /// <summary>
        /// The node being edited; its Tag is read on construction and replaced by button1.
        /// </summary>
        private TreeNode _SelectedNode;

        private XmlElement _ItemNameXmlRoot = null;

        public string value { get; set; }

        /// <summary>
        /// Full paths of the files last dropped on the small and large boxes; each is read only
        /// while its reload flag is set.
        /// </summary>
        private string _CpName1;
        private string _CpName2;

        /// <summary>
        /// Each flag is set by a drop, and copyButton clears the large one; button1 copies a file
        /// only while its flag is true.
        /// </summary>
        private bool _Pic1ReloadFlg;
        private bool _Pic2ReloadFlg;


        public editForm(TreeNode node)
        {
            InitializeComponent();

            // Without AllowDrop, the DragEnter and DragDrop handlers wired in InitializeComponent
            // never fire.
            smallFNPictureBox.AllowDrop = true;
            bigFNPictureBox.AllowDrop = true;

            string itemNameFname = "CONFIG/ITEMNAME.xml";
            _ItemNameXmlRoot = common.getXmlInfo(itemNameFname);
            setItemName();

            // getXmlInfo reads _SelectedNode, so the node must be stored before that call.
            _SelectedNode = node;
            getXmlInfo();
        }

        private void setItemName()
        {
            // Only the first child named XML_editForm is used. Its TTL becomes the window title,
            // and each of its children, which must all be elements for the cast, labels the
            // control its name maps to; unknown names are ignored.
            for (int i = 0; i < _ItemNameXmlRoot.ChildNodes.Count; i++)
            {
                if (_ItemNameXmlRoot.ChildNodes[i].Name == "XML_editForm")
                {
                    XmlElement xmlchild = (XmlElement)_ItemNameXmlRoot.ChildNodes[i];
                    this.Text = xmlchild.GetAttribute("TTL");

                    for (int j = 0; j < xmlchild.ChildNodes.Count; j++)
                    {
                        XmlElement xmlLabel = (XmlElement)xmlchild.ChildNodes[j];
                        string ttlName = xmlLabel.GetAttribute("TTL");
                        switch (xmlLabel.Name)
                        {
                            case "TTL1":
                                detailLabel.Text = ttlName;
                                break;
                            case "TTL2":
                                kakakuLabel.Text = ttlName;
                                break;
                            case "BTN1":
                                button1.Text = ttlName;
                                break;
                            case "BTN2":
                                button2.Text = ttlName;
                                break;
                                
                        }
                    }

                    break;
                }
            }
        
        }

        public void getXmlInfo()
        {
            string[] tag;

            tag = (string[])_SelectedNode.Tag;

            // A node without a Tag leaves every control at its designer default. Otherwise the
            // array needs at least six entries.
            if (tag == null)
            {
                return;
            }

            string fname;

            fname = tag[1];
            smallFNLabel.Text = fname;
            // For a "<MENU>" node with tag[1] "A" under a root folder "B", the path is
            // "SOLTANOR/MENU/PIC/B/A/A.jpg"; a missing file leaves the box empty.
            fname = common.getFullPath(_SelectedNode, tag[1], tag[1]);
            if (File.Exists(fname))
            {
                smallFNPictureBox.Image = common.CreateImage(fname);
            }

            // button1 makes the same index choice when it writes the large name back.
            short childIndex = 2;

            priceTextBox.Enabled = false;
            // Price is editable only for nodes that are not "<MENU>".
            if (!_SelectedNode.Text.StartsWith("<MENU>", StringComparison.Ordinal))
            {
                childIndex = 4;

                priceTextBox.Enabled = true;
            }
            fname = tag[childIndex];
            bigFNLabel.Text = fname;

            fname = common.getFullPath(_SelectedNode, tag[1], tag[childIndex]);

            if (File.Exists(fname))
            {
                bigFNPictureBox.Image = common.CreateImage(fname);
            }

            richTextBox1.Text = tag[3];
            priceTextBox.Text = tag[5];
 
        }

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is used, and it is loaded at once to show it.
            _CpName1 = fileNames[0];

            smallFNPictureBox.Image = common.CreateImage(_CpName1);

            _Pic1ReloadFlg = true;
        }

        private void pictureBox2_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            _CpName2 = fileNames[0];

            bigFNPictureBox.Image = common.CreateImage(_CpName2);

            // The trailing "_" is the name button1 recognises to return OK; a small name "A" gives
            // the large name "A_".
            bigFNLabel.Text = smallFNLabel.Text + "_";

            _Pic2ReloadFlg = true;
        }

        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pictureBox2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not overwrite.
            if (MessageBox.Show("ファイルを上書きしますか？", "質問",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button2
                    ) == DialogResult.Yes)
            {
                string[] tag;

                // A node without a Tag gets a new one.
                tag = (string[])_SelectedNode.Tag ?? new string[9];


                short childIndex = 2;

                if (!_SelectedNode.Text.StartsWith("<MENU>", StringComparison.Ordinal))
                {
                    childIndex = 4;
                }

                // Whatever bigFNLabel shows (the loaded name, a drop's "_" name or copyButton's
                // shared name) decides which file the large picture resolves to.
                tag[childIndex] = bigFNLabel.Text;
                tag[3] = richTextBox1.Text;
                tag[5] = priceTextBox.Text;

                _SelectedNode.Tag = tag;

                if (_Pic1ReloadFlg)
                {
                    string distFullPath,sourceFullPath;

                    distFullPath = common.getFullPath(_SelectedNode, tag[1], tag[1]);
                    sourceFullPath = _CpName1;

                    // The target is built from tag[1]; folders are created as needed, and an
                    // existing file is overwritten.
                    common.CreateDirAndCopyFile(sourceFullPath, distFullPath);
                }

                if (_Pic2ReloadFlg)
                {
                    string distFullPath, sourceFullPath;

                    // This path uses the large name just stored, so "A_" writes "A_.jpg" beside
                    // "A.jpg".
                    distFullPath = common.getFullPath(_SelectedNode, tag[1], tag[childIndex]);
                    sourceFullPath = _CpName2;

                    common.CreateDirAndCopyFile(sourceFullPath, distFullPath);
                }

                // file's name is changed
                if (bigFNLabel.Text == smallFNLabel.Text)
                {
                    // Yes when both pictures share one name, OK after a large-picture drop, and No
                    // for any other large name.
                    this.DialogResult = DialogResult.Yes;
                }
                else if (bigFNLabel.Text == smallFNLabel.Text + "_")
                {
                    this.DialogResult = DialogResult.OK;
                }
                else {
                    this.DialogResult = DialogResult.No;
                }

                this.Close();
            }
        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            // Only the name and the shown image are shared. No file is copied, so the large
            // picture then resolves to the small picture's file, and a large picture dropped
            // before is not copied over it.
            bigFNLabel.Text = smallFNLabel.Text;
            _Pic2ReloadFlg = false;

            bigFNPictureBox.Image = smallFNPictureBox.Image;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancel leaves the Tag untouched and copies no file, whatever was dropped.
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }


    }
}
