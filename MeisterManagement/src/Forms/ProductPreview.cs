/*
 * A form that loads an Excel template into a grid and lets the user print it, preview it, or save
 * it as Excel or CSV. The constructor records the sheet name, builds the controls, sets whether
 * the CSV button shows, and then loads the workbook through Extention. Each output button first
 * checks NMService.IsTrial and, in trial mode, shows a warning instead of producing output.
 * GetFlexGrid sizes the form and hands back the grid, so callers can fill or change the loaded
 * content before or while the form is shown.
 */
#pragma warning disable CS1591
namespace MeisterManagement.Forms
{
    public partial class ProductPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves as the name passed to ExPrint and ExPreview, the default file name for both
        /// exports, and the start of the saved-file message.
        /// </summary>
        string SheetName;
        public ProductPreview(string bookName, string sheetName, bool showCsv = false)
        {
            this.SheetName = sheetName;
            // Controls are null until InitializeComponent runs, so it has to come before btnCsv
            // and flexPreview are touched below.
            InitializeComponent();
            btnCsv.Visible = showCsv;
            Extention.ExInitialize(flexPreview);
            // The path is plain string concatenation with no separator added, so bookName must
            // already carry whatever sits between TemplateRoot() and the file name.
            Extention.ExLoadExcel(flexPreview, AltaLor.Classes.PathService.TemplateRoot() + bookName);
        }

        /// <summary>
        /// Passing false both hides and disables the preview button, so the Enter key or shortcuts
        /// can't trigger it either.
        /// </summary>
        public void preview(bool on)
        {
            this.btnPreview.Visible = on;
            this.btnPreview.Enabled = on;
        }

        private void ProductPreview_Load(object sender, System.EventArgs e)
        {
        }

        private void flexPreview_BeforePageBreak(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Cancelling every BeforePageBreak event the grid raises keeps it from inserting page
            // breaks at the rows or columns it reports.
            e.Cancel = true;
        }
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (AltaLor.Classes.NMService.IsTrial)
                AltaLor.Forms.MessageBoxEx.Show("この機能は、体験版では利用できません。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            else
                Extention.ExPrint(flexPreview, SheetName);
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            if (AltaLor.Classes.NMService.IsTrial)
                AltaLor.Forms.MessageBoxEx.Show("この機能は、体験版では利用できません。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            else
                Extention.ExPreview(flexPreview, SheetName);
        }

        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            if (AltaLor.Classes.NMService.IsTrial)
                AltaLor.Forms.MessageBoxEx.Show("この機能は、体験版では利用できません。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            else
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Title = "保存先のファイルを選択してください";
                // For example, SheetName "Product" suggests "Product.xls" in the user's Personal
                // folder.
                saveFileDialog.FileName = this.SheetName + ".xls";
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                saveFileDialog.Filter = "EXCELファイル(*.xls)|*.xls|すべてのファイル(*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so relative paths elsewhere are not shifted.
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.ShowHelp = false;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The confirmation appears only after ExSaveExcel returns; if it throws, no
                    // message is shown.
                    Extention.ExSaveExcel(flexPreview, saveFileDialog.FileName, this.SheetName);
                    AltaLor.Forms.MessageBoxEx.Show(SheetName + "ファイルを保存しました。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnCsv_Click(object sender, System.EventArgs e)
        {
            if (AltaLor.Classes.NMService.IsTrial)
                AltaLor.Forms.MessageBoxEx.Show("この機能は、体験版では利用できません。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            else
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Title = "保存先のファイルを選択してください";
                saveFileDialog.FileName = this.SheetName + ".csv";
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                saveFileDialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.ShowHelp = false;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Writes comma-separated text including fixed rows and columns, encoded with
                    // code page 932.
                    C1.Win.C1FlexGrid.Extensions.SaveGrid(flexPreview, saveFileDialog.FileName, C1.Win.C1FlexGrid.FileFormatEnum.TextComma, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells, System.Text.Encoding.GetEncoding(932));
                    AltaLor.Forms.MessageBoxEx.Show(SheetName + "ファイルを保存しました。", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With no owner, StartPosition is switched to Manual so the designer's CenterScreen
        /// setting does not move the form off the primary screen's working area when shown. With an
        /// owner, the form takes the owner's bounds.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid GetFlexGrid(System.Windows.Forms.Control owner = null)
        {
            if (owner == null)
            {
                System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.SetBounds(r.Left, r.Top, r.Width, r.Height);
            }
            else
            {
                this.SetBounds(owner.Left, owner.Top, owner.Width, owner.Height);
            }
            // The caller gets the form's own grid instance, so anything it writes shows in this
            // form and is what print and export use.
            return flexPreview;
        }
    }
}
#pragma warning restore CS1591
