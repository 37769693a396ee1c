/*
 * Works out a target energy amount from a person's age, sex, pregnancy state, height, standard
 * weight, BMI, main illness code and activity level (rousaku). A single if-else chain picks
 * exactly one base value, and earlier tests win over later ones. The order is BMI first, then age
 * 75 or more, then illness codes 3, 5, 6 and 7, and last a lookup in the stdValue table by age
 * band, sex and rousaku. After the chain, any sex other than 1 may get a fixed amount added for
 * pregnancy or nursing. The table is the only state the class holds, and the method only reads it,
 * so calls on one instance can come in any order.
 */
namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// エネルギーの目標量設定量を求める
    /// </summary>
    public class TargetEnergyDataManager
    {
        /// <summary>
        /// エネルギー目標量設定量
        /// </summary>
        public double TargetEnergyData(int age, int sex, int pregnant,double height, double stdWeight, double bmi,int mainDisease,int rousaku)
        {
            // Starting at 0.0 matters because a rousaku switch that matches no case leaves result
            // unassigned. The method then returns 0.0 plus any pregnancy amount, so sex 2, rousaku
            // 4 and pregnant 2 return 250.
            double result = 0.0;

            // The BMI tests run before the age and illness tests, so a BMI of 26.5 or more always
            // gives 20 × stdWeight, whatever the age or illness. For example, an 80-year-old with
            // BMI 27 gets this value and not the age formula. Moving the age test above this one
            // would change results for overweight elderly people.
            if(bmi >= 26.5)
            {
                // Example: stdWeight 60 gives 1200. Height, sex, illness and rousaku play no part
                // here, though the pregnancy amount after the chain is still added for any sex
                // other than 1.
                result = 20 * stdWeight;
            }
            else if(bmi > 25 && age >= 75)
            {
                // Any sex value other than 1 takes the second formula.
                if (sex == 1)
                {
                    // Age formula × 1.1 for the overweight elderly. Example: stdWeight 60, height
                    // 170, age 80 gives 66.5 + 825 + 850 − 542.4 = 1199.1, and × 1.1 = 1319.01.
                    result = (66.5 + (13.75 * stdWeight) + (5 * height) - (6.78 * age)) * 1.1;
                }
                else
                {
                    // Example: stdWeight 55, height 155 and age 80 give 1093.25, and × 1.1 =
                    // 1202.575. A BMI of exactly 25 fails the > 25 test, so that person falls to
                    // the × 1.3 branch below instead.
                    result = (655.1 + (9.56 * stdWeight) + (1.85 * height) - (4.68 * age)) * 1.1;
                }
            }
            else if (bmi > 25)
            {
                // Reached only with a BMI above 25 and below 26.5 and an age under 75, since older
                // people were taken by the branch above. Illness codes are not checked here.
                // Example: stdWeight 60 gives 1500.
                result = 25 * stdWeight;
            }
            else if (age >= 75)
            {
                // Reached only with a BMI of 25 or less and an age of 75 or more, and mainDisease
                // and rousaku are ignored. Every later branch, the table lookup included,
                // therefore sees only ages under 75.
                if (sex == 1)
                {
                    // Same formula as above, but × 1.3 for the non-overweight elderly. Example:
                    // stdWeight 60, height 170, age 80 gives 1199.1 × 1.3 = 1558.83.
                    result = (66.5 + (13.75 * stdWeight) + (5 * height) - (6.78 * age)) * 1.3;
                }
                else
                {
                    // Example: stdWeight 55, height 155, age 80 gives 655.1 + 525.8 + 286.75 −
                    // 374.4 = 1093.25, and × 1.3 = 1421.225.
                    result = (655.1 + (9.56 * stdWeight) + (1.85 * height) - (4.68 * age)) * 1.3;
                }
            }
            else if(mainDisease == 3)
            {
                // For a rousaku outside 1 to 3, result stays 0.0. The same holds for every rousaku
                // switch below.
                switch (rousaku)
                {
                    // Illness code 3 is checked only for a BMI of 25 or less and an age under 75.
                    // Example: rousaku 2 and stdWeight 60 give 1800.
                    case 1: result = 25 * stdWeight; break;
                    case 2: result = 30 * stdWeight; break;
                    case 3: result = 35 * stdWeight; break;
                }

            }
            else if(mainDisease == 5)
            {
                // For illness code 5, rousaku is not used and only sex picks the multiplier.
                // Example: stdWeight 50 gives 1500 for sex 1 and 1250 for any other sex.
                if(sex == 1)
                {
                    result = 30* stdWeight;
                }
                else
                {
                    result = 25 * stdWeight;
                }
            }
            else if(mainDisease == 6 || mainDisease == 7)
            {
                // The age 40 boundary: 39 gives 35 × stdWeight and 40 gives 30 × stdWeight.
                if (age < 40)
                {
                    // Codes 6 and 7 ignore sex and rousaku. Example: stdWeight 60 at an age under
                    // 40 gives 2100.
                    result = 35 * stdWeight;
                }
                else
                {
                    // Example: stdWeight 60 at age 40 or more gives 1800.
                    result = 30 * stdWeight;
                }

            }
            else
            {
                // The age bands in this chain do not overlap, so the place of the age == 0 test
                // does not change results. Any age not matched by a band, including 75 and above,
                // reaches the final else and uses row 12.
                if (age >= 1 && age <= 2)
                {
                    // Ages 0 to 5 do not use rousaku. They read only columns 1 and 4, the only
                    // non-zero cells in rows 0 to 2.
                    if(sex == 1)
                    {
                        // Example: a 2-year-old of sex 1 gets 950, and of any other sex 900,
                        // whatever rousaku holds.
                        result = stdValue[1, 1];
                    }
                    else
                    {
                        result = stdValue[1, 4];
                    }

                }
                else if (age >= 3 && age <= 5)
                {
                    if (sex == 1)
                    {
                        // Example: age 4 gives 1300 for sex 1 and 1250 for any other sex.
                        result = stdValue[2, 1];
                    }
                    else
                    {
                        result = stdValue[2, 4];
                    }

                }
                else if (age >= 6 && age <= 7)
                {
                    if (sex == 1)
                    {
                        // Example: age 7, sex 1 and rousaku 3 read stdValue[3, 2], which is 1750.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[3, 0]; break;
                            case 2: result = stdValue[3, 1]; break;
                            case 3: result = stdValue[3, 2]; break;
                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[3, 3]; break;
                            case 2: result = stdValue[3, 4]; break;
                            case 3: result = stdValue[3, 5]; break;
                        }
                    }
                }
                else if (age >= 8 && age <= 9)
                {
                    if (sex == 1)
                    {
                        // Example: age 9, sex 1 and rousaku 2 give 1850.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[4, 0]; break;
                            case 2: result = stdValue[4, 1]; break;
                            case 3: result = stdValue[4, 2]; break;
                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[4, 3]; break;
                            case 2: result = stdValue[4, 4]; break;
                            case 3: result = stdValue[4, 5]; break;
                        }
                    }
                }
                else if (age >= 10 && age <= 11)
                {
                    if (sex == 1)
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[5, 0]; break;
                            case 2: result = stdValue[5, 1]; break;
                            case 3: result = stdValue[5, 2]; break;
                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            // Example: age 10, sex 2 and rousaku 1 give 1850.
                            case 1: result = stdValue[5, 3]; break;
                            case 2: result = stdValue[5, 4]; break;
                            case 3: result = stdValue[5, 5]; break;
                        }
                    }
                }
                else if (age >= 12 && age <= 14)
                {
                    if (sex == 1)
                    {
                        switch (rousaku)
                        {
                            // From age 6 on, rousaku 1, 2 and 3 map to columns 0, 1 and 2 for sex
                            // 1, and to columns 3, 4 and 5 otherwise.
                            case 1: result = stdValue[6, 0]; break;
                            case 2: result = stdValue[6, 1]; break;
                            case 3: result = stdValue[6, 2]; break;

                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            // Example: age 13, sex 2 and rousaku 1 give 2100.
                            case 1: result = stdValue[6, 3]; break;
                            case 2: result = stdValue[6, 4]; break;
                            case 3: result = stdValue[6, 5]; break;

                        }
                    }
                }
                else if (age >= 15 && age <= 17)
                {
                    if (sex == 1)
                    {
                        // Example: age 16, sex 1 and rousaku 3 give 3150, the largest value in the
                        // table.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[7, 0]; break;
                            case 2: result = stdValue[7, 1]; break;
                            case 3: result = stdValue[7, 2]; break;

                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[7, 3]; break;
                            case 2: result = stdValue[7, 4]; break;
                            case 3: result = stdValue[7, 5]; break;

                        }
                    }
                }
                else if (age >= 18 && age <= 29)
                {
                    if (sex == 1)
                    {
                        // Example: age 25, sex 1 and rousaku 2 give 2650.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[8, 0]; break;
                            case 2: result = stdValue[8, 1]; break;
                            case 3: result = stdValue[8, 2]; break;

                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[8, 3]; break;
                            case 2: result = stdValue[8, 4]; break;
                            case 3: result = stdValue[8, 5]; break;

                        }
                    }
                }
                else if (age >= 30 && age <= 49)
                {
                    if (sex == 1)
                    {
                        // Example: age 40, sex 1 and rousaku 1 give 2300.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[9, 0]; break;
                            case 2: result = stdValue[9, 1]; break;
                            case 3: result = stdValue[9, 2]; break;

                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[9, 3]; break;
                            case 2: result = stdValue[9, 4]; break;
                            case 3: result = stdValue[9, 5]; break;

                        }
                    }
                }
                else if (age >= 50 && age <= 64)
                {
                    if (sex == 1)
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[10, 0]; break;
                            case 2: result = stdValue[10, 1]; break;
                            case 3: result = stdValue[10, 2]; break;

                        }
                    }
                    else
                    {
                        // Example: age 60, sex 2 and rousaku 2 give 1950.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[10, 3]; break;
                            case 2: result = stdValue[10, 4]; break;
                            case 3: result = stdValue[10, 5]; break;

                        }
                    }
                }
                else if (age == 0)
                {
                    // A 0-year-old gets 650 for sex 1 and 600 for any other sex, and rousaku is
                    // ignored.
                    if (sex == 1)
                    {
                        result = stdValue[0, 1];
                    }
                    else
                    {
                        result = stdValue[0, 4];
                    }

                }
                else if (age >= 65 && age <= 74)
                {
                    if (sex == 1)
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[11, 0]; break;
                            case 2: result = stdValue[11, 1]; break;
                            case 3: result = stdValue[11, 2]; break;

                        }
                    }
                    else
                    {
                        // Example: age 70, sex 2 and rousaku 2 give 1850.
                        switch (rousaku)
                        {
                            case 1: result = stdValue[11, 3]; break;
                            case 2: result = stdValue[11, 4]; break;
                            case 3: result = stdValue[11, 5]; break;

                        }
                    }
                }
                else
                {
                    // Every age of 75 or more was already taken by the age >= 75 branch higher up.
                    // Within this chain, only an age below 0 gets here and reads row 12.
                    if (sex == 1)
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[12, 0]; break;
                            case 2: result = stdValue[12, 1]; break;
                            case 3: result = stdValue[12, 2]; break;

                        }
                    }
                    else
                    {
                        switch (rousaku)
                        {
                            case 1: result = stdValue[12, 3]; break;
                            case 2: result = stdValue[12, 4]; break;
                            case 3: result = stdValue[12, 5]; break;

                        }
                    }
                }
            }

            //女性の場合
            if (sex != 1)
            {
                // Runs after every branch, the formula and BMI ones included, and only for a sex
                // other than 1. A pregnant value outside 1 to 4 adds nothing. Example: age 25, sex
                // 2, rousaku 2, BMI 22 and mainDisease 0 give stdValue[8, 4] = 2000, and pregnant
                // 3 makes it 2450.
                switch (pregnant)
                {
                    //妊娠初期
                    case 1: result += 50; break;

                    //妊娠中期
                    case 2: result += 250; break;

                    //妊娠末期
                    case 3: result += 450; break;

                    //授乳中
                    case 4: result += 350; break;
                }
            }

            // The result is not rounded. Formula branches can return fractions, such as 1558.83.
            return result;
        }

        /// <summary>
        /// The table has rows by age band: 0 = age 0, 1 = 1–2, 2 = 3–5, 3 = 6–7, 4 = 8–9, 5 =
        /// 10–11, 6 = 12–14, 7 = 15–17, 8 = 18–29, 9 = 30–49, 10 = 50–64, 11 = 65–74, and 12 = any
        /// other age. Columns 0 to 2 are sex 1 at activity levels 1 to 3, and columns 3 to 5 are
        /// the other sex. Changing a row or column order means changing every index in the method.
        /// </summary>
        private double[,] stdValue = new double[,]{
                                                    {0.0,650,0.0,0.0,600,0.0},
                                                    {0.0,950,0.0,0.0,900,0.0},
                                                    {0.0,1300,0.0,0.0,1250,0.0},
                                                    {1350,1550,1750,1250,1450,1650},
                                                    {1600,1850,2100,1500,1700,1900},
                                                    {1950,2250,2500,1850,2100,2350},
                                                    {2300,2600,2900,2100,2400,2700},
                                                    {2500,2800,3150,2050,2300,2550},
                                                    {2300,2650,3050,1700,2000,2300},
                                                    {2300,2700,3050,1750,2050,2350},
                                                    {2200,2600,2950,1650,1950,2250},
                                                    {2050,2400,2750,1550,1850,2100},
                                                    {1800,2100,2100,1400,1650,1400}};

    }
}
