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
using MeisterManagement.Forms;

namespace MeisterManagement.Tests
{
    /// <summary>
    /// The labelling program as its start makes it (a data file made afresh from AltaLor.sql), its main form, and the
    /// user's actions on the screens: typing, clicks, and answers to the message boxes and dialogs they open.
    /// </summary>
    static class Labelling
    {
        /// <summary>A new data file, opened by the program's start without launcher arguments.</summary>
        public static void NewDataFile()
        {
            DBService.DisposeConnection();
            File.Delete(DBService.DB_PATH);
            NMService.IsTrial = true;
            Program.Start(new string[0]);
        }

        /// <summary>The main form, shown; the screens are on its tabs.</summary>
        public static MeisterMain Main()
        {
            var main = new MeisterMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Brings the tab holding the screen to the front and gives the screen.</summary>
        public static T Screen<T>(Form main, string name) where T : Control
        {
            var screen = Find<T>(main, name);
            ((TabControl)screen.Parent.Parent).SelectedTab = (TabPage)screen.Parent;
            Application.DoEvents();
            return screen;
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        public static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>Raises a control event the way a user's action does (OnLeave, OnClick, ...).</summary>
        public static void Raise(Control control, string onEvent, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Types a text into a box and leaves it.</summary>
        public static void Enter(Control parent, string name, string text)
        {
            var box = Find<Control>(parent, name);
            Raise(box, "OnEnter");
            box.Text = text;
            if (box is TextBox t) t.Modified = true;
            Raise(box, "OnLeave");
        }

        /// <summary>Types a value into a grid cell through the grid's editor.</summary>
        public static void Edit(C1FlexGrid grid, int row, string col, string text)
        {
            if (!grid.StartEditing(row, grid.Cols[col].Index)) throw new InvalidOperationException(col + " is not editable");
            grid.Editor.Text = text;
            grid.FinishEditing();
        }

        /// <summary>Clicks a grid cell with the mouse (a check-box cell toggles).</summary>
        public static void ClickCell(C1FlexGrid grid, int row, int col)
        {
            var cell = grid.GetCellRect(row, col);
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
        }

        /// <summary>Does an action, answering the message boxes it shows (OK or Cancel); returns their messages.</summary>
        public static List<string> Answering(bool ok, Action action)
        {
            var messages = new List<string>();
            While(() =>
            {
                foreach (var box in Application.OpenForms.OfType<MessageBoxEx>().Where(x => x.Visible).ToList())
                {
                    messages.Add(Find<Control>(box, "lblMessage").Text);
                    box.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                }
                foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = DialogResult.OK;
            }, action);
            return messages;
        }

        /// <summary>Does an action that shows a dialog of type T, handing the dialog to the handler once it shows.</summary>
        public static void Dialog<T>(Action<T> handler, Action action) where T : Form
        {
            bool done = false;
            While(() =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (dialog == null || done) return;
                done = true;
                handler(dialog);
            }, action);
            if (!done) throw new InvalidOperationException(typeof(T).Name + " was not shown");
        }

        static void While(Action tick, Action action)
        {
            var timer = new Timer { Interval = 100 };
            bool busy = false;
            timer.Tick += (s, e) =>
            {
                if (busy) return;
                busy = true;
                try { tick(); } finally { busy = false; }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>The values of one column over the rows that hold data.</summary>
        public static List<object> Column(C1FlexGrid grid, string col)
        {
            var result = new List<object>();
            for (var i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                if (grid[i, col] != null && !(grid[i, col] is int n && n == 0 && col == "ChildProductType")) result.Add(grid[i, col]);
            return result;
        }

        public static int RowOf(C1FlexGrid grid, string col, object value)
        {
            for (var i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                if (Equals(grid[i, col], value)) return i;
            throw new InvalidOperationException(value + " is not in " + grid.Name);
        }

        /// <summary>A raw material (8) or additive (9) with its nutrients per 100 g and its allergens.</summary>
        public static FoodIngredient Food(int type, string number, string name, int group, double calorie, double protein, params string[] allergies)
        {
            var food = new FoodIngredient { FoodNumber = number, FoodName = name, IngredientName = name, MajorClassificationId = group / 100, MinorClassificationId = group, Weight = 100, Cost = 200 };
            FoodIngredientManager.Insert(type, food);
            FoodIngredientTomatoManager.Insert(type, new FoodIngredientTomato { FoodId = food.FoodId, FoodNumber = number, Calorie = calorie, Protein = protein });
            foreach (var allergy in allergies)
                FoodIngredientAllergyManager.Insert(type, new FoodIngredientAllergy { FoodId = food.FoodId, AllergyCategory = allergy });
            return food;
        }
    }
}
