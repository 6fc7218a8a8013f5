/*
 * Builds per-institution adequacy reports for one year and month from the SAM rows in tb_SAMData:
 * a dementia list of patients without a recent in-range MMSE plus CDR or GDS, a list of 입원평가
 * patients aged 65 or more without an MMSE, a diabetic count written into caller-supplied lists,
 * and a detail list of diabetic patients without a recent valid HbA1c. Every method narrows the
 * shared tb_SAMData.DefaultView with the same yyyyMM filter and sort. It then gets a marker array
 * from GetNoUsedData, reads it by view position, and skips rows marked 1. The filter and sort stay
 * on the view after each call, so later readers see the last month requested. For one month, the
 * diabetes count and ProprietyEstimate_NonDiabetesDetail apply the same selection rules. The
 * detail rows are therefore the counted patients who did not reach _listDiabeHba.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        #region 요양기관별적정성 기능
        /// <summary>
        /// Lists patients of the month who are flagged for dementia (치매 or 실제치매환자상병)
        /// and are not in a coma, and who lack an in-range MMSE within 180 days together
        /// with an in-range CDR or GDS within 365 days.
        /// </summary>
        public System.Data.DataTable ProprietyEstimate_MMSEExceptDetail(string _year, string _month)
        {
            DataTable result = new DataTable();
            // Each per-column list only ever feeds its newest entry into row2, so the lists grow
            // alongside result and are discarded when the method returns.
            List<string> listName = new List<string>();
            List<string> listDate = new List<string>();
            List<string> listGubun = new List<string>();
            List<string> listDoc = new List<string>();
            List<string> listResult = new List<string>();
            List<string> listEvalDate = new List<string>();
            List<string> listMmseRecordScore = new List<string>();
            List<string> listMmseRecordScoreDate = new List<string>();
            List<string> listCdrRechordScore = new List<string>();
            List<string> listCdrRechordScoreDate = new List<string>();
            List<string> listGdsRechordScore = new List<string>();
            List<string> listGdsRechordScoreDate = new List<string>();

            // The year is formatted as four digits and the month as two, so month 3 becomes "03",
            // matching the yyyyMM text in SAM파일명.
            string searchYear = Convert.ToInt32(_year).ToString("0###");
            string searchMonth = Convert.ToInt32(_month).ToString("0#");
            // Clearing first drops whatever filter an earlier report left on the shared view
            // before the new month filter is applied.
            this.tb_SAMData.DefaultView.RowFilter = "";
            // DataColumn expressions use 1-based Substring, so characters 10 to 15 of SAM파일명 must
            // equal yyyyMM. For example, year 2024 and month 3 match "202403".
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) = '" + searchYear + searchMonth + "'";
            // Rows of the same file, name and resident number come latest 요양개시일 first.
            this.tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            // row2 is filled through ENUM_MMSEExceptDetail indices, so that enum's order must match
            // this Add order.
            result.Columns.Add("이름");
            result.Columns.Add("생년");
            result.Columns.Add("평가구분");
            result.Columns.Add("작성의");
            result.Columns.Add("치매");
            result.Columns.Add("평가표작성일");
            result.Columns.Add("MMSE점수");
            result.Columns.Add("MMSE실시일");
            result.Columns.Add("CDR점수");
            result.Columns.Add("CDR실시일");
            result.Columns.Add("GDS점수");
            result.Columns.Add("GDS실시일");

            // With no rows for the month, the method returns a table that has all twelve columns
            // but no rows.
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // arrUsed[i] is read with the view position i, so it is built only after the month
                // filter and sort above are in place.
                int[] arrUsed = this.GetNoUsedData(this.tb_SAMData, 1); // 오류난환자 정보는 제외시켜 리스트에 나오지 않도록 함
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    // DefaultView[i].Row gives the underlying row in sorted, filtered order, and
                    // ItemArray lets every field be read by its DATA index.
                    System.Data.DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] list = row.ItemArray;

                    if (arrUsed[i] == 1)
                    {
                        continue;
                    }
                    // Missing fields come from ItemArray as DBNull, whose ToString() is empty, so
                    // they fail the "1" tests and pass the 혼수상태 != "1" test.
                    if (((list[(int)DATA.치매여부] != null && list[(int)DATA.치매여부].ToString() == "1") ||
                        (list[(int)DATA.실제치매환자상병] != null && list[(int)DATA.실제치매환자상병].ToString() == "1")) &&
                        (list[(int)DATA.혼수상태] == null || list[(int)DATA.혼수상태].ToString() != "1"))
                    {
                        // bItemcheck becomes true only when the MMSE passes all checks and at
                        // least one of CDR or GDS passes its own checks as well. Any failed step
                        // leaves it false, and the patient is reported.
                        bool bItemcheck = false;
                        if (list[(int)DATA.MMSE검사여부] != null && list[(int)DATA.MMSE검사여부].ToString() == "1" &&
                            list[(int)DATA.MMSE검사여부] != null && (list[(int)DATA.CDR검사여부].ToString() == "1" || list[(int)DATA.GDS검사여부].ToString() == "1"))
                        {
                            // MMSE도 있고 CDR이나 GDS도 있는지, 점수가 정상적인 점수인지까지 체크하기
                            if (Convert.ToInt32(list[(int)DATA.MMSE점수]) <= 30 && Convert.ToInt32(list[(int)DATA.MMSE점수]) >= 0 && list[(int)DATA.MMSE실시일].ToString().Length == 8 &&
                                Convert.ToInt32(list[(int)DATA.MMSE실시일]) <= Convert.ToInt32(list[(int)DATA.평가표작성일]))
                            {
                                // Reaching here means the MMSE score is 0 to 30 and its
                                // 8-character date is not later than 평가표작성일 when both are read as
                                // yyyyMMdd integers. GetCheckDate's parts 0, 1 and 2 are then
                                // joined as year-month-day text for DateTime.
                                string[] cur = GetCheckDate(list[(int)DATA.평가표작성일].ToString());
                                string[] mmse = GetCheckDate(list[(int)DATA.MMSE실시일].ToString());

                                DateTime curDate = Convert.ToDateTime(cur[0] + "-" + cur[1] + "-" + cur[2]);
                                DateTime mmseDate = Convert.ToDateTime(mmse[0] + "-" + mmse[1] + "-" + mmse[2]);
                                // TimeSpan.Days counts whole days. For example, evaluation
                                // 20240310 and MMSE 20230915 are 177 days apart, counting 29 days
                                // in February 2024, so the MMSE passes. Anything over 180 leaves
                                // bItemcheck false.
                                if ((curDate - mmseDate).Days <= 180)
                                {
                                    // CDR must be 0 to 50, with an 8-character date that is not
                                    // later than 평가표작성일 and at most 365 days earlier.
                                    if (Convert.ToInt32(list[(int)DATA.CDR점수]) <= 50 && Convert.ToInt32(list[(int)DATA.CDR점수]) >= 0 && list[(int)DATA.CDR실시일].ToString().Length == 8 &&
                                        Convert.ToInt32(list[(int)DATA.CDR실시일]) <= Convert.ToInt32(list[(int)DATA.평가표작성일]))
                                    {
                                        string[] cdr = GetCheckDate(list[(int)DATA.CDR실시일].ToString());
                                        DateTime cdrDate = Convert.ToDateTime(cdr[0] + "-" + cdr[1] + "-" + cdr[2]);
                                        // For example, evaluation 20240310 with CDR 20230311 gives
                                        // 365 days and passes. CDR 20230310 gives 366 days,
                                        // because of 29 February 2024, and fails.
                                        if ((curDate - cdrDate).Days <= 365)
                                        {
                                            bItemcheck = true;
                                        }
                                    }
                                    // GDS is checked independently of CDR, so a passing GDS alone
                                    // also sets bItemcheck. Its accepted range is 1 to 7, so a
                                    // stored 0 never counts.
                                    if (Convert.ToInt32(list[(int)DATA.GDS점수]) <= 7 && Convert.ToInt32(list[(int)DATA.GDS점수]) >= 1 && list[(int)DATA.GDS실시일].ToString().Length == 8 &&
                                        Convert.ToInt32(list[(int)DATA.GDS실시일]) <= Convert.ToInt32(list[(int)DATA.평가표작성일]))
                                    {
                                        string[] gds = GetCheckDate(list[(int)DATA.GDS실시일].ToString());
                                        DateTime gdsDate = Convert.ToDateTime(gds[0] + "-" + gds[1] + "-" + gds[2]);
                                        if ((curDate - gdsDate).Days <= 365)
                                        {
                                            bItemcheck = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Rows reach the report when any step failed, including when the
                        // examination flags were not "1". The stored scores and dates are then
                        // shown as they are.
                        if (bItemcheck == false)
                        {
                            listName.Add(list[(int)DATA.성명].ToString().Trim());
                            // Only the first six characters of 주민등록번호 are kept. The 65-and-over
                            // report reads these same characters as a yyMMdd birth date.
                            listDate.Add(list[(int)DATA.주민등록번호].ToString().Substring(0, 6));
                            listDoc.Add(list[(int)DATA.담당의이름].ToString().Trim());
                            switch (Convert.ToInt32(list[(int)DATA.평가구분]))
                            {
                                case 1: listResult.Add("입원평가");
                                    break;
                                case 2: listResult.Add("계속입원평가");
                                    break;
                                case 3: listResult.Add("이전환자평가표적용");
                                    break;
                            }
                            // The outer test already requires 실제치매환자상병 or 치매여부 to be "1". Either
                            // the first gives 1 directly or the second converts to 1, so reported
                            // rows get 치매 here.
                            switch ((list[(int)DATA.실제치매환자상병].ToString() == "1") ? 1 : Convert.ToInt32(list[(int)DATA.치매여부]))
                            {
                                case 0: listGubun.Add("아님");
                                    break;
                                case 1: listGubun.Add("치매");
                                    break;
                            }
                            listEvalDate.Add(list[(int)DATA.평가표작성일].ToString());
                            listMmseRecordScore.Add(list[(int)DATA.MMSE점수].ToString());
                            listMmseRecordScoreDate.Add(list[(int)DATA.MMSE실시일].ToString());
                            // CDR is rendered through GetCDRValue, while MMSE and GDS scores are
                            // kept as the stored text.
                            listCdrRechordScore.Add(GetCDRValue(list[(int)DATA.CDR점수].ToString()));
                            listCdrRechordScoreDate.Add(list[(int)DATA.CDR실시일].ToString());
                            listGdsRechordScore.Add(list[(int)DATA.GDS점수].ToString());
                            listGdsRechordScoreDate.Add(list[(int)DATA.GDS실시일].ToString());

                            // Each cell takes the entry just appended to its list, so each result
                            // row matches one patient row of the view.
                            DataRow row2 = result.NewRow();
                            row2[(int)ENUM_MMSEExceptDetail.이름] = listName[listName.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.생년] = listDate[listDate.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.평가구분] = listResult[listResult.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.작성의] = listDoc[listDoc.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.치매] = listGubun[listGubun.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.평가표작성일] = listEvalDate[listEvalDate.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.MMSE점수] = listMmseRecordScore[listMmseRecordScore.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.MMSE실시일] = listMmseRecordScoreDate[listMmseRecordScoreDate.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.CDR점수] = listCdrRechordScore[listCdrRechordScore.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.CDR실시일] = listCdrRechordScoreDate[listCdrRechordScoreDate.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.GDS점수] = listGdsRechordScore[listGdsRechordScore.Count - 1];
                            row2[(int)ENUM_MMSEExceptDetail.GDS실시일] = listGdsRechordScoreDate[listGdsRechordScoreDate.Count - 1];
                            result.Rows.Add(row2);
                        }
                    }
                }// for
            }
            return result;
        }

        /// <summary>
        /// Lists 입원평가 patients of the month who are at least 65 on the evaluation date, have both
        /// 혼수상태 and 치매 at "0", and had no MMSE, together with their BodFunction-rendered item
        /// values.
        /// </summary>
        public System.Data.DataTable ProprietyEstimate_65OverDetail(string _year, string _month)
        {
            // Only 이름 is set by name further down; columns 1 to 13 are set by position, so the Add
            // order below fixes where each value lands.
            DataTable result = new DataTable();
            string exceptionString = _year;

            List<string> listName = new List<string>();
            List<string> listDate = new List<string>();
            List<string> listGubun = new List<string>();
            List<string> listCheck1 = new List<string>();
            List<string> listCheck2 = new List<string>();
            List<string> listCheck3 = new List<string>();
            List<string> listCheck4 = new List<string>();
            List<string> listCheck5 = new List<string>();
            List<string> listCheck6 = new List<string>();
            List<string> listCheck7 = new List<string>();
            List<string> listCheck8 = new List<string>();
            List<string> listCheck9 = new List<string>();
            List<string> listCheck10 = new List<string>();
            List<string> listCheck11 = new List<string>();

            // Same four-digit year and two-digit month formatting, and the same view filter and
            // sort, as the MMSE report.
            string searchYear = Convert.ToInt32(_year).ToString("0###");
            string searchMonth = Convert.ToInt32(_month).ToString("0#");
            this.tb_SAMData.DefaultView.RowFilter = "";
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) = '" + searchYear + searchMonth + "'";
            this.tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            result.Columns.Add("이름");
            result.Columns.Add("생년월일");
            result.Columns.Add("평가구분");
            result.Columns.Add("혼수");
            result.Columns.Add("옷벗고입기");
            result.Columns.Add("세수하기");
            result.Columns.Add("양치질하기");
            result.Columns.Add("목욕하기");
            result.Columns.Add("식사하기");
            result.Columns.Add("체위변경하기");
            result.Columns.Add("일어나앉기");
            result.Columns.Add("옮겨앉기");
            result.Columns.Add("방밖으로나오기");
            result.Columns.Add("화장실사용하기");

            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // arrUsed is built after the filter and sort are set, because it is indexed with
                // the view position i.
                int[] arrUsed = this.GetNoUsedData(this.tb_SAMData, 1); // 오류난환자 정보는 제외시켜 리스트에 나오지 않도록 함
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    System.Data.DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] list = row.ItemArray;
                    // Zero-based Substring(9, 4) takes the same characters that the filter matched
                    // as the year, that is one-based positions 10 to 13 of SAM파일명.
                    exceptionString = list[(int)DATA.SAM파일명].ToString().Substring(9, 4);
                    if (arrUsed[i] == 1)
                    {
                        continue;
                    }
                    // Only 평가구분 "1" goes further, so the switch below always adds 입원평가 for
                    // reported rows.
                    if (list[(int)DATA.평가구분].ToString() == "1")
                    { //평가일이 65세 생일 이후인 경우만 넣기.
                        // Adds the 1900 base and 65 years to the yyMMdd birth date as one integer.
                        // For example, 450312 becomes 19450312 + 650000 = 20100312. An evaluation
                        // dated 20100312 or later then sets dateFlag.
                        int birth = 19000000 + Convert.ToInt32(list[(int)DATA.주민등록번호].ToString().Substring(0, 6)) + 650000;
                        int toDay = Convert.ToInt32(list[(int)DATA.평가표작성일].ToString());
                        bool dateFlag;
                        if (birth <= toDay)
                            dateFlag = true;
                        else
                            dateFlag = false;
                        // A seventh 주민등록번호 character of 3 or 4 clears dateFlag, whatever the date
                        // comparison gave.
                        if (list[(int)DATA.주민등록번호].ToString().Substring(6, 1) == "3" || list[(int)DATA.주민등록번호].ToString().Substring(6, 1) == "4")
                            dateFlag = false;
                        if (dateFlag == true)
                        {
                            // 혼수상태 and 치매 must both be exactly "0". A blank value fails here,
                            // unlike the MMSE report, where a blank 혼수상태 counts as no coma.
                            if (list[(int)DATA.혼수상태].ToString() == "0" && list[(int)DATA.치매여부].ToString() == "0")
                            {
                                // A null or non-"1" MMSE검사여부 counts as no MMSE, and the patient is
                                // listed.
                                if (list[(int)DATA.MMSE검사여부] == null || list[(int)DATA.MMSE검사여부].ToString() != "1")
                                {
                                    listName.Add(list[(int)DATA.성명].ToString().Trim());
                                    listDate.Add(list[(int)DATA.주민등록번호].ToString().Substring(0, 6));
                                    switch (Convert.ToInt32(list[(int)DATA.평가구분].ToString()))
                                    {
                                        case 1: listGubun.Add("입원평가");
                                            break;
                                        case 2: listGubun.Add("계속입원평가");
                                            break;
                                        case 3: listGubun.Add("이전환자평가표적용");
                                            break;
                                    }
                                    // The test above already required 혼수상태 to be "0", so this
                                    // always adds 아님 and listCheck1 stays aligned with the other
                                    // lists.
                                    if (Convert.ToInt32(list[(int)DATA.혼수상태]) == 0)
                                        listCheck1.Add("아님");
                                    // Each daily-activity field is passed as text through
                                    // BodFunction, and its return value is what the report shows.
                                    listCheck2.Add(BodFunction(list[(int)DATA.옷벗고입기].ToString()));
                                    listCheck3.Add(BodFunction(list[(int)DATA.세수하기].ToString()));
                                    listCheck4.Add(BodFunction(list[(int)DATA.양치질하기].ToString()));
                                    listCheck5.Add(BodFunction(list[(int)DATA.목욕하기].ToString()));
                                    listCheck6.Add(BodFunction(list[(int)DATA.식사하기].ToString()));
                                    listCheck7.Add(BodFunction(list[(int)DATA.체위변경하기].ToString()));
                                    listCheck8.Add(BodFunction(list[(int)DATA.일어나서앉기].ToString()));
                                    listCheck9.Add(BodFunction(list[(int)DATA.옮겨앉기].ToString()));
                                    listCheck10.Add(BodFunction(list[(int)DATA.방밖으로나오기].ToString()));
                                    listCheck11.Add(BodFunction(list[(int)DATA.화장실사용하기].ToString()));
                                    DataRow row2 = result.NewRow();
                                    // The remaining cells are assigned by position, in the same
                                    // order as the columns were added.
                                    row2["이름"] = listName[listName.Count - 1];
                                    row2[1] = listDate[listDate.Count - 1];
                                    row2[2] = listGubun[listGubun.Count - 1];
                                    row2[3] = listCheck1[listCheck1.Count - 1];
                                    row2[4] = listCheck2[listCheck2.Count - 1];
                                    row2[5] = listCheck3[listCheck3.Count - 1];
                                    row2[6] = listCheck4[listCheck4.Count - 1];
                                    row2[7] = listCheck5[listCheck5.Count - 1];
                                    row2[8] = listCheck6[listCheck6.Count - 1];
                                    row2[9] = listCheck7[listCheck7.Count - 1];
                                    row2[10] = listCheck8[listCheck8.Count - 1];
                                    row2[11] = listCheck9[listCheck9.Count - 1];
                                    row2[12] = listCheck10[listCheck10.Count - 1];
                                    row2[13] = listCheck11[listCheck11.Count - 1];
                                    result.Rows.Add(row2);
                                }
                            }
                        }

                    }
                }//for
            } // if (this.tb_SAMData.DefaultView.Count > 0) 
            return result;
        }

        /// <summary>
        /// Counts diabetic patients of the month by appending names to the ref lists, which are
        /// never cleared here. _listDiabe gets counted patients, _listDiabeHba gets those with a
        /// valid HbA1c within 90 days, and _listExcep gets patients evaluated less than three
        /// months after 입원일. Always returns an empty string.
        /// </summary>
        public string GetProprietyEstimate_diabetes(string _year, string _month, ref List<string> _listDiabeHba, ref List<string> _listDiabe, ref List<string> _listExcep)
        {
            string outRetMsg = "";

            string exceptionString = _year;
            string searchYear = Convert.ToInt32(_year).ToString("0###");
            string searchMonth = Convert.ToInt32(_month).ToString("0#");

            // 당뇨조회일 경우 당뇨환자 수, 당뇨검사실시 현황 수, 평가제외 인원수 얻기
            int iDisc = 0;
            // These counters live only inside the method; callers get the results by counting the
            // entries in the ref lists.
            int iDiscHba = 0;
            int iDiscExep = 0;

            // Assigning RowFilter replaces whatever filter the shared view held. The sort is the
            // same as in the report methods.
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) = '" + searchYear + searchMonth + "'";
            this.tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // As in the report methods, rows marked 1 by GetNoUsedData are skipped by view
                // position.
                int[] arrUsed = this.GetNoUsedData(this.tb_SAMData, 1); // 오류난환자 정보는 제외시켜 리스트에 나오지 않도록 함

                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] list = row.ItemArray;
                    exceptionString = list[(int)DATA.SAM파일명].ToString().Substring(9, 4);
                    if (arrUsed[i] == 1)
                    {
                        continue;
                    }

                    // A patient is diabetic when either 실제당뇨상병 or 진단명당뇨 is "1". All later counting
                    // and exclusion happens only inside this branch.
                    if (list[(int)DATA.실제당뇨상병].ToString() == "1" || list[(int)DATA.진단명당뇨].ToString() == "1") //당뇨이다
                    {
                        // yearDate and monthDate hold the month after 입원일, with December
                        // rolling into January of the next year. For example, 202312 becomes 2024
                        // and 1. They are matched against the year and month of 요양개시일.
                        int yearDate = int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[0]);
                        int monthDate = int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[1]);
                        monthDate = monthDate + 1;
                        if (monthDate > 12)
                        {
                            monthDate = 1;
                            yearDate = yearDate + 1;
                        }

                        // 요양개시일's year and month are used only by the 평가구분 "3" rule, where they
                        // are compared with the rolled-over 입원일 month.
                        int yearDate2 = int.Parse(GetCheckDate(list[(int)DATA.요양개시일].ToString())[0]);
                        int monthDate2 = int.Parse(GetCheckDate(list[(int)DATA.요양개시일].ToString())[1]);

                        // GetCheckDate's parts 0, 1 and 2 are year, month and day of 입원일, and
                        // DateTime validates them as a real date.
                        DateTime predate = new DateTime(int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[0]),
                            int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[1]),
                            int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[2]));
                        // AddMonths clamps to the last valid day. For example, 입원일 20231130 gives
                        // dateCheck 20240229, because 2024 is a leap year.
                        string dateCheck = predate.AddMonths(3).ToString("yyyyMMdd"); //3달후

                        // Both sides are compared as yyyyMMdd integers. An evaluation on or after
                        // dateCheck goes to the inclusion rules; an earlier one goes to
                        // _listExcep.
                        if (int.Parse(list[(int)DATA.평가표작성일].ToString()) >= int.Parse(dateCheck))
                        {
                            bool flag;

                            // Rules for flag, where false means the patient is counted: 평가구분 "2"
                            // is always counted. 평가구분 "3" is counted when m_이전환자평가표적용제외할것인지 is
                            // false; when it is true, the patient is counted only if 요양개시일 is not
                            // in the month after 입원일. Any other 평가구분, including "1", gets
                            // flag true and lands in no list at all.
                            if (!(list[(int)DATA.평가구분].ToString() == "2") && ((this.m_이전환자평가표적용제외할것인지 || !(list[(int)DATA.평가구분].ToString() == "3"))))
                                flag = (this.m_이전환자평가표적용제외할것인지 && list[(int)DATA.평가구분].ToString() == "3") ? (((yearDate == yearDate2) && (monthDate == monthDate2))) : true;
                            else
                                flag = false;

                            // Only patients with flag false enter _listDiabe, and only those can
                            // also reach _listDiabeHba.
                            if (!flag)
                            {
                                _listDiabe.Add(list[(int)DATA.성명].ToString().Trim());
                                iDisc = iDisc + 1;

                                // The HbA1c result is scaled by ten to compare whole numbers. For
                                // example, 7.2 gives 72 and passes, 8.5 gives 85 and fails, and
                                // 3.9 gives 39 and fails. The test date must also have 8
                                // characters and not fall after 평가표작성일.
                                if (list[(int)DATA.피검사HBA1C실시여부].ToString() == "1"
                                    && Convert.ToDecimal(list[(int)DATA.HBA1C결과]) * new decimal(10) < new decimal(85)
                                    && Convert.ToDecimal(list[(int)DATA.HBA1C결과]) * new decimal(10) >= new decimal(40)
                                    && list[(int)DATA.HBA1C검사일자].ToString().Length == 8
                                    && Convert.ToInt32(list[(int)DATA.HBA1C검사일자]) <= Convert.ToInt32(list[(int)DATA.평가표작성일]))
                                {
                                    string[] day = GetCheckDate(list[(int)DATA.평가표작성일].ToString());
                                    string[] day2 = GetCheckDate(list[(int)DATA.HBA1C검사일자].ToString());

                                    DateTime dayDate = Convert.ToDateTime(day[0] + "-" + day[1] + "-" + day[2]);
                                    DateTime day2Date = Convert.ToDateTime(day2[0] + "-" + day2[1] + "-" + day2[2]);
                                    TimeSpan dayDiff = dayDate - day2Date;
                                    // At most 90 days between test and evaluation. For example,
                                    // test 20240102 and evaluation 20240401 are 90 days apart in
                                    // leap year 2024 and pass.
                                    if (dayDiff.Days <= 90)
                                    {
                                        _listDiabeHba.Add(list[(int)DATA.성명].ToString().Trim());
                                        iDiscHba++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The evaluation came less than three months after 입원일, so the
                            // patient goes to the excluded list and not to the counts.
                            _listExcep.Add(list[(int)DATA.성명].ToString().Trim());
                            iDiscExep++;
                        }
                    }
                    if (iDisc == 0)//해당자가 없음
                        iDisc = 1;
                }
            }
            return outRetMsg;
        }

        /// <summary>
        /// Lists diabetic patients of the month who would be counted by
        /// GetProprietyEstimate_diabetes but lack a valid HbA1c within 90 days. A row is added when
        /// any HbA1c check fails, or when the valid test lies more than 90 days before the
        /// evaluation. Patients evaluated less than three months after 입원일 are left out entirely,
        /// and result holds ten columns in the order added below.
        /// </summary>
        public System.Data.DataTable ProprietyEstimate_NonDiabetesDetail(string _year, string _month)
        {
            DataTable result = new DataTable();

            List<string> listName = new List<string>();
            List<string> listDate = new List<string>();
            List<string> listGubun = new List<string>();
            List<string> listDoc = new List<string>();
            List<string> listResult = new List<string>();
            List<string> listBehosDate = new List<string>();
            List<string> listHbA1cCheckState = new List<string>();
            List<string> listHbA1cResult = new List<string>();
            List<string> listHbA1cTestDate = new List<string>();
            List<string> listEvalDate = new List<string>();

            string searchYear = Convert.ToInt32(_year).ToString("0###");
            string searchMonth = Convert.ToInt32(_month).ToString("0#");
            this.tb_SAMData.DefaultView.RowFilter = "";
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) = '" + searchYear + searchMonth + "'";
            this.tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " + fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            result.Columns.Add("이름");
            result.Columns.Add("생년");
            result.Columns.Add("평가구분");
            result.Columns.Add("입원일");
            result.Columns.Add("작성의");
            result.Columns.Add("당뇨");
            result.Columns.Add("최근3개월이내 HBA1C 검사실시여부");
            result.Columns.Add("HBA1C검사결과");
            result.Columns.Add("HBA1C검사일자");
            result.Columns.Add("환자평가표작성일");
            // With no rows for the month, the column-only table is returned.
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] arrUsed = this.GetNoUsedData(this.tb_SAMData, 1); // 오류난환자 정보는 제외시켜 리스트에 나오지 않도록 함
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] list = row.ItemArray;
                    if (arrUsed[i] == 1)
                    {
                        continue;
                    }

                    // Same diabetic selection as the count method: either 실제당뇨상병 or 진단명당뇨 set to
                    // "1".
                    if (list[(int)DATA.실제당뇨상병].ToString() == "1" || list[(int)DATA.진단명당뇨].ToString() == "1")
                    {
                        int yearDate = int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[0]);
                        int monthDate = int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[1]);
                        monthDate++;
                        if (monthDate > 12)
                        {
                            monthDate = 1;
                            yearDate++;
                        }
                        int yearDate2 = int.Parse(GetCheckDate(list[(int)DATA.요양개시일].ToString())[0]);
                        int monthDate2 = int.Parse(GetCheckDate(list[(int)DATA.요양개시일].ToString())[1]);

                        DateTime predate = new DateTime(int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[0]),
                            int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[1]),
                            int.Parse(GetCheckDate(list[(int)DATA.입원일].ToString())[2]));

                        // Same three-month rule as the count method. For example, 입원일 20231130
                        // requires 평가표작성일 of 20240229 or later.
                        string dateCheck = predate.AddMonths(3).ToString("yyyyMMdd");//3달후

                        if (int.Parse(list[(int)DATA.평가표작성일].ToString()) >= int.Parse(dateCheck))
                        {
                            bool flag;

                            // This gives the same flag as the count method's conditional
                            // expression. When the option is set and 평가구분 is "3", flag equals the
                            // same-month test; otherwise it is true. 평가구분 "2" always gives false.
                            if (!(list[(int)DATA.평가구분].ToString() == "2") && (this.m_이전환자평가표적용제외할것인지 || !(list[(int)DATA.평가구분].ToString() == "3")))
                                flag = !(this.m_이전환자평가표적용제외할것인지 && list[(int)DATA.평가구분].ToString() == "3") || (yearDate == yearDate2 && monthDate == monthDate2);
                            else
                                flag = false;

                            if (flag == false)
                            {
                                // Only a valid test within 90 days produces no row. A valid but
                                // older test is reported inside this branch, and any failed HbA1c
                                // check is reported by the else branch.
                                if (list[(int)DATA.피검사HBA1C실시여부].ToString() == "1"      //실시
                                     && Convert.ToDecimal(list[(int)DATA.HBA1C결과]) * new decimal(10) < new decimal(85)
                                    && Convert.ToDecimal(list[(int)DATA.HBA1C결과]) * new decimal(10) >= new decimal(40)
                                    && list[(int)DATA.HBA1C검사일자].ToString().Length == 8
                                    && Convert.ToInt32(list[(int)DATA.HBA1C검사일자]) <= Convert.ToInt32(list[(int)DATA.평가표작성일]))
                                {
                                    // 검사일이 평가표 작성일로부터 90일을 넘으면 넣기
                                    string[] day = GetCheckDate(list[(int)DATA.평가표작성일].ToString());
                                    string[] day2 = GetCheckDate(list[(int)DATA.HBA1C검사일자].ToString());

                                    DateTime dayDate = Convert.ToDateTime(day[0] + "-" + day[1] + "-" + day[2]);
                                    DateTime day2Date = Convert.ToDateTime(day2[0] + "-" + day2[1] + "-" + day2[2]);
                                    TimeSpan dayDiff = dayDate - day2Date;

                                    // This is the exact complement of the count method's 90-day
                                    // limit. For example, 91 days between test and evaluation adds
                                    // a row.
                                    if (dayDiff.Days > 90)
                                    {
                                        listName.Add(list[(int)DATA.성명].ToString().Trim());
                                        listDate.Add(list[(int)DATA.주민등록번호].ToString().Substring(0, 6));
                                        listDoc.Add(list[(int)DATA.담당의이름].ToString().Trim());
                                        switch (Convert.ToInt32(list[(int)DATA.평가구분]))
                                        {
                                            case 1: listResult.Add("입원평가");
                                                break;
                                            case 2: listResult.Add("계속입원평가");
                                                break;
                                            case 3: listResult.Add("이전환자평가표적용");
                                                break;
                                        }
                                        listBehosDate.Add(list[(int)DATA.입원일].ToString().Trim());
                                        // The 당뇨 column follows 진단명당뇨 only, so a patient selected
                                        // through 실제당뇨상병 with 진단명당뇨 at 0 shows 아님.
                                        switch (Convert.ToInt32(list[(int)DATA.진단명당뇨]))
                                        {
                                            case 0: listGubun.Add("아님");
                                                break;
                                            case 1: listGubun.Add("당뇨");
                                                break;
                                        }

                                        string etc;
                                        if (list[(int)DATA.피검사HBA1C실시여부].ToString() == " " || list[(int)DATA.피검사HBA1C실시여부].ToString() == "")
                                            etc = "0";
                                        else
                                            etc = list[(int)DATA.피검사HBA1C실시여부].ToString();

                                        // In this branch 피검사HBA1C실시여부 was already required to be
                                        // "1", so the switch always adds 실시.
                                        switch (Convert.ToInt32(etc))
                                        {
                                            case 0: listHbA1cCheckState.Add("안함");
                                                break;
                                            case 1: listHbA1cCheckState.Add("실시");
                                                break;
                                        }
                                        // The HbA1c result is shown as the stored text, not the
                                        // tenfold value used in the range check.
                                        listHbA1cResult.Add(list[(int)DATA.HBA1C결과].ToString());
                                        listHbA1cTestDate.Add(list[(int)DATA.HBA1C검사일자].ToString());
                                        listEvalDate.Add(list[(int)DATA.평가표작성일].ToString());

                                        // Cells are filled by position and must follow the column
                                        // Add order of result.
                                        DataRow row2 = result.NewRow();
                                        row2[0] = listName[listName.Count - 1];
                                        row2[1] = listDate[listDate.Count - 1];
                                        row2[2] = listResult[listResult.Count - 1];
                                        row2[3] = listBehosDate[listBehosDate.Count - 1];
                                        row2[4] = listDoc[listDoc.Count - 1];
                                        row2[5] = listGubun[listGubun.Count - 1];
                                        row2[6] = listHbA1cCheckState[listHbA1cCheckState.Count - 1];
                                        row2[7] = listHbA1cResult[listHbA1cResult.Count - 1];
                                        row2[8] = listHbA1cTestDate[listHbA1cTestDate.Count - 1];
                                        row2[9] = listEvalDate[listEvalDate.Count - 1];
                                        result.Rows.Add(row2);
                                    }
                                }
                                else
                                {
                                    // This branch covers every failed HbA1c check, so the flag may
                                    // be blank, "0" or "1". The blank-to-"0" mapping below keeps
                                    // the switch from receiving empty text.
                                    listName.Add(list[(int)DATA.성명].ToString().Trim());
                                    listDate.Add(list[(int)DATA.주민등록번호].ToString().Substring(0, 6));
                                    listDoc.Add(list[(int)DATA.담당의이름].ToString().Trim());
                                    switch (Convert.ToInt32(list[(int)DATA.평가구분]))
                                    {
                                        case 1: listResult.Add("입원평가");
                                            break;
                                        case 2: listResult.Add("계속입원평가");
                                            break;
                                        case 3: listResult.Add("이전환자평가표적용");
                                            break;
                                    }
                                    listBehosDate.Add(list[(int)DATA.입원일].ToString().Trim());
                                    switch (Convert.ToInt32(list[(int)DATA.진단명당뇨]))
                                    {
                                        case 0: listGubun.Add("아님");
                                            break;
                                        case 1: listGubun.Add("당뇨");
                                            break;
                                    }


                                    string etc;
                                    // A single space or an empty string is treated as "0", which
                                    // shows as 안함.
                                    if (list[(int)DATA.피검사HBA1C실시여부].ToString() == " " || list[(int)DATA.피검사HBA1C실시여부].ToString() == "")
                                        etc = "0";
                                    else
                                        etc = list[(int)DATA.피검사HBA1C실시여부].ToString();

                                    switch (Convert.ToInt32(etc))
                                    {
                                        case 0: listHbA1cCheckState.Add("안함");
                                            break;
                                        case 1: listHbA1cCheckState.Add("실시");
                                            break;
                                    }

                                    // Result, test date and evaluation date are copied as stored,
                                    // so failing values such as an out-of-range result or a short
                                    // date appear unchanged.
                                    listHbA1cResult.Add(list[(int)DATA.HBA1C결과].ToString());
                                    listHbA1cTestDate.Add(list[(int)DATA.HBA1C검사일자].ToString());
                                    listEvalDate.Add(list[(int)DATA.평가표작성일].ToString());

                                    // Same positional layout as the row built in the
                                    // valid-but-older branch above.
                                    DataRow row2 = result.NewRow();
                                    row2[0] = listName[listName.Count - 1];
                                    row2[1] = listDate[listDate.Count - 1];
                                    row2[2] = listResult[listResult.Count - 1];
                                    row2[3] = listBehosDate[listBehosDate.Count - 1];
                                    row2[4] = listDoc[listDoc.Count - 1];
                                    row2[5] = listGubun[listGubun.Count - 1];
                                    row2[6] = listHbA1cCheckState[listHbA1cCheckState.Count - 1];
                                    row2[7] = listHbA1cResult[listHbA1cResult.Count - 1];
                                    row2[8] = listHbA1cTestDate[listHbA1cTestDate.Count - 1];
                                    row2[9] = listEvalDate[listEvalDate.Count - 1];
                                    result.Rows.Add(row2);
                                }
                            }
                        }
                    }
                }//for
            }
            return result;
        }
        #endregion
    }
}
