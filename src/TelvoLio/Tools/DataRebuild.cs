/*
 * Rebuilds a data folder by copying it out to a second folder and back again. Subfolders and
 * matching files under the source root are copied to the second root, the source tree is deleted,
 * then everything is copied back and the second tree is deleted. btnStart_Click runs all four
 * stages in turn on the UI thread, and DeleteDirectory does both deletions. The two methods share
 * currentFile as a running counter, reset before each stage, which drives one of four progress
 * bars.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Threading;
using Singletons;

using System.IO;

namespace TelvoLio.Tools
{

	public class DataRebuild : DevComponents.DotNetBar.OfficeForm
	{
		/// <summary>
		/// Count of files under the source root that match the first search pattern, not the
		/// pattern the copy loops use. Every bar takes this as its Maximum.
		/// </summary>
		private int totalFileNumber;

		/// <summary>
		/// Shared by btnStart_Click and DeleteDirectory. Each item writes the bar before
		/// incrementing, so the bar lags by one: the first item shows 0 and the tenth shows 9.
		/// </summary>
		private int currentFile;

		private IContainer components;

		private LabelX lblCurrent;
		private LabelX lblTotal;
		private LabelX lblCurrentFile;
		private LabelX lblTotalFile;
		private LabelX lblTotalTable;
		private ButtonX btnStart;
		private Panel panel1;
		private ButtonX btnClose;
		private ProgressBarX prgTotal;
		private ProgressBarX prgCurrent;
		private ProgressBarX prgTotalFile;
		private ProgressBarX prgTable;

		/// <summary>
		/// Only builds the controls; nothing runs until Rebuild is clicked.
		/// </summary>
		public DataRebuild()
		{
			this.InitializeComponent();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void btnStart_Click(object sender, EventArgs e)
		{
			try
			{
				// ccf is the root being rebuilt and path is the holding root; the two swap roles
				// for the copy back at 104 and 105.
				string ccf = StringTable.ReadInternedString(69399);
				string path = StringTable.ReadInternedString(69422);
				// With 40 matching files, all four bars get Maximum 40, whatever number of folders
				// is also counted against them.
				this.totalFileNumber = Directory.GetFiles(ccf, StringTable.ReadInternedString(69473), SearchOption.AllDirectories).Length;
				this.currentFile = 0;
				this.prgTotal.Maximum = this.totalFileNumber;
				this.prgCurrent.Maximum = this.totalFileNumber;
				this.prgTotalFile.Maximum = this.totalFileNumber;
				this.prgTable.Maximum = this.totalFileNumber;
				// Folders are created first and counted on the same bar as files, so the bar fills
				// before the last file is copied and is then pinned to Maximum.
				string[] files = Directory.GetDirectories(ccf, StringTable.ReadInternedString(69473), SearchOption.AllDirectories);
				int num = 0;
				while (num < files.Length)
				{
					string text = files[num];
					// Replace swaps every occurrence of the source path in the string, not just
					// the prefix, so a path that repeats the root text maps to an unexpected
					// target.
					Directory.CreateDirectory(text.Replace(ccf, path));
					this.lblTotal.Text = StringTable.ReadInternedString(69476) + text.Replace(ccf, path);
					this.prgTotal.Value = Math.Min(this.currentFile, this.prgTotal.Maximum);
					this.currentFile++;
					// Pumps messages so labels repaint during the synchronous loop; it also lets
					// the buttons be clicked again mid-run.
					Application.DoEvents();
					num++;
				}
				// GetDirectories returns only subfolders, so the holding root itself must be
				// created before any file can be copied into it.
				Directory.CreateDirectory(path);
				files = Directory.GetFiles(ccf, StringTable.ReadInternedString(69527), SearchOption.AllDirectories);
				num = 0;
				while (num < files.Length)
				{
					string text2 = files[num];
					// Overwrite is on, so a temporary copy left by an earlier run is replaced
					// rather than stopping the copy.
					File.Copy(text2, text2.Replace(ccf, path), true);
					this.lblTotal.Text = StringTable.ReadInternedString(69476) + text2.Replace(ccf, path);
					this.prgTotal.Value = Math.Min(this.currentFile, this.prgTotal.Maximum);
					this.currentFile++;
					Application.DoEvents();
					num++;
				}
				// Because Value trails the counter, the loop alone never reaches Maximum; this
				// fills the bar once the stage ends.
				this.prgTotal.Value = this.prgTotal.Maximum;
				this.currentFile = 0;
				// Blocks the UI thread for half a second so the full bar is seen before the next
				// stage starts.
				Thread.Sleep(500);
				// The original tree is removed only after every copy has succeeded; a failure in
				// either copy loop jumps to the catch before anything is deleted.
				this.DeleteDirectory(ccf, 0);
				// Deletion counts folders as well as files, so the counter can pass
				// totalFileNumber, which counts only files; once that happens, Value is held at
				// Maximum.
				this.prgCurrent.Value = this.prgCurrent.Maximum;
				this.currentFile = 0;
				Thread.Sleep(500);
				// The copy back starts here; from this point the original location is rebuilt from
				// the holding copy.
				string ccf2 = StringTable.ReadInternedString(69422);
				path = StringTable.ReadInternedString(69399);
				files = Directory.GetDirectories(ccf2, StringTable.ReadInternedString(69473), SearchOption.AllDirectories);
				num = 0;
				while (num < files.Length)
				{
					string text3 = files[num];
					Directory.CreateDirectory(text3.Replace(ccf2, path));
					this.lblTotalFile.Text = StringTable.ReadInternedString(69534) + text3.Replace(ccf2, path);
					this.prgTotalFile.Value = Math.Min(this.currentFile, this.prgTotalFile.Maximum);
					this.currentFile++;
					Application.DoEvents();
					num++;
				}
				Directory.CreateDirectory(path);
				files = Directory.GetFiles(ccf2, StringTable.ReadInternedString(69527), SearchOption.AllDirectories);
				num = 0;
				while (num < files.Length)
				{
					string text4 = files[num];
					// Overwrite is off here; this only works because the original folder was
					// deleted above, and any file still present throws and ends the rebuild.
					File.Copy(text4, text4.Replace(ccf2, path), false);
					this.lblTotalFile.Text = StringTable.ReadInternedString(69534) + text4.Replace(ccf2, path);
					this.prgTotalFile.Value = Math.Min(this.currentFile, this.prgTotalFile.Maximum);
					this.currentFile++;
					Application.DoEvents();
					num++;
				}
				this.prgTotalFile.Value = this.prgTotalFile.Maximum;
				this.currentFile = 0;
				Thread.Sleep(500);
				// Removes the holding tree, reporting on prgTable and lblTotalTable.
				this.DeleteDirectory(ccf2, 2);
				this.prgTable.Value = this.prgTable.Maximum;
				Thread.Sleep(500);
				// Reached only if every stage succeeded.
				this.Close();
			}
			catch (Exception ex)
			{
				// No rollback happens. If an error comes after the first delete, the data is left
				// only under the holding root.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Deletes files, then subfolders depth-first, then the folder itself. progress 0 drives
		/// prgCurrent, 2 drives prgTable, and any other value updates nothing.
		/// </summary>
		public void DeleteDirectory(string target_dir, int progress)
		{
			string[] files = Directory.GetFiles(target_dir);
			string[] directories = Directory.GetDirectories(target_dir);
			string[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				string path = array[i];
				// Clears read-only and similar flags, since File.Delete fails on a read-only file.
				File.SetAttributes(path, FileAttributes.Normal);
				File.Delete(path);
				// Any other value of progress still deletes everything, but without touching the
				// UI or currentFile.
				if (progress == 0)
				{
					this.lblCurrentFile.Text = StringTable.ReadInternedString(69583) + path;
					this.prgCurrent.Value = Math.Min(this.currentFile, this.prgCurrent.Maximum);
					this.currentFile++;
					Application.DoEvents();
				}
				else if (progress == 2)
				{
					this.lblTotalTable.Text = StringTable.ReadInternedString(69628) + path;
					this.prgTable.Value = Math.Min(this.currentFile, this.prgTable.Maximum);
					this.currentFile++;
					Application.DoEvents();
				}
			}
			array = directories;
			for (int i = 0; i < array.Length; i++)
			{
				string target_dir2 = array[i];
				// The child's own files and folders are deleted and counted before the child
				// itself is counted here.
				this.DeleteDirectory(target_dir2, progress);
				if (progress == 0)
				{
					this.lblCurrentFile.Text = StringTable.ReadInternedString(69583) + target_dir2;
					this.prgCurrent.Value = Math.Min(this.currentFile, this.prgCurrent.Maximum);
					this.currentFile++;
					Application.DoEvents();
				}
				else if (progress == 2)
				{
					this.lblTotalTable.Text = StringTable.ReadInternedString(69628) + target_dir2;
					this.prgTable.Value = Math.Min(this.currentFile, this.prgTable.Maximum);
					this.currentFile++;
					Application.DoEvents();
				}
			}
			// By now the files and subfolders have already been removed one by one, so this
			// usually deletes an empty folder; the recursive flag also clears anything added
			// meanwhile.
			Directory.Delete(target_dir, true);
		}
		/// <summary>
		/// Frees the component container when one was created; the base call disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the labels, progress bars and buttons and wires both button clicks to their
		/// handlers. The buttons sit in a panel docked to the bottom, and the form has no control
		/// box, so Close is the only way out.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DataRebuild));
			this.lblCurrent = new LabelX();
			this.prgTotal = new ProgressBarX();
			this.lblTotal = new LabelX();
			this.lblCurrentFile = new LabelX();
			this.prgCurrent = new ProgressBarX();
			this.lblTotalFile = new LabelX();
			this.prgTotalFile = new ProgressBarX();
			this.lblTotalTable = new LabelX();
			this.prgTable = new ProgressBarX();
			this.btnStart = new ButtonX();
			this.panel1 = new Panel();
			this.btnClose = new ButtonX();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.lblTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCurrent.Dock = DockStyle.Top;
			this.lblCurrent.Font = new Font("Yahei Mono", 9f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.lblCurrent.Location = new Point(9, 14);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new Size(432, 23);
			this.lblCurrent.TabIndex = 2;
			this.lblCurrent.Text = "Current File";
			this.lblCurrent.TextAlignment = StringAlignment.Center;
			this.prgTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.prgTotal.ChunkColor = Color.FromArgb(0, 192, 0);
			this.prgTotal.ChunkColor2 = Color.Lime;
			this.prgTotal.Location = new Point(109, 82);
			this.prgTotal.Maximum = 100;
			this.prgTotal.Name = "prgTotal";
			this.prgTotal.Size = new Size(315, 23);
			this.prgTotal.TabIndex = 0;
			this.prgTotal.Text = "prgTotal";
			this.lblTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTotal.Location = new Point(9, 78);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new Size(94, 23);
			this.lblTotal.TabIndex = 3;
			this.lblTotal.Text = "Total File";
			this.lblCurrentFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCurrentFile.Location = new Point(9, 46);
			this.lblCurrentFile.Name = "lblCurrentFile";
			this.lblCurrentFile.Size = new Size(94, 23);
			this.lblCurrentFile.TabIndex = 4;
			this.lblCurrentFile.Text = "Current File";
			this.prgCurrent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.prgCurrent.Location = new Point(109, 17);
			this.prgCurrent.Name = "prgCurrent";
			this.prgCurrent.Size = new Size(315, 23);
			this.prgCurrent.TabIndex = 0;
			this.prgCurrent.Text = "prgCurrent";
			this.lblTotalFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTotalFile.Location = new Point(9, 110);
			this.lblTotalFile.Name = "lblTotalFile";
			this.lblTotalFile.Size = new Size(94, 23);
			this.lblTotalFile.TabIndex = 5;
			this.lblTotalFile.Text = "Total DBF File";
			this.prgTotalFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.prgTotalFile.Location = new Point(109, 113);
			this.prgTotalFile.Name = "prgTotalFile";
			this.prgTotalFile.Size = new Size(315, 23);
			this.prgTotalFile.TabIndex = 0;
			this.prgTotalFile.Text = "prgTotalFile";
			this.lblTotalTable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTotalTable.Location = new Point(9, 142);
			this.lblTotalTable.Name = "lblTotalTable";
			this.lblTotalTable.Size = new Size(94, 23);
			this.lblTotalTable.TabIndex = 6;
			this.lblTotalTable.Text = "Total DBF File";
			this.prgTable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.prgTable.Location = new Point(109, 145);
			this.prgTable.Name = "prgTable";
			this.prgTable.Size = new Size(315, 23);
			this.prgTable.TabIndex = 0;
			this.prgTable.Text = "prgTable";
			this.btnStart.AccessibleRole = AccessibleRole.None;
			this.btnStart.Anchor = AnchorStyles.Right;
			this.btnStart.ColorTable = eButtonColor.Flat;
			this.btnStart.Location = new Point(339, 185);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(85, 35);
			this.btnStart.Style = eDotNetBarStyle.Office2010;
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Rebuld";
			this.btnStart.Click += delegate(object sender, EventArgs e)
			{
				this.btnStart_Click(sender, e);
			};
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.btnStart);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 238);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(432, 231);
			this.panel1.TabIndex = 1;
			this.btnClose.AccessibleRole = AccessibleRole.None;
			this.btnClose.Anchor = AnchorStyles.Right;
			this.btnClose.ColorTable = eButtonColor.Flat;
			this.btnClose.Location = new Point(132, 185);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(85, 35);
			this.btnClose.Style = eDotNetBarStyle.Office2010;
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += delegate(object sender, EventArgs e)
			{
				this.btnClose_Click(sender, e);
			};
			this.BackColor = Color.White;
			base.ClientSize = new Size(432, 238);
			base.ControlBox = false;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.lblTotalTable);
			base.Controls.Add(this.prgTable);
			base.Controls.Add(this.lblTotalFile);
			base.Controls.Add(this.prgTotalFile);
			base.Controls.Add(this.lblCurrentFile);
			base.Controls.Add(this.prgCurrent);
			base.Controls.Add(this.lblTotal);
			base.Controls.Add(this.prgTotal);
			base.Controls.Add(this.lblCurrent);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "DataRebuild";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Rebuild FFL DBF";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
