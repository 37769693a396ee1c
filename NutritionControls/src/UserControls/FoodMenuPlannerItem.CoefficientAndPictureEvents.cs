/*
 * Handles user events on the menu planner item: editing and Enter-key navigation in grdFoodList,
 * clearing the menu picture from a right-click menu, opening the recipe dialog from either text
 * box, and scaling ingredient quantities by a chosen coefficient. wEditFlag is state shared by
 * these handlers: it is cleared before each grid edit, set when the edit text changes, and forced
 * on while ItemKeisuCalc re-runs grdFoodList_AfterEdit. Each coefficient entry, from 0.9 down to
 * 0.1, calls ItemKeisuCalc, which rewrites column 6 in place.
 */
using C1.Win.C1FlexGrid;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Npgsql;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerItem : UserControl
    {
        /// <summary>
        /// Runs before a cell edit starts. If the grid has more than 16 columns and Scrappage is
        /// showing, that column is collapsed to zero width and hidden.
        /// </summary>
        private void grdFoodList_BeforeEdit(object sender, RowColEventArgs e)
        {
            if ((grdFoodList.Cols.Count > 16) && (grdFoodList.Cols["Scrappage"].Visible))
            {
                grdFoodList.Cols["Scrappage"].Width = 0;
                grdFoodList.Cols["Scrappage"].Visible = false;
            }
            // wEditFlag starts each edit as false and only becomes true through
            // grdFoodList_ChangeEdit, so it records whether the text actually changed during this
            // edit.
            wEditFlag = false;
        }

        private void grdFoodList_ChangeEdit(object sender, EventArgs e)
        {
            wEditFlag = true;
        }

        private void lblImageCheck_Click(object sender, EventArgs e)
        {
        }

        private void picMenuImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click with a sender attaches the menu. A new ContextMenu with one
            // clear-image entry is built on each such click and replaces the previous one.
            if ((e.Button.ToString() == "Right") && (sender != null))
            {
                popUpMenu = new ContextMenu();
                popUpMenu.MenuItems.Add("画像クリア", new EventHandler(ImageClear));
                picMenuImage.ContextMenu = popUpMenu;
            }
        }

        private void ImageClear(object sender, EventArgs e)
        {
            // The clear runs only if the user confirms message C3046 and imageName is set. It is
            // also skipped when the no-image name appears past the first character of imageName;
            // an index of -1 or 0 lets it proceed.
            if ((NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Question) && (imageName != null)) && (imageName.IndexOf(PathService.NoImageName()) <= 0))
            {
                // Sets the picture to the no-image path and marks the item as changed through
                // Change(true).
                ImageName = PathService.NoImagePath();
                Change(true);
            }
        }

        private void grdFoodList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a row with any non-blank cell is handled like a grid click. Only a row
            // whose cells are all null or whitespace goes to GridRowClicked.
            if (e.KeyChar == '\r')
            {
                for (int i = 0; i < grdFoodList.Cols.Count; i++)
                {
                    if ((grdFoodList.GetData(grdFoodList.Row, i) != null) && (grdFoodList.GetData(grdFoodList.Row, i).ToString().Trim().Length != 0))
                    {
                        grdFoodList_Click(sender, e);
                        return;
                    }
                }
                GridRowClicked();
            }
        }

        private void grdFoodList_EnterCell(object sender, EventArgs e)
        {
            int row = grdFoodList.Row;
        }

        private void FoodMenuPlannerItem_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 名称変換（アレルギー）
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetNameAllergy(string name)
        {
            // With the allergy option off, the name is returned unchanged. With it on, one leading
            // "◆" is stripped, so "◆milk" becomes "milk". An empty name is returned as is, and a
            // null name throws at name.Length.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.AllergyOn)])
            {
                return name;
            }
            else if ((name.Length >= 1) && (name.Substring(0, 1) == "◆"))
            {
                return name.Substring(1);
            }

            return name;
        }


        /// <summary>
        /// Both text boxes open the same Recipe dialog, seeded with the recipe, pretreatment and
        /// menu name. Both texts are copied back after it closes, with no check of the dialog
        /// result.
        /// </summary>
        private void txtPretreatment_Click(object sender, EventArgs e)
        {
            var fm = new Forms.Recipe();
            fm.Recipetxt = txtRecipe.Text;
            fm.Pretreatmenttxt = txtPretreatment.Text;
            fm.MenuNametxt = txtMenuName.Text;
            fm.ShowDialog();
            txtRecipe.Text = fm.Recipetxt;
            txtPretreatment.Text = fm.Pretreatmenttxt;
            fm.Close();
        }

        private void txtRecipe_Click(object sender, EventArgs e)
        {
            // Unlike the pretreatment box, the recipe box opens the dialog only when
            // NMService.isPretreatmentDsp is true.
            if (NMService.isPretreatmentDsp == false) { return; }
            var fm = new Forms.Recipe();
            fm.Recipetxt = txtRecipe.Text;
            fm.Pretreatmenttxt = txtPretreatment.Text;
            fm.MenuNametxt = txtMenuName.Text;
            fm.ShowDialog();
            txtRecipe.Text = fm.Recipetxt;
            txtPretreatment.Text = fm.Pretreatmenttxt;
            fm.Close();
        }

        private void btnCoefficient_Click(object sender, EventArgs e)
        {
            if (NMService.isKeisuDsp)
            {
                // Shows the coefficient strip directly below the button, and only when coefficient
                // display is enabled.
                this.contextMenuStrip1.Show(btnCoefficient, new Point(0, btnCoefficient.Height));
            }
        }
        private void popupItem(object sender, EventArgs e)
        {
            // Picks the coefficient by exact menu text, including its leading full-width space.
            // Text that matches no entry does nothing.
            var wItemname = ((MenuItem)sender).Text;

            if (wItemname == "　0.9")
            {
                ItemKeisuCalc(0.9);
            }
            else if (wItemname == "　0.8")
            {
                ItemKeisuCalc(0.8);
            }
            else if (wItemname == "　0.7")
            {
                ItemKeisuCalc(0.7);
            }
            else if (wItemname == "　0.6")
            {
                ItemKeisuCalc(0.6);
            }
            else if (wItemname == "　0.5")
            {
                ItemKeisuCalc(0.5);
            }
            else if (wItemname == "　0.4")
            {
                ItemKeisuCalc(0.4);
            }
            else if (wItemname == "　0.3")
            {
                ItemKeisuCalc(0.3);
            }
            else if (wItemname == "　0.2")
            {
                ItemKeisuCalc(0.2);
            }
            else if (wItemname == "　0.1")
            {
                ItemKeisuCalc(0.1);
            }
        }

        /// <summary>
        /// Scales the quantity in column 6 by coefficient on every data row whose column 3 is filled,
        /// rounding to 2 decimals; for example 125 × 0.3 gives 37.5. Row 0 is skipped.
        /// </summary>
        private bool ItemKeisuCalc(double coefficient)
        {
            // Column 3 marks a real ingredient row. A blank cell, or the remark-marker string in
            // wRemarks, excludes the row.
            var wCol = 3;
            var wRemarks = "　 　★";
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {

                if ((grdFoodList.GetData(i, wCol) != null) && (grdFoodList.GetData(i, wCol).ToString().Trim().Length > 0) && (grdFoodList.GetData(i, wCol).ToString() != wRemarks)
                    && (grdFoodList.GetData(i, 6) != null) && (grdFoodList.GetData(i, 6).ToString().Trim().Length > 0))
                {
                    // Rows with a blank column 6 are skipped; a non-numeric value
                    // throws here and stops the loop part-way.
                    var wQty = Convert.ToDouble(grdFoodList.GetData(i, 6).ToString().Trim());
                    wQty = MathService.Round(wQty * coefficient, 2);
                    grdFoodList.SetData(i, 6, NMService.RoundValues(wQty.ToString()));
                    // After a quantity is scaled, the row's StandardQty and StandardUnit are
                    // cleared.
                    grdFoodList.SetData(i, "StandardQty", "");
                    grdFoodList.SetData(i, "StandardUnit", "");
                }
            }

            // Moves the cursor to row 1, column 5 before the grid's after-edit handler is called.
            grdFoodList.Col = 5;
            grdFoodList.Row = 1;

            // wEditFlag is forced true just for the call to grdFoodList_AfterEdit, then restored,
            // so the caller's own edit state is kept.
            var blChangeFlag = this.wEditFlag;
            wEditFlag = true;
            grdFoodList_AfterEdit(null, null);
            wEditFlag = blChangeFlag;

            return true;
        }


        private void btnCoefficient_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void contextMenuStrip1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each strip item, toolStripMenuItem3 through toolStripMenuItem11, applies one fixed
        /// coefficient, stepping down from 0.9 to 0.1.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.9);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.8);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.7);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.6);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.5);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.4);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.3);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.2);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            ItemKeisuCalc(0.1);
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を false に設定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
