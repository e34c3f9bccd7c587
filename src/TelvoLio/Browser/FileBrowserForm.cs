using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Browser
{
    /// <summary>
    /// A file browser: the folders of the drives on the left, the files of the chosen folder on
    /// the right; a double-click opens a file with its program.
    /// </summary>
    public class FileBrowserForm : OfficeForm
    {
        private TreeView treeFolders;
        private ListView listFiles;
        private Splitter splitter;

        public FileBrowserForm()
        {
            InitializeComponent();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady)
                    treeFolders.Nodes.Add(FolderNode(drive.RootDirectory));
            }
        }

        private static TreeNode FolderNode(DirectoryInfo folder)
        {
            TreeNode node = new TreeNode(folder.Name);
            node.Tag = folder;
            // A placeholder child shows the expand sign; the real sub-folders are read on expand.
            node.Nodes.Add(string.Empty);
            return node;
        }

        private void treeFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            DirectoryInfo folder = (DirectoryInfo)e.Node.Tag;
            e.Node.Nodes.Clear();
            try
            {
                foreach (DirectoryInfo sub in folder.GetDirectories())
                    e.Node.Nodes.Add(FolderNode(sub));
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }

        private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DirectoryInfo folder = (DirectoryInfo)e.Node.Tag;
            listFiles.BeginUpdate();
            listFiles.Items.Clear();
            try
            {
                foreach (FileInfo file in folder.GetFiles())
                {
                    ListViewItem item = new ListViewItem(new string[] { file.Name, file.Length.ToString("N0"), file.LastWriteTime.ToString("g") });
                    item.Tag = file.FullName;
                    listFiles.Items.Add(item);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
            listFiles.EndUpdate();
        }

        private void listFiles_ItemActivate(object sender, EventArgs e)
        {
            if (listFiles.SelectedItems.Count == 0)
                return;
            ProcessStartInfo info = new ProcessStartInfo((string)listFiles.SelectedItems[0].Tag);
            info.UseShellExecute = true;
            Process.Start(info);
        }

        private void InitializeComponent()
        {
            treeFolders = new TreeView();
            listFiles = new ListView();
            splitter = new Splitter();
            SuspendLayout();
            treeFolders.Dock = DockStyle.Left;
            treeFolders.Width = 260;
            treeFolders.BeforeExpand += new TreeViewCancelEventHandler(treeFolders_BeforeExpand);
            treeFolders.AfterSelect += new TreeViewEventHandler(treeFolders_AfterSelect);
            splitter.Dock = DockStyle.Left;
            listFiles.Dock = DockStyle.Fill;
            listFiles.View = View.Details;
            listFiles.FullRowSelect = true;
            listFiles.Columns.Add("Name", 320);
            listFiles.Columns.Add("Size", 100, HorizontalAlignment.Right);
            listFiles.Columns.Add("Modified", 140);
            listFiles.ItemActivate += new EventHandler(listFiles_ItemActivate);
            Controls.Add(listFiles);
            Controls.Add(splitter);
            Controls.Add(treeFolders);
            ClientSize = new Size(900, 560);
            Name = "FileBrowserForm";
            Text = "File Browser";
            ResumeLayout(false);
        }
    }
}
