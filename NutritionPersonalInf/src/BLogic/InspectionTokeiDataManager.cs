/*
 * Wraps an InspectionTokeiDataDL data-layer object to read, export and save time-series inspection
 * result data. It also scales values to Y-axis points for the result chart and cuts strings to a
 * Shift_JIS byte length. Each data method follows the same sequence: call DBService.GetConnection,
 * create a fresh InspectionTokeiDataDL in a using block, forward the arguments unchanged, then
 * call DisposeConnection only if GetConnection returned true. No data is kept between calls; the
 * only instance state is a Component and a disposed flag used by the Dispose pattern.
 * CalcChartTokeiPoint and CutString do no database access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 検体検査結果/時系列データ管理クラス
    /// </summary>
    class InspectionTokeiDataManager : IDisposable
    {
        /// <summary>
        /// Per-instance Component whose only use is being disposed on the Dispose(true) path; the
        /// finalizer path leaves it alone.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // グラフ基準線の設定値
        private const double m_CHART_LOW = 50f;
        /// <summary>
        /// Together with m_CHART_LOW this forms a low/high/max triple with the same shape as
        /// CalcChartTokeiPoint's r_dLlimit, r_dHlimit and r_dMax; the float literals 50, 60 and 300
        /// convert to double exactly.
        /// </summary>
        private const double m_CHART_HIGH = 60f;
        private const double m_CHART_MAX = 300f;

        // グラフ基準線の設定値
        private const double m_GRAPH_LOW = 30f;
        /// <summary>
        /// A second low/high/max triple, 30/40/500, exposed through the GRAPH_ properties in the
        /// same way as the CHART_ set.
        /// </summary>
        private const double m_GRAPH_HIGH = 40f;
        private const double m_GRAPH_MAX = 500f;

        /// <summary>
        /// Dispose Flag
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Constractor
        /// </summary>
        public InspectionTokeiDataManager()
        {
        }

        /// <summary>
        /// Read-only view of a constant, so the CHART_ and GRAPH_ values never change and can be
        /// read at any time, even after Dispose.
        /// </summary>
        public double CHART_LOW
        {
            get
            {
                return m_CHART_LOW;
            }
        }

        public double CHART_HIGH
        {
            get
            {
                return m_CHART_HIGH;
            }
        }

        /// <summary>
        /// If passed as r_dMax, 300 means a point reaches 100 when the input is three times the
        /// high reference value (see the worked numbers in CalcChartTokeiPoint).
        /// </summary>
        public double CHART_MAX
        {
            get
            {
                return m_CHART_MAX;
            }
        }

        public double GRAPH_LOW
        {
            get
            {
                return m_GRAPH_LOW;
            }
        }

        public double GRAPH_HIGH
        {
            get
            {
                return m_GRAPH_HIGH;
            }
        }

        public double GRAPH_MAX
        {
            get
            {
                return m_GRAPH_MAX;
            }
        }

        /// <summary>
        /// 指定グループのＩＤデータを取得する。
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public List<int> GetIdData(string strSql)
        {
            // Only a starting value; it is replaced by the list the data layer returns.
            List<int> iIDList = new List<int>();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            // A new data-layer object per call, disposed at the end of the using block before the
            // connection release step.
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                iIDList = dl.GetIdData(strSql);
            }
            // 2011/12/10 障害票対応
            // 戻り値取得用変数は取得後にDispose
            if (bConnected)
            {
                // Reached only when the using block completes normally; an exception from the data
                // layer leaves the method before this point.
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return iIDList;
        }


        /// <summary>
        /// InspectionTokeiDataデータを取得する。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rID"></param>
        /// <param name="rData"></param>
        /// <param name="rDt"></param>
        /// <returns></returns>
        public bool GetData(string pGroupCode, long rID, ref InspectionTokeiData rData, ref System.Data.DataTable rDt)
        {
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                // rData and rDt go by reference, so whatever the data layer assigns to them
                // reaches the caller; the bool is the data layer's own result.
                result = dl.GetData(pGroupCode, rID, ref rData, ref rDt);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 検査結果グラフ時系列データを取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rID"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public List<PersonalInspectionData> GetChartData(string pGroupCode, long rID, DateTime dtFrom, DateTime dtTo)
        {
            List<PersonalInspectionData> data = new List<PersonalInspectionData>();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                // The ID and the dtFrom..dtTo range are forwarded as-is; the order of the two
                // dates is not checked here.
                data = dl.GetChartData(pGroupCode, rID, dtFrom, dtTo);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return data;
        }

        /// <summary>
        /// ＩＤリストから時系列データを取得する
        /// </summary>
        /// <param name="groupid">グループコード</param>
        /// <param name="id">対象となるIDのリスト</param>
        /// <param name="dateList">日付リスト</param>
        /// <returns>時系列データ</returns>
        public List<PersonalInspectionData>[] GetTokeiData(string groupid, List<int> id, ref System.Collections.ArrayList dateList)
        {
            List<PersonalInspectionData>[] data = new List<PersonalInspectionData>[0];
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                // dateList is passed by reference so the data layer can fill or replace it; the
                // zero-length array set above is replaced by the data-layer result.
                data = dl.GetTokeiData(groupid, id, ref dateList);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return data;
        }

        /// <summary>
        /// 検査結果時系列をエクスポートする為のデータを取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFromID"></param>
        /// <param name="rToID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetExportData(string pGroupCode, long rFromID, long rToID)
        {
            DataTable dt = new DataTable();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                // rFromID and rToID are forwarded unchanged as the export range.
                dt = dl.GetExportData(pGroupCode, rFromID, rToID);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return dt;
        }

        /// <summary>
        /// InspectionTokeiDataデータを保存する。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rID"></param>
        /// <param name="rData"></param>
        /// <param name="rDetail"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, int rID, ref InspectionTokeiData rData
            , List<InspectionTokeiDetail> rDetail)
        {
            bool ret = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (InspectionTokeiDataDL dl = new InspectionTokeiDataDL())
            {
                // rData goes by reference, so any change the data layer makes to it is visible to
                // the caller; rDetail is passed as a plain list.
                ret = dl.Save(pGroupCode, rID, ref rData, rDetail);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return ret;
        }

        /// <summary>
        /// 時系列グラフＹ軸の表示ポイント計算処理
        /// </summary>
        /// <param name="r_dLData">一般圏下限初期値</param>
        /// <param name="r_dHData">一般圏上限初期値</param>
        /// <param name="r_dKData">入力値</param>
        /// <param name="r_dLlimit">一般圏下限値(50)</param>
        /// <param name="r_dHlimit">一般圏上限値(60)</param>
        /// <param name="r_dMax">Ｙ軸表記最大値</param>
        /// <param name="r_bOver"></param>
        /// <returns></returns>
        public double CalcChartTokeiPoint(double r_dLData, double r_dHData, double r_dKData
                                        , double r_dLlimit, double r_dHlimit, double r_dMax
                                        , ref bool r_bOver)
        {
            double dL = 0;  // 圏下限データ
            double dH = 0;  // 圏上限データ
            double dK = 0;  // 入力値
            double ret = 0; // 戻り値（表示用ポイント）

            // Reset first so the flag is false on every path that does not reach the above-high
            // branch, including the early zero return and the catch.
            r_bOver = false;

            try
            {
                // 標準値から表示値へ変換
                if (r_dLData <= 0 || r_dHData <= 0 || r_dKData <= 0)
                {
                    // Reached when any value is zero or negative. All three are shifted by the
                    // same amount, so the smaller of input and low value lands on r_dLlimit: for
                    // L=-5, H=5, K=2 and limit 50, K is not below L, so the shift is 55, giving
                    // dL=50, dH=60, dK=57.
                    if (r_dKData < r_dLData)
                    {
                        dL = r_dLData + (r_dLlimit - r_dKData);
                        dH = r_dHData + (r_dLlimit - r_dKData);
                        dK = r_dKData + (r_dLlimit - r_dKData);
                    }
                    else
                    {
                        dL = r_dLData + (r_dLlimit - r_dLData);
                        dH = r_dHData + (r_dLlimit - r_dLData);
                        dK = r_dKData + (r_dLlimit - r_dLData);
                    }
                }
                else
                {
                    // All three are positive, so the values are used unchanged.
                    dL = r_dLData;
                    dH = r_dHData;
                    dK = r_dKData;
                }

                // 一般標準値でスケールを合わせる
                if (r_dLData == 0 || r_dHData == 0 || r_dKData == 0)
                {
                    // Tested on the unshifted arguments, so an exact zero in any of them returns 0
                    // even after the shift; only negative values go on to use the shifted numbers.
                    return 0.0F;
                }

                // First band: at or below the low value, the point is scaled proportionally from 0
                // to r_dLlimit; L=10, K=5 and limit 50 give 5/10*50 = 25.
                if (dK <= dL)
                {
                    ret = (dK / dL) * r_dLlimit;
                }
                else if (dK <= dH)
                {
                    // Between low and high, the value maps linearly onto r_dLlimit..r_dHlimit:
                    // L=10, H=20, K=15 with limits 50 and 60 give 0.5*10+50 = 55.
                    ret = (((dK - dL) / (dH - dL)) * (r_dHlimit - r_dLlimit)) + r_dLlimit;
                }
                else
                {
                    // Above high, the range dH..dH*r_dMax/100 maps onto r_dHlimit..100: with H=20,
                    // max 300, high limit 60 and K=30, (10/40)*40+60 = 70; K=60 gives exactly 100.
                    ret = (((dK - dH) / ((dH * (r_dMax / 100)) - dH)) * (100 - r_dHlimit)) + r_dHlimit;
                    //moreが発生した時はオバー標記
                    if ((dK / dH * 100) > r_dMax)
                    {
                        // Set when the input exceeds r_dMax percent of the high value: with H=20
                        // and max 300, K=70 gives 350, which sets the flag, and the point goes
                        // past 100 to 110.
                        r_bOver = true;
                    }

                }
            }
            catch
            {
                // Any exception inside the calculation yields a 0 point instead of propagating to
                // the caller.
                ret = 0.0F;
            }

            return ret;
        }

        /// <summary>
        /// 文字列の長さを確認し、指定以上であれば指定長で切り取って返却し、指定未満もしくは同一の場合はそのまま返却する
        /// </summary>
        /// <param name="r_strItem"></param>
        /// <param name="r_intKeta"></param>
        /// <returns></returns>
        public string CutString(string r_strItem, int r_intKeta)
        {
            // An empty string, or one within the limit, is returned unchanged; a null string
            // throws from GetByteCount.
            string result = r_strItem;
            // Length is counted in Shift_JIS bytes, so a full-width character counts 2 toward
            // r_intKeta and an ASCII character counts 1.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            //文字列のバイト数が指定数より多かったら切り出す
            if (enc.GetByteCount(result) > r_intKeta)
            {
                // Decodes one byte more than the limit, then drops the last character: for "ABCDE"
                // with limit 3, the bytes ABCD decode to "ABCD" and the result is "ABC".
                result = enc.GetString(
                    enc.GetBytes(result), 0, r_intKeta + 1);
                //切り出されたものは末尾に半角スペースが加えられるので削除する
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Disposes the Component and marks the instance disposed; a second call finds the flag
            // set and disposes nothing more.
            Dispose(true);
            // 一度Dispose()が呼ばれたらファイナライズを抑制する
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Guards against disposing the Component twice; the flag below is set on every call,
            // whichever path ran.
            if (!disposed)
            {
                //disposingがtrueの場合のみ実行
                if (disposing)
                {
                    // Runs only on the explicit Dispose path; from the finalizer the Component is
                    // not touched, since it may already have been finalized itself.
                    component.Dispose();
                }
            }
            //解放済みであることを記録
            disposed = true;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~InspectionTokeiDataManager()
        {
            //メソッドの再発生を防ぐ
            Dispose(false);
        }

    }
}
