/*
 * Shows a product's label text, nutrient breakdowns and additive, allergy and origin lists on
 * tabs. Each of the four nutrient kinds keeps two datasets, a current one and an "all" one, and
 * chkShowAll picks which of them is pushed into the four nutrient child controls, while the radio
 * buttons pick which of those controls is visible. SetProductType recolors the control, loads
 * empty datasets and sets an initial selection, so it is meant to run before callers supply data
 * through the SetFoodIngredientData overloads and the list setters. The label tab pairs a
 * read-only box with an editable box that the copy button fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Buttons;
using AltaLor;
using AltaLor.Enums;

namespace MeisterControls.UserControls {
    public partial class IngradientGrids : UserControl {
        /// <summary>
        /// Normal is radioTomato's designer color and Active is a lighter tint of it; the checked
        /// radio button wears Active and the others go back to Normal.
        /// </summary>
        private  Color BackColorButtonNormal;
        private  Color BackColorButtonActive;
        /// <summary>
        /// Datasets shown while chkShowAll is checked; they stay null until SetProductType or an
        /// overload of SetFoodIngredientData assigns them.
        /// </summary>
        private  FoodIngredientTomato	AllFoodIngredientTomato;
        private  FoodIngredientAmino	AllFoodIngredientAmino;
        private  FoodIngredientFatty	AllFoodIngredientFatty;
        private  FoodIngredientCar		AllFoodIngredientCar;
        /// <summary>
        /// Datasets shown while chkShowAll is unchecked.
        /// </summary>
        private  FoodIngredientTomato	CurFoodIngredientTomato;
        private  FoodIngredientAmino	CurFoodIngredientAmino;
        private  FoodIngredientFatty	CurFoodIngredientFatty;
        private  FoodIngredientCar		CurFoodIngredientCar;
        private  string					CurFoodName;
        private  string					AllFoodName;
        /// <summary>
        /// Stays false until names are supplied, so toggling the checkbox keeps the designer's
        /// title text until then.
        /// </summary>
        private  bool					FoodNameSet;

		//-----------------------
		//--------コンストラクタ
		//-----------------------
		public IngradientGrids() {
            InitializeComponent();
            // Each nutrient control is handed all four controls, itself included.
            ctrlTomato.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            ctrlAmino.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            ctrlFatty.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            ctrlCar.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            //-----ラベル再作成BOXを2ランク明るく
            txtLabelDisp.BackColor = ControlPaint.LightLight(ControlPaint.LightLight(gctIngredient.BackColor));
            //-----ボタンの通常時と選択時の背景色
            BackColorButtonNormal = radioTomato.BackColor;
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);
        }

		private void IngradientGrids_Load(object sender, EventArgs e) {
		}

        //栄養詳細は「全体」状態をリセット
        private void gctIngredient_SelectedIndexChanged(object sender, EventArgs e) {
            // Each assignment flips the value and fires chkShowAll_CheckedChanged, so after both
            // lines the value is unchanged but the data and title have been pushed again.
            chkShowAll.Checked		=! chkShowAll.Checked;
            chkShowAll.Checked		=! chkShowAll.Checked;
        }

        /// <summary>
        /// AutoCheck is off, so the buttons never check themselves; this compares the sender's Name
        /// with each designer Name and checks exactly the matching one, so a renamed button would
        /// leave none checked.
        /// </summary>
        private void radioControl_Click(object sender, EventArgs e) {
             GcRadioButton s = (GcRadioButton)sender;
            radioTomato.Checked		= s.Name.Equals("radioTomato");
            radioAmino.Checked		= s.Name.Equals("radioAmino");
            radioFatty.Checked		= s.Name.Equals("radioFatty");
            radioCar.Checked		= s.Name.Equals("radioCar");
        }

        /// <summary>
        /// Fires for both the button being checked and the one being unchecked; only the checked
        /// one changes visibility and reloads data, so one of the four controls is visible at a
        /// time.
        /// </summary>
        private void radioControl_CheckedChanged(object sender, EventArgs e) {
            GcRadioButton s = (GcRadioButton)sender;
			//ラジオボタン入力時
            if (s.Checked) {
                ctrlTomato.Visible	= s.Name.Equals("radioTomato");
                ctrlAmino.Visible	= s.Name.Equals("radioAmino");
                ctrlFatty.Visible	= s.Name.Equals("radioFatty");
                ctrlCar.Visible		= s.Name.Equals("radioCar");
                s.BackColor			= BackColorButtonActive;
				SetFoodIngredientData();
            } else {
                s.BackColor			= BackColorButtonNormal;
            }
        }

        private void chkShowAll_CheckedChanged(object sender, EventArgs e) {
			SetFoodIngredientData();
			// Example: with curName "A" and allName "B" stored, checking the box shows "B" and
			// unchecking shows "A".
			if (FoodNameSet) lblFoodName.Text = chkShowAll.Checked ? AllFoodName : CurFoodName;
        }

        private void btnLabelCopy_Click(object sender, EventArgs e) {
            txtLabelEdit.Text			= txtLabelDisp.Text;
        }

        public void SetProductType(int productType) {
            // An unlisted productType keeps this default color and leaves the checkbox text as it
            // was.
            Color pickColor				= Configure.BackColor.Seihin;
            switch (productType) {
            case ProductTypes.Seihin:
                chkShowAll	.Text		= "製品全体";
                pickColor				= Configure.BackColor.Seihin;
                break;
            case ProductTypes.Hanseihin:
                chkShowAll	.Text		= "半製品全体";
                pickColor				= Configure.BackColor.Hanseihin;
                break;
            case ProductTypes.Shikomihin:
                chkShowAll	.Text		= "仕込品全体";
                pickColor				= Configure.BackColor.Shikomihin;
                break;
            }
            // The lighter tint goes on the checkbox, the lighter-by-one tint on the selected tab
            // style and all five pages.
            Color brightColor			= ControlPaint.LightLight(pickColor);
            Color darkColor				= ControlPaint.Light(pickColor);
            gctIngredient.SelectedStyle.BackColor		= darkColor;
            tbpLabel		.BackColor	= darkColor;
            tbpIngredient	.BackColor	= darkColor;
            tbpAdditive		.BackColor	= darkColor;
            tbpAllergy		.BackColor	= darkColor;
            tbpOrigin		.BackColor	= darkColor;
            chkShowAll		.BackColor	= brightColor;
			// Current and "all" both get fresh empty instances, so neither checkbox state shows
			// data left from earlier calls.
			SetFoodIngredientData(new FoodIngredientTomato(), new FoodIngredientTomato());
			SetFoodIngredientData(new FoodIngredientAmino(), new FoodIngredientAmino());
			SetFoodIngredientData(new FoodIngredientFatty(), new FoodIngredientFatty());
			SetFoodIngredientData(new FoodIngredientCar(), new FoodIngredientCar());
            //データ無し = 不可なので、初期セット
            radioTomato.Checked			= true;
            radioAmino.Checked			= false;
            radioFatty.Checked			= false;
            radioCar.Checked			= false;
            // CheckedChanged only fires here if the box was unchecked, so the title and data are
            // already current when it was checked.
            chkShowAll.Checked			= true;
        }

		public void SetListAdditive(List<InfoAdditive> listAdditive) {
			ctlListAdditive.SetListAdditive(listAdditive);
		}

		public void SetListAllergy(List<InfoAllergy> listAllergy) {
			ctlListAllergy.SetListAllergy(listAllergy);
		}

		public void SetListOrigin(List<InfoOrigin> listOrigin) {
			ctlListOrigin.SetListOrigin(listOrigin);
		}

		//表題
		public void SetFoodIngredientData(string curName, string allName) {
			// This picks the title from the checkbox state at the time of the call, and the
			// checkbox handler re-applies it from the stored names when the checkbox changes.
			CurFoodName				= curName;
			AllFoodName				= allName;
			FoodNameSet				= true;
			// The title follows the checkbox state at the moment of this call.
			lblFoodName.Text		= chkShowAll.Checked ? allName : curName;
		}

        //---------栄養素グリッドにデータセット
		public void SetFoodIngredientData() {
            // Pushes all four kinds at once, unlike the typed overloads below that each update one
            // control.
            ctrlTomato.SetIngredientTomato(chkShowAll.Checked ? AllFoodIngredientTomato : CurFoodIngredientTomato);
            ctrlAmino.SetIngredientAmino(chkShowAll.Checked ? AllFoodIngredientAmino : CurFoodIngredientAmino);
            ctrlFatty.SetIngredientFatty(chkShowAll.Checked ? AllFoodIngredientFatty : CurFoodIngredientFatty);
            ctrlCar.SetIngredientCar(chkShowAll.Checked ? AllFoodIngredientCar : CurFoodIngredientCar);
		}

        /// 引数は《現状》《全体》(現在のレシピに対する現状か全体を表示切り替え）
        public void SetFoodIngredientData(FoodIngredientTomato curTomato, FoodIngredientTomato allTomato) {
			// Both references are stored so a later checkbox toggle can switch between them
			// without the caller resending data.
			AllFoodIngredientTomato	= allTomato;
			CurFoodIngredientTomato	= curTomato;
            ctrlTomato.SetIngredientTomato(chkShowAll.Checked ? AllFoodIngredientTomato : CurFoodIngredientTomato);
		}

        /// 引数は《現状》《全体》(現在のレシピに対する現状か全体を表示切り替え）
        public void SetFoodIngredientData(FoodIngredientAmino curAmino, FoodIngredientAmino allAmino) {
			AllFoodIngredientAmino	= allAmino;
			CurFoodIngredientAmino	= curAmino;
            ctrlAmino.SetIngredientAmino(chkShowAll.Checked ? AllFoodIngredientAmino : CurFoodIngredientAmino);
		}

        /// 引数は《現状》《全体》(現在のレシピに対する現状か全体を表示切り替え）
        public void SetFoodIngredientData(FoodIngredientFatty curFatty, FoodIngredientFatty allFatty) {
			AllFoodIngredientFatty	= allFatty;
			CurFoodIngredientFatty	= curFatty;
            ctrlFatty.SetIngredientFatty(chkShowAll.Checked ? AllFoodIngredientFatty : CurFoodIngredientFatty);
		}

        /// 引数は《現状》《全体》(現在のレシピに対する現状か全体を表示切り替え）
        public void SetFoodIngredientData(FoodIngredientCar curCar, FoodIngredientCar allCar) {
			AllFoodIngredientCar	= allCar;
			CurFoodIngredientCar	= curCar;
            ctrlCar.SetIngredientCar(chkShowAll.Checked ? AllFoodIngredientCar : CurFoodIngredientCar);
        }

		/// 商品ラベル作成情報の表示
		public void SetFoodLabelDisp(string label) {
			// The read-only box; btnLabelCopy copies its text into the editable box, replacing
			// whatever was typed there.
			txtLabelDisp.Text = label;
		}

		/// 商品ラベル作成情報の初期値セット
		public void SetFoodLabelEdit(string label) {
			txtLabelEdit.Text = label;
		}

		/// ラベル作成情報からの「現在値を呼兵出す」用
		public string GetFoodLabelDisp() {
			return txtLabelDisp.Text;
		}

        /// 商品ラベル作成情報の編集内容を取得する
		public string GetFoodLabelEdit() {
			// Lines end in CRLF as on Windows (Mono's box ends them in LF), which the label output splits on.
			return String.Join("\r\n", txtLabelEdit.Lines);
		}


    }
}
