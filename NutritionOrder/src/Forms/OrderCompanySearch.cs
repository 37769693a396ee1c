using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionOrder.BLogic;
using NutritionOrder.BObject;

namespace NutritionOrder.Forms
{
    /// <summary>
    /// 仕入業者検索: lists the group's suppliers, narrowed to those whose name holds the text typed; OK or a
    /// double-click picks the supplier under the cursor. SelectCompany has ShireId 0 when none was picked.
    /// </summary>
    public class OrderCompanySearch : Form
    {
        private readonly List<CompanyData> companyList;
        private List<CompanyData> shown = new List<CompanyData>();
        private readonly TextBox txtShireName = new TextBox { Location = new Point(80, 10), Width = 250 };
        private readonly C1FlexGrid grdCompany = new C1FlexGrid { Location = new Point(10, 40), Size = new Size(480, 330), AllowEditing = false, SelectionMode = SelectionModeEnum.Row };
        private readonly Button btnOk = new Button { Text = "OK", Location = new Point(320, 380), Size = new Size(80, 27) };
        private readonly Button btnCancel = new Button { Text = "ｷｬﾝｾﾙ", Location = new Point(410, 380), Size = new Size(80, 27) };

        public OrderCompanySearch(string groupCode)
        {
            Text = "仕入業者検索";
            ClientSize = new Size(500, 415);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            grdCompany.Cols.Count = 4;
            grdCompany.Cols[1].Caption = "業者CD";
            grdCompany.Cols[2].Caption = "業者名";
            grdCompany.Cols[3].Caption = "TEL";
            grdCompany.Cols[0].Width = 20;
            grdCompany.Cols[2].Width = 260;
            grdCompany.Cols[3].Width = 110;
            Controls.AddRange(new Control[] { new Label { Text = "業者名", Location = new Point(10, 13), AutoSize = true }, txtShireName, grdCompany, btnOk, btnCancel });
            txtShireName.TextChanged += (s, e) => ShowList();
            grdCompany.DoubleClick += (s, e) => Pick();
            btnOk.Click += (s, e) => Pick();
            btnCancel.Click += (s, e) => Close();
            companyList = CompanyDataManager.GetList(groupCode);
            ShowList();
        }

        /// <summary>The supplier picked; a new CompanyData (ShireId 0) until one is.</summary>
        public CompanyData SelectCompany { get; private set; } = new CompanyData();

        private void ShowList()
        {
            shown = companyList.FindAll(c => c.ShireName.Contains(txtShireName.Text.Trim()));
            grdCompany.Rows.Count = 1 + shown.Count;
            for (int i = 0; i < shown.Count; i++)
            {
                grdCompany[i + 1, 1] = shown[i].ShireId;
                grdCompany[i + 1, 2] = shown[i].ShireName;
                grdCompany[i + 1, 3] = shown[i].Tel;
            }
            grdCompany.Row = shown.Count > 0 ? 1 : -1;
        }

        private void Pick()
        {
            if (grdCompany.Row < 1)
            {
                return;
            }
            SelectCompany = shown[grdCompany.Row - 1];
            Close();
        }
    }
}
