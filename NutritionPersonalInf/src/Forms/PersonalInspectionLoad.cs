/*
 * Shows a caller-supplied DataTable in a read-only grid, lets the user mark rows in the 選択 column,
 * and on OK checks the marked rows against the caller's PersonalData before accepting. The caller
 * sets DATA_TABLE and PERSONAL_DATA before showing the form. The table is bound on Load, clicks
 * toggle the mark, and OK keeps the dialog open by resetting DialogResult to None when a check or
 * confirmation fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionService.Forms;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;

namespace NutritionPersonalInf.Forms {
	public partial class PersonalInspectionLoad : Form {
		// 選択マーク
		private const string SEL_MARK = "●";

		/// <summary>
		/// Must be set before Load and must have 選択, 氏名, 性別 and 生年月日 columns for the handlers
		/// below.
		/// </summary>
		private DataTable m_DataTable;
		/// <summary>
		/// Must be set before OK is clicked, because btnOK_Click reads it without a null check.
		/// </summary>
		private PersonalData m_PersonalData;

		public PersonalInspectionLoad( ) {
			InitializeComponent( );
		}

		public DataTable DATA_TABLE {
			get { return m_DataTable; }
			set { m_DataTable = value; }
		}

		public PersonalData PERSONAL_DATA {
			get { return m_PersonalData; }
			set { m_PersonalData = value; }
		}

		private void PersonalInspectionLoad_Load( object sender, EventArgs e ) {
			// グリッド表示
			grdLoadData.DataSource = m_DataTable;
		}

		/// <summary>
		/// [データ選択]フレーム：クリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdLoadData_Click( object sender, EventArgs e ) {
			// Row 0 is the fixed header row, so it is skipped, and only a click in the 選択 column
			// toggles that row between empty and SEL_MARK.
			int iRow = grdLoadData.RowSel;
			int iCol = grdLoadData.ColSel;
			if ( iRow < 1 ) return;

			switch ( grdLoadData.Cols[iCol].Name ) {
				case "選択":
					if ( !string.IsNullOrEmpty( grdLoadData.Rows[iRow]["選択"].ToString( ) ) ) {
						grdLoadData.Rows[iRow]["選択"] = "";
					} else {
						grdLoadData.Rows[iRow]["選択"] = SEL_MARK;
					}
					break;
			} 
		}

		/// <summary>
		/// [データ選択]フレーム：ダブルクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdLoadData_DoubleClick( object sender, EventArgs e ) {
			// Unlike the single click, this toggles the mark whichever column was double-clicked.
			int iRow = grdLoadData.RowSel;
			if ( iRow < 1 ) return;

			if ( !string.IsNullOrEmpty( grdLoadData.Rows[iRow]["選択"].ToString( ) ) ) {
				grdLoadData.Rows[iRow]["選択"] = "";
			} else {
				grdLoadData.Rows[iRow]["選択"] = SEL_MARK;
			}
		}

		/// <summary>
		/// [ＯＫ]ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click( object sender, EventArgs e ) {
			int iRow = 0;
			Boolean blnAlarm = false; // true:警報

			DateTime dt;
			// If 生年月日 does not parse, dt stays DateTime.MinValue and formats as 00010101, so any
			// marked row with a real birth date raises the warning.
			DateTime.TryParse( m_PersonalData.生年月日, out dt );

			for ( int i = 1 ; i < grdLoadData.Rows.Count ; i++ ) {
				// Counts the marked rows and sets the warning flag if any marked row differs in
				// name, sex or yyyyMMdd birth date.
				if ( !string.IsNullOrEmpty( grdLoadData.Rows[i]["選択"].ToString( ) ) ) {
					// 各項目が一致しない場合は、警報あり
					if ( ( grdLoadData.Rows[i]["氏名"].ToString( ) != m_PersonalData.氏名 )
							|| ( grdLoadData.Rows[i]["性別"].ToString( ) != m_PersonalData.性別 )
							|| ( string.Format( "{0:yyyyMMdd}", grdLoadData.Rows[i]["生年月日"] ) != dt.ToString( "yyyyMMdd" )	
						)) {
						// 警報
						blnAlarm = true;
					}
					iRow = iRow + 1;
				}
			}

			// データ選択チェック
			if ( iRow == 0 ) {
				// When no row is marked, resetting DialogResult to None overrides the OK button's
				// own result, so the dialog stays open.
				DisplayMessage.ShowDialogMessage( 0, "I2056", MessageType.Information );

				// 終了
				this.DialogResult = DialogResult.None;
				
				// 中止
				return;	
			}

			// 警報
			if ( blnAlarm == true ) {
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3145", MessageType.Require ) ) {
					// 終了
					this.DialogResult = DialogResult.None;
					
					// 中止
					return;	
				}
			} else {
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3024", MessageType.Require ) ) {
					// 終了
					this.DialogResult = DialogResult.None;
					
					// 中止
					return;	
				}
			}


			//終了
			this.Close( );
		}

		/// <summary>
		/// [キャンセル]ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click( object sender, EventArgs e ) {
			// 終了
			this.Close( );
		}
	}
}
