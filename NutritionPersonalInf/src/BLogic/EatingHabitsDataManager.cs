/*
 * Reads and saves a subject's eating-habit questionnaire answers through EatingHabitsDataDL and
 * scores them. Each data method follows the same order: call DBService.GetConnection, run one
 * EatingHabitsDataDL call inside a using block, then call DBService.DisposeConnection only when
 * GetConnection returned true. The static CalcEatingHabits overloads either load the answers
 * themselves or take a list already in hand. They turn 25 answers into five group scores and, on
 * request, into percentages plus an overall score.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace NutritionPersonalInf.BLogic
{
   /// <summary>個人情報【食事】の業務ロジック層</summary>
   public class EatingHabitsDataManager : IDisposable
   {
      /// <summary>登録状態の有無を取得</summary>
      /// <param name="rID">対象者ID</param>
      /// <returns>食行動の有無</returns>
      public bool GetStatus(long rID)
      {
         bool isConn = false;
         bool result = false;

         // isConn keeps GetConnection's result, so only a true result leads to DisposeConnection
         // after the data layer call.
         isConn = DBService.GetConnection();

         using (EatingHabitsDataDL dl = new EatingHabitsDataDL())
         {
            //個人情報【食事】テーブルを取得します
            result = dl.GetStatus(rID);
         }

         if (isConn) DBService.DisposeConnection();
         return result;
      }

      /// <summary>食行動一覧情報を取得</summary>
      /// <param name="rID">対象者ID</param>
      /// <returns></returns>
      public DataTable GetDataTable(long rID)
      {
         bool isConn = false;
         DataTable result = new DataTable();

         isConn = DBService.GetConnection();

         using (EatingHabitsDataDL dl = new EatingHabitsDataDL())
         {
            //個人情報【食事】テーブル一覧を取得します
            result = dl.GetDataTable(rID);
         }

         if (isConn) DBService.DisposeConnection();
         return result;
      }

      /// <summary>食行動一覧情報を取得</summary>
      /// <param name="rID">対象者ID</param>
      /// <returns></returns>
      public List<EatingHabitsData> GetList(long rID)
      {
         bool isConn = false;
         List<EatingHabitsData> result = new List<EatingHabitsData>();

         isConn = DBService.GetConnection();

         using (EatingHabitsDataDL dl = new EatingHabitsDataDL())
         {
            //個人情報【食事】テーブル一覧を取得します
            result = dl.GetList(rID);
         }

         if (isConn) DBService.DisposeConnection();
         return result;
      }

      /// <summary>個人情報【食事】登録更新処理</summary>
      /// <param name="rID">個人情報ID</param>
      /// <param name="rData">個人情報【食事】一覧</param>
      /// <returns></returns>
      public bool Save(int rID, List<EatingHabitsData> rData)
      {
         bool isConn = false;
         bool result = false;

         isConn = DBService.GetConnection();

         using (EatingHabitsDataDL dl = new EatingHabitsDataDL())
         {
            result = dl.Save(rID, rData);
         }

         if (isConn) DBService.DisposeConnection();
         return result;
      }

      /// <summary>計算する</summary>
      /// <param name="rID">対象ID</param>
      public static List<double> CalcEatingHabits(int rID, bool rType)
      {
         // Loads the answers with the same connection handling as GetList, then passes them with
         // rType unchanged to the scoring overload.
         bool isConn = false;
         List<EatingHabitsData> ritemList = new List<EatingHabitsData>();

         isConn = DBService.GetConnection();
         using (EatingHabitsDataDL dl = new EatingHabitsDataDL())
         {
            //食行動アンケートを取得
            ritemList = dl.GetList(rID);
         }
         if (isConn) DBService.DisposeConnection();

         return CalcEatingHabits(rID, ritemList,rType);
      }

      /// <summary>食行動アンケートの得点を計算</summary>
      /// <param name="rID">対象ID</param>
      public static List<double> CalcEatingHabits(int rID, List<EatingHabitsData> ritemList, bool rType)
      {
         // itemCounter walks the whole list across both loops, so answers are read in list order:
         // entries 0–4 form group 0, entries 5–9 form group 1, and so on.
         int loopCounter = 0;
         int itemCounter = 0;
         double sumPoint = 0.0;
         List<double> result = new List<double>();

         //問題数分だけ配列を作成
         for (loopCounter = 0; loopCounter < 5; loopCounter++)
         {
            // Five zeros are added first, so a list that does not hold exactly 25 answers returns
            // five zeros, with no overall score added even when rType is true.
            result.Add(0.0);
         }

         //アンケート結果なければ空白を返す
         if (ritemList.Count != 25)
         {
            //空白を返す
            return result;
         }

         //計算処理
         for (loopCounter = 0; loopCounter < 5; loopCounter++)
         {
            for (int colCount = 1; colCount <= 5; colCount++)
            {
               // Answer 1 scores 4 points, down to answer 4 scoring 1, and any other number scores
               // 0, so each group ranges 0–20; for example, answers 1,1,2,3,4 give 4+4+3+2+1 = 14.
               switch (ritemList[itemCounter].回答番号)
               {
                  case 1:
                     result[loopCounter] += 4;
                     break;
                  case 2:
                     result[loopCounter] += 3;
                     break;
                  case 3:
                     result[loopCounter] += 2;
                     break;
                  case 4:
                     result[loopCounter] += 1;
                     break;
                  default:
                     result[loopCounter] += 0;
                     break;
               }
               itemCounter++;
            }
            // sumPoint adds up the five group totals, so it ranges 0–100; in percent mode it is
            // inserted at index 0, giving six entries with the overall score first and the five
            // group percentages after it.
            sumPoint += result[loopCounter];
         }

         //パーセント表示の場合は割り算をする
         if (rType)
         {
            //問題ごとに20で割ってパーセントに変換
            for (loopCounter = 0; loopCounter < 5; loopCounter++)
            {
               // A group total of 14 becomes 14 / 20 * 100 = 70, rounded to zero decimals.
               result[loopCounter] = MathService.Round(result[loopCounter] / 20 * 100, 0);
            }
            //[食習慣に得点]を追加
            result.Insert(0, MathService.Round(sumPoint / 100 * 100, 0));
         }

         // Without rType, the five raw group totals (0–20 each) are returned and no overall score
         // is added.
         return result;
      }

      #region IDisposableメンバ

      /// <summary>
      /// component is the only resource released by Dispose.
      /// </summary>
      private Component component = new Component();
      private bool disposed = false;
      //コンストラクタ
      public EatingHabitsDataManager() { }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Only an explicit Dispose passes true and disposes component, while the finalizer passes
      /// false; the disposed flag makes repeat calls do nothing.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!disposed)
         {
            if (disposing)
            {
               component.Dispose();
            }
            disposed = true;
         }
      }
      ~EatingHabitsDataManager()
      {
         Dispose(false);
      }
      #endregion
   }
}
