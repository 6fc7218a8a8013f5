/*
 * Builds monthly exception lists from the shared assessment table tb_SAMData. Each public method
 * takes a year and a month and points the table's DefaultView at rows whose column named by
 * listInfoField_SAM[236][1] holds that yyyyMM at characters 10 to 15. It sorts those rows by that
 * column and then by the column named by listInfoField_SAM[1][1], and copies only the rows that
 * pass its own checks into a fresh DataTable. Rows marked in the array from GetNoUsedData are
 * skipped, and cells are formatted through helpers such as BodFunction, Ox, Calory, Fluid and
 * Implement. Every call rewrites the shared view's RowFilter and Sort and leaves them set, so any
 * later reader of DefaultView sees the last filter applied here.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Lists rows of the month whose five values in columns 67 to 71 are not in non-decreasing
        /// order. A row is listed when any value is greater than the one in the next column.
        /// Returns null if the month has no rows, and an empty table with headers if no row
        /// qualifies.
        /// </summary>
        public DataTable IsDailyCapablity2(string _year, string _month)
        {
            DataTable results = null;
            // "0###" pads the year to four digits and "0#" pads the month to two, so year "2024"
            // and month "3" become "2024" and "03". Convert.ToInt32 throws on non-numeric text.
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            // Substring in a DataColumn expression is 1-based, so this compares characters 10 to
            // 15 of the filter column with the yyyyMM string, for example '202403'.
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            // Rows come out ordered by the filter column and then by column 1's field, and both
            // loops below index rows in this order.
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // The flags are read with the same index i as the view rows below. A value of 0
                // means the row is used, and any other value drops it.
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("체위변경하기");
                results.Columns.Add("일어나앉기");
                results.Columns.Add("옮겨앉기");
                results.Columns.Add("방밖으로나오기");
                results.Columns.Add("화장실사용하기");
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    // The noUsedData test comes first, so a skipped row's columns are never
                    // parsed. For a row that is checked, every cell in columns 67 to 71 must hold
                    // integer text, because an empty or non-numeric cell makes Convert.ToInt32
                    // throw. Example: values 2,3,1,4,4 are listed because 3 > 1. Values 1,1,2,2,3
                    // are not listed.
                    if ((noUsedData[i] == 0) &&
                        ((Convert.ToInt32(this.tb_SAMData.DefaultView[i][67].ToString()) > Convert.ToInt32(this.tb_SAMData.DefaultView[i][68].ToString())) ||
                         (Convert.ToInt32(this.tb_SAMData.DefaultView[i][68].ToString()) > Convert.ToInt32(this.tb_SAMData.DefaultView[i][69].ToString())) ||
                         (Convert.ToInt32(this.tb_SAMData.DefaultView[i][69].ToString()) > Convert.ToInt32(this.tb_SAMData.DefaultView[i][70].ToString())) ||
                         (Convert.ToInt32(this.tb_SAMData.DefaultView[i][70].ToString()) > Convert.ToInt32(this.tb_SAMData.DefaultView[i][71].ToString()))))
                    {
                        // Each output column shows the raw code from the matching source column
                        // after it passes through BodFunction. Column 1 supplies the 이름 value.
                        DataRow data = results.NewRow();
                        data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                        data["체위변경하기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][67].ToString());
                        data["일어나앉기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][68].ToString());
                        data["옮겨앉기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][69].ToString());
                        data["방밖으로나오기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][70].ToString());
                        data["화장실사용하기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][71].ToString());
                        results.Rows.Add(data);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Lists rows of the month that have at least one graded value in columns 181 to 183 or in
        /// columns 185 to 187, and at most one "1" flag among columns 196 to 199. The output
        /// columns are unnamed and are addressed by position.
        /// </summary>
        public DataTable IsBadSkin(string _year, string _month)
        {
            DataTable results = null;
            // completion is declared once for the whole method, so it is reset for each row before
            // columns 200 and 201 are read.
            string completion = string.Empty;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                // Thirteen positional columns are created. The row-building code below addresses
                // them only by index, starting at 0.
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                results.Columns.Add();
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        // The first sum covers columns 181 to 183 and the second covers columns
                        // 185 to 187. Because || short-circuits, columns 185 to 187 are only
                        // parsed when the first sum is below 1. Example: 0+0+0 and 0+1+0 gives 1,
                        // so the row goes on to the flag count.
                        if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][181].ToString()) +
                            Convert.ToInt32(this.tb_SAMData.DefaultView[i][182].ToString()) +
                            Convert.ToInt32(this.tb_SAMData.DefaultView[i][183].ToString()) >= 1 ||
                            Convert.ToInt32(this.tb_SAMData.DefaultView[i][185].ToString()) +
                            Convert.ToInt32(this.tb_SAMData.DefaultView[i][186].ToString()) +
                            Convert.ToInt32(this.tb_SAMData.DefaultView[i][187].ToString()) >= 1)
                        {
                            // This counts how many of flag columns 196 to 199 equal exactly "1".
                            // Example: "1","0","0","1" gives 2, so the row is dropped by the test
                            // below.
                            int partialCheck = 0;
                            if (this.tb_SAMData.DefaultView[i][196].ToString() == "1")
                                ++partialCheck;
                            if (this.tb_SAMData.DefaultView[i][197].ToString() == "1")
                                ++partialCheck;
                            if (this.tb_SAMData.DefaultView[i][198].ToString() == "1")
                                ++partialCheck;
                            if (this.tb_SAMData.DefaultView[i][199].ToString() == "1")
                                ++partialCheck;
                            if (partialCheck <= 1)
                            {
                                DataRow data = results.NewRow();
                                // Slots 1 to 6 copy the graded values as text without parsing.
                                // Slots 7 to 9 pass flags 196 to 198 through Ox.
                                data[0] = this.tb_SAMData.DefaultView[i][1].ToString();    //이름
                                data[1] = this.tb_SAMData.DefaultView[i][181].ToString();  //slight
                                data[2] = this.tb_SAMData.DefaultView[i][182].ToString();  //moderate
                                data[3] = this.tb_SAMData.DefaultView[i][183].ToString();  //severe
                                data[4] = this.tb_SAMData.DefaultView[i][185].ToString();  //slight
                                data[5] = this.tb_SAMData.DefaultView[i][186].ToString();  //moderate
                                data[6] = this.tb_SAMData.DefaultView[i][187].ToString();  //severe
                                data[7] = this.Ox(this.tb_SAMData.DefaultView[i][196].ToString());
                                data[8] = this.Ox(this.tb_SAMData.DefaultView[i][197].ToString());
                                data[9] = this.Ox(this.tb_SAMData.DefaultView[i][198].ToString());
                                // When flag 199 is set, slot 10 names the sites from columns 200
                                // and 201. The result is "발", "발 이외", both joined as "발 / 발 이외",
                                // or an empty string if neither is "1". Without flag 199 the slot
                                // gets "X".
                                if (this.tb_SAMData.DefaultView[i][199].ToString() == "1")
                                {
                                    completion = string.Empty;
                                    if (this.tb_SAMData.DefaultView[i][200].ToString() == "1")
                                        completion = "발";
                                    if (this.tb_SAMData.DefaultView[i][201].ToString() == "1")//발 이외
                                    {
                                        if (completion.Length > 0) completion += " / " + "발 이외";
                                        else completion = "발 이외";
                                    }
                                    data[10] = completion;
                                }
                                else
                                {
                                    data[10] = "X";
                                }
                                results.Rows.Add(data);
                            }
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Lists people who had a graded value in columns 182, 183, 186 or 187 in the previous
        /// month and whose current-month values in columns 180 to 187 are all zero. Rows from the
        /// two months are matched by the text in column 2. Returns null when either month has no
        /// rows.
        /// </summary>
        public DataTable IsSkinTrb(string _year, string _month)
        {
            DataTable results = null;
            DataTable data = null;
            DataTable datapreDate = null;
            int newYear = Convert.ToInt32(_year);
            int newMonth = Convert.ToInt32(_month);
            string setYear = newYear.ToString("0###");
            string setMonth = newMonth.ToString("0#");
            // The previous month is one month back, rolling over the year. Example: 2024/1 gives
            // year 2023, month 12, and the filter string "202312".
            int setpreYear = newYear;
            int setpreMonth = newMonth - 1;
            if (setpreMonth == 0)
            {
                setpreYear--;
                setpreMonth = 12;
            }
            string setpreYearstr = setpreYear.ToString("0###");
            string setpreMonthstr = setpreMonth.ToString("0#");
            this.tb_SAMData.DefaultView.RowFilter =
                "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + setYear + setMonth + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";

            // This is called while the view still holds the current-month filter and sort. Its
            // entries are indexed by the same i as the rows of data below, and here only the value
            // 1 excludes a row.
            int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
            // ToTable copies the filtered rows into a separate table, so data keeps the current
            // month after the view's filter is switched to the previous month.
            data = tb_SAMData.DefaultView.ToTable();
            
            if (data.Rows.Count > 0)
            {
                // From here on the shared view shows the previous month, and it stays that way
                // after the method returns.
                this.tb_SAMData.DefaultView.RowFilter =
                "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + setpreYearstr + setpreMonthstr + "'";
                this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
                datapreDate = tb_SAMData.DefaultView.ToTable();

                if (datapreDate.Rows.Count > 0)
                {               
                    // Thirteen positional columns are created. Slot 0 holds column 1, slots 1 to 4
                    // hold previous-month columns 182, 183, 186 and 187, and slots 5 to 12 hold
                    // current columns 180 to 187.
                    results = new DataTable();

                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();
                    results.Columns.Add();

                    for (int i = 0; i < data.Rows.Count; ++i)
                    {
                        if (noUsedData[i] != 1)
                        {
                            // Every previous-month row is compared with each current row. If
                            // several previous rows share the same column 2 text and pass the
                            // checks, the current row is added once for each of them.
                            for (int pre = 0; pre < datapreDate.Rows.Count; pre++)
                            {
                                if (data.Rows[i][2].ToString() == datapreDate.Rows[pre][2].ToString())
                                {
                                    // The previous-month sum must be positive. Example: 0+1+0+0 =
                                    // 1 passes.
                                    if (Convert.ToInt32(datapreDate.Rows[pre][182].ToString()) +
                                        Convert.ToInt32(datapreDate.Rows[pre][183].ToString()) +
                                        Convert.ToInt32(datapreDate.Rows[pre][186].ToString()) +
                                        Convert.ToInt32(datapreDate.Rows[pre][187].ToString())>0)
                                    {

                                        // All eight current values must sum to exactly 0. Every
                                        // cell is parsed, so an empty cell in a matched row makes
                                        // Convert.ToInt32 throw.
                                        if (Convert.ToInt32(data.Rows[i][180].ToString()) +
                                            Convert.ToInt32(data.Rows[i][181].ToString()) +
                                            Convert.ToInt32(data.Rows[i][182].ToString()) +
                                            Convert.ToInt32(data.Rows[i][183].ToString()) +
                                            Convert.ToInt32(data.Rows[i][184].ToString()) +
                                            Convert.ToInt32(data.Rows[i][185].ToString()) +
                                            Convert.ToInt32(data.Rows[i][186].ToString()) +
                                            Convert.ToInt32(data.Rows[i][187].ToString()) == 0)
                                        {
                                            DataRow view = results.NewRow();
                                            view[0] = data.Rows[i][1].ToString();
                                            view[1] = datapreDate.Rows[pre][182].ToString();
                                            view[2] = datapreDate.Rows[pre][183].ToString();
                                            view[3] = datapreDate.Rows[pre][186].ToString();
                                            view[4] = datapreDate.Rows[pre][187].ToString();
                                            view[5] = data.Rows[i][180].ToString();
                                            view[6] = data.Rows[i][181].ToString();
                                            view[7] = data.Rows[i][182].ToString();
                                            view[8] = data.Rows[i][183].ToString();
                                            view[9] = data.Rows[i][184].ToString();
                                            view[10] = data.Rows[i][185].ToString();
                                            view[11] = data.Rows[i][186].ToString();
                                            view[12] = data.Rows[i][187].ToString();
                                            results.Rows.Add(view);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Lists rows of the month where column 226 equals "1" and the score from GetADL is 10 or
        /// less. GetADL is given columns 66, 67, 69 and 71, in that order.
        /// </summary>
        public DataTable IsInTra(string _year, string _month)
        {
            DataTable results = null;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("중심정맥영양");
                results.Columns.Add("식사하기");
                results.Columns.Add("체위변경하기");
                results.Columns.Add("옮겨앉기");
                results.Columns.Add("화장실사용하기"); 
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        if (this.tb_SAMData.DefaultView[i][226].ToString() == "1") // 중심정맥영양=1
                        {
                            // The argument order (66, 67, 69, 71) matches the output columns 식사하기,
                            // 체위변경하기, 옮겨앉기 and 화장실사용하기 filled below.
                            int ADL = GetADL(this.tb_SAMData.DefaultView[i][66].ToString(),this.tb_SAMData.DefaultView[i][67].ToString(),this.tb_SAMData.DefaultView[i][69].ToString(),this.tb_SAMData.DefaultView[i][71].ToString());
                            // The bound is inclusive, so a score of exactly 10 is listed and 11 is
                            // not.
                            if (ADL <= 10) // ADL 10점 이하
                            {
                                DataRow data = results.NewRow();
                                data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();    //이름
                                data["중심정맥영양"] = this.Ox(this.tb_SAMData.DefaultView[i][226].ToString());
                                data["식사하기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][66].ToString());
                                data["체위변경하기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][67].ToString());
                                data["옮겨앉기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][69].ToString());
                                data["화장실사용하기"] = this.BodFunction(this.tb_SAMData.DefaultView[i][71].ToString());
                                results.Rows.Add(data);
                            }
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Lists rows of the month where column 176 equals "1" and at least one of three value
        /// checks on columns 177 to 179 fails. The checks are that column 178 is at least 2, that
        /// column 179 is at least 2 when column 178 is exactly 2, and that column 177 is at least
        /// 7.
        /// </summary>
        public DataTable IsInTu(string _year, string _month)
        {
            DataTable results = null;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("경관영양");
                results.Columns.Add("칼로리");
                results.Columns.Add("수분량");
                results.Columns.Add("경관영양일수");
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        if (this.tb_SAMData.DefaultView[i][176].ToString() == "1") // 경관 영양
                        {
                            // The conditions are evaluated left to right with short-circuit.
                            // Example: 178=2, 179=3, 177=10 gives no match and the row is skipped.
                            // 178=2, 179=1 matches on the second clause. 178=3, 177=5 matches on
                            // the third clause. Column 177 is only parsed when the first two
                            // clauses are false.
                            if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][178].ToString()) < 2 || 
                                (Convert.ToInt32(this.tb_SAMData.DefaultView[i][178].ToString()) == 2 &&
                                Convert.ToInt32(this.tb_SAMData.DefaultView[i][179].ToString()) < 2) ||
                                Convert.ToInt32(this.tb_SAMData.DefaultView[i][177].ToString())<7)
                            {
                                DataRow data = results.NewRow();
                                data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();    
                                data["경관영양"] = this.Ox(this.tb_SAMData.DefaultView[i][176].ToString()); 
                                // Calory and Fluid turn the codes in columns 178 and 179 into
                                // display text, while the day count from column 177 is copied as
                                // is.
                                data["칼로리"] = this.Calory(this.tb_SAMData.DefaultView[i][178].ToString());
                                data["수분량"] = this.Fluid(this.tb_SAMData.DefaultView[i][179].ToString());
                                data["경관영양일수"] = this.tb_SAMData.DefaultView[i][177].ToString();
                                results.Rows.Add(data);
                            }
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Lists rows of the month where one of flags 191 to 194 is set without the companion flags
        /// that the matching branch requires. All four branches fill the same eleven named columns.
        /// </summary>
        public DataTable IsSkinElse(string _year, string _month)
        {
            DataTable results = null;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("2도이상 화상");
                results.Columns.Add("개방성피부병변");
                results.Columns.Add("수술창상");
                results.Columns.Add("발의감염");
                results.Columns.Add("화상관련처치");
                results.Columns.Add("피부궤양이외의드레싱");
                results.Columns.Add("드래싱부위-발");
                results.Columns.Add("드래싱부위-발이외");
                results.Columns.Add("수술창상치료");
                results.Columns.Add("해당없음");
                
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        // The branches form an else-if chain, so a row is added at most once, by
                        // the first branch that matches. Branch 1 matches when column 191 is "1"
                        // and column 206 is not "1".
                        if (this.tb_SAMData.DefaultView[i][191].ToString() == "1" &&
                            this.tb_SAMData.DefaultView[i][206].ToString() != "1")
                        {
                            DataRow data = results.NewRow();
                            data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                            // Values are assigned by column name, so the order of these
                            // assignments does not need to match the order in which the columns
                            // were added.
                            data["2도이상 화상"] = this.Ox(this.tb_SAMData.DefaultView[i][191].ToString());
                            data["개방성피부병변"] = this.Ox(this.tb_SAMData.DefaultView[i][192].ToString());
                            data["수술창상"] = this.Ox(this.tb_SAMData.DefaultView[i][193].ToString());
                            data["화상관련처치"] = this.Ox(this.tb_SAMData.DefaultView[i][206].ToString());
                            data["발의감염"] = this.Ox(this.tb_SAMData.DefaultView[i][194].ToString());
                            data["피부궤양이외의드레싱"] = this.Ox(this.tb_SAMData.DefaultView[i][202].ToString());
                            data["드래싱부위-발"] = this.Ox(this.tb_SAMData.DefaultView[i][203].ToString());
                            data["드래싱부위-발이외"] = this.Ox(this.tb_SAMData.DefaultView[i][204].ToString());
                            data["수술창상치료"] = this.Ox(this.tb_SAMData.DefaultView[i][205].ToString());
                            data["해당없음"] = this.Ox(this.tb_SAMData.DefaultView[i][207].ToString());
                            results.Rows.Add(data);
                        }
                        else if (this.tb_SAMData.DefaultView[i][192].ToString() == "1" &&
                            (this.tb_SAMData.DefaultView[i][202].ToString() != "1" ||
                            (this.tb_SAMData.DefaultView[i][203].ToString() != "1" &&
                            this.tb_SAMData.DefaultView[i][204].ToString() != "1")))
                        { 
                            DataRow data = results.NewRow();
                            data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                            data["2도이상 화상"] = this.Ox(this.tb_SAMData.DefaultView[i][191].ToString());
                            data["개방성피부병변"] = this.Ox(this.tb_SAMData.DefaultView[i][192].ToString());
                            data["수술창상"] = this.Ox(this.tb_SAMData.DefaultView[i][193].ToString());
                            data["화상관련처치"] = this.Ox(this.tb_SAMData.DefaultView[i][206].ToString());
                            data["발의감염"] = this.Ox(this.tb_SAMData.DefaultView[i][194].ToString());
                            data["피부궤양이외의드레싱"] = this.Ox(this.tb_SAMData.DefaultView[i][202].ToString());
                            data["드래싱부위-발"] = this.Ox(this.tb_SAMData.DefaultView[i][203].ToString());
                            data["드래싱부위-발이외"] = this.Ox(this.tb_SAMData.DefaultView[i][204].ToString());
                            data["수술창상치료"] = this.Ox(this.tb_SAMData.DefaultView[i][205].ToString());
                            data["해당없음"] = this.Ox(this.tb_SAMData.DefaultView[i][207].ToString());
                            results.Rows.Add(data);
                        }
                        else if(this.tb_SAMData.DefaultView[i][193].ToString() == "1" &&
                            this.tb_SAMData.DefaultView[i][205].ToString() != "1")
                        {
                            DataRow data = results.NewRow();
                            data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                            data["2도이상 화상"] = this.Ox(this.tb_SAMData.DefaultView[i][191].ToString());
                            data["개방성피부병변"] = this.Ox(this.tb_SAMData.DefaultView[i][192].ToString());
                            data["수술창상"] = this.Ox(this.tb_SAMData.DefaultView[i][193].ToString());
                            data["화상관련처치"] = this.Ox(this.tb_SAMData.DefaultView[i][206].ToString());
                            data["발의감염"] = this.Ox(this.tb_SAMData.DefaultView[i][194].ToString());
                            data["피부궤양이외의드레싱"] = this.Ox(this.tb_SAMData.DefaultView[i][202].ToString());
                            data["드래싱부위-발"] = this.Ox(this.tb_SAMData.DefaultView[i][203].ToString());
                            data["드래싱부위-발이외"] = this.Ox(this.tb_SAMData.DefaultView[i][204].ToString());
                            data["수술창상치료"] = this.Ox(this.tb_SAMData.DefaultView[i][205].ToString());
                            data["해당없음"] = this.Ox(this.tb_SAMData.DefaultView[i][207].ToString());
                            results.Rows.Add(data);
                        }
                        else if (this.tb_SAMData.DefaultView[i][194].ToString() == "1" &&
                            (this.tb_SAMData.DefaultView[i][202].ToString() != "1" ||
                            this.tb_SAMData.DefaultView[i][203].ToString() != "1"))
                        {
                            DataRow data = results.NewRow();
                            data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                            data["2도이상 화상"] = this.Ox(this.tb_SAMData.DefaultView[i][191].ToString());
                            data["개방성피부병변"] = this.Ox(this.tb_SAMData.DefaultView[i][192].ToString());
                            data["수술창상"] = this.Ox(this.tb_SAMData.DefaultView[i][193].ToString());
                            data["화상관련처치"] = this.Ox(this.tb_SAMData.DefaultView[i][206].ToString());
                            data["발의감염"] = this.Ox(this.tb_SAMData.DefaultView[i][194].ToString());
                            data["피부궤양이외의드레싱"] = this.Ox(this.tb_SAMData.DefaultView[i][202].ToString());
                            data["드래싱부위-발"] = this.Ox(this.tb_SAMData.DefaultView[i][203].ToString());
                            data["드래싱부위-발이외"] = this.Ox(this.tb_SAMData.DefaultView[i][204].ToString());
                            data["수술창상치료"] = this.Ox(this.tb_SAMData.DefaultView[i][205].ToString());
                            data["해당없음"] = this.Ox(this.tb_SAMData.DefaultView[i][207].ToString());
                            results.Rows.Add(data);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// For rows of the month where column 53 equals "1", the score in column 54 is sorted into
        /// bands. Each band pairs with one expected code in column 36, and the row is listed when
        /// column 36 holds a different code.
        /// </summary>
        public DataTable IsImplement(string _year, string _month)
        {
           
            DataTable results = null;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");

            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("K-MMSE 실시여부");
                results.Columns.Add("K-MMSE");
                results.Columns.Add("인식기술");
    
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        if (this.tb_SAMData.DefaultView[i][53].ToString() == "1")
                        {
                           // The bands are checked in this order: 25 and above expects "0", 10 and
                           // below expects "3", 11 to 15 expects "2", and 16 to 24 expects "1".
                           // Example: score 12 with code "1" falls in the 11 to 15 band, and "1"
                           // differs from "2", so the row is listed.
                           if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][54].ToString()) >= 25)
                            {
                                // Comparisons are exact string matches, so a code such as "00" or
                                // " 0" counts as different from "0" and the row is listed.
                                if (this.tb_SAMData.DefaultView[i][36].ToString() != "0")
                                {
                                    DataRow data = results.NewRow();
                                    data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                                    data["K-MMSE 실시여부"] = this.Ox(this.tb_SAMData.DefaultView[i][53].ToString());
                                    data["K-MMSE"] = this.tb_SAMData.DefaultView[i][54].ToString();                                    
                                    data["인식기술"] = this.Implement(this.tb_SAMData.DefaultView[i][36].ToString());
                                    results.Rows.Add(data);
                                }
                            }
                            else if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][54].ToString()) <= 10)
                            {
                                if (this.tb_SAMData.DefaultView[i][36].ToString() != "3")
                                {
                                    DataRow data = results.NewRow();
                                    data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                                    data["K-MMSE 실시여부"] = this.Ox(this.tb_SAMData.DefaultView[i][53].ToString());
                                    data["K-MMSE"] = this.tb_SAMData.DefaultView[i][54].ToString();
                                    data["인식기술"] = this.Implement(this.tb_SAMData.DefaultView[i][36].ToString());
                                    results.Rows.Add(data);
                                }
                            }
                             else if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][54].ToString()) <= 15)
                            {
                                if (this.tb_SAMData.DefaultView[i][36].ToString() != "2")
                                {
                                    DataRow data = results.NewRow();
                                    data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                                    data["K-MMSE 실시여부"] = this.Ox(this.tb_SAMData.DefaultView[i][53].ToString());
                                    data["K-MMSE"] = this.tb_SAMData.DefaultView[i][54].ToString();
                                    data["인식기술"] = this.Implement(this.tb_SAMData.DefaultView[i][36].ToString());
                                    results.Rows.Add(data);
                                }
                            }
                            else if (Convert.ToInt32(this.tb_SAMData.DefaultView[i][54].ToString()) <= 24)
                            {
                                if (this.tb_SAMData.DefaultView[i][36].ToString() != "1")
                                {
                                    DataRow data = results.NewRow();
                                    data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                                    data["K-MMSE 실시여부"] = this.Ox(this.tb_SAMData.DefaultView[i][53].ToString());
                                    data["K-MMSE"] = this.tb_SAMData.DefaultView[i][54].ToString();
                                    data["인식기술"] = this.Implement(this.tb_SAMData.DefaultView[i][36].ToString());
                                    results.Rows.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            return results;
        }


        /// <summary>
        /// Lists rows of the month where column 111 equals "1" and the date in column 113 is 90 or
        /// more days before the assessment date in column 6.
        /// </summary>
        public DataTable IsHba1c(string _year, string _month)
        {
           DataTable results = null;
            string newYear = Convert.ToInt32(_year).ToString("0###");
            string newMonth = Convert.ToInt32(_month).ToString("0#");
          
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + (newYear + newMonth) + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
            
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = this.GetNoUsedData(this.tb_SAMData, 1);
                results = new DataTable();
                results.Columns.Add("이름");
                results.Columns.Add("최근실시일");
                results.Columns.Add("평가표작성일");
                results.Columns.Add("평가표작성일까지의 기간");

                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; ++i)
                {
                    if (noUsedData[i] == 0)
                    {
                        if (this.tb_SAMData.DefaultView[i][111].ToString() == "1")
                        {
                            // Rows with either date cell empty are skipped before any parsing, so
                            // only filled cells reach GetCheckDate and DateTime.Parse.
                            if (this.tb_SAMData.DefaultView[i][6].ToString() != string.Empty &&
                                this.tb_SAMData.DefaultView[i][113].ToString() != string.Empty)
                            {
                                // The first three parts returned by GetCheckDate are joined as
                                // year-month-day text for DateTime.Parse. The same parts are
                                // reused for the Korean display strings below.
                                string[] setDate = this.GetCheckDate(this.tb_SAMData.DefaultView[i][6].ToString());
                                DateTime dt = DateTime.Parse(setDate[0].ToString() + "-" + setDate[1].ToString() + "-" + setDate[2].ToString()); // 평가표작성일
                                string[] hbaDate = this.GetCheckDate(this.tb_SAMData.DefaultView[i][113].ToString());
                                DateTime dt1 = DateTime.Parse(hbaDate[0] + "-" + hbaDate[1] + "-" + hbaDate[2]);//최근 실시일
                                // The difference is the assessment date minus the recent date. If
                                // the recent date is later, Days is negative and the row is not
                                // listed.
                                TimeSpan dtTemp = dt - dt1;
                                // Both values come from date-only text, so Days counts whole days.
                                // Example: recent date 2024-01-01 and assessment date 2024-04-01
                                // give 91, so the row is listed. An assessment date of 2024-03-30
                                // gives 89, so it is not.
                                if (dtTemp.Days >= 90)
                                {
                                    DataRow data = results.NewRow();
                                    data["이름"] = this.tb_SAMData.DefaultView[i][1].ToString();
                                    data["최근실시일"] = hbaDate[0] + "년 " + hbaDate[1] + "월 " + hbaDate[2] + "일";
                                    data["평가표작성일"] = setDate[0] + "년 " + setDate[1] + "월 " + setDate[2] + "일";
                                    // The day count is stored as text, like every other cell in
                                    // these result tables.
                                    data["평가표작성일까지의 기간"] = dtTemp.Days.ToString();
                                    results.Rows.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            return results;
        }
    }
}
