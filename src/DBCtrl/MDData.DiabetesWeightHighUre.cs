/*
 * Builds monthly check lists and detail tables from the rows of tb_SAMData, covering diabetes and
 * HbA1c tests, weight measurement, and a category check that routes each row into one name list.
 * Every method first sets the RowFilter and Sort of the shared tb_SAMData.DefaultView to the
 * requested year and month, so whichever method ran last decides what that view shows. Each method
 * then walks the view and skips any position that GetNoUsedData(tb_SAMData, 1) marks with 1.
 * Depending on the method, each remaining row becomes a row of a returned DataTable or a name
 * appended to a list the caller passes by ref. The flag m_이전환자평가표적용제외할것인지 decides whether form
 * type "3" rows count.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.OleDb;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// 당뇨환자 이상적용 상세 DataTable 구하기
        /// </summary>
        /// <param name="_year"></param>
        /// <param name="_month"></param>
        /// <returns></returns>
        public DataTable ProprietyEstimate_diabetesNormalDetail(string _year, string _month)
        {
            // Returns one row per diabetic record that passes every step of the chain below: a
            // form written at least three months after admission, a form type of 2 or 3, a
            // performed HbA1c with a value from 4.0 up to but not including 8.5, and a test dated
            // on or before the form and no more than 90 days earlier. A record that fails any step
            // adds nothing, and no error is raised for it.
            DataTable table = new DataTable();
            // Each accepted row adds exactly one entry to every list, and the new DataRow reads
            // the last entry of each. An append that is skipped would shift a value from the
            // previous row into this one.
            List<string> listName = new List<string>();
            List<string> arrDateBirth = new List<string>();
            List<string> arrCheckType = new List<string>();
            List<string> arrAdmissionDate = new List<string>();
            List<string> arrDoctorName = new List<string>();
            List<string> arrDoState = new List<string>();
            List<string> arrDoCheckState = new List<string>();
            List<string> arrDoCheckValue = new List<string>();
            List<string> arrDoCheckDate = new List<string>();
            List<string> arrDateCreateChart = new List<string>();

            // Zero-pads the key parts: year "2024" stays "2024", month "3" becomes "03", giving
            // "202403". Convert.ToInt32 throws if either argument is not a number.
            string curYear = Convert.ToInt32(_year).ToString("0###");
            string curMonth = Convert.ToInt32(_month).ToString("0#");

            tb_SAMData.DefaultView.RowFilter = "";
            DataView viewSAM = tb_SAMData.DefaultView;
            // DataView expression Substring is 1-based, so (10, 6) takes the six characters after
            // the first nine of the file name column. Those must equal yyyyMM for the row to show.
            viewSAM.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] +
                ", 10, 6) = '" + curYear + curMonth + "'";
            // Within each file name and patient, records with the latest care-start date come
            // first.
            viewSAM.Sort = this.fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Name][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.ResidentRegNo][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Date_CareStart][1] + " DESC";

            // Column order matters: rows are filled by index 0 to 9 in this order.
            table.Columns.Add("이름");
            table.Columns.Add("생년");
            table.Columns.Add("평가구분");
            table.Columns.Add("입원일");
            table.Columns.Add("작성의");
            table.Columns.Add("당뇨");
            table.Columns.Add("최근3개월이내 HBA1C 검사실시여부");
            table.Columns.Add("HBA1C검사결과");
            table.Columns.Add("HBA1C검사일자");
            table.Columns.Add("환자평가표작성일");

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // The marks are read at the same position i as the filtered, sorted view row. A 1
                // there drops that row.
                int[] bNoUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] arrRow = row.ItemArray;

                    if (bNoUsedData[i] == 1) continue;
                    // Either the RealDiabetes flag or the Diabetes flag set to "1" is enough to
                    // enter.
                    if (arrRow[(int)FieldSAM.RealDiabetes].ToString() == "1" || arrRow[(int)FieldSAM.Diabetes].ToString() == "1")
                    {
                        //평가구분 = 계속평가,재평가
                        //입원일 + 3개월 ≤ 환자평가표 작성일
                        //HbA1C 검사 실시여부 = 실시 (환자평가표의 2. 사회문화활동및 기능상태)
                        //HbA1C 마지막 검사값 < 8.5% (검사값은 환자평가표의 2. 사회문화활동및 기능상태)
                        //HbA1C 마지막 검사값 ≥ 4.0% (검사값은 환자평가표의 2. 사회문화활동및 기능상태)
                        //HbA1C 검사 일자 ≤ 환자평가표 작성일 (검사값은 환자평가표의 2. 사회문화활동및 기능상태)
                        //환자평가표 작성일 - HbA1C 검사 일자 ≤ 90 (검사값은 환자평가표의 2. 사회문화활동및 기능상태)
                        //당뇨병 = 당뇨

                        int curY = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[0]);
                        // Builds the month after admission. Admission 20231215 gives curY 2024 and
                        // curM 1, because the wrap turns month 13 into January of the next year.
                        int curM = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[1]) + 1;
                        if(curM >12)
                        {
                            curM = 1;
                            curY++;
                        }

                        // The care-start year and month are compared with the month after
                        // admission in the form-type test. With the flag on, a type "3" form only
                        // counts when care started in some other month. For example, admission
                        // 20240110 with care start 202402 is excluded, while care start 202403 is
                        // kept.
                        int patY = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_CareStart].ToString()))[0]);
                        int patM = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_CareStart].ToString()))[1]);
                        // The admission date parts must form a real calendar date, or the DateTime
                        // constructor throws.
                        DateTime arrEnteringDate = new DateTime(int.Parse((GetCheckDate
                            (arrRow[(int)FieldSAM.Date_Admission].ToString()))[0]),
                            int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[1]),
                            int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[2]));
                        // AddMonths clamps to the month end. 20240115 becomes "20240415", and
                        // 20231130 becomes "20240229".
                        string arrAfterthreemonthEnteringDate = arrEnteringDate.AddMonths(3).ToString("yyyyMMdd");
                        // Both sides are eight-digit yyyyMMdd numbers, so the integer comparison
                        // follows date order. A form dated 20240415 against admission 20240115
                        // passes because the values are equal.
                        if (int.Parse(arrRow[(int)FieldSAM.Date_CreatePatientForm].ToString()) >= int.Parse(arrAfterthreemonthEnteringDate))
                        {
                            //환자평가표적용일수 3개월이후 일때
                            if ((arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "2") ||
                                ((!m_이전환자평가표적용제외할것인지) && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3")) ||
                                ((m_이전환자평가표적용제외할것인지)
                                && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3") && ((curY != patY) || (curM != patM))))
                            {

                                //HbA1C 마지막 검사값 < 85mg/dl (85mg/dl ==> 8.5)
                                //HbA1C 마지막 검사값 ≥ 40mg/dl (40mg/dl ==> 4.0)
                                //검사값은 환자평가표의 2. 사회문화활동및 기능상태
                                if ((arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() == "1") &&
                                    (Convert.ToDecimal(arrRow[(int)FieldSAM.valHbA1C_Value]) * 10 < 85) &&
                                   (Convert.ToDecimal(arrRow[(int)FieldSAM.valHbA1C_Value]) * 10 >= 40) &&
                                   (arrRow[(int)FieldSAM.valHbA1C_CheckDate].ToString().Length == 8))
                                {
                                    //HbA1C 검사 일자 ≤ 환자평가표 작성일
                                    if (Convert.ToInt32(arrRow[(int)FieldSAM.valHbA1C_CheckDate]) <=
                                        Convert.ToInt32(arrRow[(int)FieldSAM.Date_CreatePatientForm]))
                                    {
                                        // Rows reaching here have check state "1", a value where
                                        // value times ten is at least 40 and below 85, and an
                                        // eight-character test date not after the form date. For
                                        // example, 8.4 gives 84 and passes, while 8.5 gives 85 and
                                        // fails. The state test comes first, so the value is only
                                        // converted when a test was done.
                                        string[] arrPatHBA = GetCheckDate(arrRow[(int)FieldSAM.Date_CreatePatientForm].ToString());
                                        string[] arrValHBA = GetCheckDate(arrRow[(int)FieldSAM.valHbA1C_CheckDate].ToString());
                                        DateTime dPatHbA = Convert.ToDateTime
                                            (arrPatHBA[0] + "-" + arrPatHBA[1] + "-" + arrPatHBA[2]);
                                        DateTime dValHbA = Convert.ToDateTime
                                            (arrValHBA[0] + "-" + arrValHBA[1] + "-" + arrValHBA[2]);

                                        // The test date is not after the form date here, so Days
                                        // is zero or more.
                                        TimeSpan Date = dPatHbA - dValHbA;

                                        // Inclusive 90-day window. A form dated 20240401 with a
                                        // test on 20240102 is exactly 90 days and is kept.
                                        if (Date.Days<=90)
                                        {
                                            listName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                            // The resident number needs at least six characters,
                                            // or Substring throws. Those six characters fill the
                                            // 생년 column.
                                            arrDateBirth.Add(arrRow[(int)FieldSAM.ResidentRegNo].ToString().Substring(0,6));
                                            arrDoctorName.Add(arrRow[(int)FieldSAM.DoctorName].ToString().Trim());
                                            // Only types 2 and 3 pass the earlier form-type test,
                                            // so case 1 adds nothing on this path.
                                            switch (Convert.ToInt32(arrRow[(int)FieldSAM.PatientFormCheckType]))
                                            {
                                                case 1:
                                                    arrCheckType.Add("입원평가");
                                                    break;
                                                case 2:
                                                    arrCheckType.Add("계속입원평가");
                                                    break;
                                                case 3:
                                                    arrCheckType.Add("이전환자평가표적용");
                                                    break;
                                            }
                                            arrAdmissionDate.Add(arrRow[(int)FieldSAM.Date_Admission].ToString().Trim());
                                            // This can be "0", because the patient may have
                                            // qualified through RealDiabetes
                                            // alone.
                                            switch (Convert.ToInt32(arrRow[(int)FieldSAM.Diabetes]))
                                            {
                                                case 0:
                                                    arrDoState.Add("아님");
                                                    break;
                                                case 1:
                                                    arrDoState.Add("당뇨");
                                                    break;
                                            }
                                            // A blank or single-space state is treated as 0,
                                            // because Convert.ToInt32 rejects empty or whitespace
                                            // text. On this path the state is already "1", so 실시
                                            // is always added.
                                            string arr = string.Empty;
                                            if (arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() == " " ||
                                                arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() == "")
                                                arr = "0";
                                            else
                                                arr = arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString();
                                            switch (Convert.ToInt32(arr))
                                            {
                                                case 0:
                                                    arrDoCheckState.Add("안함");
                                                    break;
                                                case 1:
                                                    arrDoCheckState.Add("실시");
                                                    break;
                                            }
                                            arrDoCheckValue.Add(arrRow[(int)FieldSAM.valHbA1C_Value].ToString());
                                            arrDoCheckDate.Add(arrRow[(int)FieldSAM.valHbA1C_CheckDate].ToString());
                                            arrDateCreateChart.Add(arrRow[(int)FieldSAM.Date_CreatePatientForm].ToString());

                                            // Copies the newest entry of each list into the row,
                                            // in the same order as the columns.
                                            DataRow dr = table.NewRow();
                                            dr[0] = listName[listName.Count - 1];
                                            dr[1] = arrDateBirth[arrDateBirth.Count - 1];
                                            dr[2] = arrCheckType[arrCheckType.Count - 1];
                                            dr[3] = arrAdmissionDate[arrAdmissionDate.Count - 1];
                                            dr[4] = arrDoctorName[arrDoctorName.Count - 1];
                                            dr[5] = arrDoState[arrDoState.Count - 1];
                                            dr[6] = arrDoCheckState[arrDoCheckState.Count - 1];
                                            dr[7] = arrDoCheckValue[arrDoCheckValue.Count - 1];
                                            dr[8] = arrDoCheckDate[arrDoCheckDate.Count - 1];
                                            dr[9] = arrDateCreateChart[arrDateCreateChart.Count - 1];
                                            table.Rows.Add(dr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // With no matching rows, the table still carries its ten columns and has no rows.
            return table;
        }

        /// <summary>
        /// 당뇨자 적용 상세보기 DataTable 구하기 
        /// </summary>
        /// <param name="_year"></param>
        /// <param name="_month"></param>
        /// <returns></returns>
        public DataTable ProprietyEstimate_diabetesDetail(string _year, string _month)
        {
            // Lists diabetic records whose form type is anything but "1" and whose HbA1c check
            // state is anything but "1". Unlike the detail method above, there is no three-month
            // rule, no HbA1c value or date test, and no use of the type-3 flag.
            DataTable table = new DataTable();
            int rowCnt = 0;
            List<string> listName = new List<string>();
            List<string> arrDateBirth = new List<string>();
            List<string> arrCheckType = new List<string>();
            List<string> arrDoState = new List<string>();
            List<string> arrDoCheckState = new List<string>();
            string strPatientNo = string.Empty;
            string strName = string.Empty;

            // Same zero-padded yyyyMM key as above. For example, "2024" and "7" give "202407".
            string curYear = Convert.ToInt32(_year).ToString("0###");
            string curMonth = Convert.ToInt32(_month).ToString("0#");

            tb_SAMData.DefaultView.RowFilter = "";
            DataView viewSAM = tb_SAMData.DefaultView;
            viewSAM.RowFilter = "Substring(" + fieldDB.listInfoField_SAM
                [(int)FieldSAM.FileName][1] +
                ", 10, 6) = '" + curYear + curMonth + "'";
            viewSAM.Sort = this.fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Name][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.ResidentRegNo][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Date_CareStart][1] + " DESC";

            table.Columns.Add("이름");
            table.Columns.Add("생년");
            table.Columns.Add("평가구분");
            table.Columns.Add("당뇨");
            table.Columns.Add("당뇨 HbA1c 검사 실시여부");

            // With an empty view the table is returned with its five columns and no rows.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] bNoUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] arrRow = row.ItemArray;

                    if (bNoUsedData[i] == 1) continue;
                    // Either flag at "1" admits the row. The Diabetes column below can therefore
                    // show 아님.
                    if ((arrRow[(int)FieldSAM.RealDiabetes].ToString() == "1") ||
                        (arrRow[(int)FieldSAM.Diabetes].ToString() == "1"))
                    {
                        //환자평가종류 = 계속평가,재평가
                        //당뇨병 = 당뇨
                        //HbA1C검사여부 = 안함

                        if (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() != "1")
                        {
                            // Any state other than "1" qualifies, including blank, "0" or other
                            // codes.
                            if (arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() != "1")
                            {
                                listName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                arrDateBirth.Add(arrRow[(int)FieldSAM.ResidentRegNo].ToString().Substring(0, 6));
                                // Types 2 and 3 get a label. Any other non-"1" code adds nothing,
                                // and the row would then reuse the previous label or fail on an
                                // empty list.
                                switch (Convert.ToInt32(arrRow[(int)FieldSAM.PatientFormCheckType]))
                                {
                                    case 1:
                                        arrCheckType.Add("입원평가");
                                        break;
                                    case 2:
                                        arrCheckType.Add("계속입원평가");
                                        break;
                                    case 3:
                                        arrCheckType.Add("이전환자평가표적용");
                                        break;
                                }
                                // The Diabetes value must convert to an integer. Only 0 and 1
                                // produce a label.
                                switch (Convert.ToInt32(arrRow[(int)FieldSAM.Diabetes]))
                                {
                                    case 0:
                                        arrDoState.Add("아님");
                                        break;
                                    case 1:
                                        arrDoState.Add("당뇨");
                                        break;
                                }
                                // Blank or single-space states become "0" and show as 안함. A state
                                // like "2" matches no case and adds no entry.
                                string arr = string.Empty;
                                if (arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() == " " ||
                                    arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString() == "")
                                    arr = "0";
                                else
                                    arr = arrRow[(int)FieldSAM.valHbA1C_CheckState].ToString();
                                switch (Convert.ToInt32(arr))
                                {
                                    case 0:
                                        arrDoCheckState.Add("안함");
                                        break;
                                    case 1:
                                        arrDoCheckState.Add("실시");
                                        break;
                                }

                                // Every list must have grown by one before these last-entry reads.
                                rowCnt++;
                                DataRow dr = table.NewRow();
                                dr[0] = listName[listName.Count - 1];
                                dr[1] = arrDateBirth[arrDateBirth.Count - 1];
                                dr[2] = arrCheckType[arrCheckType.Count - 1];
                                dr[3] = arrDoState[arrDoState.Count - 1];
                                dr[4] = arrDoCheckState[arrDoCheckState.Count - 1];
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// 에너지 요구량 파트 적용 리스트들 구하기
        /// </summary>
        /// <param name="_curYear"></param>
        /// <param name="_curMonth"></param>
        /// <param name="arrComa"></param>
        /// <param name="arrBedState"></param>
        /// <param name="arrWeightSure"></param>
        /// <param name="arrWeightRealCheck"></param>
        /// <param name="arrNonWeight"></param>
        /// <returns></returns>
        public string GetProprietyEstimate_weight(string _curYear, string _curMonth, 
            ref List<string> arrComa, ref List<string> arrBedState, 
            ref List<string> arrWeightSure, ref List<string> arrWeightRealCheck, ref List<string> arrNonWeight)
        {
            // Sorts the month's records into the caller's lists by name: coma, bedridden, and, for
            // rows that are neither, weight measured or not. The returned string stays empty, so
            // the results come only through the lists.
            string strEnergyReqAdjust = "";
            string curYear = _curYear;
            string curMonth = string.Empty;
            string strSimpleAssessFormName = string.Empty;
            string strSimpleAssessFormCode = "13";

            // Builds the yyyyMM filter key, e.g. "2023" and "11" give "202311".
            string nextYear = Convert.ToInt32(_curYear).ToString("0###");
            string nextMonth = Convert.ToInt32(_curMonth).ToString("0#");

            // Assigning RowFilter replaces whatever filter another method left on the shared view.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] +
                ", 10, 6) = '" + nextYear + nextMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Name][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.ResidentRegNo][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Date_CareStart][1] + " DESC";


            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] bNoUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] arrRow = row.ItemArray;
                    // Reads four characters starting at the same offset the filter's year-month
                    // begins.
                    curMonth = arrRow[(int)FieldSAM.FileName].ToString().Substring(9, 4);

                    if (bNoUsedData[i] == 1) continue;

                    // Lists are only appended to, never cleared, so a caller reusing them across
                    // calls gets accumulated names.
                    if (arrRow[(int)FieldSAM.ConsciousDisorders].ToString() == "1")
                    {
                        arrComa.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());

                    }
                    // Checked independently of the coma test, so one record can land in both
                    // arrComa and arrBedState.
                    if (arrRow[(int)FieldSAM.BedState].ToString() == "1")
                    {
                        arrBedState.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                    }
                    // Only rows with both flags exactly "0" count toward weight. Blank or other
                    // codes land in none of these lists.
                    if ((arrRow[(int)FieldSAM.ConsciousDisorders].ToString() == "0") && 
                        (arrRow[(int)FieldSAM.BedState].ToString() == "0"))
                    {
                        arrWeightSure.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());

                        // Each row counted in arrWeightSure lands in at most one of
                        // arrWeightRealCheck and arrNonWeight. A WeightMeasure that is neither "1"
                        // nor "0" leaves the row only in arrWeightSure.
                        if (arrRow[(int)FieldSAM.WeightMeasure].ToString() == "1")
                        {
                            arrWeightRealCheck.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());

                        }
                        else if (arrRow[(int)FieldSAM.WeightMeasure].ToString() == "0")
                        {
                            arrNonWeight.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                        }
                    }
                }
            }
            return strEnergyReqAdjust;
        }

        /// <summary>
        /// 에너지 요구량 상세보기 DataTable 구하기
        /// </summary>
        /// <param name="curYear"></param>
        /// <param name="curMonth"></param>
        /// <returns></returns>
        public DataTable ProprietyEstimate_weightDetail(string curYear, string curMonth)
        {
            // Returns one row for each non-coma, non-bedridden record whose weight was not
            // measured. These are the same rows GetProprietyEstimate_weight places in
            // arrNonWeight.
            DataTable table = new DataTable();

            List<string> listName = new List<string>();
            List<string> arrDateBirth = new List<string>();
            List<string> arrDoComaState = new List<string>();
            List<string> arrDoBedStateState = new List<string>();
            List<string> arrDoCheckState = new List<string>();
            string curStrYear = Convert.ToInt32(curYear).ToString("0###");
            string curStrMonth = Convert.ToInt32(curMonth).ToString("0#");

            tb_SAMData.DefaultView.RowFilter = "";
            DataView viewSAM = tb_SAMData.DefaultView;
            // Same 1-based Substring filter on the file name column, matched against the padded
            // yyyyMM key.
            viewSAM.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] +
                ", 10, 6) = '" + curStrYear + curStrMonth + "'";
            viewSAM.Sort = fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Name][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.ResidentRegNo][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Date_CareStart][1] + " DESC";

            table.Columns.Add("이름");
            table.Columns.Add("생년");
            table.Columns.Add("혼수");
            table.Columns.Add("외상");
            table.Columns.Add("체중측정실시여부");

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] bNoUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] arrRow = row.ItemArray;

                    if (bNoUsedData[i] == 1) continue;
                    // Both flags must be exactly "0" to enter.
                    if (arrRow[(int)FieldSAM.ConsciousDisorders].ToString() == "0" &&
                        arrRow[(int)FieldSAM.BedState].ToString() == "0")
                    {
                        if (arrRow[(int)FieldSAM.WeightMeasure].ToString() == "0")
                        {
                            listName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            arrDateBirth.Add(arrRow[(int)FieldSAM.ResidentRegNo].ToString().Substring(0, 6));
                            // Because the outer test requires both flags to be "0", the 혼수 and 외상
                            // cells always get 아님 on this path.
                            if (arrRow[(int)FieldSAM.ConsciousDisorders].ToString() == "1")
                                arrDoComaState.Add("혼수");
                            else
                                arrDoComaState.Add("아님");
                            if (arrRow[(int)FieldSAM.BedState].ToString() == "1")
                                arrDoBedStateState.Add("와상");
                            else
                                arrDoBedStateState.Add("아님");
                            // WeightMeasure is "0" here, so the measurement column is always 아님.
                            arrDoCheckState.Add("아님");

                            DataRow dr = table.NewRow();
                            dr[0] = listName[listName.Count - 1];
                            dr[1] = arrDateBirth[arrDateBirth.Count - 1];
                            dr[2] = arrDoComaState[arrDoComaState.Count - 1];
                            dr[3] = arrDoBedStateState[arrDoBedStateState.Count - 1];
                            dr[4] = arrDoCheckState[arrDoCheckState.Count - 1];
                            table.Rows.Add(dr);
                        }
                    }
                }
            }
            // Rows appear in view order, grouped by file name, then name and resident number.
            return table;
        }

        /// <summary>
        /// 욕창 파트 적용 리스트들 구하기
        /// </summary>
        /// <param name="_year"></param>
        /// <param name="_month"></param>
        /// <param name="_listUrethralName"></param>
        /// <param name="_listScatacratiaName"></param>
        /// <param name="_list3OverBedSoreName"></param>
        /// <param name="_listComaName"></param>
        /// <param name="_listDiplegiaName"></param>
        /// <returns></returns>
        public string GetProprietyEstimate_highure(
            string _year, string _month, ref List<string> _listUrethralName,
            ref List<string> _listScatacratiaName, ref List<string> _list3OverBedSoreName, ref List<string> _listComaName,
            ref List<string> _listDiplegiaName, ref List<string> _listExcep)
        {
            // Places each record in at most one category list, tried in fixed order: StoolControl
            // "3", then stage 3 or stage 4 bedsores, then coma with all ten listed ADL scores at 4
            // or more, then diplegia, spinal cord or paraparesis reasons. A record in a category
            // that fails the form-type test goes to _listExcep instead. The returned string stays
            // empty.
            string result = "";
            string initYear = _year;//init
            string year = Convert.ToInt32(_year).ToString("0###");//키값
            string month = Convert.ToInt32(_month).ToString("0#");//키값

            int nCntTotal = 0;
            int nCntScatacratiaName = 0;
            int nCount3OverBedSore = 0;
            int nCountComa = 0;
            int nCountDiplegia = 0;
            int nCountExcep = 0;
            int nCountUrethral = 0;
          
            string strPatientMonth = string.Empty;
            string strTitle = string.Empty;

            // Unlike the other methods, the filter is not cleared first. The assignment below
            // overwrites it anyway.
            DataView viewSAM = tb_SAMData.DefaultView;
            viewSAM.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] +
                ", 10, 6) = '" + year + month + "'";
            viewSAM.Sort = fieldDB.listInfoField_SAM[(int)FieldSAM.FileName][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Name][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.ResidentRegNo][1] + " ASC, " +
                this.fieldDB.listInfoField_SAM[(int)FieldSAM.Date_CareStart][1] + " DESC";

            string strSimpleAssessFormName = "";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // A position marked 1 is skipped before any of its dates are parsed.
                int[] bNoUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] arrRow = row.ItemArray;

                    strPatientMonth = arrRow[(int)FieldSAM.FileName].ToString().Substring(9, 4);

                    if (bNoUsedData[i] == 1) continue;

                    // These dates are parsed for every unskipped row, before any category test. A
                    // row in no category still needs parsable admission and care-start dates.
                    // December admissions wrap to January of the next year.
                    int curY = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[0]);
                    int curM = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_Admission].ToString()))[1]) + 1;
                    if (curM > 12)
                    {
                        curM = 1;
                        curY++;
                    }

                    int patY = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_CareStart].ToString()))[0]);
                    int patM = int.Parse((GetCheckDate(arrRow[(int)FieldSAM.Date_CareStart].ToString()))[1]);

                    //욕창환자 취득 은 환자평가표 기본사항의 조사방법에서
                    //욕창을 가지고 입원하였는지를 가지고 판단하면 됨.(욕창의 위치,수는 고려치 않음)
                    if (arrRow[(int)FieldSAM.StoolControl].ToString() == "3")
                    {
                        // Same eligibility as in the diabetes detail. Type "2" always counts. Type
                        // "3" counts when the flag is off, or when the flag is on and care started
                        // in a month other than the one after admission.
                        if ((arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "2") ||
                            ((!m_이전환자평가표적용제외할것인지) && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3")) ||
                            ((m_이전환자평가표적용제외할것인지)
                            && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3") && ((curY != patY) || (curM != patM))))
                        {
                            nCntTotal++;

                            // The else-if chain stops here for StoolControl "3", so such a row
                            // never enters the bedsore, coma or diplegia lists, even if it would
                            // qualify.
                            _listScatacratiaName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCntScatacratiaName++;
                            // _listUrethralName collects names from all four categories, so it
                            // follows their shared order and can hold names from each.
                            if (arrRow[(int)FieldSAM.InsertUrethral].ToString() == "1")
                            {
                                _listUrethralName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                nCountUrethral++;
                            }
                        }
                        else
                        {
                            _listExcep.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountExcep++;
                        }
                    }
                    else if (((Convert.ToInt32(arrRow[(int)FieldSAM.BedsoreStage3]) >= 1)
                        || (Convert.ToInt32(arrRow[(int)FieldSAM.BedsoreStage4]) >= 1)))
                    {
                        // Reached only when StoolControl is not "3" and either bedsore count
                        // converts to 1 or more. Both fields must hold integers, or
                        // Convert.ToInt32 throws.
                        if ((arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "2") ||
                            ((!m_이전환자평가표적용제외할것인지) && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3")) ||
                            ((m_이전환자평가표적용제외할것인지)
                            && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3") && ((curY != patY) || (curM != patM))))
                        {
                            nCntTotal++;

                            _list3OverBedSoreName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCount3OverBedSore++;
                            if (arrRow[(int)FieldSAM.InsertUrethral].ToString() == "1")
                            {
                                _listUrethralName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                nCountUrethral++;
                            }
                        }
                        else
                        {
                            _listExcep.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountExcep++;
                        }
                    }
                    else if ((arrRow[(int)FieldSAM.ConsciousDisorders].ToString() == "1") &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.Dressing]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.WashFace]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.BrushTeeth]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.Bath]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.Eat]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.BodyPosition]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.StandSit]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.MoveSit]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.MoveOut]) >= 4) &&
                                (Convert.ToInt32(arrRow[(int)FieldSAM.UseToilet]) >= 4)
                                )
                    {
                        // Reached only when the coma flag is "1" and all ten ADL fields convert to
                        // 4 or more. A single score of 3 moves the row on to the diplegia test.
                        if ((arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "2") ||
                            ((!m_이전환자평가표적용제외할것인지) && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3")) ||
                            ((m_이전환자평가표적용제외할것인지)
                            && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3") && ((curY != patY) || (curM != patM))))
                        {
                            nCntTotal++;

                            _listComaName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountComa++;
                            if (arrRow[(int)FieldSAM.InsertUrethral].ToString() == "1")
                            {
                                _listUrethralName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                nCountUrethral++;
                            }
                        }
                        else
                        {
                            _listExcep.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountExcep++;
                        }
                    }
                    else if ((arrRow[(int)FieldSAM.valExistDiagnosisReason_Diplegia].ToString() == "1") ||
                                (arrRow[(int)FieldSAM.valExistDiagnosisReason_SpinalCord].ToString() == "1") ||
                                (arrRow[(int)FieldSAM.valExistDiagnosisReason_Paraparesis].ToString() == "1"))
                    {
                        // Reached when any one of the three diagnosis-reason flags is "1" and no
                        // earlier category matched.
                        if ((arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "2") ||
                            ((!m_이전환자평가표적용제외할것인지) && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3")) ||
                            ((m_이전환자평가표적용제외할것인지)
                            && (arrRow[(int)FieldSAM.PatientFormCheckType].ToString() == "3") && ((curY != patY) || (curM != patM))))
                        {
                            nCntTotal++;

                            _listDiplegiaName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountDiplegia++;
                            if (arrRow[(int)FieldSAM.InsertUrethral].ToString() == "1")
                            {
                                _listUrethralName.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                                nCountUrethral++;
                            }
                        }
                        else
                        {
                            _listExcep.Add(arrRow[(int)FieldSAM.Name].ToString().Trim());
                            nCountExcep++;
                        }
                    }
                    else
                    {
                        // Rows in no category are added to no list. Here the running total is only
                        // raised from 0 to 1.
                        if (nCntTotal == 0) nCntTotal = 1;
                    }
                }
            }
            
            // Always returns the empty string. The category and exception lists carry the results.
            return result;
        }

    }
}
