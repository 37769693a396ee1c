/*
 * Reads and writes the single settings row with Id 1 in PostgreSQL. GetBasic reads a name, message
 * switches, display flags and the search limit from Basic, while GetAllBasic reads two tax rates
 * and their dates from AllBasic. Each data method creates its own PosGreService, builds its SQL as
 * a string, runs it, and reports most failures by returning a default object or false rather than
 * throwing. Readers hand each row to a private mapper that pulls columns through DBService with
 * fixed fallbacks. Between calls the class keeps no database state; disposal only releases an
 * internal Component, and a flag makes it run once.
 */
using System;
using System.Text;
using System.Data;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.DLayer {
  #region クラスの定義
  /// <summary>
  /// テーブルに対して操作するメソッドの集まり
  /// </summary>
  class BasicDL : IDisposable {
    #region Privateメソッド
    // リソースを解放したかを記録
    private bool disposed = false;

    /// <summary>
    /// This is the only resource the Dispose methods release; the data methods never use it.
    /// </summary>
    private System.ComponentModel.Component component
                    = new System.ComponentModel.Component();

    #endregion


    #region Publicメソッド
    #region 基本情報取得
    /// <summary>
    /// 項目テーブルから、全項目データを取得する
    /// </summary>
    /// <returns> 項目テーブルのデータ </returns>
    public Basic GetAllBasic() {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;
      NpgsqlDataReader reader;
      // This value is returned unchanged if the query yields no rows or any step throws, so
      // callers cannot tell an empty table from a failed query.
      Basic result = new Basic();

      // SQLを取得
      string sqlSearch = "";

      // Only the row with Id 1 is read, and only the tax fields are mapped; every other Basic
      // field keeps the value set by its constructor.
      sqlSearch = "SELECT * FROM AllBasic WHERE Id = 1";

      // Any exception from building or running the command is swallowed by the empty catch, and
      // result keeps whatever it held at that point.
      try {
        // SQL(検索)
        using (cmd = posGreService.GetCommand(sqlSearch)) {
          using (reader = cmd.ExecuteReader()) {
            if (reader.HasRows) {
              // Each row read overwrites result, so if several rows matched, the last one would
              // win.
              while (reader.Read()) {
                result = FillDataAllRecord(reader);
              }
            }

            // Closes the reader before the enclosing using disposes the command.
            reader.Close();
          }
        }
      }
      catch {
      }

      return result;
    }

    /// <summary>
    /// 項目テーブルから、全データを取得する
    /// </summary>
    /// <returns> 項目テーブルのデータ </returns>
    public Basic GetBasic() {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;
      NpgsqlDataReader reader;
      Basic result = new Basic();

      // SQLを取得
      string sqlSearch = "";

      // Same flow as GetAllBasic, but it maps the display settings through FillDataRecord; the tax
      // fields stay at their defaults.
      sqlSearch = "SELECT * FROM Basic WHERE Id = 1";

      try {
        // SQL(検索)
        using (cmd = posGreService.GetCommand(sqlSearch)) {
          using (reader = cmd.ExecuteReader()) {
            if (reader.HasRows) {
              while (reader.Read()) {
                result = FillDataRecord(reader);
              }
            }

            reader.Close();
          }
        }
      }
      catch {
      }

      return result;
    }
    #endregion

    #region 基本情報変更
    /// <summary>
    /// 基本情報テーブルの行に値を更新します。
    /// </summary>
    /// <param name="stdUnit"> 変更する値 </param>
    /// <returns> データの更新成否 </returns>
    public bool Update(Basic stdUnit) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;
      bool result;


      // SQL文(更新)
      var SQL = "";
      // A null stdUnit throws here, before the try block, so that error reaches the caller instead
      // of becoming false.
      SQL = "UPDATE Basic SET";
      // Name is the only text value; it goes through StringService.SQLInjection and is then
      // wrapped in single quotes.
      SQL += " Name = '" + StringService.SQLInjection(stdUnit.Name) + "', ";
      // bool.ToString gives True or False, which PostgreSQL reads as boolean literals, e.g.
      // MessageShow1 = True.
      SQL += " MessageShow1 = " + stdUnit.MessageShow1.ToString() + ", ";
      SQL += " MessageShow2 = " + stdUnit.MessageShow2.ToString() + ", ";
      SQL += " MessageShow3 = " + stdUnit.MessageShow3.ToString() + ", ";
      SQL += " MessageShow4 = " + stdUnit.MessageShow4.ToString() + ", ";
      SQL += " MessageShow5 = " + stdUnit.MessageShow5.ToString() + ", ";
      SQL += " NaviDsp = " + stdUnit.NaviDsp.ToString() + ", ";
      SQL += " SunitDsp = " + stdUnit.SunitDsp.ToString() + ", ";
      SQL += " PretreatmentDsp = " + stdUnit.PretreatmentDsp.ToString() + ", ";
      SQL += " KeisuDsp = " + stdUnit.KeisuDsp.ToString() + ", ";
      // SchMax has no trailing comma, so the text from GetSqlUpdateAdd is appended right after it
      // and before the WHERE clause.
      SQL += " SchMax = " + stdUnit.SchMax + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          // The affected-row count is ignored, so the method returns true whenever execution does
          // not throw, even if no row has Id 1.
          cmd.ExecuteNonQuery();
        }
        result = true;
      } catch {
        // Any failure while creating or running the command becomes false, and the exception
        // itself is discarded.
        result = false;
      }
      return result;
    }

    /// <summary>
    /// 基本情報テーブルのメッセージ表示（非などの表示）を更新します。
    /// </summary>
    /// <param name="Message1"> メッセージ表示（非などの表示） </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdateMeesage1(bool Message1) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      // Only MessageShow1 changes and MessageShow2 to 5 are left as they are; the build, execute
      // and true-or-false steps match Update.
      SQL = "UPDATE Basic SET";
      SQL += " MessageShow1 = " + Message1.ToString() + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 基本情報テーブルの備考表示を更新します。
    /// </summary>
    /// <param name="SunitDsp"> 備考表示 </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdateSunitDsp(bool SunitDsp) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      // Single-column variant for SunitDsp; a false argument writes SunitDsp = False to row 1.
      SQL = "UPDATE Basic SET";
      SQL += " SunitDsp = " + SunitDsp.ToString() + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 基本情報テーブルの栄養情報表示を更新します。
    /// </summary>
    /// <param name="NaviDsp"> 栄養情報表示 </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdateNaviDsp(bool NaviDsp) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      // Single-column variant for NaviDsp, built and executed the same way.
      SQL = "UPDATE Basic SET";
      SQL += " NaviDsp = " + NaviDsp.ToString() + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 基本情報テーブルの下味付け工程情報表示を更新します。
    /// </summary>
    /// <param name="Dsp"> 下味付け工程情報表示 </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdatePretreatmentDsp(bool Dsp) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      // Single-column variant for PretreatmentDsp, built and executed the same way.
      SQL = "UPDATE Basic SET";
      SQL += " PretreatmentDsp = " + Dsp.ToString() + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 基本情報テーブルの主要食品以外食品栄養素計算機能を更新します。
    /// </summary>
    /// <param name="Dsp"> 主要食品以外食品栄養素計算機能 </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdateKeisuDsp(bool Dsp) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      // Single-column variant for KeisuDsp, built and executed the same way.
      SQL = "UPDATE Basic SET";
      SQL += " KeisuDsp = " + Dsp.ToString() + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 基本情報テーブルの食品検索上限件数を更新します。
    /// </summary>
    /// <param name="SchMax"> 食品検索上限件数 </param>
    /// <returns> データの更新成否 </returns>
    public bool UpdateSchMax(int SchMax) {
      PosGreService posGreService = new PosGreService();
      NpgsqlCommand cmd;


      // SQL文(更新)
      var SQL = "";
      SQL = "UPDATE Basic SET";
      // There is no range check here: 50 yields SchMax = 50, and zero or negative values are
      // written as given.
      SQL += " SchMax = " + SchMax + " ";
      SQL += DBService.GetSqlUpdateAdd();
      SQL += " WHERE Id = 1";

      try {
        // SQL文(更新)を実行
        using (cmd = posGreService.GetCommand(SQL)) {
          cmd.ExecuteNonQuery();
        }
        return true;
      } catch {
        return false;
      }
    }
    #endregion
    #endregion

    #region DBの列からデータを取得
    /// <summary>
    /// レコードセットから、本テーブルで使用する情報を取得します。
    /// </summary>
    /// <param name="r_dtrRecord">
    /// Select文を実行した結果のレコードセット
    /// </param>
    /// <returns>
    /// テーブルの各列から値をフィールドに入れたBasicの1行分のデータ
    /// </returns>
    private Basic FillDataRecord(NpgsqlDataReader r_dtrRecord) {
      // 変数の設定
      Basic result = new Basic {
        Name =
          DBService.GetString("Name", "", r_dtrRecord),
        MessageShow1 =
          DBService.GetBool("MessageShow1", false, r_dtrRecord),
        MessageShow2 =
          DBService.GetBool("MessageShow2", false, r_dtrRecord),
        MessageShow3 =
          DBService.GetBool("MessageShow3", false, r_dtrRecord),
        MessageShow4 =
          DBService.GetBool("MessageShow4", false, r_dtrRecord),
        MessageShow5 =
          DBService.GetBool("MessageShow5", false, r_dtrRecord),
        SunitDsp =
          DBService.GetBool("SunitDsp", false, r_dtrRecord),
        NaviDsp =
          DBService.GetBool("NaviDsp", false, r_dtrRecord),
        PretreatmentDsp =
          DBService.GetBool("PretreatmentDsp", false, r_dtrRecord),
        KeisuDsp =
          DBService.GetBool("KeisuDsp", false, r_dtrRecord),
        SchMax =
          DBService.GetInt("SchMax", 0, r_dtrRecord),
      };
      // Each DBService call gets a fallback: an empty string for Name, false for each flag and 0
      // for SchMax. The tax columns are not read here.
      return result;
    }

    /// <summary>
    /// レコードセットから、本テーブルで使用する情報を取得します。
    /// </summary>
    /// <param name="r_dtrRecord">
    /// Select文を実行した結果のレコードセット
    /// </param>
    /// <returns>
    /// テーブルの各列から値をフィールドに入れたBasicの1行分のデータ
    /// </returns>
    private Basic FillDataAllRecord(NpgsqlDataReader r_dtrRecord) {
      // 変数の設定
      Basic result = new Basic {
        Tax1 =
          DBService.GetInt("Tax1", 0, r_dtrRecord),
        TaxDate1 =
          DBService.GetDateTime("TaxDate1", DateTime.MinValue, r_dtrRecord),
        Tax2 =
          DBService.GetInt("Tax2", 0, r_dtrRecord),
        TaxDate2 =
          DBService.GetDateTime("TaxDate2", DateTime.MinValue, r_dtrRecord),
      };
      // The tax fields get fallbacks of 0 and DateTime.MinValue; the display fields are not read
      // here and keep Basic's defaults.
      return result;
    }
    #endregion

    #region Dispose
    /// <summary>
    /// リソースを解放する
    /// </summary>
    public void Dispose() {
      // Releases the managed resources first, then suppresses finalization so that Dispose(false)
      // does not run again later.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// リソースを解放する
    /// </summary>
    /// <param name="disposing">Dispose()で呼び出されたらtrue</param>
    private void Dispose(bool disposing) {
      // The disposed flag turns repeated calls into no-ops; for example, a second Dispose() after
      // a using block does nothing.
      if (!this.disposed) {
        // The Component is touched only on the explicit path, because during finalization it may
        // already have been collected.
        if (disposing) {
          // リソースを解放する処理を記述
          component.Dispose();
        }
        // リソースを解放したことを記録する
        this.disposed = true;
      }
    }
    /// <summary>
    /// Acts as a fallback when Dispose is never called; it passes false, so the component is left
    /// to the garbage collector.
    /// </summary>
    ~BasicDL() {
      Dispose(false);
    }
    #endregion
  }
  #endregion
}
