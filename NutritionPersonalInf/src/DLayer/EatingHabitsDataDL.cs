/// <summary>
/// 食習慣調査のデータレイヤクラスです。
/// </summary>
#region 名前空間の参照

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Npgsql;

using NutritionService.Classes;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;

#endregion

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 食習慣調査クラスです。
    /// </summary>
    public class EatingHabitsDataDL : IDisposable
    {
        #region 固有データ取得

        /// <summary>
        /// 食習慣調査結果データの存在をチェックするメソッドです。
        /// </summary>
        /// <param name="rID">履歴データID</param>
        /// <returns>データの有無 ( 有: true  無: false )</returns>
        public bool GetStatus( long rID )
        {
            // Only HasRows is checked, so the result is true when at least one answer row exists
            // for this history ID, and nothing is read from the row. Save runs the same query to
            // choose between insert and update.
            using ( var cm = new PosGreService().GetCommand( 
                "SELECT * FROM PrFoodHabitAnswerNoData WHERE HistoryId = " + rID ) )
            using ( var dtr = cm.ExecuteReader() )
            {
                // データが無し
                if ( !dtr.HasRows )
                    return false;

                // データ有り
                return true;
            }
        }

        /// <summary>
        /// 食習慣調査リストを出力するメソッドです。
        /// </summary>
        /// <param name="rID">履歴データID</param>
        /// <returns>食習慣データリスト</returns>
        public List<EatingHabitsData> GetList( long rID )
        {
            var __History = new PosGreService();
            // The list that is returned. It stays empty when the query yields no rows or fails
            // before the first row is added.
            var __Dtr = new List<EatingHabitsData>();

            string strSQL = string.Empty;
            strSQL = "";
            // The question master drives the result. The left outer join keeps every master
            // question, and a question with no stored answer for this history gets NULL in
            // AnswerNo. Rows come back ordered by question number.
            strSQL += "SELECT a.FoodHabitId, a.No";
            strSQL += " ,a.Question ,a.Answer1 ,a.Answer2 ,a.Answer3 ,a.Answer4";
            strSQL += " , b.AnswerNo AS AnswerNo";
            strSQL += " FROM prfoodhabitmaster a";
            strSQL += " LEFT OUTER JOIN";
            strSQL += "  (SELECT * FROM prfoodhabitanswernodata WHERE HistoryId = " + rID + ") b";
            strSQL += " ON a.FoodHabitId = b.FoodHabitId";
            strSQL += " ORDER BY a.No";

            try
            {
                using ( var cm = __History.GetCommand( strSQL ) )
                using ( var dtr = cm.ExecuteReader() )
                {
                    if (dtr.HasRows)
                    {
                        while (dtr.Read())
                        {
                            var data = new EatingHabitsData();

                            // Each column's ordinal is looked up by name before the typed read, so
                            // the SELECT list and these names must stay in step.
                            data.食習慣調査ID = dtr.GetInt32(dtr.GetOrdinal("FoodHabitId"));
                            data.番号 = dtr.GetInt32(dtr.GetOrdinal("No"));
                            data.設問 = dtr.GetString(dtr.GetOrdinal("Question"));
                            data.回答1 = dtr.GetString(dtr.GetOrdinal("Answer1"));
                            data.回答2 = dtr.GetString(dtr.GetOrdinal("Answer2"));
                            data.回答3 = dtr.GetString(dtr.GetOrdinal("Answer3"));
                            data.回答4 = dtr.GetString(dtr.GetOrdinal("Answer4"));
                            // AnswerNo is NULL for unanswered questions because of the left join.
                            // -1 is passed as the default here, the same value GetDataTable
                            // produces with COALESCE.
                            data.回答番号 = DBService.GetInt( "AnswerNo", -1, dtr );

                            __Dtr.Add( data );
                        }
                    }

                    dtr.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception's message is only kept in a local. The method still returns the
                // list with whatever rows were added before the failure.
                string str = ex.Message;
            }

            return __Dtr;
        }

        /// <summary>
        /// 食習慣調査データテーブルを取得するメソッドです。
        /// (水分測定画面用)
        /// </summary>
        /// <param name="rID">履歴データID</param>
        /// <returns>食習慣調査データテーブル</returns>
        public DataTable GetDataTable( long rID )
        {
            // This is the same question-and-answer query as GetList, but the -1 for unanswered
            // questions comes from SQL and the rows are loaded into a DataTable through an
            // adapter. There is no catch here, so a failing query reaches the caller.
            var History = new PosGreService();
            var Dtr = new DataTable();
            string strSQL = string.Empty;

            strSQL = "";
            strSQL += "SELECT a.FoodHabitId, a.No";
            strSQL += " ,a.Question ,a.Answer1 ,a.Answer2 ,a.Answer3 ,a.Answer4";
            strSQL += " ,COALESCE(b.AnswerNo, -1) AS AnswerNo";
            strSQL += " FROM PrFoodHabitMaster a";
            strSQL += " LEFT OUTER JOIN";
            strSQL += "  (SELECT * FROM PrFoodHabitAnswerNoData WHERE HistoryId = " + rID + ") b";
            strSQL += " ON a.FoodHabitId = b.FoodHabitId";
            strSQL += " ORDER BY a.No";

            using ( var dap = History.GetdbAdapter( strSQL ) )
            {
                dap.Fill(Dtr);
            }

            return Dtr;
        }

        /// <summary>
        /// 食習慣調査結果一覧に保存するメソッド（更新または挿入）です。
        /// </summary>
        /// <param name="rID">履歴データID</param>
        /// <param name="rData">食習慣調査リストデータ</param>
        /// <returns>登録(true) / エラー(false)</returns>
        public bool Save( int rID, List<EatingHabitsData> rData )
        {
            // True means no answer rows exist yet for this history, so every item is inserted. Any
            // existing row makes it false, and every item is updated instead. For example, the
            // first save for history 5 inserts one row per list item, and later saves update those
            // rows.
            bool __flag = true;

            // 食習慣調査結果のデータの存在をチェック
            string strSQL = string.Empty;
            strSQL = "SELECT * FROM PrFoodHabitAnswerNoData WHERE HistoryId = " + rID;

            // This existence check runs before DBService.BeginTrans is called.
            using (var cm = new PosGreService().GetCommand(strSQL))
            using (var dtr = cm.ExecuteReader())
            {
                // データ有
                if (dtr.HasRows)
                    __flag = false;
            }

            // トランザクション開始
            DBService.BeginTrans();

            // 食習慣調査入力データの保存
            // データの存在によって保存方法を変える。
            if ( !SaveEatingHabitsData( __flag, rID, rData ) )
            {
                // A failure on any item leads to DBService.RollbackTrans and a false result, and
                // no commit is issued.
                DBService.RollbackTrans();
                return false;
            }

            // コミット
            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// 食習慣調査リスト用のデータを保存するメソッドです。
        /// </summary>
        /// <param name="bNew">新規(true)</param>
        /// <param name="rID">履歴ID</param>
        /// <param name="rData">食習慣調査リスト回答データ</param>
        /// <returns>登録(true) / エラー(false)</returns>
        private bool SaveEatingHabitsData( bool bNew, long rID, List<EatingHabitsData> rData )
        {
            string strSQL = string.Empty;

            // One mode, decided once in Save, applies to the whole list. If some questions already
            // have rows and others do not, an UPDATE for a missing question affects 0 rows and the
            // loop stops with false.
            foreach ( var Data in rData )
            {
                // データの存在によって保存方法を変える。
                if ( bNew )
                {
                    // 登録用のデータを作る。
                    strSQL = "";
                    strSQL += "INSERT INTO PrFoodHabitAnswerNoData";
                    // No column list is given, so the values must follow the table's column order:
                    // the DBService.GetSqlGroupCode text, history ID, question ID, answer number,
                    // then whatever GetSqlInsertAdd appends. rID follows the group-code text
                    // directly, so that text must supply its own separator.
                    strSQL += " VALUES ( " + DBService.GetSqlGroupCode();
                    strSQL += rID;
                    strSQL += "," + Data.食習慣調査ID;
                    strSQL += "," + Data.回答番号;
                    strSQL += DBService.GetSqlInsertAdd();
                    strSQL += ")";
                }
                else
                {
                    // 更新用のデータを作る。< データIDを基に更新かける。
                    strSQL = "";
                    strSQL += "UPDATE PrFoodHabitAnswerNoData SET";
                    // Only the answer number changes. The row is found by history ID and question
                    // ID, and GetSqlUpdateAdd's text sits between the SET list and the WHERE
                    // clause.
                    strSQL += " AnswerNo   = " + Data.回答番号;
                    strSQL += DBService.GetSqlUpdateAdd();
                    strSQL += " WHERE HistoryId = " + rID;
                    strSQL += " AND   FoodHabitId = " + Data.食習慣調査ID;
                }

                using ( var cm = new PosGreService().GetCommand( strSQL ) )
                {
                    try
                    {
                        // Exactly one affected row counts as success. 0 (no matching row on
                        // update) or more than one ends the loop at once with false, and later
                        // items are not sent.
                        int i = cm.ExecuteNonQuery();

                        // エラー
                        if ( i != 1 )
                            return false;
                    }
                    catch
                    {
                        // Any exception from the statement is also reported as false rather than
                        // thrown.
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// This is the only object Dispose releases. Database commands are created per call and
        /// disposed by their using blocks, not held in fields.
        /// </summary>
        private System.ComponentModel.Component component
            = new System.ComponentModel.Component();
        private bool disposed = false;

        /// <summary>
        /// Dispose処理です。
        /// </summary>
        public void Dispose()
        {
            // このオブジェクト参照してる。。かも。
            // 他にDisposeを呼んでもらうように指示
            Dispose( true );
            // Finalizerを抑制。理由は、コレクターの負荷軽減
            // 他のオブジェクト参照してるかもしれないし。
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Dispose処理です。-> 責任を全うします。
        /// </summary>
        /// <param name="disposing">解放フラグ</param>
        private void Dispose( bool disposing )
        {

            // The flag makes repeated calls do nothing.
            if ( !disposed )
            {
                // This is false when called from the finalizer, where the component is left alone
                // because other managed objects may already have been finalized.
                if ( disposing )
                {
                    // 他のオブジェクト参照している場合は、
                    // このクラスを参照しているオブジェクトのDisposeを
                    // コールしてください。
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Destructor（Finalizer）です。<BR />
        /// プログラマが意識するのはこのメソッドの存在のみ。<BR />
        /// Destructorは決定論的に呼ばれない。<BR />
        /// DestructorはC++と異なり、スレッドセーフではない。
        /// </summary>
        ~EatingHabitsDataDL()
        {
            // リソース(コンポーネント)の解放を行う
            Dispose( false );
        }

        #endregion

    }
}
