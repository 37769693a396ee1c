using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// 料理一行分の印字データ: ID is the dish number and Order the line within the dish; FoodNumber is ★
        /// on a dish line. Recipe holds the dish's recipe text for the recipe sheets.
        /// </summary>
        private struct FoodNameWeight
        {
            public int ID;
            public int Order;
            public string FoodNumber;
            public string ItemName;
            public string MaterialName;
            public double Weight;
            public string GroupName;
            public string Parentheses;
            public string StandardUnit;
            public string Pretreatment;
            public string Recipe;
        }

        /// <summary>
        /// 献立一覧: the day menus of the period (of the food kind, when one is chosen), one row each from
        /// row 3 of the template: date, food kind, menu name, then the dishes of each meal time, one a line.
        /// </summary>
        public bool Pr献立一覧(int FoodKindCode, string foodKindItem, DateTime rDate1, DateTime rDate2)
        {
            ExcelName = "献立一覧印刷.xlsx";
            SheetName = "献立一覧";
            Spread1.OpenExcel(PathService.DataRoot() + @"template90\" + "template_" + ExcelName);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            Spread1.ActiveSheet.Cells[1, 0].Value = foodKindItem;

            int row = 2;
            int menuId = -1;
            foreach (OneDayMenuData menu in OneDayMenuDataManager.GetListDetail(NMService.isGroupId, rDate1, rDate2, FoodKindCode, "", 1, false) ?? new List<OneDayMenuData>())
            {
                // One record a dish, in date, menu, meal time and dish order.
                if (menu.OneDayMenuID != menuId)
                {
                    menuId = menu.OneDayMenuID;
                    row++;
                    Spread1.ActiveSheet.Cells[row, 0].Value = menu.MenuDate.ToString("yyyy/MM/dd");
                    Spread1.ActiveSheet.Cells[row, 1].Value = menu.FoodKind.FoodKindName;
                    Spread1.ActiveSheet.Cells[row, 2].Value = menu.MenuName;
                }
                string[] dishes = { menu.ItemMenu.BreakFast, menu.ItemMenu.Lunch, menu.ItemMenu.Dinner, menu.ItemMenu.Snacks };
                for (int t = 0; t < 4; t++)
                {
                    if (!string.IsNullOrEmpty(dishes[t]))
                    {
                        object before = Spread1.ActiveSheet.Cells[row, 3 + t].Value;
                        Spread1.ActiveSheet.Cells[row, 3 + t].Value = before == null ? dishes[t] : before + "\n" + dishes[t];
                    }
                }
            }
            Spread1.ActiveSheet.RowCount = row + 1;
            return true;
        }

        // 印刷
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!DisplayMessage.ChkMusyou()) return;
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.WindowState = FormWindowState.Maximized;
            Spread1.SetPrintPreview(preview);
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            Spread1.ActiveSheet.PrintInfo.UseMax = false;
            Spread1.PrintSheet(Spread1.ActiveSheet);
        }

        // 印刷プレビュー
        private void btnPreview_Click(object sender, EventArgs e)
        {
            btnPrint_Click(sender, e);
        }

        // Excel保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!DisplayMessage.ChkMusyou()) return;
            SaveFileDialog fd = new SaveFileDialog();
            fd.Title = "保存先のファイルを選択してください";
            fd.FileName = ExcelName;
            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            fd.RestoreDirectory = true;
            fd.OverwritePrompt = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Spread1.SaveExcel(fd.FileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnWidth | FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat);
                    DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.Information);
                }
                catch
                {
                    DisplayMessage.ShowDialogMessage(0, "I3218", MessageType.Information);
                }
            }
        }

        // 画面を閉じる
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        // セルの色（開始と終了の行列で指定）
        private void SetColor(Color color, int row, int col, int row2, int col2)
        {
            Spread1.ActiveSheet.Cells[row, col, row2, col2].BackColor = color;
        }

        // 表示初期化: only the template's borders and those set here show and print.
        private void FrmSpClear()
        {
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {
                Spread1.Sheets[i].HorizontalGridLine = new GridLine(GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine = new GridLine(GridLineType.None);
            }
        }

        // 印刷位置
        private void SetPrintAlia(int row, int col, int row2, int col2)
        {
            PrStartRow = row;
            PrEndRow = row2;
            PrStartCol = col;
            PrEndCol = col2;
        }
    }
}
