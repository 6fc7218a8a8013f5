/*
 * Builds month-by-month report tables from the shared tb_SAMData table for a chosen year and
 * month. Each method narrows tb_SAMData's default view to rows whose date field holds that month
 * as a "yyyyMM" substring, sorts it by date and name, and asks GetNoUsedData which view positions
 * to leave out. Each then copies the remaining rows that meet its own rules into a new DataTable
 * with Korean column headers, turning raw codes into display text through helper methods. The
 * weight check also pairs the month's rows with the previous month's rows by patient and compares
 * their weights. Every method leaves its RowFilter and Sort on tb_SAMData.DefaultView after it
 * returns, and returns null when the chosen month has no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DradaRel.DBCtrl
{
    /// <summary>
    /// 데이터 가공 클래스.
    /// </summary>
    public partial class MDData
    {
        /// <summary>
        /// 해당월의 변경된 몸무게가 있나 없는지 확인.
        /// </summary>
        /// <param name="_year">년</param>
        /// <param name="_month">월</param>
        /// <returns>리턴 DataTable.</returns>
        /// <code>DataTable dt = instanceOfMDData.IsNotWeightReduce(_year, _month);</code>
        public DataTable IsNotWeightReduce(string _year, string _month)
        {
            // Stays null unless the current month has at least one row, so callers must handle a
            // null result as well as an empty table.
            DataTable rValue = null;
            DataTable tb_WeightNow = null;
            DataTable tb_WeightPast = null;
            // Convert.ToInt32 throws FormatException for text that is not a whole number, such as
            // an empty string or "3월".
            int year = Convert.ToInt32(_year);
            int month = Convert.ToInt32(_month);
            // The format pads with zeros so the text lines up with the date substring: year 24
            // gives "0024", year 2024 gives "2024", and month 3 gives "03".
            string pt_Year = year.ToString("0###");
            string pt_Month = month.ToString("0#");
            int legacyYear = year;
            // Works out the comparison month as the month just before the requested one, in the
            // same year unless the month wraps.
            int legacyMonth = month - 1;

            // January rolls back to December of the year before: 2024 and 1 become 2023 and 12,
            // which formats as "202312".
            if (legacyMonth == 0)
            {
                legacyYear -= 1;
                legacyMonth = 12;
            }
            string pt_legacyYear = legacyYear.ToString("0###");
            string pt_legacyMonth = legacyMonth.ToString("0#");

            //당월과 전월 데이터 셋팅
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            // The sort by date, name and evaluation type fixes the row order that both
            // GetNoUsedData and the ToTable snapshot see, so the positions in _no line up with the
            // rows of tb_WeightNow.
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.EVALTYPE][1] + " ASC";
            // Called while the view still shows the current month. The array is indexed by view
            // position, and it must be built before the filter switches to the previous month
            // below.
            int[] _no = GetNoUsedData(tb_SAMData, 1);
            // ToTable copies the filtered, sorted rows in view order into a separate table, so the
            // later change of RowFilter does not affect tb_WeightNow.
            tb_WeightNow = tb_SAMData.DefaultView.ToTable();
            // With no current-month rows the previous month is never loaded and the method returns
            // null, leaving the view filtered to the current month.
            if (tb_WeightNow.Rows.Count > 0)
            {
                // Reuses the same view for the previous month, which also leaves
                // tb_SAMData.DefaultView on that month after the method returns.
                tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_legacyYear + pt_legacyMonth + "'";
                tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.EVALTYPE][1] + " ASC";
                tb_WeightPast = tb_SAMData.DefaultView.ToTable();
                
                // The result table is created only once the current month has rows, so an empty
                // table means rows existed but none met the tests below.
                rValue = new DataTable();

                // Columns are added by name only, so every column holds strings, and each value
                // below is written as text.
                rValue.Columns.Add("이름");
                rValue.Columns.Add("당월체중감소체크");
                rValue.Columns.Add("당월체크날짜");
                rValue.Columns.Add("당월몸무게");
                rValue.Columns.Add("비교날짜");
                rValue.Columns.Add("비교몸무게");
                rValue.Columns.Add("당월발열체크");
                rValue.Columns.Add("발열에따른검사와처치");
                rValue.Columns.Add("발열일수");

                // Compares each current-month row with every previous-month row, so the work grows
                // with the product of the two row counts.
                for (int i = 0; i < tb_WeightNow.Rows.Count; i++)
                {
                    // Only a flag of exactly 1 excludes a row here, while the other methods in
                    // this class skip any nonzero flag.
                    if (_no[i] == 1) continue;
                    // Only current-month rows whose ESTIMATION_WEIGHT_SURE is "1" take part, and the
                    // inner loop applies the same rule to previous-month rows.
                    if (tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_WEIGHT_SURE].ToString() != "1") continue;
                    for (int n = 0; n < tb_WeightPast.Rows.Count; n++)
                    {
                        if (tb_WeightPast.Rows[n][(int)ClassField.DBFieldName_SAM.ESTIMATION_WEIGHT_SURE].ToString() != "1") continue;
                        // A pair is formed on the patient (column 2), and the first previous-month
                        // row that passes every test is used.
                        if (tb_WeightNow.Rows[i][2].ToString() == tb_WeightPast.Rows[n][2].ToString())
                        {
                            // GetCheckDate's parts are joined as year-month-day and parsed with
                            // Convert.ToDateTime under the current culture, which throws
                            // FormatException when the parts do not form a valid date. Both dates
                            // are parsed before the weight test, so an unreadable date throws even
                            // for a pair that the test would reject.
                            string[] wDate = this.GetCheckDate(tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR_DATE].ToString());
                            DateTime dt = Convert.ToDateTime(wDate[0] + "-" + wDate[1] + "-" + wDate[2]);
                            string[] lDate = this.GetCheckDate(tb_WeightPast.Rows[n][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR_DATE].ToString());
                            DateTime ldt = Convert.ToDateTime(lDate[0] + "-" + lDate[1] + "-" + lDate[2]);

                            // The fractional loss from the previous weight is rounded to four
                            // places and must be below 0.05. With 60 then 58, (60-58)/60 = 0.0333,
                            // which passes. With 60 then 57 it gives exactly 0.05, which fails. A
                            // weight gain gives a negative value, which passes. double.Parse
                            // throws on text that is not a number.
                            if (Math.Round((double.Parse(tb_WeightPast.Rows[n][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR].ToString()) - double.Parse(tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR].ToString())) / double.Parse(tb_WeightPast.Rows[n][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR].ToString()), 4) < 0.05)
                            {
                                // A current row without weight-reduce flag "1" never produces
                                // output: every previous-month row for the patient reaches this
                                // same test and fails it.
                                if (tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_WEIGHT_REDUCE].ToString() == "1")
                                {
                                    DataRow row = rValue.NewRow();

                                    row["이름"] = tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();

                                    if (tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_WEIGHT_REDUCE].ToString() == "1")
                                        row["당월체중감소체크"] = "○";
                                    else
                                        row["당월체중감소체크"] = "X";

                                    // ToShortDateString uses the current culture's short date
                                    // pattern, so the text in these columns changes with the
                                    // machine's regional settings.
                                    row["당월체크날짜"] = dt.ToShortDateString();
                                    row["당월몸무게"] = tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR].ToString();
                                    row["비교날짜"] = ldt.ToShortDateString();
                                    row["비교몸무게"] = tb_WeightPast.Rows[n][(int)ClassField.DBFieldName_SAM.ESTIMATION_VALUE_CUR].ToString();
                                    // The fever flag and the examination flag become "○" for "1"
                                    // and "X" for any other value, including empty.
                                    if (tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_BODY_TEMP_CHECK].ToString() == "1")
                                        row["당월발열체크"] = "○";
                                    else
                                        row["당월발열체크"] = "X";

                                    if (tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_BODY_TEMP_EXAMINATION].ToString() == "1")
                                        row["발열에따른검사와처치"] = "○";
                                    else
                                        row["발열에따른검사와처치"] = "X";

                                    // The duration is copied as the raw stored text without any
                                    // conversion.
                                    row["발열일수"] = tb_WeightNow.Rows[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_BODY_TEMP_DUR].ToString();

                                    rValue.Rows.Add(row);
                                    // Stops the scan of previous-month rows once a row is added,
                                    // so each current-month row yields at most one output row.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Returns null, an empty table, or one row per qualifying current-month row, in the
            // view's date, name and evaluation-type order.
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows whose bed-state flag is "1", together with the converted values
        /// of the ten FT activity columns. Returns null when the month has no rows.
        /// </summary>
        public DataTable IsBedState(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            // Count reflects the RowFilter just set, so null is returned for a month with no rows,
            // and GetNoUsedData is then never called.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // The flags line up with view positions under the sort just set. Reading the view
                // in that same order below keeps _no[i] matched to row i.
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("와상상태");
                rValue.Columns.Add("옷벗고입기");
                rValue.Columns.Add("세수하기");
                rValue.Columns.Add("양치질하기");
                rValue.Columns.Add("목욕하기");
                rValue.Columns.Add("식사하기");
                rValue.Columns.Add("체위변경하기");
                rValue.Columns.Add("일어나앉기");
                rValue.Columns.Add("옮겨앉기");
                rValue.Columns.Add("방밖으로나오기");
                rValue.Columns.Add("화장실사용하기");


                // Reads the live DataView rather than a copy, so the RowFilter and Sort must not
                // change while this loop runs.
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    // Any nonzero flag excludes the row.
                    if (_no[i] != 0) continue;
                    // Keeps only rows whose bed-state value is exactly "1"; other values,
                    // including empty text, are skipped.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_BED].ToString() != "1") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();

                    // Because of the filter above, this column always receives the converted form
                    // of "1".
                    row["와상상태"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_BED].ToString());
                    
                    // Each FT activity code is passed to BodFunction as text, and its result is
                    // stored. The ten calls follow the same pattern and differ only in their
                    // source column.
                    row["옷벗고입기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_CLOTHES].ToString());
                    row["세수하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_WASH_FACE].ToString());
                    row["양치질하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_BRUSH].ToString());
                    row["목욕하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_BATH].ToString());
                    row["식사하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_EAT].ToString());
                    row["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString());
                    row["일어나앉기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_STAND_SIT].ToString());
                    row["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_MOVE_PLACE].ToString());
                    row["방밖으로나오기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_OUT_ROOM].ToString());
                    row["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_TOILET].ToString());

                    rValue.Rows.Add(row);
                }
            }
            // Returns null when the month had no rows, otherwise a table that may be empty if no
            // row had the bed flag set.
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with coma flag "1" whose bed-state flag is anything other than
        /// "1".
        /// </summary>
        public DataTable IsComaBed(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("와상상태");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    // Keeps only rows whose coma value is exactly "1".
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // Drops the rows already flagged as bed-bound, so this list and the bed-state
                    // list share no rows.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_BED].ToString() == "1") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());

                    // Because of the filter above, this column never receives the value "1".
                    row["와상상태"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_BED].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with coma flag "1" whose excretion code is not "3", along with
        /// that code converted by GetExcrete.
        /// </summary>
        public DataTable IsComaStool(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("대변조절");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // Only the exact text "3" is excluded; any other code, including empty text,
                    // is kept and passed to GetExcrete.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.EXCRETE].ToString() == "3") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());

                    // The raw excretion code goes to GetExcrete, and its result is stored as the
                    // display text.
                    row["대변조절"] = GetExcrete(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.EXCRETE].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with coma flag "1" whose pain-frequency code is not "0", with
        /// that code converted by GetAche.
        /// </summary>
        public DataTable IsComaAche(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("통증 발생 빈도");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // A frequency of exactly "0" drops the row. Any other text, including empty,
                    // is kept.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ACHE_FREQUENCY].ToString() == "0") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());

                    row["통증 발생 빈도"] = GetAche(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ACHE_FREQUENCY].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with coma flag "1" whose three feeding flags are all "0".
        /// </summary>
        public DataTable IsComaFeeding(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("정맥영양");
                rValue.Columns.Add("경관영양");
                rValue.Columns.Add("중심정맥영양");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // The row is skipped if any of the three feeding flags differs from "0", so
                    // only rows with all three equal to "0" reach the output.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString() != "0" ||
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString() != "0" ||
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString() != "0") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());
                    // Because of the filter above, these three columns always receive the
                    // converted form of "0".
                    row["정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString());
                    row["경관영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString());
                    row["중심정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with coma flag "1" that have IV fluid or tube feeding set to "1",
        /// central venous feeding at "0", and a calorie-ratio code below 4.
        /// </summary>
        public DataTable IsComaCalory(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("중심정맥영양");
                rValue.Columns.Add("정맥영양");
                rValue.Columns.Add("경관영양");
                rValue.Columns.Add("칼로리비율");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // Rows are kept only when the CVP flag is "0" and at least one of IV_FLUID or
                    // IV_CAD is "1". For example, IV_FLUID "1", IV_CAD "0" and CVP "0" pass, while
                    // IV_FLUID "1" with CVP "1" is skipped.
                    if ((tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString() != "1" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString() != "1") ||
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString() != "0") continue;
                    // Codes of 4 and above are skipped, so codes 0 to 3 (and any negative value)
                    // remain. A value that is not a number throws FormatException and ends the
                    // whole method.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_CALORIES_RATIO].ToString()) >= 4) continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());
                    row["중심정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString());
                    row["정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString());
                    row["경관영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString());

                    // The calorie code is passed to Calory as text, and its result is stored.
                    row["칼로리비율"] = Calory(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_CALORIES_RATIO].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with the same coma and feeding conditions as the calorie list,
        /// but keeps water-demand codes of 2 or less.
        /// </summary>
        public DataTable IsComaFluid(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("혼수");
                rValue.Columns.Add("중심정맥영양");
                rValue.Columns.Add("정맥영양");
                rValue.Columns.Add("경관영양");
                rValue.Columns.Add("수분량");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString() != "1") continue;
                    // Same feeding rule as the calorie list: CVP must be "0", and IV_FLUID or
                    // IV_CAD must be "1".
                    if ((tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString() != "1" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString() != "1") ||
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString() != "0") continue;
                    // Codes above 2 are skipped, so 0, 1 and 2 pass. Text that is not a number
                    // throws FormatException.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_WATER_DEMAND].ToString()) > 2) continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["혼수"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_STATE_COMA].ToString());
                    row["중심정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_CVP].ToString());
                    row["정맥영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_FLUID].ToString());
                    row["경관영양"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ST_FEED_IV_CAD].ToString());
                    // The water-demand code is passed to Fluid as text, and its result is stored.
                    row["수분량"] = Fluid(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.ESTIMATION_WATER_DEMAND].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with ventilator flag "1" and short-term memory code "0".
        /// </summary>
        public DataTable IsCPRShortMem(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("인공호흡기");
                rValue.Columns.Add("단기기억력");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    // Keeps only rows whose ventilator value is exactly "1".
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString() != "1") continue;
                    // Only the exact code "0" passes, so this column always receives
                    // GetShortMemory's result for "0".
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_SHORT_MEM].ToString() != "0") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["인공호흡기"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString());

                    row["단기기억력"] = GetShortMemory(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_SHORT_MEM].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with ventilator flag "1" whose recognition code is "0", "1" or
        /// "2".
        /// </summary>
        public DataTable IsCPRUnderTech(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("인공호흡기");
                rValue.Columns.Add("인식기술");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString() != "1") continue;
                    // The row is skipped only when the code is none of "0", "1" or "2". For
                    // example, "3" or empty text is dropped, while "1" is kept.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_TECH].ToString() != "0" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_TECH].ToString() != "1" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_TECH].ToString() != "2") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["인공호흡기"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString());
                    
                    // The recognition code is passed to Implement as text, and its result is
                    // stored.
                    row["인식기술"] = Implement(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_TECH].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with ventilator flag "1" whose comprehension code is "0", "1" or
        /// "2", converted by GetUnderAbility.
        /// </summary>
        public DataTable IsCPRUnderAblity(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("인공호흡기");
                rValue.Columns.Add("이해시키는 능력");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString() != "1") continue;
                    // The same three-value rule as the recognition list, applied to
                    // CG_UNDER_ABLITY: any code outside "0", "1" and "2" drops the row.
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_ABLITY].ToString() != "0" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_ABLITY].ToString() != "1" &&
                       tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_ABLITY].ToString() != "2") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["인공호흡기"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString());
                    
                    row["이해시키는 능력"] = GetUnderAbility(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_UNDER_ABLITY].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with ventilator flag "1" and expression flag "1".
        /// </summary>
        public DataTable IsCPRMindExp(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("인공호흡기");
                rValue.Columns.Add("의사표현");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString() != "1") continue;
                    // Both flags must be exactly "1", so both output columns always receive the
                    // converted form of "1".
                    if (tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_MIND_EXP].ToString() != "1") continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["인공호흡기"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CPR_VENTILATORS].ToString());
                    
                    row["의사표현"] = Ox(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.CG_MIND_EXP].ToString());
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with a position-change code of at least 4 and a moving-seat code
        /// of at most 3.
        /// </summary>
        public DataTable IsPosMoveSit(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("체위변경하기");
                rValue.Columns.Add("옮겨앉기");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    // Codes below 4 are skipped. With position change 4 and moving seat 2, the row
                    // is kept; with position change 3, it is dropped. Text that is not a number
                    // throws FormatException.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString()) < 4) continue;
                    // Codes above 3 are skipped, so this column only receives codes of 3 or less.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_MOVE_PLACE].ToString()) > 3) continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString());
                    row["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_MOVE_PLACE].ToString());
                    
                    
                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with a position-change code of at least 4 and a stand-and-sit
        /// code of at most 3.
        /// </summary>
        public DataTable IsPosStandSit(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("체위변경하기");
                rValue.Columns.Add("일어나앉기");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    // Same lower bound of 4 on the position-change code as in the other posture
                    // lists. Text that is not a number throws FormatException.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString()) < 4) continue;
                    // Stand-and-sit codes above 3 drop the row. For example, 5 is skipped and 3 is
                    // kept.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_STAND_SIT].ToString()) > 3) continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString());
                    row["일어나앉기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_STAND_SIT].ToString());


                    rValue.Rows.Add(row);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Lists the month's rows with a position-change code of at least 4 and a toilet-use code
        /// of at most 3.
        /// </summary>
        public DataTable IsPosUseToilet(string _year, string _month)
        {
            DataTable rValue = null;
            //출력월 설정
            string pt_Year = Convert.ToInt32(_year).ToString("0###");
            string pt_Month = Convert.ToInt32(_month).ToString("0#");
            //출력데이터 설정
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + ", 10, 6) = '" + pt_Year + pt_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.DATE][1] + " ASC, " + this.fieldDB.listInfoField_SAM[(int)ClassField.DBFieldName_SAM.NAME][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] _no = GetNoUsedData(tb_SAMData, 1);
                rValue = new DataTable();

                rValue.Columns.Add("이름");
                rValue.Columns.Add("체위변경하기");
                rValue.Columns.Add("화장실사용하기");


                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (_no[i] != 0) continue;
                    // Both codes are parsed with Convert.ToInt32, so an empty or non-numeric value
                    // in either column throws instead of skipping the row.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString()) < 4) continue;
                    // Toilet-use codes above 3 drop the row, so the output pairs a high
                    // position-change code with a toilet-use code of 3 or less.
                    if (Convert.ToInt32(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_TOILET].ToString()) > 3) continue;
                    DataRow row = rValue.NewRow();

                    row["이름"] = tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.NAME].ToString();
                    row["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_POS_CHANGE].ToString());
                    row["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[i][(int)ClassField.DBFieldName_SAM.FT_TOILET].ToString());


                    rValue.Rows.Add(row);
                }
            }
            // Returns null for a month with no rows, and leaves tb_SAMData.DefaultView filtered
            // and sorted for that month.
            return rValue;
        }
    }
}
