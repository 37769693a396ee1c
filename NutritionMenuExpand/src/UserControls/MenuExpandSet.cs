using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionMenuExpand.BObject;
using NutritionMenuExpand.Blogic;

namespace NutritionMenuExpand.UserControls
{
    /// <summary>
    /// 展開情報：食数伝票・食種区分・食種ごとの朝食／昼食／夕食／間食の食数の保守
    /// </summary>
    public class MenuExpandSet : UserControl
    {
        private C1FlexGrid grdNumberFoodDen;
        private Button btnUpdate;
        private Button btnRegister;

        /// <summary>
        /// 表示中の食数（グリッドの行n+1がリストのn番目）
        /// </summary>
        private List<NumberFoodDenData> numberFoodDenDataList = new List<NumberFoodDenData>();

        private bool isLoaded = false;

        public MenuExpandSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初めて表示されたときに食数を読み込む
        /// </summary>
        private void MenuExpandSet_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !isLoaded)
            {
                isLoaded = true;
                SetList(Call(NumberFoodDenDataManager.GetDspAllList));
            }
        }

        /// <summary>
        /// 更新：食数伝票・食種区分・食種の組合せを作り直す（入力済みの食数は残る）
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            List<NumberFoodDenData> list = Call(NumberFoodDenDataManager.Update);
            if (list == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                return;
            }
            SetList(list);
        }

        /// <summary>
        /// 登録：グリッドの食数を保存する
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < numberFoodDenDataList.Count; i++)
            {
                numberFoodDenDataList[i].朝食 = GetCount(i + 1, 4);
                numberFoodDenDataList[i].昼食 = GetCount(i + 1, 5);
                numberFoodDenDataList[i].夕食 = GetCount(i + 1, 6);
                numberFoodDenDataList[i].間食 = GetCount(i + 1, 7);
            }
            List<NumberFoodDenData> list = Call(() => NumberFoodDenDataManager.Save(numberFoodDenDataList));
            if (list == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
                return;
            }
            SetList(list);
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
        }

        private int GetCount(int row, int col)
        {
            return NMService.ConvertToInt(Convert.ToString(grdNumberFoodDen.GetData(row, col)));
        }

        /// <summary>
        /// 管理クラスの呼出し（接続がなければ開き、呼出し後に閉じる）
        /// </summary>
        private static List<NumberFoodDenData> Call(Func<List<NumberFoodDenData>> job)
        {
            bool isOpen = DBService.GetConnection();
            try
            {
                return job();
            }
            finally
            {
                if (isOpen)
                {
                    DBService.DisposeConnection();
                }
            }
        }

        private void SetList(List<NumberFoodDenData> list)
        {
            numberFoodDenDataList = list ?? new List<NumberFoodDenData>();
            grdNumberFoodDen.Rows.Count = numberFoodDenDataList.Count + 1;
            for (int i = 0; i < numberFoodDenDataList.Count; i++)
            {
                NumberFoodDenData data = numberFoodDenDataList[i];
                grdNumberFoodDen.SetData(i + 1, 1, data.食数伝票名);
                grdNumberFoodDen.SetData(i + 1, 2, data.食種区分名);
                grdNumberFoodDen.SetData(i + 1, 3, data.食種名);
                grdNumberFoodDen.SetData(i + 1, 4, data.朝食);
                grdNumberFoodDen.SetData(i + 1, 5, data.昼食);
                grdNumberFoodDen.SetData(i + 1, 6, data.夕食);
                grdNumberFoodDen.SetData(i + 1, 7, data.間食);
            }
        }

        private void InitializeComponent()
        {
            this.grdNumberFoodDen = new C1FlexGrid();
            this.btnUpdate = new Button();
            this.btnRegister = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdNumberFoodDen)).BeginInit();
            this.SuspendLayout();
            //
            // grdNumberFoodDen
            //
            this.grdNumberFoodDen.ColumnInfo = "8,1,0,0,0,70,Columns:0{Width:20;}\t1{Name:NumDenName;Caption:食数伝票;Width:140;AllowEditing:False;}\t"
                + "2{Name:KindKbnName;Caption:食種区分;Width:120;AllowEditing:False;}\t3{Name:FoodKindName;Caption:食種;Width:140;AllowEditing:False;}\t"
                + "4{Name:BreakFast;Caption:朝食;}\t5{Name:Lunch;Caption:昼食;}\t6{Name:Dinner;Caption:夕食;}\t7{Name:Snacks;Caption:間食;}\t";
            this.grdNumberFoodDen.Rows.Count = 1;
            this.grdNumberFoodDen.Location = new Point(10, 10);
            this.grdNumberFoodDen.Name = "grdNumberFoodDen";
            this.grdNumberFoodDen.Size = new Size(720, 530);
            this.grdNumberFoodDen.TabIndex = 0;
            //
            // btnUpdate
            //
            this.btnUpdate.Location = new Point(10, 545);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(100, 30);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            //
            // btnRegister
            //
            this.btnRegister.Location = new Point(630, 545);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(100, 30);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "登録";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            //
            // MenuExpandSet
            //
            this.Controls.Add(this.grdNumberFoodDen);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnRegister);
            this.Name = "MenuExpandSet";
            this.Size = new Size(750, 580);
            this.VisibleChanged += new EventHandler(this.MenuExpandSet_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grdNumberFoodDen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
