using System;
using System.IO;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Forms;
using MeisterControls.UserControls;

namespace MeisterManagement.UserControls
{
    /// <summary>
    /// 製品削除: 使われていない製品・半製品・仕込品を選び、まとめて削除します
    /// </summary>
    public class DeleteProduct : UserControl
    {
        private readonly ProductSelect selectProduct1 = new ProductSelect { Name = "selectProduct1", Location = new System.Drawing.Point(0, 0) };
        private readonly Button btnDelete = new Button { Name = "btnDelete", Text = "削除", Size = new System.Drawing.Size(96, 28), Enabled = false };

        public DeleteProduct()
        {
            // 削除ボタンは製品選択の下
            btnDelete.Location = new System.Drawing.Point(1120, selectProduct1.Bottom + 3);
            Size = new System.Drawing.Size(1220, btnDelete.Bottom + 7);
            Controls.Add(selectProduct1);
            Controls.Add(btnDelete);
            selectProduct1.NoticeProductSelectedChanged += count => btnDelete.Enabled = count > 0;
            btnDelete.Click += btnDelete_Click;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var selected = selectProduct1.GetSelectedData();
            if (MessageBoxEx.Show($"選択した{selected.Count}件を削除します。\r\n\r\nよろしいですか？", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }

            DBService.BeginTrans();
            try
            {
                foreach (var product in selected)
                {
                    ProductMasterManager.Delete(product.ProductId);
                    ProductDetailManager.Delete(product.ProductId);
                    foreach (var file in Directory.GetFiles(PathService.ImageRoot(), PathService.ImageFileName(product.ProductId), SearchOption.TopDirectoryOnly))
                    {
                        File.Delete(file);
                    }
                }
                DBService.CommitTrans();
                MessageBoxEx.Show($"{selected.Count}件を削除しました。", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();
                MessageBoxEx.Show("削除に失敗しました。", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            selectProduct1.Clear();
        }
    }
}
