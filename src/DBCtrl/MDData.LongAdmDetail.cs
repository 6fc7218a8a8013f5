/*
 * Builds a month-by-month detail table from the shared tb_SAMData table. It filters and sorts that
 * table's DefaultView to the requested year and month, and skips view rows marked 1 by
 * GetNoUsedData. Each remaining row is graded with a cascade of checks, tried in this order:
 * 의료최고도, 의료고도, 의료중도, 의료경도, and finally 선택입원군. A row is added to the returned table only when its
 * grade is below 의료중도 and either its two dates are at least 181 days apart or column 233 is 1. The
 * filter and sort stay set on tb_SAMData.DefaultView after the method returns, so later readers of
 * that view see this month's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DradaRel.DBCtrl
{
    /// <summary>
    /// SAM / GAF 내DB 인터페이스 처리.
    /// </summary>
    public partial class MDData
    {
        #region 입원평가부담경감_월별 현황 (자동계산)

        /// <summary>
        /// 입원평가부담경감_월별 현황 (자동계산) 데이터 테이블을 구해오는 부분.
        /// </summary>
        /// <param name="_year">입력년도</param>
        /// <param name="_month">출력월.</param>
        /// <returns>입원평가부담경감_월별 현황 (자동계산) 데이터 테이블을 구해오는 부분.</returns>
        public DataTable ProprietyEstimate_LongAdmDetail(string _year, string _month)
        {
            // Result table with seven text columns; each accepted source row becomes one row in
            // it.
            DataTable tb_ProprietyEstimateLongAdmDetail = new DataTable();      //회신양식 테이블.

            // The seven lists grow in step, getting one entry per accepted row; each new output
            // row is filled from the last entry of every list.
            List<string> strKorName = new List<string>();                       //이름 리스트.

            List<string> strBirthDate = new List<string>();                     //생년 리스트.

            List<string> strEstimateType = new List<string>();                  //평가구분 리스트.

            List<string> strInputDoctor = new List<string>();                   //작성의 리스트.

            List<string> strAdmDate = new List<string>();                       //입원일 리스트.

            List<string> strPatientFormAssessmentDate = new List<string>();     //환자평가표작성일 리스트.

            List<string> strEstimateLevel = new List<string>();                 //평가등급 리스트.

            // Score summed from columns 66, 67, 69 and 71; it is reset for each row and reused by
            // every grade check below.
            int nMySum = 0;                                                     //나의합 변수.

            // Grade label for the current row; an empty string means no grade has matched yet, and
            // each later stage runs only while it stays empty.
            string strAssessmentLevel = "";                                    //나의평가등급 변수.

            // The "0###" format pads the year to at least four digits, e.g. "2023" stays "2023"
            // and "99" becomes "0099"; a non-numeric year throws FormatException.
            string strInPutYear = Convert.ToInt32(_year).ToString("0###");      //입력년도.

            // Pads the month to two digits, e.g. "3" becomes "03", so that year and month together
            // form a six-character yyyyMM key such as "202303".
            string strInPutMonth = Convert.ToInt32(_month).ToString("0#");      //입력월.

            //필터 초기화.
            tb_SAMData.DefaultView.RowFilter = "";

            // DataView expression SUBSTRING is 1-based, so this compares characters 10 to 15 of
            // field 236 with the yyyyMM key; only rows of the requested month stay visible.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + strInPutYear + strInPutMonth + "'";

            //정렬.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " +fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";

            //회신양식 테이블 준비
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("이름");
            // Column order matters: dr[0] to dr[6] below are written by position in exactly this
            // order.
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("생년");
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("평가구분");
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("작성의");
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("입원일");
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("환자평가표작성일");
            tb_ProprietyEstimateLongAdmDetail.Columns.Add("평가등급");

            // When no row matches the month, the empty seven-column table is returned.
            if (tb_SAMData.DefaultView.Count > 0)
            {

                int[] nReportRow;
                // The returned array is read by the same index i as the filtered, sorted view, so
                // the filter and sort must already be in place when this is called.
                nReportRow = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow ddr = tb_SAMData.DefaultView[i].Row;
                    // Items holds the row's values by column position; every index used below is a
                    // position in tb_SAMData's column order.
                    object[] Items = ddr.ItemArray;
                  
                    // View rows whose entry is 1 are left out of the grading and of the output.
                    if (nReportRow[i] == 1)
                    {
                        continue;
                    }
                    else
                    {
                        //의료최고도 계산.
                        nMySum = 0;

                        strAssessmentLevel = "";

                        // Each of the four score columns adds its value plus one, or a flat 5 when
                        // the value is "8". For example, values 0, 2, 8 and 3 give 1 + 3 + 5 + 4 =
                        // 13. A blank or non-numeric value throws FormatException.
                        if (Items[66].ToString() == "8")
                            nMySum = nMySum + 5;
                        else
                            nMySum = nMySum + Convert.ToInt32(Items[66].ToString()) + 1;

                        if (Items[67].ToString() == "8")
                            nMySum = nMySum + 5;
                        else
                            nMySum = nMySum + Convert.ToInt32(Items[67].ToString()) + 1;

                        if (Items[69].ToString() == "8")
                            nMySum = nMySum + 5;
                        else
                            nMySum = nMySum + Convert.ToInt32(Items[69].ToString()) + 1;

                        if (Items[71].ToString() == "8")
                            nMySum = nMySum + 5;
                        else
                            nMySum = nMySum + Convert.ToInt32(Items[71].ToString()) + 1;

                        //A점수계 11점 이상이고, 목록에서 1개라도 선택되어 있어야 한다.
                        if (nMySum >= 11
                            && (Items[33].ToString() == "1"
                            || Items[226].ToString() == "1"
                            || Items[223].ToString() == "1"))
                            {
                                // Top grade: the score must be at least 11 and at least one of
                                // columns 33, 226 or 223 must be "1".
                                strAssessmentLevel = "의료최고도";
                            }

                        //의료고도 계산.
                        if (strAssessmentLevel == "")
                        {
                            int cerebralPalsyCheck;
                            // Most checks in this stage pair one column equal to 1 with a score of
                            // at least 18; for example, a score of 13 fails every one of them. &&
                            // binds tighter than ||, so read each condition as the reasons for 0.
                            if (Convert.ToInt32(Items[120].ToString()) != 1 || nMySum < 18)      //A점수계가 18점 이상 이어야 한다.
                                cerebralPalsyCheck = 0;
                            else
                                cerebralPalsyCheck = 1;

                            int spineDamagedCheck;
                            // Set to 1 only when column 123 is 1, the score is at least 18, and at
                            // least one of columns 117, 118 or 119 is 1.
                            if (Convert.ToInt32(Items[123].ToString()) != 1 || nMySum < 18
                                || (Convert.ToInt32(Items[117].ToString()) != 1
                                && Convert.ToInt32(Items[118].ToString()) != 1
                                && Convert.ToInt32(Items[119].ToString()) != 1))
                                 spineDamagedCheck = 0;
                            else
                                 spineDamagedCheck = 1;

                            int diplegiaCheck;
                            if (Convert.ToInt32(Items[118].ToString()) != 1 
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                diplegiaCheck = 0;
                            else
                                diplegiaCheck = 1;

                            int hemiparalysisCheck;
                            if (Convert.ToInt32(Items[119].ToString()) != 1 
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                hemiparalysisCheck = 0;
                            else
                                hemiparalysisCheck = 1;

                            int parkinsonCheck;
                            if (Convert.ToInt32(Items[122].ToString()) != 1 
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                parkinsonCheck = 0;
                            else
                                parkinsonCheck = 1;

                            int rareDiseaseCheck;
                            // The && chain is evaluated before the ||, so this is 1 when any of
                            // columns 124, 125 or 127 to 133 is 1 and the score is at least 18.
                            if (Convert.ToInt32(Items[124].ToString()) != 1
                                && Convert.ToInt32(Items[125].ToString()) != 1
                                && Convert.ToInt32(Items[127].ToString()) != 1
                                && Convert.ToInt32(Items[128].ToString()) != 1
                                && Convert.ToInt32(Items[129].ToString()) != 1
                                && Convert.ToInt32(Items[130].ToString()) != 1
                                && Convert.ToInt32(Items[131].ToString()) != 1
                                && Convert.ToInt32(Items[132].ToString()) != 1
                                && Convert.ToInt32(Items[133].ToString()) != 1
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                rareDiseaseCheck = 0;
                            else
                                rareDiseaseCheck = 1;

                            int aidsCheck;
                            if (Convert.ToInt32(Items[134].ToString()) != 1 
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                aidsCheck = 0;
                            else
                                aidsCheck = 1;

                            int disseminatedCheck;
                            if (Convert.ToInt32(Items[126].ToString()) != 1 
                                || nMySum < 18)                            //A점수계가 18점 이상이어야
                                disseminatedCheck = 0;
                            else
                                disseminatedCheck = 1;

                            int bedsoreCheck;
                            // Set to 1 when columns 196 to 199 add up to at least 2 and at least
                            // one of columns 182, 183, 186 or 187 is 1 or more; the && group on
                            // its own is one reason for 0.
                            if (Convert.ToInt32(Items[196].ToString()) +
                                Convert.ToInt32(Items[197].ToString()) +
                                Convert.ToInt32(Items[198].ToString()) +
                                Convert.ToInt32(Items[199].ToString()) < 2
                                || Convert.ToInt32(Items[182].ToString()) < 1
                                && Convert.ToInt32(Items[183].ToString()) < 1
                                && Convert.ToInt32(Items[186].ToString()) < 1
                                && Convert.ToInt32(Items[187].ToString()) < 1)
                                bedsoreCheck = 0;
                            else
                                bedsoreCheck = 1;

                            // A blank column 171 is set to "2" before the heat check, because
                            // Convert.ToInt32 on an empty string throws; "2" then fails that
                            // column's equal-to-1 test.
                            if (Items[171].ToString().Trim() == "") Items[171] = "2";

                            int heatCheck;
                            // Set to 1 only when columns 149 and 151 are both 1, at least one of
                            // columns 153, 154 or 171 is 1, and column 152 is at least 3.
                            if (Convert.ToInt32(Items[149].ToString()) != 1
                                || Convert.ToInt32(Items[151].ToString()) != 1
                                || (Convert.ToInt32(Items[153].ToString()) != 1
                                    && Convert.ToInt32(Items[154].ToString()) != 1
                                    && Convert.ToInt32(Items[171].ToString()) != 1
                                    || Convert.ToInt32(Items[152].ToString()) < 3)
                                )
                                heatCheck = 0;
                            else
                                heatCheck = 1;

                            int burnCheck;
                            // Set to 1 only when columns 191 and 206 are both 1; unlike the checks
                            // above, this one does not use the score.
                            if (Convert.ToInt32(Items[191].ToString()) != 1
                                || Convert.ToInt32(Items[206].ToString()) != 1)
                                burnCheck = 0;
                            else
                                burnCheck = 1;

                            int seriousAcheCheck = 0;
                            // Set to 1 when column 158 is 2, column 162 is 1, and one of these
                            // holds: column 159 is 7 or more, column 160 is 7 or more, or column
                            // 161 is 4 or more.
                            if (Convert.ToInt32(Items[158]) == 2
                                && (Convert.ToInt32(Items[159]) >= 7 || Convert.ToInt32(Items[160]) >= 7 || Convert.ToInt32(Items[161]) >= 4)
                                && Convert.ToInt32(Items[162]) == 1)
                            {
                                seriousAcheCheck = 1;
                            }

                            // Blank columns 178 and 179 become "0" so the numeric conversions in
                            // the next check do not throw on empty text.
                            if (Items[178].ToString().Trim() == "") Items[178] = "0";
                            if (Items[179].ToString().Trim() == "") Items[179] = "0";

                            int intubationCheck;
                            // Set to 1 only when column 176 is 1 and column 177 is at least 7, and
                            // also either column 178 is at least 3 or column 178 is 2 with column
                            // 179 at least 2.
                            if (Convert.ToInt32(Items[176]) != 1
                                || (Convert.ToInt32(Items[178]) < 3
                                && (Convert.ToInt32(Items[178]) != 2 ||
                                Convert.ToInt32(Items[179]) < 2)
                                || Convert.ToInt32(Items[177]) < 7))
                                intubationCheck = 0;
                            else
                                intubationCheck = 1;


                            int tracheostomyCheck;
                            if (Convert.ToInt32(Items[222].ToString()) == 1)
                                tracheostomyCheck = 1;
                            else
                                tracheostomyCheck = 0;

                            int diabetesDressCheck;
                            // Columns 107, 194, 202 and 203 must all be 1, and the score threshold
                            // here is 9 rather than 18.
                            if (Convert.ToInt32(Items[107]) != 1
                                || Convert.ToInt32(Items[194]) != 1
                                || Convert.ToInt32(Items[202]) != 1
                                || Convert.ToInt32(Items[203]) != 1
                                || nMySum < 9)
                                diabetesDressCheck = 0;
                            else
                                diabetesDressCheck = 1;

                            int oxygenCheck;
                            // The value of column 218 times 10 must not exceed 900. For example,
                            // 85 gives 850 and passes, while 95 gives 950 and fails. Column 217
                            // must be 1 and column 219 at least 7. A non-numeric column 218
                            // throws.
                            if (Convert.ToInt32(Items[217].ToString()) != 1
                                || !(Convert.ToDecimal(Items[218].ToString()) * 10m <= 900m)
                                || Convert.ToInt32(Items[219]) < 7)
                                oxygenCheck = 0;
                            else
                                oxygenCheck = 1;

                            int ventilatorCheck;
                            // This check is the reverse of the others: it is 1 when column 223 or
                            // 226 is 1 and the score is at most 10.
                            if (Convert.ToInt32(Items[223]) != 1 && Convert.ToInt32(Items[226]) != 1
                                || nMySum > 10)
                                ventilatorCheck = 0;
                            else
                                ventilatorCheck = 1;

                            // Any single passing check among the seventeen is enough for 의료고도.
                            if (cerebralPalsyCheck + spineDamagedCheck + diplegiaCheck + hemiparalysisCheck + parkinsonCheck
                                + rareDiseaseCheck + aidsCheck + disseminatedCheck + bedsoreCheck + heatCheck
                                + burnCheck + seriousAcheCheck + intubationCheck + tracheostomyCheck + diabetesDressCheck + oxygenCheck
                                + ventilatorCheck >= 1)
                                strAssessmentLevel = "의료고도";
                        }

                        //의료중도 계산.
                        if (strAssessmentLevel == "")
                        {
                            int cerebralPalsyMidCheck;
                            // The middle stage reuses most high-stage conditions with the score
                            // narrowed to 11 through 17. For example, 13 qualifies here, while 18
                            // or more was already handled above and fails these bounds.
                            if (Convert.ToInt32(Items[120].ToString()) != 1 || nMySum < 11 || nMySum > 17)
                                cerebralPalsyMidCheck = 0;
                            else
                                cerebralPalsyMidCheck = 1;

                            int spineDamagedMidCheck;
                            // Set to 1 only when column 123 is 1, the score is between 11 and 17,
                            // and at least one of columns 117, 118 or 119 is 1.
                            if (Convert.ToInt32(Items[123].ToString()) != 1 || nMySum < 11 || nMySum > 17
                                || (Convert.ToInt32(Items[117].ToString()) != 1
                                && Convert.ToInt32(Items[118].ToString()) != 1
                                && Convert.ToInt32(Items[119].ToString()) != 1))
                                spineDamagedMidCheck = 0;
                            else
                                spineDamagedMidCheck = 1;

                            int diplegiaMidCheck;
                            if (Convert.ToInt32(Items[118].ToString()) != 1 || nMySum < 11 || nMySum > 17)
                                diplegiaMidCheck = 0;
                            else
                                diplegiaMidCheck = 1;

                            int hemiparalysisMidCheck;
                            if (Convert.ToInt32(Items[119].ToString()) != 1 || nMySum < 11 || nMySum > 17)
                                hemiparalysisMidCheck = 0;
                            else
                                hemiparalysisMidCheck = 1;

                            int parkinsonMidCheck;
                            if (Convert.ToInt32(Items[122].ToString()) != 1 || nMySum < 11 || nMySum > 17)
                                parkinsonMidCheck = 0;
                            else
                                parkinsonMidCheck = 1;

                            int rareDiseaseMidCheck;
                            // Set to 1 when any of columns 124, 125 or 127 to 133 is 1 and the
                            // score is between 11 and 17.
                            if (Convert.ToInt32(Items[124].ToString()) != 1
                                && Convert.ToInt32(Items[125].ToString()) != 1
                                && Convert.ToInt32(Items[127].ToString()) != 1
                                && Convert.ToInt32(Items[128].ToString()) != 1
                                && Convert.ToInt32(Items[129].ToString()) != 1
                                && Convert.ToInt32(Items[130].ToString()) != 1
                                && Convert.ToInt32(Items[131].ToString()) != 1
                                && Convert.ToInt32(Items[132].ToString()) != 1
                                && Convert.ToInt32(Items[133].ToString()) != 1
                                || (nMySum < 11 || nMySum > 17))
                                rareDiseaseMidCheck = 0;
                            else
                                rareDiseaseMidCheck = 1;

                            int aidsMidCheck;
                            if (Convert.ToInt32(Items[134].ToString()) != 1 || nMySum < 11 || nMySum > 17)
                                aidsMidCheck = 0;
                            else
                                aidsMidCheck = 1;

                            int disseminatedMidCheck;
                            if (Convert.ToInt32(Items[126]) != 1 || nMySum < 11 || nMySum > 17)
                                disseminatedMidCheck = 0;
                            else
                                disseminatedMidCheck = 1;

                            int bedsoreMidCheck;
                            // Uses the same sum of columns 196 to 199 (at least 2) as the high
                            // stage, but requires column 181 or column 185 to be 1 or more.
                            if (Convert.ToInt32(Items[196].ToString()) +
                                Convert.ToInt32(Items[197].ToString()) +
                                Convert.ToInt32(Items[198].ToString()) +
                                Convert.ToInt32(Items[199].ToString()) < 2
                                || Convert.ToInt32(Items[181].ToString()) < 1
                                && Convert.ToInt32(Items[185].ToString()) < 1)
                                bedsoreMidCheck = 0;
                            else
                                bedsoreMidCheck = 1;

                            int diabetesInjectCheck;
                            // Set to 1 only when columns 107 and 108 are both 1 and column 208 is
                            // 2.
                            if (Convert.ToInt32(Items[107]) != 1
                                || Convert.ToInt32(Items[108]) != 1
                                || Convert.ToInt32(Items[208]) != 2)
                                diabetesInjectCheck = 0;
                            else
                                diabetesInjectCheck = 1;

                            int moderateAcheCheck = 0;
                            // Set to 1 in either of two cases. First, column 158 is 2, column 162
                            // is 1, and column 159 or 160 is at least 4 or column 161 is at least
                            // 3. Second, column 163 is 1 and column 158 is at least 1.
                            if (Convert.ToInt32(Items[158]) == 2
                                && ((Convert.ToInt32(Items[159]) >= 4 || Convert.ToInt32(Items[160]) >= 4 || Convert.ToInt32(Items[161]) >= 3)
                                && Convert.ToInt32(Items[162]) == 1)
                                || Convert.ToInt32(Items[163]) == 1 && Convert.ToInt32(Items[158]) >= 1)
                            {
                                moderateAcheCheck = 1;
                            }

                            int veinInjectCheck;
                            // Set to 1 only when column 212 is 1 and column 213 is at least 3.
                            if (Convert.ToInt32(Items[212].ToString()) != 1
                                || Convert.ToInt32(Items[213].ToString()) < 3)
                                veinInjectCheck = 0;
                            else
                                veinInjectCheck = 1;

                            int nebulizerCheck;
                            if (Convert.ToInt32(Items[220].ToString()) == 1)
                                nebulizerCheck = 1;
                            else
                                nebulizerCheck = 0;

                            int openSkinCheck;
                            // Set to 1 when columns 193 and 205 are both 1, or when columns 192
                            // and 202 are both 1.
                            if ((Convert.ToInt32(Items[193].ToString()) != 1
                                || Convert.ToInt32(Items[205].ToString()) != 1)
                                && (Convert.ToInt32(Items[192].ToString()) != 1
                                || Convert.ToInt32(Items[202].ToString()) != 1))
                                openSkinCheck = 0;
                            else
                                openSkinCheck = 1;

                            int ostomyCheck;
                            // Set to 1 when column 155 or 156 is 1 and, at the same time, at least
                            // one of columns 214, 215 or 216 is 1.
                            if (Convert.ToInt32(Items[155]) != 1 && Convert.ToInt32(Items[156]) != 1
                                || Convert.ToInt32(Items[214]) != 1
                                && Convert.ToInt32(Items[215]) != 1
                                && Convert.ToInt32(Items[216]) != 1)
                                ostomyCheck = 0;
                            else
                                ostomyCheck = 1;

                            int urineTrainCheck;
                            // Set to 1 only when at least one of columns 75, 76 or 77 is 1, column
                            // 105 is 1, and column 106 is at least 7.
                            if (Convert.ToInt32(Items[75]) != 1
                                && Convert.ToInt32(Items[76]) != 1
                                && Convert.ToInt32(Items[77]) != 1
                                || (Convert.ToInt32(Items[105]) != 1
                                || Convert.ToInt32(Items[106]) < 7))
                                urineTrainCheck = 0;
                            else
                                urineTrainCheck = 1;

                            int midProblemBehaviorCheck;
                            // Set to 1 only when columns 135 and 209 are both 1 and at least one
                            // of columns 39, 40, 41, 46, 51 or 52 is 2 or more.
                            if (Convert.ToInt32(Items[135]) != 1
                                || Convert.ToInt32(Items[209]) != 1
                                || Convert.ToInt32(Items[39]) < 2
                                && Convert.ToInt32(Items[40]) < 2
                                && Convert.ToInt32(Items[41]) < 2
                                && Convert.ToInt32(Items[46]) < 2
                                && Convert.ToInt32(Items[51]) < 2
                                && Convert.ToInt32(Items[52]) < 2)
                                midProblemBehaviorCheck = 0;
                            else
                                midProblemBehaviorCheck = 1;

                            // Any single passing check among the seventeen middle-stage checks
                            // gives 의료중도.
                            if (cerebralPalsyMidCheck + spineDamagedMidCheck + diplegiaMidCheck + hemiparalysisMidCheck + parkinsonMidCheck
                                + rareDiseaseMidCheck + aidsMidCheck + disseminatedMidCheck + bedsoreMidCheck + diabetesInjectCheck
                                + moderateAcheCheck + veinInjectCheck + nebulizerCheck + openSkinCheck + ostomyCheck
                                + urineTrainCheck + midProblemBehaviorCheck >= 1)
                                strAssessmentLevel = "의료중도";
                        }

                        //의료경도 계산.
                        if (strAssessmentLevel == "")
                        {
                            int lowProblemBehaviorCheck;
                            // Same shape as the middle-stage behavior check, but it tests column
                            // 210 and columns 42, 43, 48 and 49.
                            if (Convert.ToInt32(Items[135]) != 1
                                || Convert.ToInt32(Items[210]) != 1
                                || Convert.ToInt32(Items[42]) < 2
                                && Convert.ToInt32(Items[43]) < 2
                                && Convert.ToInt32(Items[48]) < 2
                                && Convert.ToInt32(Items[49]) < 2)
                                lowProblemBehaviorCheck = 0;
                            else
                                lowProblemBehaviorCheck = 1;

                            int lowOstomyCheck;
                            // Any of columns 214, 215 or 216 equal to 1 is enough here; the
                            // middle-stage ostomy check also needed column 155 or 156.
                            if (Convert.ToInt32(Items[214]) != 1
                                && Convert.ToInt32(Items[215]) != 1
                                && Convert.ToInt32(Items[216]) != 1)
                                lowOstomyCheck = 0;
                            else
                                lowOstomyCheck = 1;

                            int rehabCheck;
                            // Needs a score of at least 6 and column 228 of at least 2. For
                            // example, values 0, 0, 0 and 2 give a score of 1 + 1 + 1 + 3 = 6,
                            // which passes when column 228 is 2.
                            if (nMySum < 6 || Convert.ToInt32(Items[228]) < 2)
                                rehabCheck = 0;
                            else
                                rehabCheck = 1;

                            // Any one of the three light-stage checks gives 의료경도.
                            if (lowProblemBehaviorCheck + lowOstomyCheck + rehabCheck >= 1)
                                strAssessmentLevel = "의료경도";
                        }

                        // Rows that match no stage get the fallback label 선택입원군.
                        if (strAssessmentLevel == "")
                            strAssessmentLevel = "선택입원군";

                        //평가등급을 구했다면.  의료최고도, 의료고도, 의료중도가 아닌경우 
                        if (strAssessmentLevel != "의료최고도" && strAssessmentLevel != "의료고도" && strAssessmentLevel != "의료중도")
                        {
                            //입력날짜 세팅.
                            string[] dtCheckDate = GetCheckDate(Items[3].ToString());
                            // GetCheckDate splits column 3 into parts; the first three are joined
                            // with "-" and parsed as a date, so an unparsable value throws
                            // FormatException.
                            DateTime dtSetDate = Convert.ToDateTime(dtCheckDate[0] + "-" + dtCheckDate[1] + "-" + dtCheckDate[2]);

                            //날짜 비교일 결과 세팅.
                            string[] dtFormCheckEndDate = GetCheckDate(Items[4].ToString());
                            // Column 4 is parsed the same way and taken as the later date, so the
                            // difference below is column 4 minus column 3.
                            DateTime dtFormEndDate = Convert.ToDateTime(dtFormCheckEndDate[0] + "-" + dtFormCheckEndDate[1] + "-" + dtFormCheckEndDate[2]);

                            //차이나는 날짜계산
                            TimeSpan dtSubTime = dtFormEndDate - dtSetDate;

                            //날짜가 181일 이상이거나 AdmCalcFlag 가 1이면  입원일수
                            if (dtSubTime.Days >= 181 || Convert.ToInt32(Items[233].ToString()) == 1)
                            {
                                strKorName.Add(Items[1].ToString().Trim());
                                // Birth value is the first six characters of column 2, so a
                                // shorter value throws ArgumentOutOfRangeException.
                                strBirthDate.Add(Items[2].ToString().Substring(0,6));
                                strInputDoctor.Add(Items[229].ToString().Trim());
                                
                                //평가구분 ( 입원인평가표, 계속일 경우 평가 표시 하 )
                                switch (Convert.ToInt32(Items[5]))
                                {
                                    // Column 5 selects the label: 1 gives 입원평가, 2 gives 계속입원평가,
                                    // and 3 gives 이전환자평가표적용.
                                    case 1:
                                        strEstimateType.Add("입원평가");
                                        break;
                                    case 2:
                                        strEstimateType.Add("계속입원평가");
                                        break;
                                    case 3:
                                        strEstimateType.Add("이전환자평가표적용");
                                        break;
                                }

                                // Column 3 and column 6 are stored as their raw text, not as the
                                // parsed dates used in the comparison above.
                                strAdmDate.Add(Items[3].ToString());
                                strPatientFormAssessmentDate.Add(Items[6].ToString());
                                strEstimateLevel.Add(strAssessmentLevel);

                                //빅테이블에 low 를 추가.
                                DataRow dr = tb_ProprietyEstimateLongAdmDetail.NewRow();

                                // Each list's last entry is the one just added for this row, so
                                // the columns line up with the header order set at the top.
                                dr[0] = strKorName[strKorName.Count - 1];
                                dr[1] = strBirthDate[strBirthDate.Count - 1];
                                dr[2] = strEstimateType[strEstimateType.Count - 1];
                                dr[3] = strInputDoctor[strInputDoctor.Count - 1];
                                dr[4] = strAdmDate[strAdmDate.Count - 1];
                                dr[5] = strPatientFormAssessmentDate[strPatientFormAssessmentDate.Count - 1];
                                dr[6] = strEstimateLevel[strEstimateLevel.Count - 1];
                                tb_ProprietyEstimateLongAdmDetail.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            // The caller receives only this table; the per-column lists stay local to this call.
            return tb_ProprietyEstimateLongAdmDetail;
        }
        #endregion
    }
}
