/*
 * Tests editForm on a tree shaped like the one the calling program builds, driving each dialog
 * from inside its own modal loop. A test runs its steps from the form's Shown event, drops files
 * or clicks buttons through Raise and PerformClick, and answers the confirmation box with
 * TestFolder.Answer queued before the click that opens it. Private controls are reached by field
 * name through Get. Results are checked on the node's Tag string array, on the pictures' top-left
 * pixels and on the files in the menu node's picture folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RalnoNor
{
    /// <summary>
    /// The tree R / B / "&lt;MENU&gt;" (small picture A) / item I, as the calling program builds it.
    /// </summary>
    public class EditFormTests : TestFolder
    {
        /// <summary>
        /// This is the folder for the menu node's pictures and for its item's, built from Tag[1] of
        /// the root, the folder and the "&lt;MENU&gt;" node, as getFullPath joins them.
        /// </summary>
        private const string _MenuDir = "SOLTANOR/MENU/PIC/R/B/A/";

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets fresh nodes and
        /// Tags.
        /// </summary>
        private readonly TreeNode _Menu = new TreeNode("<MENU>");
        private readonly TreeNode _Item = new TreeNode("TEA");

        public EditFormTests()
        {
            TreeNode root = new TreeNode("ROOT");
            root.Tag = new string[] { "", "R", "", "", "", "" };
            TreeNode folder = new TreeNode("FOLDER");
            folder.Tag = new string[] { "", "B", "", "", "", "" };
            // The menu node keeps its large name at index 2, while the item keeps its large name
            // at index 4.
            _Menu.Tag = new string[] { "", "A", "A2", "menu text", "", "100" };
            _Item.Tag = new string[] { "", "I", "", "item text", "I2", "350" };
            root.Nodes.Add(folder);
            folder.Nodes.Add(_Menu);
            _Menu.Nodes.Add(_Item);
        }

        /// <summary>
        /// The steps run from the Shown event inside the modal loop, so they must close the form
        /// through save or cancel before ShowDialog can return its result.
        /// </summary>
        private static DialogResult ShowDialog(editForm form, Action steps)
        {
            form.Shown += delegate { steps(); };
            return form.ShowDialog();
        }

        /// <summary>
        /// Builds a FileDrop payload and calls the PictureBox's OnDragDrop directly, with no mouse
        /// and no DragEnter first.
        /// </summary>
        private static void Drop(editForm form, string box, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Raise(Get<PictureBox>(form, box), "OnDragDrop",
                new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        [Fact]
        public void Open_MenuNode_ShowsItemNameTextsFieldsAndPictures()
        {
            // Pictures are read from the folder by their Tag names, small A.jpg and large A2.jpg,
            // coloured differently so the two boxes can be told apart.
            Picture(_MenuDir + "A.jpg", Color.Red);
            Picture(_MenuDir + "A2.jpg", Color.Blue);

            editForm form = new editForm(_Menu);

            Assert.Equal("商品の編集", form.Text);
            Assert.Equal("説明", Get<Label>(form, "detailLabel").Text);
            Assert.Equal("価格", Get<Label>(form, "kakakuLabel").Text);
            Assert.Equal("保存", Get<Button>(form, "button1").Text);
            Assert.Equal("キャンセル", Get<Button>(form, "button2").Text);
            Assert.Equal("A", Get<Label>(form, "smallFNLabel").Text);
            Assert.Equal("A2", Get<Label>(form, "bigFNLabel").Text);
            Assert.Equal("menu text", Get<RichTextBox>(form, "richTextBox1").Text);
            Assert.Equal("100", Get<TextBox>(form, "priceTextBox").Text);
            // For the "<MENU>" node the price is shown but disabled, while for an item it is
            // enabled.
            Assert.False(Get<TextBox>(form, "priceTextBox").Enabled);
            Assert.Equal(Color.Red.ToArgb(), Pixel(Get<PictureBox>(form, "smallFNPictureBox").Image));
            Assert.Equal(Color.Blue.ToArgb(), Pixel(Get<PictureBox>(form, "bigFNPictureBox").Image));
        }

        [Fact]
        public void Open_ItemNodeReadsLargeNameFromIndex4_AndNodeWithoutTagKeepsDesignerTexts()
        {
            editForm form = new editForm(_Item);

            Assert.Equal("I", Get<Label>(form, "smallFNLabel").Text);
            Assert.Equal("I2", Get<Label>(form, "bigFNLabel").Text);
            Assert.Equal("350", Get<TextBox>(form, "priceTextBox").Text);
            Assert.True(Get<TextBox>(form, "priceTextBox").Enabled);
            // No I.jpg or I2.jpg exists, so both boxes stay empty and no exception is raised.
            Assert.Null(Get<PictureBox>(form, "smallFNPictureBox").Image);
            Assert.Null(Get<PictureBox>(form, "bigFNPictureBox").Image);

            form = new editForm(new TreeNode("NO TAG"));

            Assert.Equal("商品の編集", form.Text);
            // A node with no Tag leaves the designer text label1 in both labels.
            Assert.Equal("label1", Get<Label>(form, "smallFNLabel").Text);
            Assert.Equal("label1", Get<Label>(form, "bigFNLabel").Text);
        }

        [Fact]
        public void DragEnter_AcceptsFileDropsOnly_OnBothBoxes()
        {
            editForm form = new editForm(_Menu);

            foreach (string box in new string[] { "smallFNPictureBox", "bigFNPictureBox" })
            {
                // The file event starts at None and the text event at All, so each result below
                // can only come from the DragEnter handler.
                DragEventArgs files = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { "x.jpg" }),
                    0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                DragEventArgs text = new DragEventArgs(new DataObject(DataFormats.Text, "x.jpg"),
                    0, 0, 0, DragDropEffects.All, DragDropEffects.All);
                Raise(Get<PictureBox>(form, box), "OnDragEnter", files);
                Raise(Get<PictureBox>(form, box), "OnDragEnter", text);

                Assert.Equal(DragDropEffects.All, files.Effect);
                Assert.Equal(DragDropEffects.None, text.Effect);
            }
        }

        [Fact]
        public void Drop_ShowsFirstFile_AndNamesLargeAfterSmallWithUnderscore()
        {
            editForm form = new editForm(_Menu);
            // Two files are dropped at once, and only the first one, green, is shown.
            Drop(form, "smallFNPictureBox", Picture("green.png", Color.Lime), Picture("red.png", Color.Red));
            Drop(form, "bigFNPictureBox", Picture("blue.png", Color.Blue));

            Assert.Equal(Color.Lime.ToArgb(), Pixel(Get<PictureBox>(form, "smallFNPictureBox").Image));
            Assert.Equal(Color.Blue.ToArgb(), Pixel(Get<PictureBox>(form, "bigFNPictureBox").Image));
            Assert.Equal("A", Get<Label>(form, "smallFNLabel").Text);
            // A large drop names the large picture after the small one plus an underscore, A_,
            // replacing A2.
            Assert.Equal("A_", Get<Label>(form, "bigFNLabel").Text);
        }

        [Fact]
        public void CopyButton_GivesLargeTheSmallNameAndImage()
        {
            Picture(_MenuDir + "A.jpg", Color.Red);
            editForm form = new editForm(_Menu);
            // Showing the form is needed because PerformClick raises no Click on a button whose
            // form is not shown.
            form.Show();

            Get<Button>(form, "copyButton").PerformClick();

            Assert.Equal("A", Get<Label>(form, "bigFNLabel").Text);
            // The large box gets the very same Image object as the small box, not a copy.
            Assert.Same(Get<PictureBox>(form, "smallFNPictureBox").Image, Get<PictureBox>(form, "bigFNPictureBox").Image);
            form.Close();
        }

        [Fact]
        public void Save_Yes_WritesTagAndCopiesDroppedPicturesIntoNewFolder()
        {
            string green = Picture("green.png", Color.Lime);
            string blue = Picture("blue.png", Color.Blue);
            editForm form = new editForm(_Menu);

            DialogResult result = ShowDialog(form, delegate
            {
                Drop(form, "smallFNPictureBox", green);
                Drop(form, "bigFNPictureBox", blue);
                Get<RichTextBox>(form, "richTextBox1").Text = "new text";
                Get<TextBox>(form, "priceTextBox").Text = "200";
                // The Yes answer is queued before the click because the confirmation box is modal,
                // and PerformClick returns only after it closes.
                Answer("Yes");
                Get<Button>(form, "button1").PerformClick();
            });

            // Saving a menu node gives OK and changes the Tag in place: the new large name, text
            // and price are stored, and index 4 stays empty.
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new string[] { "", "A", "A_", "new text", "", "200" }, (string[])_Menu.Tag);
            // Both dropped files are copied under their Tag names into the menu folder, which did
            // not exist before.
            Assert.Equal(File.ReadAllBytes(green), File.ReadAllBytes(_MenuDir + "A.jpg"));
            Assert.Equal(File.ReadAllBytes(blue), File.ReadAllBytes(_MenuDir + "A_.jpg"));
        }

        [Fact]
        public void Save_ResultFollowsLargeName_AndAnsweredNoChangesNothing()
        {
            editForm form = new editForm(_Item);
            bool openAfterNo = false;
            DialogResult result = ShowDialog(form, delegate
            {
                Get<RichTextBox>(form, "richTextBox1").Text = "new text";
                Answer("No");
                Get<Button>(form, "button1").PerformClick();
                // After No the form is still open, so the Cancel click below is what closes it.
                openAfterNo = form.Visible;
                Get<Button>(form, "button2").PerformClick();
            });

            Assert.True(openAfterNo);
            Assert.Equal(DialogResult.Cancel, result);
            // The Tag is unchanged, so the text edit was discarded.
            Assert.Equal(new string[] { "", "I", "", "item text", "I2", "350" }, (string[])_Item.Tag);

            // A large name kept from the Tag gives No; after the copy button, Yes.
            form = new editForm(_Item);
            result = ShowDialog(form, delegate
            {
                Answer("Yes");
                Get<Button>(form, "button1").PerformClick();
            });
            // With nothing changed and the large name I2 kept from the Tag, the dialog returns No
            // even though Yes was answered.
            Assert.Equal(DialogResult.No, result);

            // The copy button after a large drop copies no file over the small picture's.
            string blue = Picture("blue.png", Color.Blue);
            form = new editForm(_Item);
            result = ShowDialog(form, delegate
            {
                Drop(form, "bigFNPictureBox", blue);
                // The copy after the large drop sets the large name to I, the small name.
                Get<Button>(form, "copyButton").PerformClick();
                Answer("Yes");
                Get<Button>(form, "button1").PerformClick();
            });
            // The result is Yes and Tag[4] takes the small name I, but no I.jpg is written even
            // though a large picture was dropped.
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal(new string[] { "", "I", "", "item text", "I", "350" }, (string[])_Item.Tag);
            Assert.False(File.Exists(_MenuDir + "I.jpg"));

            // A node without a Tag gets one.
            TreeNode noTag = new TreeNode("NO TAG");
            form = new editForm(noTag);
            result = ShowDialog(form, delegate
            {
                Get<RichTextBox>(form, "richTextBox1").Text = "new text";
                Answer("Yes");
                Get<Button>(form, "button1").PerformClick();
            });
            // The new Tag holds the text at index 3, as the tagged nodes do.
            Assert.Equal("new text", ((string[])noTag.Tag)[3]);
        }

        [Fact]
        public void Cancel_ClosesWithCancel_LeavingTagAndFiles()
        {
            string green = Picture("green.png", Color.Lime);
            editForm form = new editForm(_Menu);

            DialogResult result = ShowDialog(form, delegate
            {
                // Cancel discards both the dropped file and the text change.
                Drop(form, "bigFNPictureBox", green);
                Get<RichTextBox>(form, "richTextBox1").Text = "new text";
                Get<Button>(form, "button2").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(new string[] { "", "A", "A2", "menu text", "", "100" }, (string[])_Menu.Tag);
            // No SOLTANOR folder exists at all, so Cancel copies no file and creates no folder.
            Assert.False(Directory.Exists("SOLTANOR"));
        }
    }
}
