using System;
using System.Windows.Forms;

namespace RalnoNor
{
    /// <summary>
    /// The calling program's part: a small menu tree, and editForm opened for its "&lt;MENU&gt;"
    /// node and then for its item. Run it in a folder that holds CONFIG/.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Tag: [1] small picture name (a folder name for the nodes above), [2] large name of a
            // "<MENU>" node, [3] description, [4] large name of an item, [5] price.
            TreeNode folderNode = new TreeNode("DRINKS");
            folderNode.Tag = new string[] { "", "drinks", "", "", "", "" };
            TreeNode menuNode = new TreeNode("<MENU>");
            menuNode.Tag = new string[] { "", "menu1", "menu1", "飲み物", "", "" };
            TreeNode itemNode = new TreeNode("COFFEE");
            itemNode.Tag = new string[] { "", "coffee", "", "ブレンドコーヒー", "coffee", "350" };
            folderNode.Nodes.Add(menuNode);
            menuNode.Nodes.Add(itemNode);

            Application.EnableVisualStyles();
            foreach (TreeNode node in new TreeNode[] { menuNode, itemNode })
            {
                editForm dlg = new editForm(node);
                DialogResult result = dlg.ShowDialog();
                Console.WriteLine(node.Text + ": " + result + " [" + String.Join(", ", (string[])node.Tag) + "]");
            }
        }
    }
}
