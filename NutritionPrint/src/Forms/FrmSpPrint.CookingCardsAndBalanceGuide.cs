/*
 * Builds print sheets on Spread1 from Excel templates: cooking cards that list each dish's
 * materials, pretreatment and recipe, and a meal balance guide with five values, comments and
 * images. The two card methods share one flow. They read the passed DataTable into an ArrayList of
 * FoodNameWeight entries, then count the rows each dish needs so they can centre some cells. They
 * then write the entries onto the sheet while tracking the current row, and finally trim rows,
 * columns and extra sheets. The three balance guide methods gather material records for a day, a
 * meal or one dish and scale their quantities to one person. They pass the list to
 * FoodGuideDataManager.GetValue, and GetComent and SetImage turn the results into text and
 * pictures.
 */
namespace NutritionPrint.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using NutritionService.Classes;
    using NutritionService.BObject;
    using NutritionService.BLogic;

    /// <summary>
    /// フォーム　FrmSpPrint
    /// </summary>
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// 料理カード印刷
        /// </summary>
        public void pr料理カード(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            // 使用するexcelファイル
            this.ExcelName = "料理カード印刷.xlsx";
            this.SheetName = "朝食";
            this.PrYoko = true;

            // The template is read from the template90 folder under PathService.DataRoot(), with
            // "template_" prefixed to the file name, which gives template90\template_料理カード印刷.xlsx
            // here.
            string excelFile = PathService.DataRoot() + "template90\\template_" + this.ExcelName;
            string excelFileCopyTo = PathService.Temp() + "work\\" + this.ExcelName;

            // 印刷用シートをスプレット1のシート１
            this.Spread1.OpenExcel(excelFile);

            FrmSpClear();

            // FrmSpClear runs after the template is loaded, and then sheet 0 is made active. Every
            // write below goes through ActiveSheet, so the active index must be set before any
            // cell is touched.
            this.Spread1.ActiveSheetIndex = 0;

            // 印刷開始行
            int printStartLine = 0;
            DataRow dataRow;
            int lineMax = 0;
            int oneItemMenuMasterId1 = 0;
            int[] lineInfo = new int[6];

            string addKg; ;
            int okusaka = 0;
            string[] foodNumberList = new string[5];
            int[] addKgList = new int[5];
            // 見出し追加
            int lineBaseName = 0;
            int lineBaseTran = 0;
            string[,] dataList = new string[5, 6];

            // 食品名と分量リスト
            FoodNameWeight foodNameWeight = new FoodNameWeight();

            // 分量補正
            double per = 0.0;
            if (oneMealMenuMaster.NoOfPersons > 1)
            {
                per = 1.0 / oneMealMenuMaster.NoOfPersons;
            }

            // 印刷開始行
            printStartLine = 3;
            oneItemMenuMasterId1 = 0;
            lineMax = 0;
            int order = 0;
            string recipe = "";
            string pretreatment = "";
            ArrayList lst = new ArrayList();
            // 行情報取得
            for (int i = 0; i < dataTable.Rows.Count - 1; i++)
            {
                // 行データ取得
                dataRow = dataTable.Rows[i];

                // Column 3 holds the food number. A row whose column 3 is blank is skipped, and a
                // ★ there marks the first row of a new dish. The loop stops one row short of
                // Rows.Count, so the last table row is not read.
                addKg = (string)dataRow[3];
                if (addKg.Trim() != "")
                {
                    if (addKg.Trim() == "★")
                    {
                        // oneItemMenuMasterId1 counts the dishes seen so far and becomes 1 at the
                        // first ★ row. order restarts at 0, so entries are numbered within each
                        // dish.
                        oneItemMenuMasterId1++;
                        order = 0;

                        // Recipe and pretreatment text are fetched once per dish, using the id in
                        // column 1 of the ★ row. The same text is reused for every following row
                        // of that dish.
                        recipe = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dataRow[1]);
                        pretreatment = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dataRow[1]);
                    }
                    // Rows that come before the first ★ leave the counter at 0 and are ignored.
                    // The ★ row itself passes this test, so it enters the list with FoodNumber ★
                    // and column 4 in MaterialName, which the print pass uses as the card title.
                    if (oneItemMenuMasterId1 > 0)
                    {
                        foodNameWeight.ID = oneItemMenuMasterId1;
                        foodNameWeight.ItemName = recipe;
                        foodNameWeight.Order = order;
                        foodNameWeight.StandardUnit = "";

                        foodNameWeight.FoodNumber = (string)dataRow[3];
                        foodNameWeight.MaterialName = (string)dataRow[4];
                        foodNameWeight.Pretreatment = pretreatment;
                        // Column 5 holds the quantity as text. A value that does not parse as a
                        // double, such as an empty string, is stored and printed as 0.
                        addKg = (string)dataRow[5];
                        double tempWeight;
                        if (double.TryParse(addKg, out tempWeight))
                        {
                            foodNameWeight.Weight = double.Parse(addKg);

                        }
                        else
                        {
                            foodNameWeight.Weight = 0.0;
                        }

                        // A non-empty column 9 names a group. The group becomes its own entry just
                        // before this row and takes the current order, and the material row moves
                        // to the next order, so the group line prints above its materials.
                        if ((string)dataRow[9] != "")
                        {
                            FoodNameWeight foodNameWeight2 = new FoodNameWeight()
                            {
                                ID = oneItemMenuMasterId1,
                                ItemName = "",
                                Order = order,
                                FoodNumber = "",
                                MaterialName = "",
                                Weight = 0.0,
                                GroupName = (string)dataRow[9],
                                Parentheses = ""
                            };
                            lst.Add(foodNameWeight2);
                            order += 1;
                            foodNameWeight.Order = order;
                        }
                        foodNameWeight.GroupName = "";

                        // Column 8 carries a bracket mark. The corners ┛ and ┓ are turned into ┗
                        // and ┏, and any other value, including an empty one, is kept. A non-empty
                        // mark sends the entry to the bracket branch during printing.
                        if ((string)dataRow[8] == "┛")
                        {
                            foodNameWeight.Parentheses = "┗";
                        }
                        else if ((string)dataRow[8] == "┓")
                        {
                            foodNameWeight.Parentheses = "┏";
                        }
                        else
                        {
                            foodNameWeight.Parentheses = (string)dataRow[8];
                        }

                        // The material entry goes in after any group entry and before any standard
                        // unit entry. order grows by one for every entry added.
                        lst.Add(foodNameWeight);
                        order++;

                        // When NMService.isSunitDsp is true and FoodStandardUnitManager.GetItem
                        // finds a unit for this food number and weight, an extra entry follows the
                        // material. Its text is PerUnit and DisplayUnit joined by a space.
                        if (NMService.isSunitDsp == true)
                        {
                            FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(foodNameWeight.FoodNumber, foodNameWeight.Weight);
                            if (foodStandardUnit != null)
                            {
                                FoodNameWeight foodNameWeight3 = new FoodNameWeight()
                                {
                                    ID = oneItemMenuMasterId1,
                                    ItemName = "",
                                    Order = order,
                                    FoodNumber = "",
                                    MaterialName = "",
                                    Weight = 0.0,
                                    GroupName = "",
                                    Parentheses = ""
                                };
                                // The unit line carries ┃ only when the material opens a bracket
                                // (┏) or sits inside one (┃), so the vertical bar runs through it.
                                // After ┗, or outside any bracket, it has no mark.
                                if (foodNameWeight.Parentheses == "┏" || foodNameWeight.Parentheses == "┃")
                                {
                                    foodNameWeight3.Parentheses = "┃";
                                }
                                else
                                {
                                    foodNameWeight3.Parentheses = "";
                                }
                                foodNameWeight3.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;

                                lst.Add(foodNameWeight3);
                                order++;
                            }
                        }


                    }
                }
            }

            // checkLineNo holds one line count per dish and is used only to place the centred
            // cells below. The print pass works out its own row positions.
            List<int> checkLineNo = new List<int>();

            int lineCount = 0;

            int oneItemMasterId = 0;
            foreach (FoodNameWeight item in lst)
            {
                // Each ★ after the first closes the previous dish: its count is stored and the
                // counter restarts at 2. Every entry, including the ★ one, then adds 1. For
                // example, a dish of ★ plus 4 entries followed by a dish of ★ plus 12 entries
                // gives counts 5 and 15.
                if (item.FoodNumber.Trim() == "★")
                {
                    if (oneItemMasterId > 0)
                    {

                        checkLineNo.Add(lineCount);
                        lineCount = 2;
                    }
                }
                oneItemMasterId++;
                lineCount++;
            }
            // The last dish has no ★ after it, so its count is stored once the loop ends.
            checkLineNo.Add(lineCount);

            int lineHeader = 2;
            // A count below 10 is raised to 12, and any other count gains 2, so the example counts
            // 5 and 15 become 12 and 17.
            for (int i = 0; i < checkLineNo.Count; i++)
            {
                if (checkLineNo[i] < 10)
                {
                    checkLineNo[i] = 12;
                }
                else
                {
                    checkLineNo[i] = checkLineNo[i] + 2;
                }
            }
            // Starting at row 2, each dish centres columns 9, 13 and 16 of row lineHeader + 2,
            // then moves on by its count plus 5. With counts 12 and 17, rows 4 and 21 are centred
            // and lineHeader ends at 41.
            foreach (int item in checkLineNo)
            {
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 9, lineHeader + 2, 9);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 13, lineHeader + 2, 13);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 16, lineHeader + 2, 16);
                lineHeader = lineHeader + item + 5;
            }


            // The print pass restarts at row 2. oneItemMenuMasterId1 is reused here to keep the
            // current card's title row plus 1. It is read when the next ★ arrives, or after the
            // loop, to handle columns 8, 12 and 15 of the finished card.
            printStartLine = 2;
            oneItemMenuMasterId1 = 2;
            oneItemMasterId = 0;

            foreach (FoodNameWeight item in lst)
            {
                // A ★ entry starts a card. A group entry, a bracketed entry and a plain entry each
                // print a single row.
                if (item.FoodNumber.Trim() == "★")
                {
                    // Before every card but the first, two blank rows are left, and SetMagen is
                    // applied to columns 8, 12 and 15 of the previous card, from its first body
                    // row down to the row above the gap. For example, a card titled at row 2 keeps
                    // 3; four materials fill rows 5 to 8, printStartLine goes from 9 to 11, and
                    // the third argument is 11 - 3 - 1 = 7, matching rows 4 to 10.
                    if (oneItemMasterId > 0)
                    {
                        printStartLine += 2;

                        SetMagen(oneItemMenuMasterId1 + 1, 8, printStartLine - oneItemMenuMasterId1 - 1, 2);
                        SetMagen(oneItemMenuMasterId1 + 1, 12, printStartLine - oneItemMenuMasterId1 - 1, 2);
                        SetMagen(oneItemMenuMasterId1 + 1, 15, printStartLine - oneItemMenuMasterId1 - 1, 1);

                    }
                    oneItemMenuMasterId1 = printStartLine + 1;

                    for (int i = 1; i <= 10; i++)
                    {
                        SetLine(printStartLine, i);
                    }


                    for (int i = 1; i <= 15; i++)
                    {
                        SetLine(printStartLine, i);
                        SetLine(printStartLine + 1, i);
                    }
                    // Card layout: printStartLine is the title row, with height 28 and the title
                    // in column 1 on light green. The next row holds the 材料名, 下処理, レシピ and 備考
                    // headings. The row after that holds ●, the material heading, the pretreatment
                    // in column 8 and the recipe in column 12. Materials start three rows below
                    // the title.
                    this.Spread1.ActiveSheet.Rows[printStartLine].Height = 28;
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine, 2, printStartLine, 2);
                    SetMagen(printStartLine + 1, 1, 1, 6);
                    SetMagen(printStartLine + 1, 7, 1, 4);
                    SetMagen(printStartLine + 1, 11, 1, 4);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 1, printStartLine + 1, 1);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 7, printStartLine + 1, 7);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 11, printStartLine + 1, 11);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 15, printStartLine + 1, 15);
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 1].Value = "材料名";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 7].Value = "下処理";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 11].Value = "レシピ";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 15].Value = "備考";


                    SetMagen(printStartLine, 1, 1, 15);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine, 1, printStartLine, 1);
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.MaterialName;
                    SetColor(Color.LightGreen, printStartLine, 1, printStartLine, 1);


                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 1].Value = "●";

                    SetMagen(printStartLine + 2, 2, 1, 2);
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 2].Value = "材料" + "\u3000\u3000" + "（" + oneMealMenuMaster.NoOfPersons.ToString() + "人分）"; ;
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 12].Value = item.ItemName;
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 8].Value = item.Pretreatment;

                    okusaka = 0;

                    printStartLine = printStartLine + 3;
                    oneItemMasterId++;

                }
                else if (item.GroupName != "")
                {
                    // A group entry puts its name in column 1 and clears column 5.
                    SetMagen(printStartLine, 1, 1, 3);
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.GroupName;
                    this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";

                    printStartLine++;
                }
                else if (item.Parentheses != "")
                {
                    // A bracketed entry puts its mark in column 1. For a standard unit line, the
                    // unit text goes to column 4 and column 5 is cleared. Otherwise the material
                    // name goes to column 2 and the weight to column 4.
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.Parentheses;
                    if (item.StandardUnit != "")
                    {
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.StandardUnit;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";
                    }
                    else
                    {
                        SetMagen(printStartLine, 2, 1, 2);
                        this.Spread1.ActiveSheet.Cells[printStartLine, 2].Value = item.MaterialName;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.Weight;
                    }
                    printStartLine++;

                }
                else
                {
                    // An entry with neither a group nor a bracket prints the same way, only
                    // without the mark. Every branch moves down one row.
                    if (item.StandardUnit != "")
                    {
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.StandardUnit;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";
                        printStartLine++;

                    }
                    else
                    {
                        SetMagen(printStartLine, 2, 1, 2);
                        this.Spread1.ActiveSheet.Cells[printStartLine, 2].Value = item.MaterialName;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.Weight;
                        printStartLine++;
                    }



                }

                if (lineMax == 0)
                {
                    lineMax = lineBaseName;
                }

                okusaka++;

            }


            // After the last entry two more rows are added, and the last card gets the same
            // SetMagen calls as earlier cards. Then 498 - printStartLine rows are removed from
            // printStartLine + 1 on, so with printStartLine at 40 the 458 rows from row 41 go. The
            // sheet keeps printStartLine + 3 rows and 18 columns.
            printStartLine += 2;

            SetMagen(oneItemMenuMasterId1 + 1, 8, printStartLine - oneItemMenuMasterId1 - 1, 2);
            SetMagen(oneItemMenuMasterId1 + 1, 12, printStartLine - oneItemMenuMasterId1 - 1, 2);
            SetMagen(oneItemMenuMasterId1 + 1, 15, printStartLine - oneItemMenuMasterId1 - 1, 1);

            // 下部不要行を削除
            this.Spread1.ActiveSheet.RemoveRows(printStartLine + 1, 500 - printStartLine - 1 - 1);

            // 列も最小限に
            this.Spread1.ActiveSheet.ColumnCount = 18;
            // 行も最小限に
            this.Spread1.ActiveSheet.RowCount = printStartLine + 3;

            // 不要なシートを非表示に
            this.Spread1.Sheets[1].Visible = false;
            this.Spread1.Sheets[2].Visible = false;
            this.Spread1.Sheets[3].Visible = false;

            // The card sheet is named after the meal's MenuName. Sheets 1 to 3 of the template
            // were hidden just above.
            this.Spread1.ActiveSheet.SheetName = oneMealMenuMaster.MenuName;

        }

        /// <summary>
        /// 料理カード印刷
        /// </summary>
        public void pr料理カード(int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            // 使用するexcelファイル
            this.ExcelName = "料理カード印刷.xlsx";
            // Builds the same layout as the meal version above, but for one dish record. The
            // persons count in the material heading comes from oneItemMenuMaster, and the sheet
            // name comes from its Name.
            this.SheetName = "朝食";
            this.PrYoko = true;

            string excelFile = PathService.DataRoot() + "template90\\template_" + this.ExcelName;
            string excelFileCopyTo = PathService.Temp() + "work\\" + this.ExcelName;

            // 印刷用シートをスプレット1のシート１
            this.Spread1.OpenExcel(excelFile);

            FrmSpClear();

            this.Spread1.ActiveSheetIndex = 0;

            // 印刷開始行
            int printStartLine = 0;
            DataRow dataRow;
            int lineMax = 0;
            int oneItemMenuMasterId1 = 0;
            int[] lineInfo = new int[6];

            string addKg; ;
            int okusaka = 0;
            string[] foodNumberList = new string[5];
            int[] addKgList = new int[5];
            // 見出し追加
            int lineBaseName = 0;
            int lineBaseTran = 0;
            string[,] dataList = new string[5, 6];

            // 食品名と分量リスト
            FoodNameWeight foodNameWeight = new FoodNameWeight();

            // 分量補正
            double per = 0.0;
            if (oneItemMenuMaster.NoOfPersons > 1)
            {
                per = 1.0 / oneItemMenuMaster.NoOfPersons;
            }

            // 印刷開始行
            printStartLine = 3;
            oneItemMenuMasterId1 = 0;
            lineMax = 0;
            int order = 0;
            string recipe = "";
            string pretreatment = "";
            ArrayList lst = new ArrayList();
            // 行情報取得
            for (int i = 0; i < dataTable.Rows.Count - 1; i++)
            {
                // 行データ取得
                dataRow = dataTable.Rows[i];

                addKg = (string)dataRow[3];
                if (addKg.Trim() != "")
                {
                    if (addKg.Trim() == "★")
                    {
                        // The ★ handling is unchanged: each ★ row in the table still starts its
                        // own card, so the number of cards follows the number of ★ rows.
                        oneItemMenuMasterId1++;
                        order = 0;

                        recipe = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dataRow[1]);
                        pretreatment = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dataRow[1]);
                    }
                    if (oneItemMenuMasterId1 > 0)
                    {
                        foodNameWeight.ID = oneItemMenuMasterId1;
                        foodNameWeight.ItemName = recipe;
                        foodNameWeight.Order = order;
                        foodNameWeight.StandardUnit = "";

                        foodNameWeight.FoodNumber = (string)dataRow[3];
                        foodNameWeight.MaterialName = (string)dataRow[4];
                        foodNameWeight.Pretreatment = pretreatment;
                        addKg = (string)dataRow[5];
                        double tempWeight;
                        if (double.TryParse(addKg, out tempWeight))
                        {
                            foodNameWeight.Weight = double.Parse(addKg);

                        }
                        else
                        {
                            foodNameWeight.Weight = 0.0;
                        }

                        if ((string)dataRow[9] != "")
                        {
                            FoodNameWeight foodNameWeight2 = new FoodNameWeight()
                            {
                                ID = oneItemMenuMasterId1,
                                ItemName = "",
                                Order = order,
                                FoodNumber = "",
                                MaterialName = "",
                                Weight = 0.0,
                                GroupName = (string)dataRow[9],
                                Parentheses = ""
                            };
                            lst.Add(foodNameWeight2);
                            order += 1;
                            foodNameWeight.Order = order;
                        }
                        foodNameWeight.GroupName = "";

                        if ((string)dataRow[8] == "┛")
                        {
                            foodNameWeight.Parentheses = "┗";
                        }
                        else if ((string)dataRow[8] == "┓")
                        {
                            foodNameWeight.Parentheses = "┏";
                        }
                        else
                        {
                            foodNameWeight.Parentheses = (string)dataRow[8];
                        }

                        lst.Add(foodNameWeight);
                        order++;

                        // Standard unit lines are added under the same NMService.isSunitDsp rule.
                        // They keep the ┃ mark only inside an open bracket.
                        if (NMService.isSunitDsp == true)
                        {
                            FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(foodNameWeight.FoodNumber, foodNameWeight.Weight);
                            if (foodStandardUnit != null)
                            {
                                FoodNameWeight foodNameWeight3 = new FoodNameWeight()
                                {
                                    ID = oneItemMenuMasterId1,
                                    ItemName = "",
                                    Order = order,
                                    FoodNumber = "",
                                    MaterialName = "",
                                    Weight = 0.0,
                                    GroupName = "",
                                    Parentheses = ""
                                };
                                if (foodNameWeight.Parentheses == "┏" || foodNameWeight.Parentheses == "┃")
                                {
                                    foodNameWeight3.Parentheses = "┃";
                                }
                                else
                                {
                                    foodNameWeight3.Parentheses = "";
                                }
                                foodNameWeight3.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;

                                lst.Add(foodNameWeight3);
                                order++;

                            }
                        }
                    }
                }
            }

            // The dish heights used for centring are worked out as in the meal version: counts
            // under 10 become 12, and others gain 2.
            List<int> checkLineNo = new List<int>();

            int lineCount = 0;

            int oneItemMasterId = 0;
            foreach (FoodNameWeight item in lst)
            {
                if (item.FoodNumber.Trim() == "★")
                {
                    if (oneItemMasterId > 0)
                    {

                        checkLineNo.Add(lineCount);
                        lineCount = 2;
                    }
                }
                oneItemMasterId++;
                lineCount++;
            }
            checkLineNo.Add(lineCount);

            int lineHeader = 2;
            for (int i = 0; i < checkLineNo.Count; i++)
            {
                if (checkLineNo[i] < 10)
                {
                    checkLineNo[i] = 12;
                }
                else
                {
                    checkLineNo[i] = checkLineNo[i] + 2;
                }
            }
            foreach (int item in checkLineNo)
            {
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 9, lineHeader + 2, 9);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 13, lineHeader + 2, 13);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, lineHeader + 2, 16, lineHeader + 2, 16);
                lineHeader = lineHeader + item + 5;
            }


            printStartLine = 2;
            oneItemMenuMasterId1 = 2;
            oneItemMasterId = 0;

            foreach (FoodNameWeight item in lst)
            {
                if (item.FoodNumber.Trim() == "★")
                {
                    if (oneItemMasterId > 0)
                    {
                        // Two blank rows separate the cards. The previous card's columns 8, 12 and
                        // 15 get SetMagen from its first body row down to the row above the gap.
                        printStartLine += 2;

                        SetMagen(oneItemMenuMasterId1 + 1, 8, printStartLine - oneItemMenuMasterId1 - 1, 2);
                        SetMagen(oneItemMenuMasterId1 + 1, 12, printStartLine - oneItemMenuMasterId1 - 1, 2);
                        SetMagen(oneItemMenuMasterId1 + 1, 15, printStartLine - oneItemMenuMasterId1 - 1, 1);

                    }
                    oneItemMenuMasterId1 = printStartLine + 1;

                    for (int i = 1; i <= 10; i++)
                    {
                        SetLine(printStartLine, i);
                    }

                    for (int i = 1; i <= 15; i++)
                    {
                        SetLine(printStartLine, i);
                        SetLine(printStartLine + 1, i);
                    }
                    this.Spread1.ActiveSheet.Rows[printStartLine].Height = 28;
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine, 2, printStartLine, 2);
                    SetMagen(printStartLine + 1, 1, 1, 6);
                    SetMagen(printStartLine + 1, 7, 1, 4);
                    SetMagen(printStartLine + 1, 11, 1, 4);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 1, printStartLine + 1, 1);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 7, printStartLine + 1, 7);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 11, printStartLine + 1, 11);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine + 1, 15, printStartLine + 1, 15);
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 1].Value = "材料名";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 7].Value = "下処理";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 11].Value = "レシピ";
                    this.Spread1.ActiveSheet.Cells[printStartLine + 1, 15].Value = "備考";


                    SetMagen(printStartLine, 1, 1, 15);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, printStartLine, 1, printStartLine, 1);
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.MaterialName;
                    SetColor(Color.LightGreen, printStartLine, 1, printStartLine, 1);

                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 1].Value = "●";

                    SetMagen(printStartLine + 2, 2, 1, 2);
                    // The persons count shown here comes from oneItemMenuMaster.NoOfPersons.
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 2].Value = "材料" + "\u3000\u3000" + "（" + oneItemMenuMaster.NoOfPersons.ToString() + "人分）"; ;
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 12].Value = item.ItemName;
                    this.Spread1.ActiveSheet.Cells[printStartLine + 2, 8].Value = item.Pretreatment;

                    okusaka = 0;

                    printStartLine = printStartLine + 3;
                    oneItemMasterId++;

                }
                else if (item.GroupName != "")
                {
                    SetMagen(printStartLine, 1, 1, 3);
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.GroupName;
                    this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";
                    printStartLine++;
                }
                else if (item.Parentheses != "")
                {
                    this.Spread1.ActiveSheet.Cells[printStartLine, 1].Value = item.Parentheses;
                    if (item.StandardUnit != "")
                    {
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.StandardUnit;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";
                    }
                    else
                    {
                        SetMagen(printStartLine, 2, 1, 2);
                        this.Spread1.ActiveSheet.Cells[printStartLine, 2].Value = item.MaterialName;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.Weight;
                    }
                    printStartLine++;

                }
                else
                {
                    if (item.StandardUnit != "")
                    {
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.StandardUnit;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 5].Value = "";
                        printStartLine++;

                    }
                    else
                    {
                        SetMagen(printStartLine, 2, 1, 2);
                        this.Spread1.ActiveSheet.Cells[printStartLine, 2].Value = item.MaterialName;
                        this.Spread1.ActiveSheet.Cells[printStartLine, 4].Value = item.Weight;
                        printStartLine++;
                    }



                }

                if (lineMax == 0)
                {
                    lineMax = lineBaseName;
                }

                okusaka++;

            }


            // The closing steps match the meal version. The last card's columns are handled, rows
            // after printStartLine + 1 are removed, and the sheet is cut to 18 columns and
            // printStartLine + 3 rows.
            printStartLine += 2;

            SetMagen(oneItemMenuMasterId1 + 1, 8, printStartLine - oneItemMenuMasterId1 - 1, 2);
            SetMagen(oneItemMenuMasterId1 + 1, 12, printStartLine - oneItemMenuMasterId1 - 1, 2);
            SetMagen(oneItemMenuMasterId1 + 1, 15, printStartLine - oneItemMenuMasterId1 - 1, 1);

            // 下部不要行を削除
            this.Spread1.ActiveSheet.RemoveRows(printStartLine + 1, 500 - printStartLine - 1 - 1);

            // 列も最小限に
            this.Spread1.ActiveSheet.ColumnCount = 18;
            // 行も最小限に
            this.Spread1.ActiveSheet.RowCount = printStartLine + 3;

            // 不要なシートを非表示に
            this.Spread1.Sheets[1].Visible = false;
            this.Spread1.Sheets[2].Visible = false;
            this.Spread1.Sheets[3].Visible = false;

            // The sheet takes the dish's Name.
            this.Spread1.ActiveSheet.SheetName = oneItemMenuMaster.Name;

        }

        /// <summary>
        /// 食事バランスガイド画像印刷
        /// </summary>
        public void PrMake食事バランスガイド印刷(NutritionService.BObject.OneDayMenuData oneDayMenuData)
        {
            // addkg scales every quantity to one person: 4 persons gives 0.25, so 200 becomes 50.
            // With 1 person, or a count of 0 or less, the factor stays 1.
            int per = oneDayMenuData.NoOfPersons;
            double addkg = 1;
            if (per > 1)
            {
                addkg = 1.0 / per;
            }

            // 使用するexcelファイル
            this.ExcelName = "食事バランスガイド.xlsx";
            this.SheetName = "食事バランスガイド";

            // The template is loaded through ActiveSheet.OpenExcel with a second argument of 1,
            // not through Spread1.OpenExcel as in the card methods.
            string excelFile = PathService.DataRoot() + "template90\\template_" + this.ExcelName;
            string excelFileCopyTo = PathService.Temp() + "work\\" + this.ExcelName;

            // 印刷用シートをスプレット1のシート１
            this.Spread1.ActiveSheet.OpenExcel(excelFile, 1);

            FrmSpClear();

            // 印刷対象データリスト
            List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
            // 献立区分データを印刷
            this.Spread1.ActiveSheet.Cells[3, 2].Value = oneDayMenuData.MenuName;

            // 献立区分データ取得
            foreach (NutritionService.BObject.OneMealMenuData item in oneDayMenuData.OneMealMenuDataList)
            {
                // 食事献立データ取得
                foreach (NutritionService.BObject.OneItemMenuData itemData in item.ObjOneMealMenuMaster.ObjOneItemMenuData)
                {
                    foreach (OneItemMenuMeterialMaster material in itemData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
                    {
                        // The materials of every dish in every meal go into one list. The scaled
                        // quantity is written back onto each material object, so the records
                        // inside oneDayMenuData hold per-person values after this call.
                        material.QuantityConsumed = material.QuantityConsumed * addkg;
                        lstOneItemMenuMeterialMaster.Add(material);
                    }

                }
            }

            // With no materials, the method returns having written only the menu name. The
            // template's rows and columns are then left as loaded.
            if (lstOneItemMenuMeterialMaster.Count == 0) return;

            // GetValue's results are read by index 0 to 4. Each index goes to rows 14 to 18 in
            // column 4, and its comment goes to column 5 of the same row. The same index, plus 1,
            // picks the comment table and the image type.
            List<double> lstResult = FoodGuideDataManager.GetValue(lstOneItemMenuMeterialMaster);

            // 食事バランスガイド情報の印刷
            this.Spread1.ActiveSheet.Cells[14, 4].Value = lstResult[0];
            this.Spread1.ActiveSheet.Cells[15, 4].Value = lstResult[1];
            this.Spread1.ActiveSheet.Cells[16, 4].Value = lstResult[2];
            this.Spread1.ActiveSheet.Cells[17, 4].Value = lstResult[3];
            this.Spread1.ActiveSheet.Cells[18, 4].Value = lstResult[4];

            // コメント
            this.Spread1.ActiveSheet.Cells[14, 5].Value = GetComent(1, (int)lstResult[0]);
            // Each comment row uses its own table, types 1 to 5. The value is cut to an int before the
            // lookup, so 3.9 is read as 3. A value outside the table gives an empty comment.
            this.Spread1.ActiveSheet.Cells[15, 5].Value = GetComent(2, (int)lstResult[1]);
            this.Spread1.ActiveSheet.Cells[16, 5].Value = GetComent(3, (int)lstResult[2]);
            this.Spread1.ActiveSheet.Cells[17, 5].Value = GetComent(4, (int)lstResult[3]);
            this.Spread1.ActiveSheet.Cells[18, 5].Value = GetComent(5, (int)lstResult[4]);

            // 画像の切り替え
            Make食事バランスガイド印刷_SetImage(1, (int)(lstResult[0] * 10));
            // Only the first image value is multiplied by 10 before it is cut to int, so 4.5 gives
            // 45. The other four are cut as they are, so 3.7 gives 3.
            Make食事バランスガイド印刷_SetImage(2, (int)(lstResult[1]));
            Make食事バランスガイド印刷_SetImage(3, (int)(lstResult[2]));
            Make食事バランスガイド印刷_SetImage(4, (int)(lstResult[3]));
            Make食事バランスガイド印刷_SetImage(5, (int)(lstResult[4]));

            // 列数の修正
            this.Spread1.ActiveSheet.ColumnCount = 9;

            // 行数の修正
            this.Spread1.ActiveSheet.RowCount = 32;
        }

        /// <summary>
        /// 食事バランスガイド画像印刷
        /// </summary>
        public void PrMake食事バランスガイド印刷(ref OneMealMenuMaster oneMealMenuMaster)
        {
            // Uses the same per-person factor as the day version, taken from the meal's
            // NoOfPersons.
            int per = oneMealMenuMaster.NoOfPersons;
            double addkg = 1;
            if (per > 1)
            {
                addkg = 1.0 / per;
            }

            // 使用するexcelファイル
            this.ExcelName = "食事バランスガイド.xlsx";
            this.SheetName = "食事バランスガイド";


            string excelFile = PathService.DataRoot() + "template90\\template_" + this.ExcelName;
            string excelFileCopyTo = PathService.Temp() + "work\\" + this.ExcelName;

            // 印刷用シートをスプレット1のシート１
            this.Spread1.ActiveSheet.OpenExcel(excelFile, 1);

            FrmSpClear();

            // 印刷対象データリスト
            List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
            // 献立区分データを印刷
            this.Spread1.ActiveSheet.Cells[3, 2].Value = oneMealMenuMaster.MenuName;

            // 献立区分データ取得
            foreach (OneItemMenuMaster item in OneItemMenuDataManager.GetList(NMService.isGroupId, oneMealMenuMaster.MealMenuMasterID))
            {
                // 食事献立データ取得
                item.ObjOneItemMenuMeterialMaster = OneItemMenuMeterialMasterManager.GetListDetail(NMService.isGroupId, item.OneItemMasterID);

                // The meal's dishes come from OneItemMenuDataManager.GetList by MealMenuMasterID.
                // Each dish's materials are loaded with GetListDetail and stored on the dish
                // before the quantities are scaled.
                foreach (OneItemMenuMeterialMaster material in item.ObjOneItemMenuMeterialMaster)
                {
                    material.QuantityConsumed = material.QuantityConsumed * addkg;
                    lstOneItemMenuMeterialMaster.Add(material);
                }
            }

            // An empty material list ends the method with only the menu name written.
            if (lstOneItemMenuMeterialMaster.Count == 0) return;

            // From here on the steps match the day version: values in column 4, comments in column
            // 5, then images, and finally 9 columns and 32 rows.
            List<double> lstResult = FoodGuideDataManager.GetValue(lstOneItemMenuMeterialMaster);

            // 食事バランスガイド情報の印刷
            this.Spread1.ActiveSheet.Cells[14, 4].Value = lstResult[0];
            this.Spread1.ActiveSheet.Cells[15, 4].Value = lstResult[1];
            this.Spread1.ActiveSheet.Cells[16, 4].Value = lstResult[2];
            this.Spread1.ActiveSheet.Cells[17, 4].Value = lstResult[3];
            this.Spread1.ActiveSheet.Cells[18, 4].Value = lstResult[4];

            // コメント
            this.Spread1.ActiveSheet.Cells[14, 5].Value = GetComent(1, (int)lstResult[0]);
            // Each row uses its own table. Values are cut to int, and a value out of range
            // gives an empty comment.
            this.Spread1.ActiveSheet.Cells[15, 5].Value = GetComent(2, (int)lstResult[1]);
            this.Spread1.ActiveSheet.Cells[16, 5].Value = GetComent(3, (int)lstResult[2]);
            this.Spread1.ActiveSheet.Cells[17, 5].Value = GetComent(4, (int)lstResult[3]);
            this.Spread1.ActiveSheet.Cells[18, 5].Value = GetComent(5, (int)lstResult[4]);

            // 画像の切り替え
            Make食事バランスガイド印刷_SetImage(1, (int)(lstResult[0] * 10));
            Make食事バランスガイド印刷_SetImage(2, (int)(lstResult[1]));
            Make食事バランスガイド印刷_SetImage(3, (int)(lstResult[2]));
            Make食事バランスガイド印刷_SetImage(4, (int)(lstResult[3]));
            Make食事バランスガイド印刷_SetImage(5, (int)(lstResult[4]));

            // 列数の修正
            this.Spread1.ActiveSheet.ColumnCount = 9;

            // 行数の修正
            this.Spread1.ActiveSheet.RowCount = 32;
        }

        /// <summary>
        /// 食事バランスガイド画像印刷
        /// </summary>
        public void PrMake食事バランスガイド印刷(ref OneItemMenuMaster oneItemMenuMaster)
        {
            // The dish version uses the materials already held in
            // oneItemMenuMaster.ObjOneItemMenuMeterialMaster, so no lookup is made.
            int per = oneItemMenuMaster.NoOfPersons;
            double addkg = 1;
            if (per > 1)
            {
                addkg = 1.0 / per;
            }

            // 使用するexcelファイル
            this.ExcelName = "食事バランスガイド.xlsx";
            this.SheetName = "食事バランスガイド";


            string excelFile = PathService.DataRoot() + "template90\\template_" + this.ExcelName;
            string excelFileCopyTo = PathService.Temp() + "work\\" + this.ExcelName;

            // 印刷用シートをスプレット1のシート１
            this.Spread1.ActiveSheet.OpenExcel(excelFile, 1);

            FrmSpClear();

            // 印刷対象データリスト
            List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();

            // 献立区分データを印刷
            this.Spread1.ActiveSheet.Cells[3, 2].Value = oneItemMenuMaster.Name;

            // 献立区分データ取得
            foreach (OneItemMenuMeterialMaster item in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
            {
                // Quantities are scaled in place, so the passed dish keeps per-person values after
                // the call.
                item.QuantityConsumed = item.QuantityConsumed * addkg;
                lstOneItemMenuMeterialMaster.Add(item);
            }

            // If the dish has no materials, the method returns with only the dish name written.
            if (lstOneItemMenuMeterialMaster.Count == 0) return;

            List<double> lstResult = FoodGuideDataManager.GetValue(lstOneItemMenuMeterialMaster);

            // 食事バランスガイド情報の印刷
            this.Spread1.ActiveSheet.Cells[14, 4].Value = lstResult[0];
            this.Spread1.ActiveSheet.Cells[15, 4].Value = lstResult[1];
            this.Spread1.ActiveSheet.Cells[16, 4].Value = lstResult[2];
            this.Spread1.ActiveSheet.Cells[17, 4].Value = lstResult[3];
            this.Spread1.ActiveSheet.Cells[18, 4].Value = lstResult[4];

            // コメント
            this.Spread1.ActiveSheet.Cells[14, 5].Value = GetComent(1, (int)lstResult[0]);
            // Each row uses its own table, with values cut to int.
            this.Spread1.ActiveSheet.Cells[15, 5].Value = GetComent(2, (int)lstResult[1]);
            this.Spread1.ActiveSheet.Cells[16, 5].Value = GetComent(3, (int)lstResult[2]);
            this.Spread1.ActiveSheet.Cells[17, 5].Value = GetComent(4, (int)lstResult[3]);
            this.Spread1.ActiveSheet.Cells[18, 5].Value = GetComent(5, (int)lstResult[4]);

            // 画像の切り替え
            Make食事バランスガイド印刷_SetImage(1, (int)(lstResult[0] * 10));
            Make食事バランスガイド印刷_SetImage(2, (int)(lstResult[1]));
            Make食事バランスガイド印刷_SetImage(3, (int)(lstResult[2]));
            Make食事バランスガイド印刷_SetImage(4, (int)(lstResult[3]));
            Make食事バランスガイド印刷_SetImage(5, (int)(lstResult[4]));

            // 列数の修正
            this.Spread1.ActiveSheet.ColumnCount = 9;

            // 行数の修正
            this.Spread1.ActiveSheet.RowCount = 32;
        }

        /// <summary>
        /// 栄養素値の判定するコメントを　戻す処理
        /// </summary>
        private string GetComent(int type, int id)
        {
            // Each table is indexed by the cut guide value. grain covers 0 to 7, vege 0 to 6, frut
            // 0 to 5, and pro1 and pro2 cover 0 to 2. For example, grain with 3 gives 少なめです。,
            // while frut with 2 already gives ちょうどいい量です。
            string[] grain = { "少なすぎます。", "少なすぎます。", "少なすぎます。", "少なめです。", "ちょうどいい量です。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。", };

            string[] vege = { "少なすぎます。", "少なすぎます。", "少なすぎます。", "少なめです。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。", };

            string[] frut = { "少なすぎます。", "少なすぎます。", "ちょうどいい量です。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。", };

            string[] pro1 = { "少なすぎます。", "ちょうどいい量です。", "とり過ぎです。" };

            string[] pro2 = { "少なすぎます。", "ちょうどいい量です。", "とり過ぎです。" };

            string data = "";

            // A type other than 1 to 5 matches no case, and the empty string is returned.
            switch (type)
            {
                case 1:
                    if (id >= 0 && id < grain.Length) { data = grain[id]; } break;
                case 2:
                    if (id >= 0 && id < vege.Length) { data = vege[id]; } break;
                case 3:
                    if (id >= 0 && id < frut.Length) { data = frut[id]; } break;
                case 4:
                    if (id >= 0 && id < pro1.Length) { data = pro1[id]; } break;
                case 5:
                    if (id >= 0 && id < pro2.Length) { data = pro2[id]; } break;
            }
            return data;
        }

        /// <summary>
        /// 表示画像を切り替える
        /// </summary>
        private void SetImage(int type, int val)
        {
            // Maps the guide type to a sheet cell. Types 1 to 4 use columns 8 to 11, and type 5
            // shares column 11 one row lower.
            int col = 0;
            int row = 4;
            switch (type)
            {
                case 1:
                    col = 8;
                    break;
                case 2:
                    col = 9;
                    break;
                case 3:
                    col = 10;
                    break;
                case 4:
                    col = 11;
                    break;
                case 5:
                    col = 11;
                    row = 5;
                    break;
            }
            // The row is lowered by one after the switch, so types 1 to 4 end at row 3 and type 5
            // at row 4. A type outside 1 to 5 leaves column 0 and row 3.
            row--;

            // FoodGuideDataManager.GetImagePath picks the picture for the type and value. The
            // three-argument SetImage overload then places it at the chosen column and row.
            string imagePath = FoodGuideDataManager.GetImagePath(type, val);
            SetImage(col, row, imagePath);

        }
    }
}
