/*
 * Fills the control's lookup tables with constant numbers. ArrAgeFrom gets fourteen ascending age
 * lower bounds, and each NutritionLevel_ array gets a Value_Male and a Value_Female at the same
 * indices 0 through 13. InitializeTargetTable_Nutrition takes no input and no assignment depends
 * on another table's value, so the blocks are independent and could be reordered without changing
 * the result. Every assignment is unconditional, so calling the method again puts these constants
 * back over anything stored since. It has to run after all the arrays exist with enough slots and
 * before any code reads them, or readers see whatever the arrays held before.
 */
using System.Windows.Forms;

namespace NutritionControlsBalance.UserControls
{
    /// <summary>
    /// 영양 관리 균형 컨트롤
    /// </summary>
    public partial class NutritionControlBalance : UserControl
    {
        #region 메서드

        /// <summary>
        /// 섭취기준 테이블 초기화
        /// </summary>
        private void InitializeTargetTable_Nutrition()
        {
            // 연령 (하한)
            ArrAgeFrom[0] = 0f;
            // Row i of ArrAgeFrom holds the smallest age of band i, and the next entry is the only
            // place a band's end can come from, so the bounds must keep rising strictly from index
            // 0 to 13. With these numbers an age of 16 is at or above entries 0 through 9 and
            // below entry 10 (18), so its band is row 9, which starts at 15. The first three
            // bounds, 0, 0.5 and 0.75, split the first year into three bands of unequal width.
            ArrAgeFrom[1] = 0.5f;
            ArrAgeFrom[2] = 0.75f;
            ArrAgeFrom[3] = 1f;
            ArrAgeFrom[4] = 3f;
            ArrAgeFrom[5] = 6f;
            ArrAgeFrom[6] = 8f;
            ArrAgeFrom[7] = 10f;
            ArrAgeFrom[8] = 12f;
            ArrAgeFrom[9] = 15f;
            ArrAgeFrom[10] = 18f;
            ArrAgeFrom[11] = 30f;
            ArrAgeFrom[12] = 50f;
            // Index 13 (70) is the last bound and no entry closes its band, so any age of 70 or
            // more is at or above every entry and falls in row 13. Adding a band means a fifteenth
            // slot here and in every NutritionLevel_ array, plus a new row in each block below.
            ArrAgeFrom[13] = 70f;

            #region 비타민류

            // 비타민 A
            NutritionLevel_VitaminA[0].Value_Male = 300f;
            // Each row index here pairs with the ArrAgeFrom entry of the same index; row 0 gives
            // both sexes 300. The numbers do not rise steadily with age: the male column reads
            // 900, 850, 900, 850, 800 across rows 9 to 13. Code reading this table cannot assume
            // that a later row holds a larger value.
            NutritionLevel_VitaminA[0].Value_Female = 300f;
            NutritionLevel_VitaminA[1].Value_Male = 400f;
            NutritionLevel_VitaminA[1].Value_Female = 400f;
            NutritionLevel_VitaminA[2].Value_Male = 400f;
            NutritionLevel_VitaminA[2].Value_Female = 400f;
            NutritionLevel_VitaminA[3].Value_Male = 400f;
            // Row 3 is the first row where the columns differ, 400 for Value_Male against 350 for
            // Value_Female. From this row on, the female value is lower than or equal to the male
            // one in each row; row 9, for example, gives 900 against 650.
            NutritionLevel_VitaminA[3].Value_Female = 350f;
            NutritionLevel_VitaminA[4].Value_Male = 500f;
            NutritionLevel_VitaminA[4].Value_Female = 400f;
            NutritionLevel_VitaminA[5].Value_Male = 450f;
            NutritionLevel_VitaminA[5].Value_Female = 400f;
            NutritionLevel_VitaminA[6].Value_Male = 500f;
            NutritionLevel_VitaminA[6].Value_Female = 500f;
            NutritionLevel_VitaminA[7].Value_Male = 600f;
            NutritionLevel_VitaminA[7].Value_Female = 600f;
            NutritionLevel_VitaminA[8].Value_Male = 800f;
            NutritionLevel_VitaminA[8].Value_Female = 700f;
            NutritionLevel_VitaminA[9].Value_Male = 900f;
            NutritionLevel_VitaminA[9].Value_Female = 650f;
            NutritionLevel_VitaminA[10].Value_Male = 850f;
            NutritionLevel_VitaminA[10].Value_Female = 650f;
            NutritionLevel_VitaminA[11].Value_Male = 900f;
            NutritionLevel_VitaminA[11].Value_Female = 700f;
            NutritionLevel_VitaminA[12].Value_Male = 850f;
            NutritionLevel_VitaminA[12].Value_Female = 700f;
            NutritionLevel_VitaminA[13].Value_Male = 800f;
            // Row 13 is the last index written in each block. An array shorter than fourteen
            // elements would throw IndexOutOfRangeException at its first row-13 assignment, and
            // that would abort the method and leave every later block unset.
            NutritionLevel_VitaminA[13].Value_Female = 650f;

            // 비타민 D
            NutritionLevel_VitaminD[0].Value_Male = 5f;
            // Value_Male and Value_Female are equal in every row of this block, yet both are
            // written, so code that picks a column by sex gets the same number either way. The
            // value falls from 5 in rows 0 to 2 to 2 in row 3, the band starting at ArrAgeFrom[3]
            // = 1. It then climbs to 6 at row 9 and settles at 5.5 for rows 10 to 13.
            NutritionLevel_VitaminD[0].Value_Female = 5f;
            NutritionLevel_VitaminD[1].Value_Male = 5f;
            NutritionLevel_VitaminD[1].Value_Female = 5f;
            NutritionLevel_VitaminD[2].Value_Male = 5f;
            NutritionLevel_VitaminD[2].Value_Female = 5f;
            NutritionLevel_VitaminD[3].Value_Male = 2f;
            NutritionLevel_VitaminD[3].Value_Female = 2f;
            NutritionLevel_VitaminD[4].Value_Male = 2.5f;
            NutritionLevel_VitaminD[4].Value_Female = 2.5f;
            NutritionLevel_VitaminD[5].Value_Male = 3f;
            NutritionLevel_VitaminD[5].Value_Female = 3f;
            NutritionLevel_VitaminD[6].Value_Male = 3.5f;
            NutritionLevel_VitaminD[6].Value_Female = 3.5f;
            NutritionLevel_VitaminD[7].Value_Male = 4.5f;
            NutritionLevel_VitaminD[7].Value_Female = 4.5f;
            NutritionLevel_VitaminD[8].Value_Male = 5.5f;
            NutritionLevel_VitaminD[8].Value_Female = 5.5f;
            NutritionLevel_VitaminD[9].Value_Male = 6f;
            NutritionLevel_VitaminD[9].Value_Female = 6f;
            NutritionLevel_VitaminD[10].Value_Male = 5.5f;
            NutritionLevel_VitaminD[10].Value_Female = 5.5f;
            NutritionLevel_VitaminD[11].Value_Male = 5.5f;
            NutritionLevel_VitaminD[11].Value_Female = 5.5f;
            NutritionLevel_VitaminD[12].Value_Male = 5.5f;
            NutritionLevel_VitaminD[12].Value_Female = 5.5f;
            NutritionLevel_VitaminD[13].Value_Male = 5.5f;
            NutritionLevel_VitaminD[13].Value_Female = 5.5f;

            // 비타민 E
            NutritionLevel_VitaminE[0].Value_Male = 3f;
            // The columns agree in rows 0 to 7 and split from row 8 on, 7.5 against 6.
            // Value_Female then stays at 6 in every row from 8 to 13, while Value_Male drops from
            // 7.5 to 6.5 at row 10. Row 3 (3.5) sits below rows 1 and 2 (4), another dip at the
            // band that starts at age 1.
            NutritionLevel_VitaminE[0].Value_Female = 3f;
            NutritionLevel_VitaminE[1].Value_Male = 4f;
            NutritionLevel_VitaminE[1].Value_Female = 4f;
            NutritionLevel_VitaminE[2].Value_Male = 4f;
            NutritionLevel_VitaminE[2].Value_Female = 4f;
            NutritionLevel_VitaminE[3].Value_Male = 3.5f;
            NutritionLevel_VitaminE[3].Value_Female = 3.5f;
            NutritionLevel_VitaminE[4].Value_Male = 4.5f;
            NutritionLevel_VitaminE[4].Value_Female = 4.5f;
            NutritionLevel_VitaminE[5].Value_Male = 5f;
            NutritionLevel_VitaminE[5].Value_Female = 5f;
            NutritionLevel_VitaminE[6].Value_Male = 5.5f;
            NutritionLevel_VitaminE[6].Value_Female = 5.5f;
            NutritionLevel_VitaminE[7].Value_Male = 5.5f;
            NutritionLevel_VitaminE[7].Value_Female = 5.5f;
            NutritionLevel_VitaminE[8].Value_Male = 7.5f;
            NutritionLevel_VitaminE[8].Value_Female = 6f;
            NutritionLevel_VitaminE[9].Value_Male = 7.5f;
            NutritionLevel_VitaminE[9].Value_Female = 6f;
            NutritionLevel_VitaminE[10].Value_Male = 6.5f;
            NutritionLevel_VitaminE[10].Value_Female = 6f;
            NutritionLevel_VitaminE[11].Value_Male = 6.5f;
            NutritionLevel_VitaminE[11].Value_Female = 6f;
            NutritionLevel_VitaminE[12].Value_Male = 6.5f;
            NutritionLevel_VitaminE[12].Value_Female = 6f;
            NutritionLevel_VitaminE[13].Value_Male = 6.5f;
            NutritionLevel_VitaminE[13].Value_Female = 6f;

            // 비타민 K
            NutritionLevel_VitaminK[0].Value_Male = 4f;
            // The step from 7 in rows 1 and 2 to 60 in row 3 is more than eightfold, the largest
            // jump in this block. Both columns are equal in every row. The peak is row 9 at 160,
            // and rows 8 and 10 to 13 hold 150.
            NutritionLevel_VitaminK[0].Value_Female = 4f;
            NutritionLevel_VitaminK[1].Value_Male = 7f;
            NutritionLevel_VitaminK[1].Value_Female = 7f;
            NutritionLevel_VitaminK[2].Value_Male = 7f;
            NutritionLevel_VitaminK[2].Value_Female = 7f;
            NutritionLevel_VitaminK[3].Value_Male = 60f;
            NutritionLevel_VitaminK[3].Value_Female = 60f;
            NutritionLevel_VitaminK[4].Value_Male = 70f;
            NutritionLevel_VitaminK[4].Value_Female = 70f;
            NutritionLevel_VitaminK[5].Value_Male = 85f;
            NutritionLevel_VitaminK[5].Value_Female = 85f;
            NutritionLevel_VitaminK[6].Value_Male = 100f;
            NutritionLevel_VitaminK[6].Value_Female = 100f;
            NutritionLevel_VitaminK[7].Value_Male = 120f;
            NutritionLevel_VitaminK[7].Value_Female = 120f;
            NutritionLevel_VitaminK[8].Value_Male = 150f;
            NutritionLevel_VitaminK[8].Value_Female = 150f;
            NutritionLevel_VitaminK[9].Value_Male = 160f;
            NutritionLevel_VitaminK[9].Value_Female = 160f;
            NutritionLevel_VitaminK[10].Value_Male = 150f;
            NutritionLevel_VitaminK[10].Value_Female = 150f;
            NutritionLevel_VitaminK[11].Value_Male = 150f;
            NutritionLevel_VitaminK[11].Value_Female = 150f;
            NutritionLevel_VitaminK[12].Value_Male = 150f;
            NutritionLevel_VitaminK[12].Value_Female = 150f;
            NutritionLevel_VitaminK[13].Value_Male = 150f;
            NutritionLevel_VitaminK[13].Value_Female = 150f;

            // 비타민 B1
            NutritionLevel_VitaminB1[0].Value_Male = 0.1;
            // This block mixes unsuffixed literals such as 0.1, which are double, with float
            // literals such as 0.5f. A double literal has no implicit conversion to float or
            // decimal, so Value_Male and Value_Female cannot be of those types, and the float
            // literals are widened on assignment. Keep the f suffix only on whole numbers and
            // halves, which convert to double exactly. 0.5f becomes exactly 0.5, whereas 0.1f
            // converted to double is 0.100000001490116..., not 0.1.
            NutritionLevel_VitaminB1[0].Value_Female = 0.1;
            NutritionLevel_VitaminB1[1].Value_Male = 0.2;
            NutritionLevel_VitaminB1[1].Value_Female = 0.2;
            NutritionLevel_VitaminB1[2].Value_Male = 0.2;
            NutritionLevel_VitaminB1[2].Value_Female = 0.2;
            NutritionLevel_VitaminB1[3].Value_Male = 0.5f;
            NutritionLevel_VitaminB1[3].Value_Female = 0.5f;
            NutritionLevel_VitaminB1[4].Value_Male = 0.7;
            NutritionLevel_VitaminB1[4].Value_Female = 0.7;
            NutritionLevel_VitaminB1[5].Value_Male = 0.8;
            NutritionLevel_VitaminB1[5].Value_Female = 0.8;
            NutritionLevel_VitaminB1[6].Value_Male = 1f;
            // From row 6 the columns part, 1 for Value_Male and 0.9 for Value_Female. The female
            // value stays below the male one in each later row; row 12, for example, gives 1.3
            // against 1, and row 13 gives 1.2 against 0.9.
            NutritionLevel_VitaminB1[6].Value_Female = 0.9;
            NutritionLevel_VitaminB1[7].Value_Male = 1.2;
            NutritionLevel_VitaminB1[7].Value_Female = 1.1;
            NutritionLevel_VitaminB1[8].Value_Male = 1.4;
            NutritionLevel_VitaminB1[8].Value_Female = 1.3;
            NutritionLevel_VitaminB1[9].Value_Male = 1.5f;
            NutritionLevel_VitaminB1[9].Value_Female = 1.2;
            NutritionLevel_VitaminB1[10].Value_Male = 1.4;
            NutritionLevel_VitaminB1[10].Value_Female = 1.1;
            NutritionLevel_VitaminB1[11].Value_Male = 1.4;
            NutritionLevel_VitaminB1[11].Value_Female = 1.1;
            NutritionLevel_VitaminB1[12].Value_Male = 1.3;
            NutritionLevel_VitaminB1[12].Value_Female = 1f;
            NutritionLevel_VitaminB1[13].Value_Male = 1.2;
            NutritionLevel_VitaminB1[13].Value_Female = 0.9;

            // 비타민 B2
            NutritionLevel_VitaminB2[0].Value_Male = 0.3;
            // The columns first differ at row 3, 0.6 against 0.5f, then agree again at rows 4 and
            // 5 (0.8, 0.9) before splitting for good from row 6. The peak is row 9 with 1.7 and
            // 1.4, and rows 10 and 11 repeat 1.6 and 1.2.
            NutritionLevel_VitaminB2[0].Value_Female = 0.3;
            NutritionLevel_VitaminB2[1].Value_Male = 0.4;
            NutritionLevel_VitaminB2[1].Value_Female = 0.4;
            NutritionLevel_VitaminB2[2].Value_Male = 0.4;
            NutritionLevel_VitaminB2[2].Value_Female = 0.4;
            NutritionLevel_VitaminB2[3].Value_Male = 0.6;
            NutritionLevel_VitaminB2[3].Value_Female = 0.5f;
            NutritionLevel_VitaminB2[4].Value_Male = 0.8;
            NutritionLevel_VitaminB2[4].Value_Female = 0.8;
            NutritionLevel_VitaminB2[5].Value_Male = 0.9;
            NutritionLevel_VitaminB2[5].Value_Female = 0.9;
            NutritionLevel_VitaminB2[6].Value_Male = 1.1;
            NutritionLevel_VitaminB2[6].Value_Female = 1f;
            NutritionLevel_VitaminB2[7].Value_Male = 1.4;
            NutritionLevel_VitaminB2[7].Value_Female = 1.3;
            NutritionLevel_VitaminB2[8].Value_Male = 1.6;
            NutritionLevel_VitaminB2[8].Value_Female = 1.4;
            NutritionLevel_VitaminB2[9].Value_Male = 1.7;
            NutritionLevel_VitaminB2[9].Value_Female = 1.4;
            NutritionLevel_VitaminB2[10].Value_Male = 1.6;
            NutritionLevel_VitaminB2[10].Value_Female = 1.2;
            NutritionLevel_VitaminB2[11].Value_Male = 1.6;
            NutritionLevel_VitaminB2[11].Value_Female = 1.2;
            NutritionLevel_VitaminB2[12].Value_Male = 1.5f;
            NutritionLevel_VitaminB2[12].Value_Female = 1.1;
            NutritionLevel_VitaminB2[13].Value_Male = 1.3;
            NutritionLevel_VitaminB2[13].Value_Female = 1.1;

            // 나이아신
            NutritionLevel_Niacin[0].Value_Male = 2f;
            // All values here are whole numbers with the f suffix, so they convert without loss.
            // The split starts at row 5 with 9 against 8. Value_Female dips from 12 to 11 at row
            // 10 and returns to 12 at row 11, so even one column among the adult rows is not
            // monotonic.
            NutritionLevel_Niacin[0].Value_Female = 2f;
            NutritionLevel_Niacin[1].Value_Male = 3f;
            NutritionLevel_Niacin[1].Value_Female = 3f;
            NutritionLevel_Niacin[2].Value_Male = 3f;
            NutritionLevel_Niacin[2].Value_Female = 3f;
            NutritionLevel_Niacin[3].Value_Male = 5f;
            NutritionLevel_Niacin[3].Value_Female = 5f;
            NutritionLevel_Niacin[4].Value_Male = 7f;
            NutritionLevel_Niacin[4].Value_Female = 7f;
            NutritionLevel_Niacin[5].Value_Male = 9f;
            NutritionLevel_Niacin[5].Value_Female = 8f;
            NutritionLevel_Niacin[6].Value_Male = 11f;
            NutritionLevel_Niacin[6].Value_Female = 10f;
            NutritionLevel_Niacin[7].Value_Male = 13f;
            NutritionLevel_Niacin[7].Value_Female = 12f;
            NutritionLevel_Niacin[8].Value_Male = 15f;
            NutritionLevel_Niacin[8].Value_Female = 14f;
            NutritionLevel_Niacin[9].Value_Male = 16f;
            NutritionLevel_Niacin[9].Value_Female = 13f;
            NutritionLevel_Niacin[10].Value_Male = 15f;
            NutritionLevel_Niacin[10].Value_Female = 11f;
            NutritionLevel_Niacin[11].Value_Male = 15f;
            NutritionLevel_Niacin[11].Value_Female = 12f;
            NutritionLevel_Niacin[12].Value_Male = 14f;
            NutritionLevel_Niacin[12].Value_Female = 11f;
            NutritionLevel_Niacin[13].Value_Male = 13f;
            NutritionLevel_Niacin[13].Value_Female = 10f;

            // 비타민 B6
            NutritionLevel_VitaminB6[0].Value_Male = 0.2;
            // The sex split begins at row 5 (0.8 against 0.7), but rows 6 and 7 are equal again at
            // 0.9 and 1.2. Rows 10 to 13 are identical, 1.4 and 1.2, so the last four age bands
            // get the same pair.
            NutritionLevel_VitaminB6[0].Value_Female = 0.2;
            NutritionLevel_VitaminB6[1].Value_Male = 0.3;
            NutritionLevel_VitaminB6[1].Value_Female = 0.3;
            NutritionLevel_VitaminB6[2].Value_Male = 0.3;
            NutritionLevel_VitaminB6[2].Value_Female = 0.3;
            NutritionLevel_VitaminB6[3].Value_Male = 0.5f;
            NutritionLevel_VitaminB6[3].Value_Female = 0.5f;
            NutritionLevel_VitaminB6[4].Value_Male = 0.6;
            NutritionLevel_VitaminB6[4].Value_Female = 0.6;
            NutritionLevel_VitaminB6[5].Value_Male = 0.8;
            NutritionLevel_VitaminB6[5].Value_Female = 0.7;
            NutritionLevel_VitaminB6[6].Value_Male = 0.9;
            NutritionLevel_VitaminB6[6].Value_Female = 0.9;
            NutritionLevel_VitaminB6[7].Value_Male = 1.2;
            NutritionLevel_VitaminB6[7].Value_Female = 1.2;
            NutritionLevel_VitaminB6[8].Value_Male = 1.4;
            NutritionLevel_VitaminB6[8].Value_Female = 1.3;
            NutritionLevel_VitaminB6[9].Value_Male = 1.5f;
            NutritionLevel_VitaminB6[9].Value_Female = 1.3;
            NutritionLevel_VitaminB6[10].Value_Male = 1.4;
            NutritionLevel_VitaminB6[10].Value_Female = 1.2;
            NutritionLevel_VitaminB6[11].Value_Male = 1.4;
            NutritionLevel_VitaminB6[11].Value_Female = 1.2;
            NutritionLevel_VitaminB6[12].Value_Male = 1.4;
            NutritionLevel_VitaminB6[12].Value_Female = 1.2;
            NutritionLevel_VitaminB6[13].Value_Male = 1.4;
            NutritionLevel_VitaminB6[13].Value_Female = 1.2;

            // 엽산
            NutritionLevel_FolicAcid[0].Value_Male = 40f;
            // Both columns hold the same number in every row. Rows 1 and 2 both hold 60, so the
            // bands starting at 0.5 and 0.75 share a value. The values rise from 40 to 250 at row
            // 9, then drop to 240, which repeats for rows 10 to 13.
            NutritionLevel_FolicAcid[0].Value_Female = 40f;
            NutritionLevel_FolicAcid[1].Value_Male = 60f;
            NutritionLevel_FolicAcid[1].Value_Female = 60f;
            NutritionLevel_FolicAcid[2].Value_Male = 60f;
            NutritionLevel_FolicAcid[2].Value_Female = 60f;
            NutritionLevel_FolicAcid[3].Value_Male = 90f;
            NutritionLevel_FolicAcid[3].Value_Female = 90f;
            NutritionLevel_FolicAcid[4].Value_Male = 100f;
            NutritionLevel_FolicAcid[4].Value_Female = 100f;
            NutritionLevel_FolicAcid[5].Value_Male = 130f;
            NutritionLevel_FolicAcid[5].Value_Female = 130f;
            NutritionLevel_FolicAcid[6].Value_Male = 150f;
            NutritionLevel_FolicAcid[6].Value_Female = 150f;
            NutritionLevel_FolicAcid[7].Value_Male = 180f;
            NutritionLevel_FolicAcid[7].Value_Female = 180f;
            NutritionLevel_FolicAcid[8].Value_Male = 230f;
            NutritionLevel_FolicAcid[8].Value_Female = 230f;
            NutritionLevel_FolicAcid[9].Value_Male = 250f;
            NutritionLevel_FolicAcid[9].Value_Female = 250f;
            NutritionLevel_FolicAcid[10].Value_Male = 240f;
            NutritionLevel_FolicAcid[10].Value_Female = 240f;
            NutritionLevel_FolicAcid[11].Value_Male = 240f;
            NutritionLevel_FolicAcid[11].Value_Female = 240f;
            NutritionLevel_FolicAcid[12].Value_Male = 240f;
            NutritionLevel_FolicAcid[12].Value_Female = 240f;
            NutritionLevel_FolicAcid[13].Value_Male = 240f;
            NutritionLevel_FolicAcid[13].Value_Female = 240f;

            // 비타민 B12
            NutritionLevel_VitaminB12[0].Value_Male = 0.4;
            // The columns are equal in each row. Tenths such as 0.4, 0.9 and 2.3 are double
            // literals, and only the halves 0.5f, 1.5f and 2.5f and the whole number 1f carry the
            // suffix, in keeping with the exact-conversion rule noted at the vitamin B1 block. Row
            // 9 (2.5) is the maximum, and rows 10 to 13 settle at 2.4.
            NutritionLevel_VitaminB12[0].Value_Female = 0.4;
            NutritionLevel_VitaminB12[1].Value_Male = 0.5f;
            NutritionLevel_VitaminB12[1].Value_Female = 0.5f;
            NutritionLevel_VitaminB12[2].Value_Male = 0.5f;
            NutritionLevel_VitaminB12[2].Value_Female = 0.5f;
            NutritionLevel_VitaminB12[3].Value_Male = 0.9;
            NutritionLevel_VitaminB12[3].Value_Female = 0.9;
            NutritionLevel_VitaminB12[4].Value_Male = 1f;
            NutritionLevel_VitaminB12[4].Value_Female = 1f;
            NutritionLevel_VitaminB12[5].Value_Male = 1.3;
            NutritionLevel_VitaminB12[5].Value_Female = 1.3;
            NutritionLevel_VitaminB12[6].Value_Male = 1.5f;
            NutritionLevel_VitaminB12[6].Value_Female = 1.5f;
            NutritionLevel_VitaminB12[7].Value_Male = 1.8;
            NutritionLevel_VitaminB12[7].Value_Female = 1.8;
            NutritionLevel_VitaminB12[8].Value_Male = 2.3;
            NutritionLevel_VitaminB12[8].Value_Female = 2.3;
            NutritionLevel_VitaminB12[9].Value_Male = 2.5f;
            NutritionLevel_VitaminB12[9].Value_Female = 2.5f;
            NutritionLevel_VitaminB12[10].Value_Male = 2.4;
            NutritionLevel_VitaminB12[10].Value_Female = 2.4;
            NutritionLevel_VitaminB12[11].Value_Male = 2.4;
            NutritionLevel_VitaminB12[11].Value_Female = 2.4;
            NutritionLevel_VitaminB12[12].Value_Male = 2.4;
            NutritionLevel_VitaminB12[12].Value_Female = 2.4;
            NutritionLevel_VitaminB12[13].Value_Male = 2.4;
            NutritionLevel_VitaminB12[13].Value_Female = 2.4;

            // 비오틴
            NutritionLevel_Biotin[0].Value_Male = 4f;
            // The columns are equal throughout. The value steps 4, 10, 10, 20, 20, 25, 30, 35 and
            // then stays at 50 for rows 8 to 13. Those six rows share one number, so this table
            // does not tell apart the bands from age 12 up.
            NutritionLevel_Biotin[0].Value_Female = 4f;
            NutritionLevel_Biotin[1].Value_Male = 10f;
            NutritionLevel_Biotin[1].Value_Female = 10f;
            NutritionLevel_Biotin[2].Value_Male = 10f;
            NutritionLevel_Biotin[2].Value_Female = 10f;
            NutritionLevel_Biotin[3].Value_Male = 20f;
            NutritionLevel_Biotin[3].Value_Female = 20f;
            NutritionLevel_Biotin[4].Value_Male = 20f;
            NutritionLevel_Biotin[4].Value_Female = 20f;
            NutritionLevel_Biotin[5].Value_Male = 25f;
            NutritionLevel_Biotin[5].Value_Female = 25f;
            NutritionLevel_Biotin[6].Value_Male = 30f;
            NutritionLevel_Biotin[6].Value_Female = 30f;
            NutritionLevel_Biotin[7].Value_Male = 35f;
            NutritionLevel_Biotin[7].Value_Female = 35f;
            NutritionLevel_Biotin[8].Value_Male = 50f;
            NutritionLevel_Biotin[8].Value_Female = 50f;
            NutritionLevel_Biotin[9].Value_Male = 50f;
            NutritionLevel_Biotin[9].Value_Female = 50f;
            NutritionLevel_Biotin[10].Value_Male = 50f;
            NutritionLevel_Biotin[10].Value_Female = 50f;
            NutritionLevel_Biotin[11].Value_Male = 50f;
            NutritionLevel_Biotin[11].Value_Female = 50f;
            NutritionLevel_Biotin[12].Value_Male = 50f;
            NutritionLevel_Biotin[12].Value_Female = 50f;
            NutritionLevel_Biotin[13].Value_Male = 50f;
            NutritionLevel_Biotin[13].Value_Female = 50f;

            // 크로뮴
            NutritionLevel_Chromium[0].Value_Male = 0.8;
            // Rows 3 through 9 hold 0 in both columns, between the nonzero rows 0 to 2 (0.8, 1, 1)
            // and rows 10 to 13 (10). A zero here is an ordinary stored number, not an absence
            // marker, so any reader of this table receives 0 for the bands from age 1 up to but
            // not including 18.
            NutritionLevel_Chromium[0].Value_Female = 0.8;
            NutritionLevel_Chromium[1].Value_Male = 1f;
            NutritionLevel_Chromium[1].Value_Female = 1f;
            NutritionLevel_Chromium[2].Value_Male = 1f;
            NutritionLevel_Chromium[2].Value_Female = 1f;
            NutritionLevel_Chromium[3].Value_Male = 0f;
            NutritionLevel_Chromium[3].Value_Female = 0f;
            NutritionLevel_Chromium[4].Value_Male = 0f;
            NutritionLevel_Chromium[4].Value_Female = 0f;
            NutritionLevel_Chromium[5].Value_Male = 0f;
            NutritionLevel_Chromium[5].Value_Female = 0f;
            NutritionLevel_Chromium[6].Value_Male = 0f;
            NutritionLevel_Chromium[6].Value_Female = 0f;
            NutritionLevel_Chromium[7].Value_Male = 0f;
            NutritionLevel_Chromium[7].Value_Female = 0f;
            NutritionLevel_Chromium[8].Value_Male = 0f;
            NutritionLevel_Chromium[8].Value_Female = 0f;
            NutritionLevel_Chromium[9].Value_Male = 0f;
            NutritionLevel_Chromium[9].Value_Female = 0f;
            NutritionLevel_Chromium[10].Value_Male = 10f;
            NutritionLevel_Chromium[10].Value_Female = 10f;
            NutritionLevel_Chromium[11].Value_Male = 10f;
            NutritionLevel_Chromium[11].Value_Female = 10f;
            NutritionLevel_Chromium[12].Value_Male = 10f;
            NutritionLevel_Chromium[12].Value_Female = 10f;
            NutritionLevel_Chromium[13].Value_Male = 10f;
            NutritionLevel_Chromium[13].Value_Female = 10f;

            // 몰리브덴
            NutritionLevel_Molybdenum[0].Value_Male = 2f;
            // This block has the same zero pattern as the NutritionLevel_Chromium block, with rows
            // 3 to 9 at 0 in both columns. Rows 10 to 13 are nonzero and differ by sex except in
            // row 12, where both are 25. Row 11 carries the largest values, 30 and 25.
            NutritionLevel_Molybdenum[0].Value_Female = 2f;
            NutritionLevel_Molybdenum[1].Value_Male = 10f;
            NutritionLevel_Molybdenum[1].Value_Female = 10f;
            NutritionLevel_Molybdenum[2].Value_Male = 10f;
            NutritionLevel_Molybdenum[2].Value_Female = 10f;
            NutritionLevel_Molybdenum[3].Value_Male = 0f;
            NutritionLevel_Molybdenum[3].Value_Female = 0f;
            NutritionLevel_Molybdenum[4].Value_Male = 0f;
            NutritionLevel_Molybdenum[4].Value_Female = 0f;
            NutritionLevel_Molybdenum[5].Value_Male = 0f;
            NutritionLevel_Molybdenum[5].Value_Female = 0f;
            NutritionLevel_Molybdenum[6].Value_Male = 0f;
            NutritionLevel_Molybdenum[6].Value_Female = 0f;
            NutritionLevel_Molybdenum[7].Value_Male = 0f;
            NutritionLevel_Molybdenum[7].Value_Female = 0f;
            NutritionLevel_Molybdenum[8].Value_Male = 0f;
            NutritionLevel_Molybdenum[8].Value_Female = 0f;
            NutritionLevel_Molybdenum[9].Value_Male = 0f;
            NutritionLevel_Molybdenum[9].Value_Female = 0f;
            NutritionLevel_Molybdenum[10].Value_Male = 25f;
            NutritionLevel_Molybdenum[10].Value_Female = 20f;
            NutritionLevel_Molybdenum[11].Value_Male = 30f;
            NutritionLevel_Molybdenum[11].Value_Female = 25f;
            NutritionLevel_Molybdenum[12].Value_Male = 25f;
            NutritionLevel_Molybdenum[12].Value_Female = 25f;
            NutritionLevel_Molybdenum[13].Value_Male = 25f;
            NutritionLevel_Molybdenum[13].Value_Female = 20f;

            // 판토텐산
            NutritionLevel_PantothenicAcid[0].Value_Male = 4f;
            // Row 0 holds 4, more than the 3 in rows 1 to 3, so the youngest band does not hold
            // the smallest value. Value_Female falls to 4 at rows 10 and 11 and rises back to 5 at
            // rows 12 and 13, ending equal to Value_Male.
            NutritionLevel_PantothenicAcid[0].Value_Female = 4f;
            NutritionLevel_PantothenicAcid[1].Value_Male = 3f;
            NutritionLevel_PantothenicAcid[1].Value_Female = 3f;
            NutritionLevel_PantothenicAcid[2].Value_Male = 3f;
            NutritionLevel_PantothenicAcid[2].Value_Female = 3f;
            NutritionLevel_PantothenicAcid[3].Value_Male = 3f;
            NutritionLevel_PantothenicAcid[3].Value_Female = 3f;
            NutritionLevel_PantothenicAcid[4].Value_Male = 4f;
            NutritionLevel_PantothenicAcid[4].Value_Female = 4f;
            NutritionLevel_PantothenicAcid[5].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[5].Value_Female = 5f;
            NutritionLevel_PantothenicAcid[6].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[6].Value_Female = 5f;
            NutritionLevel_PantothenicAcid[7].Value_Male = 6f;
            NutritionLevel_PantothenicAcid[7].Value_Female = 6f;
            NutritionLevel_PantothenicAcid[8].Value_Male = 7f;
            NutritionLevel_PantothenicAcid[8].Value_Female = 6f;
            NutritionLevel_PantothenicAcid[9].Value_Male = 7f;
            NutritionLevel_PantothenicAcid[9].Value_Female = 5f;
            NutritionLevel_PantothenicAcid[10].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[10].Value_Female = 4f;
            NutritionLevel_PantothenicAcid[11].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[11].Value_Female = 4f;
            NutritionLevel_PantothenicAcid[12].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[12].Value_Female = 5f;
            NutritionLevel_PantothenicAcid[13].Value_Male = 5f;
            NutritionLevel_PantothenicAcid[13].Value_Female = 5f;

            // 비타민 C
            NutritionLevel_VitaminC[0].Value_Male = 40f;
            // The columns are equal in each row. Row 3 (35) sits below rows 0 to 2 (40), and row 4
            // returns to 40. Rows 9 to 13 all hold 100, so every band from age 15 up shares one
            // value.
            NutritionLevel_VitaminC[0].Value_Female = 40f;
            NutritionLevel_VitaminC[1].Value_Male = 40f;
            NutritionLevel_VitaminC[1].Value_Female = 40f;
            NutritionLevel_VitaminC[2].Value_Male = 40f;
            NutritionLevel_VitaminC[2].Value_Female = 40f;
            NutritionLevel_VitaminC[3].Value_Male = 35f;
            NutritionLevel_VitaminC[3].Value_Female = 35f;
            NutritionLevel_VitaminC[4].Value_Male = 40f;
            NutritionLevel_VitaminC[4].Value_Female = 40f;
            NutritionLevel_VitaminC[5].Value_Male = 55f;
            NutritionLevel_VitaminC[5].Value_Female = 55f;
            NutritionLevel_VitaminC[6].Value_Male = 60f;
            NutritionLevel_VitaminC[6].Value_Female = 60f;
            NutritionLevel_VitaminC[7].Value_Male = 75f;
            NutritionLevel_VitaminC[7].Value_Female = 75f;
            NutritionLevel_VitaminC[8].Value_Male = 95f;
            NutritionLevel_VitaminC[8].Value_Female = 95f;
            NutritionLevel_VitaminC[9].Value_Male = 100f;
            NutritionLevel_VitaminC[9].Value_Female = 100f;
            NutritionLevel_VitaminC[10].Value_Male = 100f;
            NutritionLevel_VitaminC[10].Value_Female = 100f;
            NutritionLevel_VitaminC[11].Value_Male = 100f;
            NutritionLevel_VitaminC[11].Value_Female = 100f;
            NutritionLevel_VitaminC[12].Value_Male = 100f;
            NutritionLevel_VitaminC[12].Value_Female = 100f;
            NutritionLevel_VitaminC[13].Value_Male = 100f;
            NutritionLevel_VitaminC[13].Value_Female = 100f;

            #endregion

            #region 무기질류

            // 칼슘
            NutritionLevel_Calcium[0].Value_Male = 200f;
            // Value_Female is higher than Value_Male in rows 6 and 7 (750 against 650 and 700). It
            // is lower in rows 3 to 5, 8 to 10, 12 and 13, and equal in row 11 at 650, so code
            // comparing the columns cannot take either one as the larger. Row 8 gives the block's
            // maximum, 1000 for Value_Male.
            NutritionLevel_Calcium[0].Value_Female = 200f;
            NutritionLevel_Calcium[1].Value_Male = 250f;
            NutritionLevel_Calcium[1].Value_Female = 250f;
            NutritionLevel_Calcium[2].Value_Male = 250f;
            NutritionLevel_Calcium[2].Value_Female = 250f;
            NutritionLevel_Calcium[3].Value_Male = 450f;
            NutritionLevel_Calcium[3].Value_Female = 400f;
            NutritionLevel_Calcium[4].Value_Male = 600f;
            NutritionLevel_Calcium[4].Value_Female = 550f;
            NutritionLevel_Calcium[5].Value_Male = 600f;
            NutritionLevel_Calcium[5].Value_Female = 550f;
            NutritionLevel_Calcium[6].Value_Male = 650f;
            NutritionLevel_Calcium[6].Value_Female = 750f;
            NutritionLevel_Calcium[7].Value_Male = 700f;
            NutritionLevel_Calcium[7].Value_Female = 750f;
            NutritionLevel_Calcium[8].Value_Male = 1000f;
            NutritionLevel_Calcium[8].Value_Female = 800f;
            NutritionLevel_Calcium[9].Value_Male = 800f;
            NutritionLevel_Calcium[9].Value_Female = 650f;
            NutritionLevel_Calcium[10].Value_Male = 800f;
            NutritionLevel_Calcium[10].Value_Female = 650f;
            NutritionLevel_Calcium[11].Value_Male = 650f;
            NutritionLevel_Calcium[11].Value_Female = 650f;
            NutritionLevel_Calcium[12].Value_Male = 700f;
            NutritionLevel_Calcium[12].Value_Female = 650f;
            NutritionLevel_Calcium[13].Value_Male = 700f;
            NutritionLevel_Calcium[13].Value_Female = 650f;

            // 철분
            NutritionLevel_Iron[0].Value_Male = 0.5f;
            // Row 0 is 0.5, and row 1 jumps to 5 for Value_Male and 4.5 for Value_Female, a
            // tenfold step between the bands starting at 0 and at 0.5. At row 6 Value_Female (8.5)
            // exceeds Value_Male (8), and at row 7 both are 10.
            NutritionLevel_Iron[0].Value_Female = 0.5f;
            // The integer literal 5 converts implicitly to the field's type and stores the same
            // value as the 5f in row 2. For whole numbers the choice of literal form makes no
            // difference to what is stored.
            NutritionLevel_Iron[1].Value_Male = 5;
            NutritionLevel_Iron[1].Value_Female = 4.5f;
            NutritionLevel_Iron[2].Value_Male = 5f;
            NutritionLevel_Iron[2].Value_Female = 4.5f;
            NutritionLevel_Iron[3].Value_Male = 4.5f;
            NutritionLevel_Iron[3].Value_Female = 4.5f;
            NutritionLevel_Iron[4].Value_Male = 5.5f;
            NutritionLevel_Iron[4].Value_Female = 5f;
            NutritionLevel_Iron[5].Value_Male = 6.5f;
            NutritionLevel_Iron[5].Value_Female = 6.5f;
            NutritionLevel_Iron[6].Value_Male = 8f;
            NutritionLevel_Iron[6].Value_Female = 8.5f;
            NutritionLevel_Iron[7].Value_Male = 10f;
            NutritionLevel_Iron[7].Value_Female = 10f;
            NutritionLevel_Iron[8].Value_Male = 11.5f;
            NutritionLevel_Iron[8].Value_Female = 10f;
            NutritionLevel_Iron[9].Value_Male = 9.5f;
            NutritionLevel_Iron[9].Value_Female = 7f;
            NutritionLevel_Iron[10].Value_Male = 7f;
            NutritionLevel_Iron[10].Value_Female = 6f;
            NutritionLevel_Iron[11].Value_Male = 7.5f;
            NutritionLevel_Iron[11].Value_Female = 6.5f;
            NutritionLevel_Iron[12].Value_Male = 7.5f;
            NutritionLevel_Iron[12].Value_Female = 6.5f;
            NutritionLevel_Iron[13].Value_Male = 7f;
            NutritionLevel_Iron[13].Value_Female = 6f;

            // 인
            NutritionLevel_Phosphorus[0].Value_Male = 120f;
            // The columns agree in rows 0 to 3 and again in row 5 (900), but differ in row 4 (800
            // against 600), so a split in one row does not carry into the next. Rows 8 and 9 share
            // the male peak of 1200, and rows 10 to 13 repeat 1000 and 800.
            NutritionLevel_Phosphorus[0].Value_Female = 120f;
            NutritionLevel_Phosphorus[1].Value_Male = 260f;
            NutritionLevel_Phosphorus[1].Value_Female = 260f;
            NutritionLevel_Phosphorus[2].Value_Male = 260f;
            NutritionLevel_Phosphorus[2].Value_Female = 260f;
            NutritionLevel_Phosphorus[3].Value_Male = 500f;
            NutritionLevel_Phosphorus[3].Value_Female = 500f;
            NutritionLevel_Phosphorus[4].Value_Male = 800f;
            NutritionLevel_Phosphorus[4].Value_Female = 600f;
            NutritionLevel_Phosphorus[5].Value_Male = 900f;
            NutritionLevel_Phosphorus[5].Value_Female = 900f;
            NutritionLevel_Phosphorus[6].Value_Male = 1000f;
            NutritionLevel_Phosphorus[6].Value_Female = 900f;
            NutritionLevel_Phosphorus[7].Value_Male = 1100f;
            NutritionLevel_Phosphorus[7].Value_Female = 1000f;
            NutritionLevel_Phosphorus[8].Value_Male = 1200f;
            NutritionLevel_Phosphorus[8].Value_Female = 1100f;
            NutritionLevel_Phosphorus[9].Value_Male = 1200f;
            NutritionLevel_Phosphorus[9].Value_Female = 900f;
            NutritionLevel_Phosphorus[10].Value_Male = 1000f;
            NutritionLevel_Phosphorus[10].Value_Female = 800f;
            NutritionLevel_Phosphorus[11].Value_Male = 1000f;
            NutritionLevel_Phosphorus[11].Value_Female = 800f;
            NutritionLevel_Phosphorus[12].Value_Male = 1000f;
            NutritionLevel_Phosphorus[12].Value_Female = 800f;
            NutritionLevel_Phosphorus[13].Value_Male = 1000f;
            NutritionLevel_Phosphorus[13].Value_Female = 800f;

            // 마그네슘
            NutritionLevel_Magnesium[0].Value_Male = 20f;
            // Row 7 gives Value_Female (220) above Value_Male (210), the only row in this block
            // where the female value is the larger. The male column peaks at 370 in row 11, after
            // 340 in row 10, so it is not monotonic among the adult rows either.
            NutritionLevel_Magnesium[0].Value_Female = 20f;
            NutritionLevel_Magnesium[1].Value_Male = 60f;
            NutritionLevel_Magnesium[1].Value_Female = 60f;
            NutritionLevel_Magnesium[2].Value_Male = 60f;
            NutritionLevel_Magnesium[2].Value_Female = 60f;
            NutritionLevel_Magnesium[3].Value_Male = 70f;
            NutritionLevel_Magnesium[3].Value_Female = 70f;
            NutritionLevel_Magnesium[4].Value_Male = 100f;
            NutritionLevel_Magnesium[4].Value_Female = 100f;
            NutritionLevel_Magnesium[5].Value_Male = 130f;
            NutritionLevel_Magnesium[5].Value_Female = 130f;
            NutritionLevel_Magnesium[6].Value_Male = 170f;
            NutritionLevel_Magnesium[6].Value_Female = 160f;
            NutritionLevel_Magnesium[7].Value_Male = 210f;
            NutritionLevel_Magnesium[7].Value_Female = 220f;
            NutritionLevel_Magnesium[8].Value_Male = 290f;
            NutritionLevel_Magnesium[8].Value_Female = 290f;
            NutritionLevel_Magnesium[9].Value_Male = 360f;
            NutritionLevel_Magnesium[9].Value_Female = 310f;
            NutritionLevel_Magnesium[10].Value_Male = 340f;
            NutritionLevel_Magnesium[10].Value_Female = 270f;
            NutritionLevel_Magnesium[11].Value_Male = 370f;
            NutritionLevel_Magnesium[11].Value_Female = 290f;
            NutritionLevel_Magnesium[12].Value_Male = 350f;
            NutritionLevel_Magnesium[12].Value_Female = 290f;
            NutritionLevel_Magnesium[13].Value_Male = 320f;
            NutritionLevel_Magnesium[13].Value_Female = 270f;

            // 칼륨
            NutritionLevel_Potassium[0].Value_Male = 400f;
            // The split begins at row 3 (900 against 800), and the female value stays below the
            // male one in each later row. Row 9 holds the maximum, 2800 and 2100, and rows 10 to
            // 13 repeat 2500 and 2000.
            NutritionLevel_Potassium[0].Value_Female = 400f;
            NutritionLevel_Potassium[1].Value_Male = 700f;
            NutritionLevel_Potassium[1].Value_Female = 700f;
            NutritionLevel_Potassium[2].Value_Male = 700f;
            NutritionLevel_Potassium[2].Value_Female = 700f;
            NutritionLevel_Potassium[3].Value_Male = 900f;
            NutritionLevel_Potassium[3].Value_Female = 800f;
            NutritionLevel_Potassium[4].Value_Male = 1100f;
            NutritionLevel_Potassium[4].Value_Female = 1000f;
            NutritionLevel_Potassium[5].Value_Male = 1300f;
            NutritionLevel_Potassium[5].Value_Female = 1200f;
            NutritionLevel_Potassium[6].Value_Male = 1600f;
            NutritionLevel_Potassium[6].Value_Female = 1500f;
            NutritionLevel_Potassium[7].Value_Male = 1900f;
            NutritionLevel_Potassium[7].Value_Female = 1800f;
            NutritionLevel_Potassium[8].Value_Male = 2400f;
            NutritionLevel_Potassium[8].Value_Female = 2200f;
            NutritionLevel_Potassium[9].Value_Male = 2800f;
            NutritionLevel_Potassium[9].Value_Female = 2100f;
            NutritionLevel_Potassium[10].Value_Male = 2500f;
            NutritionLevel_Potassium[10].Value_Female = 2000f;
            NutritionLevel_Potassium[11].Value_Male = 2500f;
            NutritionLevel_Potassium[11].Value_Female = 2000f;
            NutritionLevel_Potassium[12].Value_Male = 2500f;
            NutritionLevel_Potassium[12].Value_Female = 2000f;
            NutritionLevel_Potassium[13].Value_Male = 2500f;
            NutritionLevel_Potassium[13].Value_Female = 2000f;

            // 구리
            NutritionLevel_Copper[0].Value_Male = 0.3;
            // Rows 0 to 3 all hold 0.3 in both columns. Most entries are tenths written as double
            // literals; only 0.5f and 1f carry the suffix, so every stored value matches its
            // literal exactly as a double.
            NutritionLevel_Copper[0].Value_Female = 0.3;
            NutritionLevel_Copper[1].Value_Male = 0.3;
            NutritionLevel_Copper[1].Value_Female = 0.3;
            NutritionLevel_Copper[2].Value_Male = 0.3;
            NutritionLevel_Copper[2].Value_Female = 0.3;
            NutritionLevel_Copper[3].Value_Male = 0.3;
            NutritionLevel_Copper[3].Value_Female = 0.3;
            NutritionLevel_Copper[4].Value_Male = 0.4;
            NutritionLevel_Copper[4].Value_Female = 0.4;
            NutritionLevel_Copper[5].Value_Male = 0.5f;
            NutritionLevel_Copper[5].Value_Female = 0.5f;
            NutritionLevel_Copper[6].Value_Male = 0.6;
            NutritionLevel_Copper[6].Value_Female = 0.5f;
            NutritionLevel_Copper[7].Value_Male = 0.7;
            NutritionLevel_Copper[7].Value_Female = 0.7;
            NutritionLevel_Copper[8].Value_Male = 0.8;
            NutritionLevel_Copper[8].Value_Female = 0.8;
            NutritionLevel_Copper[9].Value_Male = 1f;
            NutritionLevel_Copper[9].Value_Female = 0.8;
            NutritionLevel_Copper[10].Value_Male = 0.9;
            NutritionLevel_Copper[10].Value_Female = 0.8;
            NutritionLevel_Copper[11].Value_Male = 1f;
            NutritionLevel_Copper[11].Value_Female = 0.8;
            NutritionLevel_Copper[12].Value_Male = 0.9;
            NutritionLevel_Copper[12].Value_Female = 0.8;
            NutritionLevel_Copper[13].Value_Male = 0.9;
            // Value_Female drops to 0.7 only here in row 13, after holding 0.8 through rows 8 to
            // 12. Value_Male alternates 1, 0.9, 1, 0.9, 0.9 over rows 9 to 13.
            NutritionLevel_Copper[13].Value_Female = 0.7;

            // 요오드
            NutritionLevel_Iodine[0].Value_Male = 100f;
            // The columns are equal throughout. Rows 1 and 2 hold 130, but row 3 drops to 50, and
            // rows 3 to 7 all stay below 130 before the values climb to 140 at rows 8 and 9. The
            // adult rows 10 to 13 return to 130, the same as rows 1 and 2.
            NutritionLevel_Iodine[0].Value_Female = 100f;
            NutritionLevel_Iodine[1].Value_Male = 130f;
            NutritionLevel_Iodine[1].Value_Female = 130f;
            NutritionLevel_Iodine[2].Value_Male = 130f;
            NutritionLevel_Iodine[2].Value_Female = 130f;
            NutritionLevel_Iodine[3].Value_Male = 50f;
            NutritionLevel_Iodine[3].Value_Female = 50f;
            NutritionLevel_Iodine[4].Value_Male = 60f;
            NutritionLevel_Iodine[4].Value_Female = 60f;
            NutritionLevel_Iodine[5].Value_Male = 75f;
            NutritionLevel_Iodine[5].Value_Female = 75f;
            NutritionLevel_Iodine[6].Value_Male = 90f;
            NutritionLevel_Iodine[6].Value_Female = 90f;
            NutritionLevel_Iodine[7].Value_Male = 110f;
            NutritionLevel_Iodine[7].Value_Female = 110f;
            NutritionLevel_Iodine[8].Value_Male = 140f;
            NutritionLevel_Iodine[8].Value_Female = 140f;
            NutritionLevel_Iodine[9].Value_Male = 140f;
            NutritionLevel_Iodine[9].Value_Female = 140f;
            NutritionLevel_Iodine[10].Value_Male = 130f;
            NutritionLevel_Iodine[10].Value_Female = 130f;
            NutritionLevel_Iodine[11].Value_Male = 130f;
            NutritionLevel_Iodine[11].Value_Female = 130f;
            NutritionLevel_Iodine[12].Value_Male = 130f;
            NutritionLevel_Iodine[12].Value_Female = 130f;
            NutritionLevel_Iodine[13].Value_Male = 130f;
            NutritionLevel_Iodine[13].Value_Female = 130f;

            // 망간
            NutritionLevel_Manganese[0].Value_Male = 0.01;
            // Row 0 is 0.01, the smallest nonzero value set anywhere in this method. It is written
            // as a double literal, so it is stored as the double nearest 0.01 rather than the
            // widened value of 0.01f. Row 1 jumps fiftyfold to 0.5.
            NutritionLevel_Manganese[0].Value_Female = 0.01;
            NutritionLevel_Manganese[1].Value_Male = 0.5f;
            NutritionLevel_Manganese[1].Value_Female = 0.5f;
            NutritionLevel_Manganese[2].Value_Male = 0.5f;
            NutritionLevel_Manganese[2].Value_Female = 0.5f;
            NutritionLevel_Manganese[3].Value_Male = 1.5f;
            NutritionLevel_Manganese[3].Value_Female = 1.5f;
            NutritionLevel_Manganese[4].Value_Male = 1.5f;
            NutritionLevel_Manganese[4].Value_Female = 1.5f;
            NutritionLevel_Manganese[5].Value_Male = 2f;
            NutritionLevel_Manganese[5].Value_Female = 2f;
            NutritionLevel_Manganese[6].Value_Male = 2.5f;
            NutritionLevel_Manganese[6].Value_Female = 2.5f;
            NutritionLevel_Manganese[7].Value_Male = 3f;
            NutritionLevel_Manganese[7].Value_Female = 3f;
            NutritionLevel_Manganese[8].Value_Male = 4f;
            NutritionLevel_Manganese[8].Value_Female = 4f;
            NutritionLevel_Manganese[9].Value_Male = 4.5f;
            // The columns first split at row 9 (4.5 against 3.5). From row 10 on they settle at 4
            // and 3.5 in every remaining row.
            NutritionLevel_Manganese[9].Value_Female = 3.5f;
            NutritionLevel_Manganese[10].Value_Male = 4f;
            NutritionLevel_Manganese[10].Value_Female = 3.5f;
            NutritionLevel_Manganese[11].Value_Male = 4f;
            NutritionLevel_Manganese[11].Value_Female = 3.5f;
            NutritionLevel_Manganese[12].Value_Male = 4f;
            NutritionLevel_Manganese[12].Value_Female = 3.5f;
            NutritionLevel_Manganese[13].Value_Male = 4f;
            NutritionLevel_Manganese[13].Value_Female = 3.5f;

            // 셀렌
            NutritionLevel_Ceric[0].Value_Male = 15f;
            // Rows 0 to 2 hold 15, above row 3's 10. Row 4 splits the columns, 15 against 10, and
            // row 5 joins them again at 15. From row 9 on Value_Female stays at 25, while
            // Value_Male drops from 35 to 30 for rows 10 to 13.
            NutritionLevel_Ceric[0].Value_Female = 15f;
            NutritionLevel_Ceric[1].Value_Male = 15f;
            NutritionLevel_Ceric[1].Value_Female = 15f;
            NutritionLevel_Ceric[2].Value_Male = 15f;
            NutritionLevel_Ceric[2].Value_Female = 15f;
            NutritionLevel_Ceric[3].Value_Male = 10f;
            NutritionLevel_Ceric[3].Value_Female = 10f;
            NutritionLevel_Ceric[4].Value_Male = 15f;
            NutritionLevel_Ceric[4].Value_Female = 10f;
            NutritionLevel_Ceric[5].Value_Male = 15f;
            NutritionLevel_Ceric[5].Value_Female = 15f;
            NutritionLevel_Ceric[6].Value_Male = 20f;
            NutritionLevel_Ceric[6].Value_Female = 20f;
            NutritionLevel_Ceric[7].Value_Male = 25f;
            NutritionLevel_Ceric[7].Value_Female = 25f;
            NutritionLevel_Ceric[8].Value_Male = 30f;
            NutritionLevel_Ceric[8].Value_Female = 30f;
            NutritionLevel_Ceric[9].Value_Male = 35f;
            NutritionLevel_Ceric[9].Value_Female = 25f;
            NutritionLevel_Ceric[10].Value_Male = 30f;
            NutritionLevel_Ceric[10].Value_Female = 25f;
            NutritionLevel_Ceric[11].Value_Male = 30f;
            NutritionLevel_Ceric[11].Value_Female = 25f;
            NutritionLevel_Ceric[12].Value_Male = 30f;
            NutritionLevel_Ceric[12].Value_Female = 25f;
            NutritionLevel_Ceric[13].Value_Male = 30f;
            NutritionLevel_Ceric[13].Value_Female = 25f;

            // 아연
            NutritionLevel_Zinc[0].Value_Male = 2f;
            // This block holds only whole-number values, and rows 1 to 3 share 3. The sexes differ
            // at row 6 (6 against 5), agree at row 7 (7), and differ again from row 8 on. Rows 9
            // to 12 repeat 10 and 8, and row 13 lowers both to 9 and 7.
            NutritionLevel_Zinc[0].Value_Female = 2f;
            NutritionLevel_Zinc[1].Value_Male = 3f;
            NutritionLevel_Zinc[1].Value_Female = 3f;
            NutritionLevel_Zinc[2].Value_Male = 3f;
            NutritionLevel_Zinc[2].Value_Female = 3f;
            NutritionLevel_Zinc[3].Value_Male = 3f;
            NutritionLevel_Zinc[3].Value_Female = 3f;
            NutritionLevel_Zinc[4].Value_Male = 4f;
            NutritionLevel_Zinc[4].Value_Female = 4f;
            NutritionLevel_Zinc[5].Value_Male = 5f;
            NutritionLevel_Zinc[5].Value_Female = 5f;
            NutritionLevel_Zinc[6].Value_Male = 6f;
            NutritionLevel_Zinc[6].Value_Female = 5f;
            NutritionLevel_Zinc[7].Value_Male = 7f;
            NutritionLevel_Zinc[7].Value_Female = 7f;
            NutritionLevel_Zinc[8].Value_Male = 9f;
            NutritionLevel_Zinc[8].Value_Female = 8f;
            NutritionLevel_Zinc[9].Value_Male = 10f;
            NutritionLevel_Zinc[9].Value_Female = 8f;
            NutritionLevel_Zinc[10].Value_Male = 10f;
            NutritionLevel_Zinc[10].Value_Female = 8f;
            NutritionLevel_Zinc[11].Value_Male = 10f;
            NutritionLevel_Zinc[11].Value_Female = 8f;
            NutritionLevel_Zinc[12].Value_Male = 10f;
            NutritionLevel_Zinc[12].Value_Female = 8f;
            NutritionLevel_Zinc[13].Value_Male = 9f;
            NutritionLevel_Zinc[13].Value_Female = 7f;

            // 크로뮴
            NutritionLevel_Chrome[0].Value_Male = 0.8;
            // This block writes, row for row, the same numbers as the NutritionLevel_Chromium
            // block above: 0.8, 1, 1, then 0 for rows 3 to 9 and 10 for rows 10 to 13, equal in
            // both columns. The two blocks are separate assignments under separate field names, so
            // keeping them in agreement means editing both.
            NutritionLevel_Chrome[0].Value_Female = 0.8;
            NutritionLevel_Chrome[1].Value_Male = 1f;
            NutritionLevel_Chrome[1].Value_Female = 1f;
            NutritionLevel_Chrome[2].Value_Male = 1f;
            NutritionLevel_Chrome[2].Value_Female = 1f;
            NutritionLevel_Chrome[3].Value_Male = 0f;
            NutritionLevel_Chrome[3].Value_Female = 0f;
            NutritionLevel_Chrome[4].Value_Male = 0f;
            NutritionLevel_Chrome[4].Value_Female = 0f;
            NutritionLevel_Chrome[5].Value_Male = 0f;
            NutritionLevel_Chrome[5].Value_Female = 0f;
            NutritionLevel_Chrome[6].Value_Male = 0f;
            NutritionLevel_Chrome[6].Value_Female = 0f;
            NutritionLevel_Chrome[7].Value_Male = 0f;
            NutritionLevel_Chrome[7].Value_Female = 0f;
            NutritionLevel_Chrome[8].Value_Male = 0f;
            NutritionLevel_Chrome[8].Value_Female = 0f;
            NutritionLevel_Chrome[9].Value_Male = 0f;
            NutritionLevel_Chrome[9].Value_Female = 0f;
            NutritionLevel_Chrome[10].Value_Male = 10f;
            NutritionLevel_Chrome[10].Value_Female = 10f;
            NutritionLevel_Chrome[11].Value_Male = 10f;
            NutritionLevel_Chrome[11].Value_Female = 10f;
            NutritionLevel_Chrome[12].Value_Male = 10f;
            NutritionLevel_Chrome[12].Value_Female = 10f;
            NutritionLevel_Chrome[13].Value_Male = 10f;
            NutritionLevel_Chrome[13].Value_Female = 10f;

            #endregion

            #region 나트륨

            // 나트륨
            NutritionLevel_Sodium[0].Value_Male = 118.11023622047244;
            // These entries are long double literals rather than round numbers, and they carry no
            // f suffix. Adding one would round each value to float precision, about seven
            // significant digits, before widening, so the stored values would change. Repeated
            // values are spelled out in full in each row, so a change has to be made at every
            // place the same literal appears.
            NutritionLevel_Sodium[0].Value_Female = 118.11023622047244;
            NutritionLevel_Sodium[1].Value_Male = 590.5511811023622;
            NutritionLevel_Sodium[1].Value_Female = 590.5511811023622;
            NutritionLevel_Sodium[2].Value_Male = 590.5511811023622;
            NutritionLevel_Sodium[2].Value_Female = 590.5511811023622;
            NutritionLevel_Sodium[3].Value_Male = 1141.732283464567;
            // From row 3 to row 7 Value_Female is larger than Value_Male; row 3, for example,
            // gives 1338.58... against 1141.73.... From row 8 on the order flips and the male
            // value is the larger.
            NutritionLevel_Sodium[3].Value_Female = 1338.5826771653544;
            NutritionLevel_Sodium[4].Value_Male = 1535.4330708661416;
            NutritionLevel_Sodium[4].Value_Female = 1732.283464566929;
            NutritionLevel_Sodium[5].Value_Male = 1929.1338582677165;
            NutritionLevel_Sodium[5].Value_Female = 2125.984251968504;
            NutritionLevel_Sodium[6].Value_Male = 2125.984251968504;
            NutritionLevel_Sodium[6].Value_Female = 2322.834645669291;
            NutritionLevel_Sodium[7].Value_Male = 2519.685039370079;
            NutritionLevel_Sodium[7].Value_Female = 2716.535433070866;
            // Rows 8 to 13 all repeat the same pair, 3110.23... and 2716.53..., so every band from
            // age 12 on receives identical values.
            NutritionLevel_Sodium[8].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[8].Value_Female = 2716.535433070866;
            NutritionLevel_Sodium[9].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[9].Value_Female = 2716.535433070866;
            NutritionLevel_Sodium[10].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[10].Value_Female = 2716.535433070866;
            NutritionLevel_Sodium[11].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[11].Value_Female = 2716.535433070866;
            NutritionLevel_Sodium[12].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[12].Value_Female = 2716.535433070866;
            NutritionLevel_Sodium[13].Value_Male = 3110.236220472441;
            NutritionLevel_Sodium[13].Value_Female = 2716.535433070866;

            #endregion

            #region 세부필드

            // 탄수화물
            NutritionLevel_Carbohydrate[0].Value_Male = 0f;
            // Rows 0 to 2 hold 0 and rows 3 to 13 hold 57.5 in both columns. This table only
            // separates the bands below age 1 from the rest. 57.5f is a half and converts exactly.
            NutritionLevel_Carbohydrate[0].Value_Female = 0f;
            NutritionLevel_Carbohydrate[1].Value_Male = 0f;
            NutritionLevel_Carbohydrate[1].Value_Female = 0f;
            NutritionLevel_Carbohydrate[2].Value_Male = 0f;
            NutritionLevel_Carbohydrate[2].Value_Female = 0f;
            NutritionLevel_Carbohydrate[3].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[3].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[4].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[4].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[5].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[5].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[6].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[6].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[7].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[7].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[8].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[8].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[9].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[9].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[10].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[10].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[11].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[11].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[12].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[12].Value_Female = 57.5f;
            NutritionLevel_Carbohydrate[13].Value_Male = 57.5f;
            NutritionLevel_Carbohydrate[13].Value_Female = 57.5f;

            // 식이섬유
            NutritionLevel_DietaryFiberGrosscheckData[0].Value_Male = 0f;
            // Rows 0 to 4 hold 0, two more zero rows than NutritionLevel_Carbohydrate has,
            // covering every band below ArrAgeFrom[5] = 6. The nonzero values begin at row 5 and
            // are already split, 12 against 11.
            NutritionLevel_DietaryFiberGrosscheckData[0].Value_Female = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[1].Value_Male = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[1].Value_Female = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[2].Value_Male = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[2].Value_Female = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[3].Value_Male = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[3].Value_Female = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[4].Value_Male = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[4].Value_Female = 0f;
            NutritionLevel_DietaryFiberGrosscheckData[5].Value_Male = 12f;
            NutritionLevel_DietaryFiberGrosscheckData[5].Value_Female = 11f;
            NutritionLevel_DietaryFiberGrosscheckData[6].Value_Male = 13f;
            NutritionLevel_DietaryFiberGrosscheckData[6].Value_Female = 13f;
            NutritionLevel_DietaryFiberGrosscheckData[7].Value_Male = 14f;
            NutritionLevel_DietaryFiberGrosscheckData[7].Value_Female = 14f;
            NutritionLevel_DietaryFiberGrosscheckData[8].Value_Male = 18f;
            NutritionLevel_DietaryFiberGrosscheckData[8].Value_Female = 17f;
            NutritionLevel_DietaryFiberGrosscheckData[9].Value_Male = 20f;
            NutritionLevel_DietaryFiberGrosscheckData[9].Value_Female = 18f;
            NutritionLevel_DietaryFiberGrosscheckData[10].Value_Male = 21f;
            NutritionLevel_DietaryFiberGrosscheckData[10].Value_Female = 19f;
            NutritionLevel_DietaryFiberGrosscheckData[11].Value_Male = 21f;
            NutritionLevel_DietaryFiberGrosscheckData[11].Value_Female = 19f;
            NutritionLevel_DietaryFiberGrosscheckData[12].Value_Male = 21f;
            NutritionLevel_DietaryFiberGrosscheckData[12].Value_Female = 19f;
            // Row 13 lowers both columns to 20 and 18, below the 21 and 19 that rows 10 to 12
            // share.
            NutritionLevel_DietaryFiberGrosscheckData[13].Value_Male = 20f;
            NutritionLevel_DietaryFiberGrosscheckData[13].Value_Female = 18f;

            // 지방산포화도
            for (int i = 0; i < 10; i++)
            {
                // The first loop clears rows 0 to 9 using a literal bound of 10. It and the second
                // loop meet at index 10, so when GENCNT is at least 10 each row below GENCNT is
                // written exactly once, with no gap and no overlap.
                NutritionLevel_FattyAcidSaturation[i].Value_Male = 0f;
                NutritionLevel_FattyAcidSaturation[i].Value_Female = 0f;
            }
            // This loop is the only one in the method whose upper bound is GENCNT instead of a
            // literal. If GENCNT is 10 or less its body never runs. If GENCNT exceeds the array's
            // length, the index throws IndexOutOfRangeException. With GENCNT equal to 14 it covers
            // rows 10 to 13, the same range the other blocks write.
            for (int i = 10; i < GENCNT; i++)
            {
                // Rows from 10 up get 6 in both columns, while rows 0 to 9 keep the 0 set by the
                // loop above.
                NutritionLevel_FattyAcidSaturation[i].Value_Male = 6f;
                NutritionLevel_FattyAcidSaturation[i].Value_Female = 6f;
            }

            // 단백질
            NutritionLevel_Protein[0].Value_Male = 10f;
            // Row 2 (25) is higher than row 3 (20), another table where the band starting at age 1
            // gets a lower value than the band before it. From row 5 on the female value is lower
            // than or equal to the male one: 35 against 30, then equal at 40 and 50 in rows 6 and
            // 7.
            NutritionLevel_Protein[0].Value_Female = 10f;
            NutritionLevel_Protein[1].Value_Male = 15f;
            NutritionLevel_Protein[1].Value_Female = 15f;
            NutritionLevel_Protein[2].Value_Male = 25f;
            NutritionLevel_Protein[2].Value_Female = 25f;
            NutritionLevel_Protein[3].Value_Male = 20f;
            NutritionLevel_Protein[3].Value_Female = 20f;
            NutritionLevel_Protein[4].Value_Male = 25f;
            NutritionLevel_Protein[4].Value_Female = 25f;
            NutritionLevel_Protein[5].Value_Male = 35f;
            NutritionLevel_Protein[5].Value_Female = 30f;
            NutritionLevel_Protein[6].Value_Male = 40f;
            NutritionLevel_Protein[6].Value_Female = 40f;
            NutritionLevel_Protein[7].Value_Male = 50f;
            NutritionLevel_Protein[7].Value_Female = 50f;
            NutritionLevel_Protein[8].Value_Male = 60f;
            NutritionLevel_Protein[8].Value_Female = 55f;
            NutritionLevel_Protein[9].Value_Male = 65f;
            NutritionLevel_Protein[9].Value_Female = 55f;
            NutritionLevel_Protein[10].Value_Male = 60f;
            NutritionLevel_Protein[10].Value_Female = 50f;
            NutritionLevel_Protein[11].Value_Male = 60f;
            NutritionLevel_Protein[11].Value_Female = 50f;
            NutritionLevel_Protein[12].Value_Male = 60f;
            NutritionLevel_Protein[12].Value_Female = 50f;
            NutritionLevel_Protein[13].Value_Male = 60f;
            NutritionLevel_Protein[13].Value_Female = 50f;

            // 지방
            NutritionLevel_Fatty[0].Value_Male = 50f;
            // At the start the values fall rather than rise with the row index: 50 at row 0, 40 at
            // rows 1 and 2, then 25 for every row from 3 to 13, in both columns.
            NutritionLevel_Fatty[0].Value_Female = 50f;
            NutritionLevel_Fatty[1].Value_Male = 40f;
            NutritionLevel_Fatty[1].Value_Female = 40f;
            NutritionLevel_Fatty[2].Value_Male = 40f;
            NutritionLevel_Fatty[2].Value_Female = 40f;
            NutritionLevel_Fatty[3].Value_Male = 25f;
            NutritionLevel_Fatty[3].Value_Female = 25f;
            NutritionLevel_Fatty[4].Value_Male = 25f;
            NutritionLevel_Fatty[4].Value_Female = 25f;
            NutritionLevel_Fatty[5].Value_Male = 25f;
            NutritionLevel_Fatty[5].Value_Female = 25f;
            NutritionLevel_Fatty[6].Value_Male = 25f;
            NutritionLevel_Fatty[6].Value_Female = 25f;
            NutritionLevel_Fatty[7].Value_Male = 25f;
            NutritionLevel_Fatty[7].Value_Female = 25f;
            NutritionLevel_Fatty[8].Value_Male = 25f;
            NutritionLevel_Fatty[8].Value_Female = 25f;
            NutritionLevel_Fatty[9].Value_Male = 25f;
            NutritionLevel_Fatty[9].Value_Female = 25f;
            NutritionLevel_Fatty[10].Value_Male = 25f;
            NutritionLevel_Fatty[10].Value_Female = 25f;
            NutritionLevel_Fatty[11].Value_Male = 25f;
            NutritionLevel_Fatty[11].Value_Female = 25f;
            NutritionLevel_Fatty[12].Value_Male = 25f;
            NutritionLevel_Fatty[12].Value_Female = 25f;
            NutritionLevel_Fatty[13].Value_Male = 25f;
            NutritionLevel_Fatty[13].Value_Female = 25f;

            // 콜레스테롤
            for (int i = 0; i <= 9; i++)
            {
                // Rows 0 through 9 are set to 0 in both columns by an inclusive loop bound of 9,
                // the same rows the fatty acid saturation loop clears with an exclusive bound of
                // 10.
                NutritionLevel_Cholesterol[i].Value_Male = 0f;
                NutritionLevel_Cholesterol[i].Value_Female = 0f;
            }
            // The inclusive bound 13 writes rows 10, 11, 12 and 13. This bound does not depend on
            // GENCNT, so this array needs at least fourteen elements whatever that constant is.
            for (int i = 10; i <= 13; i++)
            {
                // Only rows 10 to 13 get nonzero values: 740 for Value_Male and 590 for
                // Value_Female, the same pair in each of those four rows.
                NutritionLevel_Cholesterol[i].Value_Male = 740f;
                NutritionLevel_Cholesterol[i].Value_Female = 590f;
            }

            // n-6계
            NutritionLevel_DocosapentaenoicAcidn6[0].Value_Male = 4000f;
            // The values here run in the thousands, and rows 0 to 2 share 4000. The split begins
            // at row 4 (7000 against 6000), row 5 rejoins at 7000, and from row 6 the female value
            // stays lower. The maximum is row 9, 13000 and 10000.
            NutritionLevel_DocosapentaenoicAcidn6[0].Value_Female = 4000f;
            NutritionLevel_DocosapentaenoicAcidn6[1].Value_Male = 4000f;
            NutritionLevel_DocosapentaenoicAcidn6[1].Value_Female = 4000f;
            NutritionLevel_DocosapentaenoicAcidn6[2].Value_Male = 4000f;
            NutritionLevel_DocosapentaenoicAcidn6[2].Value_Female = 4000f;
            NutritionLevel_DocosapentaenoicAcidn6[3].Value_Male = 5000f;
            NutritionLevel_DocosapentaenoicAcidn6[3].Value_Female = 5000f;
            NutritionLevel_DocosapentaenoicAcidn6[4].Value_Male = 7000f;
            NutritionLevel_DocosapentaenoicAcidn6[4].Value_Female = 6000f;
            NutritionLevel_DocosapentaenoicAcidn6[5].Value_Male = 7000f;
            NutritionLevel_DocosapentaenoicAcidn6[5].Value_Female = 7000f;
            NutritionLevel_DocosapentaenoicAcidn6[6].Value_Male = 9000f;
            NutritionLevel_DocosapentaenoicAcidn6[6].Value_Female = 7000f;
            NutritionLevel_DocosapentaenoicAcidn6[7].Value_Male = 9000f;
            NutritionLevel_DocosapentaenoicAcidn6[7].Value_Female = 8000f;
            NutritionLevel_DocosapentaenoicAcidn6[8].Value_Male = 12000f;
            NutritionLevel_DocosapentaenoicAcidn6[8].Value_Female = 10000f;
            NutritionLevel_DocosapentaenoicAcidn6[9].Value_Male = 13000f;
            NutritionLevel_DocosapentaenoicAcidn6[9].Value_Female = 10000f;
            NutritionLevel_DocosapentaenoicAcidn6[10].Value_Male = 11000f;
            NutritionLevel_DocosapentaenoicAcidn6[10].Value_Female = 8000f;
            NutritionLevel_DocosapentaenoicAcidn6[11].Value_Male = 10000f;
            NutritionLevel_DocosapentaenoicAcidn6[11].Value_Female = 8000f;
            NutritionLevel_DocosapentaenoicAcidn6[12].Value_Male = 10000f;
            NutritionLevel_DocosapentaenoicAcidn6[12].Value_Female = 8000f;
            NutritionLevel_DocosapentaenoicAcidn6[13].Value_Male = 8000f;
            NutritionLevel_DocosapentaenoicAcidn6[13].Value_Female = 7000f;

            // n-3계
            NutritionLevel_DocosapentaenoicAcidn3[0].Value_Male = 900f;
            // Row 0 (900) is above rows 1 and 2 (800). In row 3 Value_Female (800) exceeds
            // Value_Male (700), the only row in this block where the female value is the larger.
            // The maximum comes late, at row 12 with 2400 and 2000, after a row 9 peak of 2300 and
            // 1700 and a dip to 2000 and 1600 at row 10.
            NutritionLevel_DocosapentaenoicAcidn3[0].Value_Female = 900f;
            NutritionLevel_DocosapentaenoicAcidn3[1].Value_Male = 800f;
            NutritionLevel_DocosapentaenoicAcidn3[1].Value_Female = 800f;
            NutritionLevel_DocosapentaenoicAcidn3[2].Value_Male = 800f;
            NutritionLevel_DocosapentaenoicAcidn3[2].Value_Female = 800f;
            NutritionLevel_DocosapentaenoicAcidn3[3].Value_Male = 700f;
            NutritionLevel_DocosapentaenoicAcidn3[3].Value_Female = 800f;
            NutritionLevel_DocosapentaenoicAcidn3[4].Value_Male = 1300f;
            NutritionLevel_DocosapentaenoicAcidn3[4].Value_Female = 1100f;
            NutritionLevel_DocosapentaenoicAcidn3[5].Value_Male = 1400f;
            NutritionLevel_DocosapentaenoicAcidn3[5].Value_Female = 1300f;
            NutritionLevel_DocosapentaenoicAcidn3[6].Value_Male = 1700f;
            NutritionLevel_DocosapentaenoicAcidn3[6].Value_Female = 1400f;
            NutritionLevel_DocosapentaenoicAcidn3[7].Value_Male = 1700f;
            NutritionLevel_DocosapentaenoicAcidn3[7].Value_Female = 1500f;
            NutritionLevel_DocosapentaenoicAcidn3[8].Value_Male = 2100f;
            NutritionLevel_DocosapentaenoicAcidn3[8].Value_Female = 1800f;
            NutritionLevel_DocosapentaenoicAcidn3[9].Value_Male = 2300f;
            NutritionLevel_DocosapentaenoicAcidn3[9].Value_Female = 1700f;
            NutritionLevel_DocosapentaenoicAcidn3[10].Value_Male = 2000f;
            NutritionLevel_DocosapentaenoicAcidn3[10].Value_Female = 1600f;
            NutritionLevel_DocosapentaenoicAcidn3[11].Value_Male = 2100f;
            NutritionLevel_DocosapentaenoicAcidn3[11].Value_Female = 1600f;
            NutritionLevel_DocosapentaenoicAcidn3[12].Value_Male = 2400f;
            NutritionLevel_DocosapentaenoicAcidn3[12].Value_Female = 2000f;
            NutritionLevel_DocosapentaenoicAcidn3[13].Value_Male = 2200f;
            // This is the last assignment in the method; nothing after it touches these arrays.
            // Once the method returns, every block indexed with literals holds all fourteen rows
            // in both columns.
            NutritionLevel_DocosapentaenoicAcidn3[13].Value_Female = 1900f;

            #endregion
        }

        #endregion
    }
}
