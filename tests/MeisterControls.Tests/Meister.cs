using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Forms;
using C1.Win.C1FlexGrid;

namespace MeisterControls.Tests
{
    /// <summary>
    /// The labelling data (a data file made afresh from 017's AltaLor.sql) and
    /// the host's part: a form holding the control, and the user's actions on it.
    /// </summary>
    static class Meister
    {
        /// <summary>A new data file, its connection kept open as the labelling program keeps it.</summary>
        public static void NewDataFile()
        {
            DBService.DisposeConnection();
            File.Delete(DBService.DB_PATH);
            NMService.isGroupId = "0000";
            DBService.GetConnection();
        }

        public static ProductMaster Product(int type, string code, string name, params ProductDetail[] details)
        {
            var product = new ProductMaster { ProductType = type, ProductCode = code, ProductName = name, ProductDisp = name, CreationDate = new DateTime(2024, 4, 1) };
            ProductMasterManager.Insert(product);
            for (var i = 0; i < details.Length; i++)
            {
                details[i].ProductId = product.ProductId;
                details[i].DetailNo = i + 1;
            }
            if (details.Length > 0) ProductMasterManager.DeleteInsert(details.ToList(), type);
            return product;
        }

        /// <summary>A raw material (8) or additive (9) in a food group, with the allergens it contains.</summary>
        public static FoodIngredient Food(int type, string number, string name, int group, params string[] allergies)
        {
            var food = new FoodIngredient { FoodNumber = number, FoodName = name, IngredientName = name, MajorClassificationId = group / 100, MinorClassificationId = group };
            FoodIngredientManager.Insert(type, food);
            foreach (var allergy in allergies)
            {
                FoodIngredientAllergyManager.Insert(type, new FoodIngredientAllergy { FoodId = food.FoodId, AllergyCategory = allergy });
            }
            return food;
        }

        public static ProductDetail Uses(FoodIngredient food, double weight)
        {
            return new ProductDetail { ChildProductType = 8, FoodId = food.FoodId, FoodNumber = food.FoodNumber, Weight = weight };
        }

        /// <summary>The form the host puts the control on, inside a parent of the given name.</summary>
        public static Form Host(Control control, string parentName = "panel1")
        {
            var form = new Form { Size = new System.Drawing.Size(1300, 760) };
            var parent = new Panel { Name = parentName, Dock = DockStyle.Fill };
            parent.Controls.Add(control);
            form.Controls.Add(parent);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a control event the way a user's action does (OnLeave, OnClick, ...).</summary>
        public static void Raise(Control control, string onEvent, EventArgs e = null)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { (e ?? EventArgs.Empty).GetType() }, null)
                .Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        /// <summary>Types a text into a box and leaves it.</summary>
        public static void Enter(Control parent, string name, string text)
        {
            var box = Find<Control>(parent, name);
            box.Text = text;
            Raise(box, "OnLeave");
        }

        /// <summary>Does an action, answering each message box it shows with OK or Cancel; returns the messages.</summary>
        public static List<string> Answering(bool ok, Action action)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<MessageBoxEx>().Where(x => x.Visible).ToList())
                {
                    messages.Add(Find<Control>(box, "lblMessage").Text);
                    box.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            return messages;
        }

        /// <summary>The values of one column over the rows that hold data.</summary>
        public static List<object> Column(C1FlexGrid grid, string col)
        {
            var result = new List<object>();
            for (var i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                if (grid[i, col] != null) result.Add(grid[i, col]);
            }
            return result;
        }

        /// <summary>The row that holds the value in the column.</summary>
        public static int RowOf(C1FlexGrid grid, string col, object value)
        {
            for (var i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                if (Equals(grid[i, col], value)) return i;
            }
            throw new InvalidOperationException(value + " is not in " + grid.Name);
        }
    }
}
