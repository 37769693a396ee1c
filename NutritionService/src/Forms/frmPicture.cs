/*
 * Lets the user browse folders under the image root, preview a picture and return its path, import
 * a file into the upload folder, or delete an unused file there. The list box drives everything:
 * GetDirAndFiles fills it from a folder, clicks and arrow keys preview an image through
 * GetPicture, and double-clicks go into a folder or back up. The root and currentPath fields carry
 * the folder on show between handlers, and picPath holds the last previewed file, which OK copies
 * into PicturePathName. PicturePathName and PicturePathNameList, set from outside, preselect a
 * picture and mark pictures that Delete must refuse.
 */
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NutritionService.Forms
{
	public class frmPicture : Form
	{
		/// <summary>
		/// Stays false until the user double-clicks or imports; while false, the list gets no
		/// parent-folder entry.
		/// </summary>
		private bool navigated;
		/// <summary>
		/// Full path of the image last shown by GetPicture; OK returns it and Cancel blanks it.
		/// </summary>
		private string picPath;
		/// <summary>
		/// Folder whose contents the list shows; double-clicks and import replace it.
		/// </summary>
		private string root;
		private string rootpath;
		/// <summary>
		/// Base for building file paths. It is null before the first double-click or import, and
		/// previews then fall back to the full ImageRoot.
		/// </summary>
		private string currentPath;
		private string picturePathName;
		private List<string> picturePathNameList;
		private int itemMenuId;
		private int mealMenuMasterID;
		private int dayMenuID;
		private IContainer components;
		private PictureBox pictureBox1;
		private ListBox lbxFiles;
		private Label lblPicture;
		private Button btnCancel;
		private Button btnOK;
		private Label label1;
		private Label label2;
		private Button btnImport;
		private Button btnDelete;
		private OpenFileDialog openFileDialog1;
		private Label label3;
		public string PicturePathName
		{
			get
			{
				return this.picturePathName;
			}
			set
			{
				this.picturePathName = value;
			}
		}
		public List<string> PicturePathNameList
		{
			get
			{
				return this.picturePathNameList;
			}
			set
			{
				this.picturePathNameList = value;
			}
		}
		/// <summary>
		/// Returns only the file name part, e.g. "C:\img\a.jpg" gives "a.jpg".
		/// </summary>
		public string PictureFileName
		{
			get
			{
				return Path.GetFileName(this.picturePathName);
			}
		}
		public int ItemMenuId
		{
			get
			{
				return this.itemMenuId;
			}
			set
			{
				this.itemMenuId = value;
			}
		}
		public int MealMenuMasterID
		{
			get
			{
				return this.mealMenuMasterID;
			}
			set
			{
				this.mealMenuMasterID = value;
			}
		}
		public int DayMenuID
		{
			get
			{
				return this.dayMenuID;
			}
			set
			{
				this.dayMenuID = value;
			}
		}
		public frmPicture()
		{
			this.InitializeComponent();
		}
		private void frmPicture_Load(object sender, EventArgs e)
		{
			// Both roots drop the last backslash-separated segment of the configured path, e.g.
			// "C:\img\sub" becomes "C:\img".
			this.root = PathService.ImageRoot().Substring(0, PathService.ImageRoot().LastIndexOf("\\"));
			this.rootpath = PathService.UploadImagePath().Substring(0, PathService.UploadImagePath().LastIndexOf("\\"));
			new DirectoryInfo(this.root);
			this.navigated = false;
			this.GetDirAndFiles(this.root);
			// With no incoming picture, the preview shows only the hint label.
			if (this.PicturePathName == null)
			{
				this.GetLabel();
				return;
			}
			// The incoming file is preselected only when the no-image name occurs in it after its
			// first character; otherwise nothing is selected and the preview stays blank.
			if (this.PictureFileName.IndexOf(PathService.NoImageName()) > 0)
			{
				this.lbxFiles.SelectedItem = this.PictureFileName;
			}
			else
			{
				this.lbxFiles.SelectedItem = null;
			}
			this.pictureBox1.Image = null;
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			if (this.lbxFiles.SelectedItem != null)
			{
				string path = this.root + "\\" + this.lbxFiles.SelectedItem;
				this.GetPicture(path);
			}
		}
		private void lbxFiles_DoubleClick(object sender, EventArgs e)
		{
			// currentPath is rebuilt from root on every double-click, so each step adds only one
			// level.
			this.currentPath = this.root;
			this.navigated = true;
			if (this.lbxFiles.SelectedItem != null)
			{
				if (this.lbxFiles.SelectedItem.ToString() != "（上のフォルダ）￥")
				{
					// Avoids doubling the separator when root already ends with a backslash.
					if (this.currentPath.IndexOf("\\", this.currentPath.Length - 1) >= 0)
					{
						this.currentPath += this.lbxFiles.SelectedItem.ToString();
					}
					else
					{
						this.currentPath = this.currentPath + "\\" + this.lbxFiles.SelectedItem.ToString();
					}
					string extension = Path.GetExtension(this.currentPath).ToLower();
					if (extension == ".jpg" || extension == ".png" || extension == ".bmp" || extension == ".gif")
					{
						this.lblPicture.Visible = false;
						this.GetPicture(this.currentPath);
						// After the preview, currentPath is cut back to its folder so later clicks
						// join names to the folder, not to the file.
						this.currentPath = this.currentPath.Substring(0, this.currentPath.LastIndexOf("\\"));
						return;
					}
					// Any other entry is treated as a folder and becomes the new root.
					this.GetLabel();
					this.root = this.currentPath;
					this.GetDirAndFiles(this.currentPath);
					return;
				}
				else
				{
					// The parent entry drops the last segment, e.g. root "C:\img\sub" becomes
					// "C:\img".
					this.currentPath = this.currentPath.Substring(0, this.currentPath.LastIndexOf("\\"));
					this.root = this.currentPath;
					this.GetDirAndFiles(this.currentPath);
					this.GetLabel();
				}
			}
		}
		private void lbxFiles_Click(object sender, EventArgs e)
		{
			// A single click previews image entries only; other entries bring back the hint label.
			string picturePath = "";
			if (this.lbxFiles.SelectedItem != null)
			{
				string fileName = this.lbxFiles.SelectedItem.ToString();
				string extension = Path.GetExtension(fileName).ToLower();
				if (extension == ".jpg" || extension == ".gif" || extension == ".bmp" || extension == ".png")
				{
					bool hasCurrentPath = true;
					if (this.currentPath == null)
					{
						hasCurrentPath = false;
					}
					else if (this.currentPath.Trim().Length == 0)
					{
						hasCurrentPath = false;
					}
					if (!hasCurrentPath)
					{
						this.currentPath = PathService.ImageRoot();
					}
					this.lblPicture.Visible = false;
					picturePath = this.currentPath + "\\" + fileName;
					this.GetPicture(picturePath);
					return;
				}
				this.GetLabel();
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// PicturePathName is left unchanged, so a cancelled dialog keeps the incoming value.
			this.picPath = "";
			this.Close();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK accepts only an entry with an image extension, and it returns picPath, the last
			// previewed file, instead of building a path from the selection.
			if (this.lbxFiles.SelectedItem != null)
			{
				string extension = Path.GetExtension(this.lbxFiles.SelectedItem.ToString()).ToLower();
				if (extension == ".jpg" || extension == ".gif" || extension == ".bmp" || extension == ".png")
				{
					this.picturePathName = this.picPath;
					this.Close();
					return;
				}
				DisplayMessage.ShowDialogMessage(0, "I2030", MessageType.Information);
			}
		}
		/// <summary>
		/// Clears the old image first and records the path so OK can return it;
		/// CtrlService.SetImage does the loading.
		/// </summary>
		private void GetPicture(string filepath)
		{
			this.pictureBox1.Image = null;
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.picPath = filepath;
			CtrlService.SetImage(this.pictureBox1, filepath, false);
		}
		/// <summary>
		/// Blanks the preview and shows the fixed hint text in its place.
		/// </summary>
		private void GetLabel()
		{
			this.pictureBox1.Image = null;
			this.lblPicture.Visible = true;
			this.lblPicture.Text = "フォルダ名をダブルクリックすると,その \r\n フォルダ内のファイルが参照できます。";
		}
		private void GetDirAndFiles(string path)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.root);
			// A file path is also accepted, and its containing folder is listed instead.
			if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
			{
				directoryInfo = new DirectoryInfo(path);
			}
			else
			{
				directoryInfo = new DirectoryInfo(Path.GetDirectoryName(path));
			}
			this.lbxFiles.Items.Clear();
			// The parent entry appears only after navigation, and never at the top level, which is
			// the image root minus its last segment.
			if (this.navigated && this.currentPath != PathService.ImageRoot().Substring(0, PathService.ImageRoot().LastIndexOf("\\")))
			{
				this.lbxFiles.Items.Add("（上のフォルダ）￥");
			}
			FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos("*.*");
			for (int i = 0; i < fileSystemInfos.Length; i++)
			{
				FileSystemInfo fileSystemInfo = fileSystemInfos[i];
				string extension = fileSystemInfo.Extension.ToLower();
				// Entries with no extension, such as most folders, are kept along with the four
				// image types; everything else is hidden.
				if (extension == "" || extension == ".jpg" || extension == ".gif" || extension == ".bmp" || extension == ".png")
				{
					this.lbxFiles.Items.Add(fileSystemInfo.Name);
				}
			}
		}
		private void lbxFiles_KeyUp(object sender, KeyEventArgs e)
		{
			// Arrow keys repeat the single-click preview so the picture follows keyboard moves.
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
			{
				string picturePath = "";
				if (this.lbxFiles.SelectedItem != null)
				{
					string fileName = this.lbxFiles.SelectedItem.ToString();
					string extension = Path.GetExtension(fileName).ToLower();
					if (extension == ".jpg" || extension == ".gif" || extension == ".bmp" || extension == ".png")
					{
						bool hasCurrentPath = true;
						if (this.currentPath == null)
						{
							hasCurrentPath = false;
						}
						else if (this.currentPath.Trim().Length == 0)
						{
							hasCurrentPath = false;
						}
						if (!hasCurrentPath)
						{
							this.currentPath = PathService.ImageRoot();
						}
						this.lblPicture.Visible = false;
						picturePath = this.currentPath + "\\" + fileName;
						this.GetPicture(picturePath);
						return;
					}
					this.GetLabel();
				}
			}
		}
		private void btnImport_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string importName = "";
				string fileName = this.openFileDialog1.FileName;
				// Takes the text after the last backslash, scanning down from five characters
				// before the end. Example: "C:\p\a.jpg" (length 10) starts at i=5, where no
				// backslash lies at or after it; at i=4 one does, which gives "a.jpg".
				for (int i = fileName.Length - 5; i > 0; i--)
				{
					if (fileName.IndexOf("\\", i) >= 0)
					{
						importName = fileName.Substring(i + 1);
						break;
					}
				}
				// An existing file with that name is overwritten only after the user confirms.
				if (File.Exists(this.rootpath + "\\" + importName) && !DisplayMessage.ShowDialogMessage(0, "C3026", MessageType.Confirmation))
				{
					return;
				}
				try
				{
					File.Copy(fileName, this.rootpath + "\\" + importName, true);
					// Setting Normal clears any read-only flag carried from the source, which
					// Delete would otherwise refuse.
					File.SetAttributes(this.rootpath + "\\" + importName, FileAttributes.Normal);
				}
				catch
				{
					// A failure in the copy or the attribute change reports the name and stops
					// without refreshing the list.
					DisplayMessage.ShowDialogMessage(0, "I0101", MessageType.Error, "ファイル名:" + importName);
					return;
				}
				DisplayMessage.ShowDialogMessage(0, "I0102", MessageType.Information, "ファイル名:" + importName);
				// After an import, the list switches to the upload folder so the new file is
				// visible.
				this.navigated = true;
				this.currentPath = this.rootpath;
				this.root = this.rootpath;
				this.GetDirAndFiles(this.rootpath);
				this.GetLabel();
			}
		}
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.lbxFiles.SelectedItem == null)
			{
				return;
			}
			// Deletion needs root to contain the upload path with "USER\" shortened to "USER",
			// e.g. "C:\img\USER\" is matched as "C:\img\USER".
			if (this.root.IndexOf(PathService.UploadImagePath().Replace("USER\\", "USER")) < 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information, "削除するには、USERフォルダである必要があります。");
				return;
			}
			// The checks run in order, and each one can stop the delete: the incoming picture,
			// menu masters for the current group that use the path, the caller's list, the
			// read-only flag, then a confirmation. Matching against PicturePathName and the list
			// is by substring, so a name contained in a longer path also blocks.
			if (this.PicturePathName != null && this.PicturePathName.IndexOf(this.lbxFiles.SelectedItem.ToString()) >= 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I2061", MessageType.Information);
				return;
			}
			string filePath = this.currentPath + "\\" + this.lbxFiles.SelectedItem.ToString();
			if (OneItemMenuMasterManager.GetCountByImage(DBService.GetGroupId(), filePath) > 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I2061", MessageType.Information);
				return;
			}
			if (OneMealMenuMasterManager.GetCountByImage(DBService.GetGroupId(), filePath) > 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I2061", MessageType.Information);
				return;
			}
			if (this.picturePathNameList != null)
			{
				foreach (string listedPath in this.picturePathNameList)
				{
					if (listedPath.IndexOf(this.lbxFiles.SelectedItem.ToString()) >= 0)
					{
						DisplayMessage.ShowDialogMessage(0, "I2061", MessageType.Information);
						return;
					}
				}
			}
			if ((File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				DisplayMessage.ShowDialogMessage(0, "I3045", MessageType.Information);
				return;
			}
			if (!DisplayMessage.ShowDialogMessage(0, "C3027", MessageType.Confirmation))
			{
				return;
			}
			// The list is rebuilt from currentPath and the preview goes back to the hint label.
			File.Delete(filePath);
			this.GetDirAndFiles(this.currentPath);
			this.GetLabel();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.pictureBox1 = new PictureBox();
			this.lbxFiles = new ListBox();
			this.lblPicture = new Label();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.btnImport = new Button();
			this.btnDelete = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			this.label3 = new Label();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox1.Location = new Point(273, 71);
			this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(301, 230);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.lbxFiles.FormattingEnabled = true;
			this.lbxFiles.Location = new Point(14, 71);
			this.lbxFiles.Margin = new Padding(3, 4, 3, 4);
			this.lbxFiles.Name = "lbxFiles";
			this.lbxFiles.Size = new Size(251, 368);
			this.lbxFiles.TabIndex = 2;
			this.lbxFiles.Click += new EventHandler(this.lbxFiles_Click);
			this.lbxFiles.DoubleClick += new EventHandler(this.lbxFiles_DoubleClick);
			this.lbxFiles.KeyUp += new KeyEventHandler(this.lbxFiles_KeyUp);
			this.lblPicture.AutoSize = true;
			this.lblPicture.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPicture.Location = new Point(276, 136);
			this.lblPicture.Name = "lblPicture";
			this.lblPicture.Size = new Size(0, 18);
			this.lblPicture.TabIndex = 3;
			this.lblPicture.TextAlign = ContentAlignment.MiddleCenter;
			this.lblPicture.UseCompatibleTextRendering = true;
			this.btnCancel.BackColor = Color.FromArgb(70, 180, 49);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("ＭＳ Ｐゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.btnCancel.ForeColor = SystemColors.WindowText;
			this.btnCancel.Location = new Point(481, 309);
			this.btnCancel.Margin = new Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(90, 22);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOK.BackColor = Color.FromArgb(0, 192, 0);
			this.btnOK.Font = new Font("ＭＳ Ｐゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.btnOK.ForeColor = SystemColors.WindowText;
			this.btnOK.Location = new Point(276, 309);
			this.btnOK.Margin = new Padding(3, 4, 3, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(90, 22);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(14, 52);
			this.label1.Name = "label1";
			this.label1.Size = new Size(189, 14);
			this.label1.TabIndex = 7;
			this.label1.Text = "画像ファイルを選んで下さい";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(273, 52);
			this.label2.Name = "label2";
			this.label2.Size = new Size(77, 14);
			this.label2.TabIndex = 8;
			this.label2.Text = "プレビュー";
			this.btnImport.BackColor = Color.NavajoWhite;
			this.btnImport.Font = new Font("ＭＳ Ｐゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.btnImport.ForeColor = SystemColors.WindowText;
			this.btnImport.Location = new Point(336, 400);
			this.btnImport.Margin = new Padding(3, 4, 3, 4);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new Size(177, 34);
			this.btnImport.TabIndex = 10;
			this.btnImport.Text = "取込";
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			this.btnDelete.BackColor = Color.FromArgb(70, 180, 49);
			this.btnDelete.Font = new Font("ＭＳ Ｐゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.btnDelete.ForeColor = SystemColors.WindowText;
			this.btnDelete.Location = new Point(378, 309);
			this.btnDelete.Margin = new Padding(3, 4, 3, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(90, 22);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "削除";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.openFileDialog1.Filter = "画像ファイル|*.jpg;*.gif;*.bmp|すべてのファイル|*.*";
			this.openFileDialog1.Title = "栄養マイスター - 画像取込";
			this.label3.BackColor = Color.FromArgb(232, 181, 118);
			this.label3.Font = new Font("ＭＳ Ｐゴシック", 16f, FontStyle.Bold);
			this.label3.ForeColor = SystemColors.ActiveCaptionText;
			this.label3.Location = new Point(0, 0);
			this.label3.Margin = new Padding(3, 4, 3, 4);
			this.label3.Name = "label3";
			this.label3.Size = new Size(589, 30);
			this.label3.TabIndex = 11;
			this.label3.Text = "画像読込";
			this.label3.TextAlign = ContentAlignment.MiddleLeft;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(252, 248, 200);
			this.CancelButton = this.btnCancel;
			base.ClientSize = new Size(589, 464);
			base.ControlBox = false;
			base.Controls.Add(this.label3);
			base.Controls.Add(this.btnImport);
			base.Controls.Add(this.btnDelete);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.lblPicture);
			base.Controls.Add(this.lbxFiles);
			base.Controls.Add(this.pictureBox1);
			this.Font = new Font("ＭＳ ゴシック", 10f);
			this.Margin = new Padding(3, 4, 3, 4);
			base.Name = "frmPicture";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "栄養マイスター - 画像読込";
			base.Load += new EventHandler(this.frmPicture_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
