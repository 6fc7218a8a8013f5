/*
 * Builds a report table for one year from the assessment records in tb_SAMData, with one text
 * column for each item the user ticked. Filter first narrows and sorts the shared DefaultView of
 * tb_SAMData. It then turns each ticked checkbox into a column named by the caption at the same
 * position in curA, and only after that does it build the rows. For each record in the view, a
 * switch keyed on the column caption reads one fixed position of the view row and stores it as raw
 * text, as a date assembled from GetCheckDate's parts, or through one of the class's conversion
 * helpers. The filter and sort stay on DefaultView after the call, so they are state shared with
 * every other reader of that view.
 */
using System.Data;
using System.Windows.Forms;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Returns a table of text columns: the resident name, then one column for each ticked
        /// checkbox, with one row for each record in tb_SAMData that passes the year filter.
        /// ncbElements is matched to curA by position, so box j of group i names column curA[i][j].
        /// The checkbox groups must therefore come in the same order as curA, with no more groups
        /// than curA has and no group longer than its curA row, or the lookup throws
        /// IndexOutOfRangeException. With nothing ticked, the result holds only 이름. With no
        /// matching record, it has its columns but no rows.
        /// </summary>
        public DataTable Filter(string _year, params Nevron.UI.WinForm.Controls.NCheckBox[][] ncbElements)
        {
            #region 정의
            // Each caption here is both the header of an output column and a case label in the
            // switch below. Renaming one here without renaming its case leaves that column DBNull
            // in every row. Captions must also stay distinct across all groups and must not equal
            // 이름, because DataColumnCollection.Add throws DuplicateNameException on a repeated
            // name. The group order is the order the caller passes the checkbox groups in.
            string[][] curA =
            {
                new string[] //입소자 기본사항
                {
                    "입원일",
                    "요양개시일",
                    "평가구분",
                    "작성일",
                    "입원 직전 있던 곳",
                    "교육수준",
                    "수축기혈압",
                    "이완기혈압",
                    "건강생활습관 a.담배",
                    "b.술",
                    "c.운동",
                    "d.식사",
                    "장기요양등급 및 신청",
                    "장기요양등급 및 이용서비스 a.등급",
                    "b.이용 서비스 (1)주·야간보호",
                    "(2)방문요양",
                    "(3)방문간호",
                    "(4)방문목욕",
                    "(5)단기보호",
                    "(6)복지용구 구입 및 대여",
                    "(7)시설입소",
                    "(8)기타",
                    "장기요양서비스 이용 의향",
                    "사회환경 선별조사 a.응답거부",
                    "b.식사준비,간병 등",
                    "c.전기.수도 등",
                    "d.거주지",
                    "e.병원비, 주거비 등",
                    "f.교통수단",
                    "g.긴급도움"
                },
                new string[] //A(1-2) 의식상태
                {
                    "혼수",
                    "섬망"
                },
                new string[] //B(1-27) 인지 주의사항 기억
                {
                    "단기기억력",
                    "인식기술",
                    "이해시키는 능력",
                    "의사표현",
                    "망상",
                    "환각",
                    "초조/공격성",
                    "우울/낙담",
                    "불안",
                    "들뜬 기분/다행감",
                    "무감동/무관심",
                    "탈억제",
                    "과민/불안정",
                    "이상운동/반복적행동",
                    "수면/야간행동",
                    "식욕/식습관의변화",
                    "케어의저항",
                    "배회",
                    "K-MMSE 실시여부",
                    "K-MMSE 점수",
                    "K-MMSE 검사일",
                    "CDR 실시여부",
                    "CDR 점수",
                    "CDR 검사일",
                    "GDS 실시여부",
                    "GDS 점수",
                    "GDS 검사일"
                },
                new string[] //C(28-38) 신체기능
                {
                    "옷벗고 입기",
                    "세수하기",
                    "양치질하기",
                    "목욕하기",
                    "식사하기",
                    "체위변경하기",
                    "일어나앉기",
                    "옮겨앉기",
                    "방밖으로 나오기",
                    "화장실 사용하기",
                    "와상상태"
                },
                new string[] //D(39-48) 배설
                {
                    "대변조절",
                    "소변조절",
                    "배뇨계획",
                    "방광훈련",
                    "규칙적 도뇨",
                    "외부(콘돔형) 카테터",
                    "패드,팬티형 기저귀",
                    "인공루",
                    "유치도뇨관 삽입",
                    "유치도뇨관 삽입일자",
                    "E 해당사항없음",
                    "배뇨일지 작성 여부",
                    "배뇨일지 작성일수"
                },
                new string[] //F(52-70) 질병
                {
                    "당뇨",
                    "당뇨검사실시여부",
                    "공복시 혈당",
                    "식후2시간 혈당",
                    "HbA1c실시 여부",
                    "HbA1c실시 결과",
                    "HbA1c 검사일",
                    "고혈압",
                    "요로감염",
                    "말초혈관질환",
                    "하지마비",
                    "사지마비",
                    "편마비",
                    "뇌성마비",
                    "뇌혈관질환",
                    "파킨슨병",
                    "척수손상",
                    "중증근무력증/기타 근신경장애",
                    "근육의 원발성장애",
                    "다발경화증",
                    "헌팅톤병",
                    "유전성 운동실조",
                    "척수성 근위축/증후군",
                    "전신위축",
                    "안근마비",
                    "비정형바이러스감염",
                    "아급성 괴사성 뇌병증",
                    "후천성면역결핍증",
                    "치매",
                    "고지혈증",
                    "심부전",
                    "만성폐색성폐질환",
                    "천식",
                    "F-1 해당사항없음"
                },
                new string[] //F-2 (71-78) 단백질-열량영양실조증
                {
                    "콰시오르코르",
                    "영양성 소모증",
                    "소모성 콰시오르코르",
                    "상세불병의 중증 단백질-에너지 영양실조",
                    "중증도/경도의 단백질-에너지 영양실조",
                    "단백질-에너지 영양실조로 인한 발육지연",
                    "상세불명의 단백질-에너지 영양실조",
                    "F-2 해당사항없음"
                },
                new string[] //G (79-86) 진단/처치
                {
                    "열",
                    "체온",
                    "검사와 처치",
                    "발열일수",
                    "탈수",
                    "구토",
                    "수술 3개월이내 루 관리",
                    "출혈·감염 등의 문제로 인한 루 관리",
                    "G 해당사항없음",
                    "통증 발생 빈도",
                    "시각 통증 등급",
                    "숫자 통증 등급",
                    "얼굴 통증 등급",
                    "통증관련 치료",
                    "암성통증 치료",
                    "30일 이내 낙상",
                    "31~180일 사이에 낙상",
                    "말기질환"
                },
                new string[] //H (87-98) 체중, 영양
                {
                    "삼키기",
                    "체중 측정여부",
                    "체중",
                    "체중 측정일",
                    "체중 감소",
                    "키(신장) 측정여부",
                    "키",
                    "키 측정일",
                    "정맥영양",
                    "경관영양",
                    "경관영양일수",
                    "칼로리",
                    "수분량"
                },
                new string[] //I (99-126) 피부
                {
                    "압박성 궤양 1단계",
                    "압박성 궤양 2단계",
                    "압박성 궤양 3단계",
                    "압박성 궤양 4단계",
                    "울/허혈성 궤양 1단계",
                    "울/허혈성 궤양 2단계",
                    "울/허혈성 궤양 3단계",
                    "울/허혈성 궤양 4단계",
                    "새로운 욕창 발생여부",
                    "새로운 욕창 발생일",
                    "욕창(압박성 궤양) 과거력",
                    "2도이상의 화상",
                    "개방성 피부병변",
                    "수술 창상",
                    "발의 감염",
                    "I-1 해당사항없음",
                    "압력을 줄여주는 도구 사용",
                    "체위변경",
                    "피부문제해결위한 영양공급",
                    "피부궤양 드레싱",
                    "드레싱 부위-발",
                    "드레싱 부위-발이외",
                    "피부궤양 이외의 드레싱",
                    "드레싱 부위-발2",
                    "드레싱 부위-발이외2",
                    "수술창상치료",
                    "화상관련처치",
                    "I-2 해당사항없음",
                },
                new string[] //J (127-130) 투약
                {
                    "인슐린 주사제 투여 일수",
                    "행동심리증상에 대한 약물 치료 여부",
                    "치매관련 약제 투여 여부",
                    "복용한 의약품 수"
                },
                new string[] //K (131-147) 재활/기능훈련
                {
                    "정맥주사에 의한 투약",
                    "정맥주사 투여일수",
                    "배뇨관련 루 관리",
                    "배변관련 루 관리",
                    "영양관련 루 관리",
                    "산소요법",
                    "산소포화도",
                    "산소투여일수",
                    "하기도 증기흡입치료",
                    "흡입",
                    "기관절개관 관리",
                    "인공호흡기",
                    "인공호흡기-개인용",
                    "인공호흡기-병원용",
                    "중심정맥영양",
                    "K 해당사항 없음",
                    "전무재활치료 실시일수",
                },
                new string[] //L (148-149)
                {
                    "의사",
                    "간호사"
                }
            };
            #endregion

            // A new table is built on every call, and no state is kept between calls apart from
            // the view filter and sort set on tb_SAMData.
            DataTable dtTemp = new DataTable();
            // SUBSTRING in a DataColumn expression counts from 1, so this compares the six
            // characters that start at the tenth character of that field with _year, as plain
            // text. Only an exact text match passes, so _year must be written the same way as that
            // slice. The filter and sort are set on the table's shared DefaultView and remain
            // after this method returns. Any other code that reads tb_SAMData.DefaultView will see
            // only this year's records afterwards.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + _year + "'";
            // Rows are copied into the result in view order below, so this sort sets the row order
            // of the returned table.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[1][1] + " ASC";
            // Added before the checked items, so the name is always column 0 and the items follow
            // in group order, then box order.
            dtTemp.Columns.Add("이름");

            // The outer loop follows the groups passed in, not the length of curA. Passing fewer
            // groups than curA holds simply leaves the later groups out.
            for (int i = 0; i < ncbElements.Length; i++)
            {
                // Box j of group i is tied to caption curA[i][j] by position alone. For example,
                // with the groups passed as basic information then consciousness, ticking box 0 of
                // the first group and box 1 of the second gives the columns 이름, 입원일 and 섬망, in
                // that order. A group passed with fewer boxes than its curA row can never produce
                // the later captions of that row.
                for (int j = 0; j < ncbElements[i].Length; j++)
                {
                    // The cast requires NCheckBox to derive from the Windows Forms CheckBox; any
                    // control that does not will throw InvalidCastException here. An unticked box
                    // adds no column, so its case in the switch is never reached.
                    if (((CheckBox)ncbElements[i][j]).Checked)
                    {
                        // Columns.Add with only a name creates a string column, so every value
                        // stored below is text. A stored value that is empty after ToString goes
                        // in as an empty string, not DBNull.
                        dtTemp.Columns.Add(curA[i][j]);
                    }
                }
            }

            // Count already reflects the RowFilter and Sort set above. Every read below goes
            // through the view index i, not the row index in tb_SAMData, so filtered-out records
            // are never touched.
            for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
            {
                // NewRow takes its shape from the columns that exist at this moment. All ticked
                // columns are added before the first row is built, so no column may be added once
                // this loop starts.
                DataRow drTemp = dtTemp.NewRow();
                // The name is read from position 1 of the view row, whichever field the sort above
                // uses. It is the only value not passed through ToString; the string-typed column
                // converts it when it is stored.
                drTemp["이름"] = tb_SAMData.DefaultView[i][1];

                // Loops over every output column, including 이름. No case matches 이름, so the value
                // set above is kept. Any column whose caption has no matching case stays DBNull.
                foreach (DataColumn dc in dtTemp.Columns)
                {
                    // DataColumn.ToString returns the plain column name when no Expression is set,
                    // and no column added here has one. The case labels are therefore matched
                    // against the curA captions. Source values are read by fixed position in the
                    // view row, not by column name, so any change in the order of tb_SAMData's
                    // columns shifts every item read below.
                    switch (dc.ToString())
                    {
                        // Group 0 reads view positions 3 to 32, one per caption, and within this
                        // group the source position is always the curA index plus 3. So 입원일 at
                        // index 0 reads 3, d.식사 at index 11 reads 14, and g.긴급도움 at index 29 reads
                        // 32. Group 1 continues at 33.
                        case "입원일":
                            // The date is written only when IsEmptyOrNull returns true; otherwise
                            // the cell stays DBNull. Every date item below uses the same guard. A
                            // DBNull source value reaches the check as an empty string, because
                            // DBNull.ToString returns one.
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][3].ToString()))
                            {
                                // The same position is read and turned into text a second time
                                // instead of reusing the string that passed the check. Nothing in
                                // this method changes the view row between the two reads, so both
                                // give the same text.
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][3].ToString());
                                // GetCheckDate must return at least three parts, or indexing the
                                // third part throws. They are joined as year, month and day, so
                                // parts {a, b, c} become "a년 b월 c일". The parts are used as
                                // returned, with no padding or trimming here.
                                drTemp[curA[0][0]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            // Every case ends in break, because C# allows no fall-through from a
                            // case that has statements. A blank date and an unticked item look
                            // different in the result: the first is a column whose cell is DBNull,
                            // the second is no column at all.
                            break;
                        // Reads position 4, directly after the admission date, and builds the same
                        // year, month and day text from it.
                        case "요양개시일":
                            // When the check does not pass, nothing is written, and the cell keeps
                            // the DBNull it was given by NewRow.
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][4].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][4].ToString());
                                // The target column is looked up by caption through curA. That
                                // column exists because this case was reached, and a case is
                                // reached only for a ticked caption, so the write works as long as
                                // the index here names the same caption as the case label. If it
                                // named a different, unticked caption, the DataRow indexer would
                                // throw ArgumentException for the missing column.
                                drTemp[curA[0][1]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // Position 5 is passed to GetScoreDiv instead of being copied, so this
                        // column holds whatever text that helper returns for the stored code, not
                        // the code itself.
                        case "평가구분":
                            // Coded answers are passed as their raw text to a helper that turns
                            // them into display text. An empty or DBNull source value reaches the
                            // helper as an empty string, so each helper sees "" whenever the item
                            // was left blank.
                            drTemp[curA[0][2]] = GetScoreDiv(tb_SAMData.DefaultView[i][5].ToString());
                            break;
                        // Reads position 6. It uses the same 년, 월, 일 pattern as every other date
                        // case, so all date columns in the result share one format.
                        case "작성일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][6].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][6].ToString());
                                drTemp[curA[0][3]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // Position 7 goes to GetBeforeLive and position 8 to GetEduStan in the
                        // next case. Each of these helpers is called from one case only within
                        // Filter, so a change to either affects one output column here.
                        case "입원 직전 있던 곳":
                            drTemp[curA[0][4]] = GetBeforeLive(tb_SAMData.DefaultView[i][7].ToString());
                            break;
                        case "교육수준":
                            drTemp[curA[0][5]] = GetEduStan(tb_SAMData.DefaultView[i][8].ToString());
                            break;
                        // The systolic and diastolic readings sit next to each other at positions
                        // 9 and 10 but are separate columns, so either one can be ticked without
                        // the other.
                        case "수축기혈압":
                            // Measured values such as blood pressure are copied as raw text, with
                            // no unit, range check or number parsing. A blank source value gives
                            // an empty string.
                            drTemp[curA[0][6]] = tb_SAMData.DefaultView[i][9].ToString();
                            break;
                        case "이완기혈압":
                            drTemp[curA[0][7]] = tb_SAMData.DefaultView[i][10].ToString();
                            break;
                        // The four habit items, positions 11 to 14, all pass through Ox. Only the
                        // first caption carries the section title. The short b., c. and d.
                        // captions stay distinct from the other b., c. and d. captions in this
                        // group only because the rest of their text differs, which the column
                        // collection requires.
                        case "건강생활습관 a.담배":
                            drTemp[curA[0][8]] = Ox(tb_SAMData.DefaultView[i][11].ToString());
                            break;
                        case "b.술":
                            drTemp[curA[0][9]] = Ox(tb_SAMData.DefaultView[i][12].ToString());
                            break;
                        case "c.운동":
                            drTemp[curA[0][10]] = Ox(tb_SAMData.DefaultView[i][13].ToString());
                            break;
                        case "d.식사":
                            drTemp[curA[0][11]] = Ox(tb_SAMData.DefaultView[i][14].ToString());
                            break;
                        // Positions 15 and 16 each have their own helper with a Korean name. The
                        // application item at 15 and the grade at 16 are separate columns, and
                        // neither case reads the other's position.
                        case "장기요양등급 및 신청":
                            drTemp[curA[0][12]] = Get장기요양등급및신청(tb_SAMData.DefaultView[i][15].ToString());
                            break;
                        // The grade caption repeats the section title and adds a., in the same way
                        // as the habit and screening captions. The text of the case label has to
                        // stay equal to the curA entry.
                        case "장기요양등급 및 이용서비스 a.등급":
                            drTemp[curA[0][13]] = Get장기요양등급및이용서비스등급(tb_SAMData.DefaultView[i][16].ToString());
                            break;
                        // The eight service items, positions 17 to 24, are numbered (1) to (8) in
                        // their captions and all pass through Ox. With the offset of 3, (1) at
                        // curA[0][14] reads 17 and (8) at curA[0][21] reads 24.
                        case "b.이용 서비스 (1)주·야간보호":
                            drTemp[curA[0][14]] = Ox(tb_SAMData.DefaultView[i][17].ToString());
                            break;
                        case "(2)방문요양":
                            drTemp[curA[0][15]] = Ox(tb_SAMData.DefaultView[i][18].ToString());
                            break;
                        case "(3)방문간호":
                            drTemp[curA[0][16]] = Ox(tb_SAMData.DefaultView[i][19].ToString());
                            break;
                        case "(4)방문목욕":
                            drTemp[curA[0][17]] = Ox(tb_SAMData.DefaultView[i][20].ToString());
                            break;
                        case "(5)단기보호":
                            drTemp[curA[0][18]] = Ox(tb_SAMData.DefaultView[i][21].ToString());
                            break;
                        case "(6)복지용구 구입 및 대여":
                            drTemp[curA[0][19]] = Ox(tb_SAMData.DefaultView[i][22].ToString());
                            break;
                        case "(7)시설입소":
                            drTemp[curA[0][20]] = Ox(tb_SAMData.DefaultView[i][23].ToString());
                            break;
                        case "(8)기타":
                            drTemp[curA[0][21]] = Ox(tb_SAMData.DefaultView[i][24].ToString());
                            break;
                        // The intention item at position 25 also passes through Ox, like the
                        // service list before it.
                        case "장기요양서비스 이용 의향":
                            drTemp[curA[0][22]] = Ox(tb_SAMData.DefaultView[i][25].ToString());
                            break;
                        // The social-environment screen runs from the refusal item at position 26
                        // to the last screening answer at 32. Each answer is its own column, and
                        // this method does not link them, so the refusal column does not change
                        // what the other screening columns show.
                        case "사회환경 선별조사 a.응답거부":
                            drTemp[curA[0][23]] = Ox(tb_SAMData.DefaultView[i][26].ToString());
                            break;
                        case "b.식사준비,간병 등":
                            drTemp[curA[0][24]] = Ox(tb_SAMData.DefaultView[i][27].ToString());
                            break;
                        case "c.전기.수도 등":
                            drTemp[curA[0][25]] = Ox(tb_SAMData.DefaultView[i][28].ToString());
                            break;
                        case "d.거주지":
                            drTemp[curA[0][26]] = Ox(tb_SAMData.DefaultView[i][29].ToString());
                            break;
                        case "e.병원비, 주거비 등":
                            drTemp[curA[0][27]] = Ox(tb_SAMData.DefaultView[i][30].ToString());
                            break;
                        case "f.교통수단":
                            drTemp[curA[0][28]] = Ox(tb_SAMData.DefaultView[i][31].ToString());
                            break;
                        case "g.긴급도움":
                            drTemp[curA[0][29]] = Ox(tb_SAMData.DefaultView[i][32].ToString());
                            break;
                        // Group 1 starts at position 33, right after group 0 ends at 32. 혼수 passes
                        // through Ox, while 섬망 at 34 has its own helper, GetDelirium.
                        case "혼수":
                            drTemp[curA[1][0]] = Ox(tb_SAMData.DefaultView[i][33].ToString());
                            break;
                        case "섬망":
                            drTemp[curA[1][1]] = GetDelirium(tb_SAMData.DefaultView[i][34].ToString());
                            break;
                        // Group 2 covers positions 35 to 61, again at a fixed offset: the source
                        // is the curA index plus 35. So 배회 at index 17 reads 52, and GDS 검사일 at
                        // index 26 reads 61.
                        case "단기기억력":
                            // From here through the behaviour items, each caption and its case
                            // keep the same curA group and index. When an item is moved within
                            // curA, the index in its case has to move with it, or the value lands
                            // in a different caption's column.
                            drTemp[curA[2][0]] = GetShortMemory(tb_SAMData.DefaultView[i][35].ToString());
                            break;
                        // 인식기술 at 36 goes to Implement, 이해시키는 능력 at 37 to GetUnderAbility, and
                        // 의사표현 at 38 to Ox. Three neighbouring items therefore use three different
                        // conversions.
                        case "인식기술":
                            drTemp[curA[2][1]] = Implement(tb_SAMData.DefaultView[i][36].ToString());
                            break;
                        case "이해시키는 능력":
                            drTemp[curA[2][2]] = GetUnderAbility(tb_SAMData.DefaultView[i][37].ToString());
                            break;
                        case "의사표현":
                            drTemp[curA[2][3]] = Ox(tb_SAMData.DefaultView[i][38].ToString());
                            break;
                        // The fourteen behaviour items from 망상 to 배회, positions 39 to 52, all
                        // share Behavior. A change to that helper alters all fourteen columns at
                        // once.
                        case "망상":
                            drTemp[curA[2][4]] = Behavior(tb_SAMData.DefaultView[i][39].ToString());
                            break;
                        case "환각":
                            drTemp[curA[2][5]] = Behavior(tb_SAMData.DefaultView[i][40].ToString());
                            break;
                        case "초조/공격성":
                            drTemp[curA[2][6]] = Behavior(tb_SAMData.DefaultView[i][41].ToString());
                            break;
                        case "우울/낙담":
                            drTemp[curA[2][7]] = Behavior(tb_SAMData.DefaultView[i][42].ToString());
                            break;
                        case "불안":
                            drTemp[curA[2][8]] = Behavior(tb_SAMData.DefaultView[i][43].ToString());
                            break;
                        case "들뜬 기분/다행감":
                            drTemp[curA[2][9]] = Behavior(tb_SAMData.DefaultView[i][44].ToString());
                            break;
                        case "무감동/무관심":
                            drTemp[curA[2][10]] = Behavior(tb_SAMData.DefaultView[i][45].ToString());
                            break;
                        case "탈억제":
                            drTemp[curA[2][11]] = Behavior(tb_SAMData.DefaultView[i][46].ToString());
                            break;
                        case "과민/불안정":
                            drTemp[curA[2][12]] = Behavior(tb_SAMData.DefaultView[i][47].ToString());
                            break;
                        case "이상운동/반복적행동":
                            drTemp[curA[2][13]] = Behavior(tb_SAMData.DefaultView[i][48].ToString());
                            break;
                        case "수면/야간행동":
                            drTemp[curA[2][14]] = Behavior(tb_SAMData.DefaultView[i][49].ToString());
                            break;
                        case "식욕/식습관의변화":
                            drTemp[curA[2][15]] = Behavior(tb_SAMData.DefaultView[i][50].ToString());
                            break;
                        case "케어의저항":
                            drTemp[curA[2][16]] = Behavior(tb_SAMData.DefaultView[i][51].ToString());
                            break;
                        case "배회":
                            drTemp[curA[2][17]] = Behavior(tb_SAMData.DefaultView[i][52].ToString());
                            break;
                        // Each of the three screening tests takes three positions in a row: a done
                        // flag, a score and a test date. K-MMSE uses 53 to 55, CDR 56 to 58 and
                        // GDS 59 to 61. The nine columns are independent, so a score or a date can
                        // be chosen without its flag.
                        case "K-MMSE 실시여부":
                            drTemp[curA[2][18]] = Ox(tb_SAMData.DefaultView[i][53].ToString());
                            break;
                        case "K-MMSE 점수":
                            // The score is copied as stored text. Only the CDR score goes through
                            // a helper, at the CDR case below.
                            drTemp[curA[2][19]] = tb_SAMData.DefaultView[i][54].ToString();
                            break;
                        // The date is written from position 55 alone. The flag at 53 is not
                        // consulted, so whether a date appears depends only on its own stored
                        // value.
                        case "K-MMSE 검사일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][55].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][55].ToString());
                                drTemp[curA[2][20]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        case "CDR 실시여부":
                            drTemp[curA[2][21]] = Ox(tb_SAMData.DefaultView[i][56].ToString());
                            break;
                        // GetCDRValue receives the stored text from position 57. The K-MMSE and
                        // GDS scores next to it are copied unchanged, so the three score columns
                        // can differ in form.
                        case "CDR 점수":
                            drTemp[curA[2][22]] = GetCDRValue(tb_SAMData.DefaultView[i][57].ToString());
                            break;
                        case "CDR 검사일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][58].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][58].ToString());
                                drTemp[curA[2][23]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        case "GDS 실시여부":
                            drTemp[curA[2][24]] = Ox(tb_SAMData.DefaultView[i][59].ToString());
                            break;
                        // The GDS score at 60 is stored as raw text, like the K-MMSE score at 54.
                        case "GDS 점수":
                            drTemp[curA[2][25]] = tb_SAMData.DefaultView[i][60].ToString();
                            break;
                        case "GDS 검사일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][61].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][61].ToString());
                                drTemp[curA[2][26]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // Group 3 covers positions 62 to 72, at the curA index plus 62. The first
                        // ten daily-activity items share BodFunction, and the last one, 와상상태 at
                        // 72, passes through Ox instead.
                        case "옷벗고 입기":
                            drTemp[curA[3][0]] = BodFunction(tb_SAMData.DefaultView[i][62].ToString());
                            break;
                        case "세수하기":
                            drTemp[curA[3][1]] = BodFunction(tb_SAMData.DefaultView[i][63].ToString());
                            break;
                        case "양치질하기":
                            drTemp[curA[3][2]] = BodFunction(tb_SAMData.DefaultView[i][64].ToString());
                            break;
                        case "목욕하기":
                            drTemp[curA[3][3]] = BodFunction(tb_SAMData.DefaultView[i][65].ToString());
                            break;
                        case "식사하기":
                            drTemp[curA[3][4]] = BodFunction(tb_SAMData.DefaultView[i][66].ToString());
                            break;
                        case "체위변경하기":
                            drTemp[curA[3][5]] = BodFunction(tb_SAMData.DefaultView[i][67].ToString());
                            break;
                        case "일어나앉기":
                            drTemp[curA[3][6]] = BodFunction(tb_SAMData.DefaultView[i][68].ToString());
                            break;
                        case "옮겨앉기":
                            drTemp[curA[3][7]] = BodFunction(tb_SAMData.DefaultView[i][69].ToString());
                            break;
                        case "방밖으로 나오기":
                            drTemp[curA[3][8]] = BodFunction(tb_SAMData.DefaultView[i][70].ToString());
                            break;
                        case "화장실 사용하기":
                            drTemp[curA[3][9]] = BodFunction(tb_SAMData.DefaultView[i][71].ToString());
                            break;
                        case "와상상태":
                            drTemp[curA[3][10]] = Ox(tb_SAMData.DefaultView[i][72].ToString());
                            break;
                        // Group 4 starts at 73. The two control items at 73 and 74 share
                        // GetExcrete. The aids from 배뇨계획 to 유치도뇨관 삽입, at 75 to 81, pass through
                        // Ox.
                        case "대변조절":
                            drTemp[curA[4][0]] = GetExcrete(tb_SAMData.DefaultView[i][73].ToString());
                            break;
                        case "소변조절":
                            drTemp[curA[4][1]] = GetExcrete(tb_SAMData.DefaultView[i][74].ToString());
                            break;
                        case "배뇨계획":
                            drTemp[curA[4][2]] = Ox(tb_SAMData.DefaultView[i][75].ToString());
                            break;
                        case "방광훈련":
                            drTemp[curA[4][3]] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            break;
                        case "규칙적 도뇨":
                            drTemp[curA[4][4]] = Ox(tb_SAMData.DefaultView[i][77].ToString());
                            break;
                        case "외부(콘돔형) 카테터":
                            drTemp[curA[4][5]] = Ox(tb_SAMData.DefaultView[i][78].ToString());
                            break;
                        case "패드,팬티형 기저귀":
                            drTemp[curA[4][6]] = Ox(tb_SAMData.DefaultView[i][79].ToString());
                            break;
                        case "인공루":
                            drTemp[curA[4][7]] = Ox(tb_SAMData.DefaultView[i][80].ToString());
                            break;
                        case "유치도뇨관 삽입":
                            drTemp[curA[4][8]] = Ox(tb_SAMData.DefaultView[i][81].ToString());
                            break;
                        // Whether the insertion date is shown depends only on its own stored value
                        // at position 103, not on the insertion item at 81.
                        case "유치도뇨관 삽입일자":
                            // This item reads position 103, while the item before it reads 81, and
                            // no case reads positions 82 to 102. Source positions are not
                            // contiguous from here on, so they cannot be renumbered by a single
                            // offset from the curA index.
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][103].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][103].ToString());
                                drTemp[curA[4][9]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // The rest of group 4 follows the insertion date without a gap, at
                        // positions 104, 105 and 106.
                        case "E 해당사항없음":
                            drTemp[curA[4][10]] = Ox(tb_SAMData.DefaultView[i][104].ToString());
                            break;
                        case "배뇨일지 작성 여부":
                            drTemp[curA[4][11]] = Ox(tb_SAMData.DefaultView[i][105].ToString());
                            break;
                        // The diary day count at 106 is copied as text without parsing, so a value
                        // that is not a number passes through unchanged.
                        case "배뇨일지 작성일수":
                            drTemp[curA[4][12]] = tb_SAMData.DefaultView[i][106].ToString();
                            break;
                        // Group 5 runs without gaps from 107 to 140, 34 items, so a caption's
                        // source is 107 plus its curA index. For example, 천식 at index 32 reads
                        // 139, and F-1 해당사항없음 at index 33 reads 140.
                        case "당뇨":
                            drTemp[curA[5][0]] = Ox(tb_SAMData.DefaultView[i][107].ToString());
                            break;
                        case "당뇨검사실시여부":
                            drTemp[curA[5][1]] = Ox(tb_SAMData.DefaultView[i][108].ToString());
                            break;
                        // Both blood sugar readings, at 109 and 110, and the HbA1c result at 112
                        // are raw text with no unit added. Weight and height further down are the
                        // only items that get a unit.
                        case "공복시 혈당":
                            drTemp[curA[5][2]] = tb_SAMData.DefaultView[i][109].ToString();
                            break;
                        case "식후2시간 혈당":
                            drTemp[curA[5][3]] = tb_SAMData.DefaultView[i][110].ToString();
                            break;
                        case "HbA1c실시 여부":
                            drTemp[curA[5][4]] = Ox(tb_SAMData.DefaultView[i][111].ToString());
                            break;
                        case "HbA1c실시 결과":
                            drTemp[curA[5][5]] = tb_SAMData.DefaultView[i][112].ToString();
                            break;
                        // The HbA1c date at 113 uses the same guard and format as the other dates.
                        // The flag at 111 is not consulted.
                        case "HbA1c 검사일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][113].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][113].ToString());
                                drTemp[curA[5][6]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // From 고혈압 at 114 through F-1 해당사항없음 at 140, every disease item passes
                        // through Ox, so all these columns share one conversion.
                        case "고혈압":
                            drTemp[curA[5][7]] = Ox(tb_SAMData.DefaultView[i][114].ToString());
                            break;
                        case "요로감염":
                            drTemp[curA[5][8]] = Ox(tb_SAMData.DefaultView[i][115].ToString());
                            break;
                        case "말초혈관질환":
                            drTemp[curA[5][9]] = Ox(tb_SAMData.DefaultView[i][116].ToString());
                            break;
                        case "하지마비":
                            drTemp[curA[5][10]] = Ox(tb_SAMData.DefaultView[i][117].ToString());
                            break;
                        case "사지마비":
                            drTemp[curA[5][11]] = Ox(tb_SAMData.DefaultView[i][118].ToString());
                            break;
                        case "편마비":
                            drTemp[curA[5][12]] = Ox(tb_SAMData.DefaultView[i][119].ToString());
                            break;
                        case "뇌성마비":
                            drTemp[curA[5][13]] = Ox(tb_SAMData.DefaultView[i][120].ToString());
                            break;
                        case "뇌혈관질환":
                            drTemp[curA[5][14]] = Ox(tb_SAMData.DefaultView[i][121].ToString());
                            break;
                        case "파킨슨병":
                            drTemp[curA[5][15]] = Ox(tb_SAMData.DefaultView[i][122].ToString());
                            break;
                        case "척수손상":
                            drTemp[curA[5][16]] = Ox(tb_SAMData.DefaultView[i][123].ToString());
                            break;
                        case "중증근무력증/기타 근신경장애":
                            drTemp[curA[5][17]] = Ox(tb_SAMData.DefaultView[i][124].ToString());
                            break;
                        case "근육의 원발성장애":
                            drTemp[curA[5][18]] = Ox(tb_SAMData.DefaultView[i][125].ToString());
                            break;
                        case "다발경화증":
                            drTemp[curA[5][19]] = Ox(tb_SAMData.DefaultView[i][126].ToString());
                            break;
                        case "헌팅톤병":
                            drTemp[curA[5][20]] = Ox(tb_SAMData.DefaultView[i][127].ToString());
                            break;
                        case "유전성 운동실조":
                            drTemp[curA[5][21]] = Ox(tb_SAMData.DefaultView[i][128].ToString());
                            break;
                        case "척수성 근위축/증후군":
                            drTemp[curA[5][22]] = Ox(tb_SAMData.DefaultView[i][129].ToString());
                            break;
                        case "전신위축":
                            drTemp[curA[5][23]] = Ox(tb_SAMData.DefaultView[i][130].ToString());
                            break;
                        case "안근마비":
                            drTemp[curA[5][24]] = Ox(tb_SAMData.DefaultView[i][131].ToString());
                            break;
                        case "비정형바이러스감염":
                            drTemp[curA[5][25]] = Ox(tb_SAMData.DefaultView[i][132].ToString());
                            break;
                        case "아급성 괴사성 뇌병증":
                            drTemp[curA[5][26]] = Ox(tb_SAMData.DefaultView[i][133].ToString());
                            break;
                        case "후천성면역결핍증":
                            drTemp[curA[5][27]] = Ox(tb_SAMData.DefaultView[i][134].ToString());
                            break;
                        case "치매":
                            drTemp[curA[5][28]] = Ox(tb_SAMData.DefaultView[i][135].ToString());
                            break;
                        case "고지혈증":
                            drTemp[curA[5][29]] = Ox(tb_SAMData.DefaultView[i][136].ToString());
                            break;
                        case "심부전":
                            drTemp[curA[5][30]] = Ox(tb_SAMData.DefaultView[i][137].ToString());
                            break;
                        case "만성폐색성폐질환":
                            drTemp[curA[5][31]] = Ox(tb_SAMData.DefaultView[i][138].ToString());
                            break;
                        case "천식":
                            drTemp[curA[5][32]] = Ox(tb_SAMData.DefaultView[i][139].ToString());
                            break;
                        case "F-1 해당사항없음":
                            drTemp[curA[5][33]] = Ox(tb_SAMData.DefaultView[i][140].ToString());
                            break;
                        // Group 6 takes positions 141 to 148, eight items, all passing through Ox.
                        // Its last item is the 해당사항없음 entry of this group, at 148.
                        case "콰시오르코르":
                            drTemp[curA[6][0]] = Ox(tb_SAMData.DefaultView[i][141].ToString());
                            break;
                        case "영양성 소모증":
                            drTemp[curA[6][1]] = Ox(tb_SAMData.DefaultView[i][142].ToString());
                            break;
                        case "소모성 콰시오르코르":
                            drTemp[curA[6][2]] = Ox(tb_SAMData.DefaultView[i][143].ToString());
                            break;
                        // A switch on a string compares the exact characters, so this label and
                        // its curA caption must match character for character. Changing only one
                        // of them leaves the column DBNull in every row.
                        case "상세불병의 중증 단백질-에너지 영양실조":
                            drTemp[curA[6][3]] = Ox(tb_SAMData.DefaultView[i][144].ToString());
                            break;
                        case "중증도/경도의 단백질-에너지 영양실조":
                            drTemp[curA[6][4]] = Ox(tb_SAMData.DefaultView[i][145].ToString());
                            break;
                        case "단백질-에너지 영양실조로 인한 발육지연":
                            drTemp[curA[6][5]] = Ox(tb_SAMData.DefaultView[i][146].ToString());
                            break;
                        case "상세불명의 단백질-에너지 영양실조":
                            drTemp[curA[6][6]] = Ox(tb_SAMData.DefaultView[i][147].ToString());
                            break;
                        case "F-2 해당사항없음":
                            drTemp[curA[6][7]] = Ox(tb_SAMData.DefaultView[i][148].ToString());
                            break;
                        // Group 7 covers 149 to 166, at the curA index plus 149. The temperature
                        // at 150 and the fever day count at 152 are raw text, while the yes/no
                        // items around them pass through Ox.
                        case "열":
                            drTemp[curA[7][0]] = Ox(tb_SAMData.DefaultView[i][149].ToString());
                            break;
                        case "체온":
                            drTemp[curA[7][1]] = tb_SAMData.DefaultView[i][150].ToString();
                            break;
                        case "검사와 처치":
                            drTemp[curA[7][2]] = Ox(tb_SAMData.DefaultView[i][151].ToString());
                            break;
                        case "발열일수":
                            drTemp[curA[7][3]] = tb_SAMData.DefaultView[i][152].ToString();
                            break;
                        case "탈수":
                            drTemp[curA[7][4]] = Ox(tb_SAMData.DefaultView[i][153].ToString());
                            break;
                        case "구토":
                            drTemp[curA[7][5]] = Ox(tb_SAMData.DefaultView[i][154].ToString());
                            break;
                        case "수술 3개월이내 루 관리":
                            drTemp[curA[7][6]] = Ox(tb_SAMData.DefaultView[i][155].ToString());
                            break;
                        case "출혈·감염 등의 문제로 인한 루 관리":
                            drTemp[curA[7][7]] = Ox(tb_SAMData.DefaultView[i][156].ToString());
                            break;
                        case "G 해당사항없음":
                            drTemp[curA[7][8]] = Ox(tb_SAMData.DefaultView[i][157].ToString());
                            break;
                        // GetAche converts the pain frequency at 158. The three pain scales that
                        // follow, at 159 to 161, are copied as raw text.
                        case "통증 발생 빈도":
                            drTemp[curA[7][9]] = GetAche(tb_SAMData.DefaultView[i][158].ToString());
                            break;
                        case "시각 통증 등급":
                            drTemp[curA[7][10]] = tb_SAMData.DefaultView[i][159].ToString();
                            break;
                        case "숫자 통증 등급":
                            drTemp[curA[7][11]] = tb_SAMData.DefaultView[i][160].ToString();
                            break;
                        case "얼굴 통증 등급":
                            drTemp[curA[7][12]] = tb_SAMData.DefaultView[i][161].ToString();
                            break;
                        case "통증관련 치료":
                            drTemp[curA[7][13]] = Ox(tb_SAMData.DefaultView[i][162].ToString());
                            break;
                        case "암성통증 치료":
                            drTemp[curA[7][14]] = Ox(tb_SAMData.DefaultView[i][163].ToString());
                            break;
                        // Both fall periods, at 164 and 165, go through GetUnknown. The same
                        // helper is also used for weight loss at 171 and pressure-ulcer history at
                        // 190.
                        case "30일 이내 낙상":
                            drTemp[curA[7][15]] = GetUnknown(tb_SAMData.DefaultView[i][164].ToString());
                            break;
                        case "31~180일 사이에 낙상":
                            drTemp[curA[7][16]] = GetUnknown(tb_SAMData.DefaultView[i][165].ToString());
                            break;
                        case "말기질환":
                            drTemp[curA[7][17]] = Ox(tb_SAMData.DefaultView[i][166].ToString());
                            break;
                        // Group 8 covers positions 167 to 179, at the curA index plus 167. It
                        // starts with the swallowing item, which passes through Ox.
                        case "삼키기":
                            drTemp[curA[8][0]] = Ox(tb_SAMData.DefaultView[i][167].ToString());
                            break;
                        case "체중 측정여부":
                            drTemp[curA[8][1]] = Ox(tb_SAMData.DefaultView[i][168].ToString());
                            break;
                        case "체중":
                            // The unit is appended in every case, so an empty or DBNull weight
                            // shows as "Kg" alone. A stored value of 62.5 shows as "62.5Kg".
                            drTemp[curA[8][2]] = tb_SAMData.DefaultView[i][169].ToString() + "Kg";
                            break;
                        // The weight date at 170 follows the usual date guard. It is independent
                        // of the weight column, which always gets its unit even when the date is
                        // left blank.
                        case "체중 측정일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][170].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][170].ToString());
                                drTemp[curA[8][3]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        // Weight loss at 171 goes to GetUnknown rather than Ox, like the fall
                        // items in group 7.
                        case "체중 감소":
                            drTemp[curA[8][4]] = GetUnknown(tb_SAMData.DefaultView[i][171].ToString());
                            break;
                        case "키(신장) 측정여부":
                            drTemp[curA[8][5]] = Ox(tb_SAMData.DefaultView[i][172].ToString());
                            break;
                        case "키":
                            // As with the weight, "cm" is appended in every case. An empty height
                            // becomes "cm", and a stored 158 becomes "158cm".
                            drTemp[curA[8][6]] = tb_SAMData.DefaultView[i][173].ToString() + "cm";
                            break;
                        case "키 측정일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][174].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][174].ToString());
                                drTemp[curA[8][7]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        case "정맥영양":
                            drTemp[curA[8][8]] = Ox(tb_SAMData.DefaultView[i][175].ToString());
                            break;
                        case "경관영양":
                            drTemp[curA[8][9]] = Ox(tb_SAMData.DefaultView[i][176].ToString());
                            break;
                        // The tube-feeding day count at 177 is raw text. The tube-feeding item at
                        // 176 is a separate column that passes through Ox.
                        case "경관영양일수":
                            drTemp[curA[8][10]] = tb_SAMData.DefaultView[i][177].ToString();
                            break;
                        // Calory at 178 and Fluid at 179 are each called from one case only within
                        // Filter.
                        case "칼로리":
                            drTemp[curA[8][11]] = Calory(tb_SAMData.DefaultView[i][178].ToString());
                            break;
                        case "수분량":
                            drTemp[curA[8][12]] = Fluid(tb_SAMData.DefaultView[i][179].ToString());
                            break;
                        // Group 9 covers 180 to 207, one position per caption, at the curA index
                        // plus 180. The eight ulcer-stage values, at 180 to 187, are copied as raw
                        // text.
                        case "압박성 궤양 1단계":
                            drTemp[curA[9][0]] = tb_SAMData.DefaultView[i][180].ToString();
                            break;
                        case "압박성 궤양 2단계":
                            drTemp[curA[9][1]] = tb_SAMData.DefaultView[i][181].ToString();
                            break;
                        case "압박성 궤양 3단계":
                            drTemp[curA[9][2]] = tb_SAMData.DefaultView[i][182].ToString();
                            break;
                        case "압박성 궤양 4단계":
                            drTemp[curA[9][3]] = tb_SAMData.DefaultView[i][183].ToString();
                            break;
                        case "울/허혈성 궤양 1단계":
                            drTemp[curA[9][4]] = tb_SAMData.DefaultView[i][184].ToString();
                            break;
                        case "울/허혈성 궤양 2단계":
                            drTemp[curA[9][5]] = tb_SAMData.DefaultView[i][185].ToString();
                            break;
                        case "울/허혈성 궤양 3단계":
                            drTemp[curA[9][6]] = tb_SAMData.DefaultView[i][186].ToString();
                            break;
                        case "울/허혈성 궤양 4단계":
                            drTemp[curA[9][7]] = tb_SAMData.DefaultView[i][187].ToString();
                            break;
                        // The new pressure-sore item at 188 and its date at 189 are separate
                        // columns. The date follows the usual guard and does not read 188.
                        case "새로운 욕창 발생여부":
                            drTemp[curA[9][8]] = Ox(tb_SAMData.DefaultView[i][188].ToString());
                            break;
                        case "새로운 욕창 발생일":
                            if (IsEmptyOrNull(tb_SAMData.DefaultView[i][189].ToString()))
                            {
                                string[] check_date = GetCheckDate(tb_SAMData.DefaultView[i][189].ToString());
                                drTemp[curA[9][9]] = check_date[0] + "년 " + check_date[1] + "월 " + check_date[2] + "일";
                            }
                            break;
                        case "욕창(압박성 궤양) 과거력":
                            drTemp[curA[9][10]] = GetUnknown(tb_SAMData.DefaultView[i][190].ToString());
                            break;
                        case "2도이상의 화상":
                            drTemp[curA[9][11]] = Ox(tb_SAMData.DefaultView[i][191].ToString());
                            break;
                        case "개방성 피부병변":
                            drTemp[curA[9][12]] = Ox(tb_SAMData.DefaultView[i][192].ToString());
                            break;
                        case "수술 창상":
                            drTemp[curA[9][13]] = Ox(tb_SAMData.DefaultView[i][193].ToString());
                            break;
                        case "발의 감염":
                            drTemp[curA[9][14]] = Ox(tb_SAMData.DefaultView[i][194].ToString());
                            break;
                        case "I-1 해당사항없음":
                            drTemp[curA[9][15]] = Ox(tb_SAMData.DefaultView[i][195].ToString());
                            break;
                        case "압력을 줄여주는 도구 사용":
                            drTemp[curA[9][16]] = Ox(tb_SAMData.DefaultView[i][196].ToString());
                            break;
                        case "체위변경":
                            drTemp[curA[9][17]] = Ox(tb_SAMData.DefaultView[i][197].ToString());
                            break;
                        case "피부문제해결위한 영양공급":
                            drTemp[curA[9][18]] = Ox(tb_SAMData.DefaultView[i][198].ToString());
                            break;
                        case "피부궤양 드레싱":
                            drTemp[curA[9][19]] = Ox(tb_SAMData.DefaultView[i][199].ToString());
                            break;
                        case "드레싱 부위-발":
                            drTemp[curA[9][20]] = Ox(tb_SAMData.DefaultView[i][200].ToString());
                            break;
                        case "드레싱 부위-발이외":
                            drTemp[curA[9][21]] = Ox(tb_SAMData.DefaultView[i][201].ToString());
                            break;
                        case "피부궤양 이외의 드레싱":
                            drTemp[curA[9][22]] = Ox(tb_SAMData.DefaultView[i][202].ToString());
                            break;
                        // The captions ending in 2, at 203 and 204, repeat the site names used at
                        // 200 and 201. The suffix keeps the column names distinct, and column
                        // names must be distinct for Columns.Add to succeed.
                        case "드레싱 부위-발2":
                            drTemp[curA[9][23]] = Ox(tb_SAMData.DefaultView[i][203].ToString());
                            break;
                        case "드레싱 부위-발이외2":
                            drTemp[curA[9][24]] = Ox(tb_SAMData.DefaultView[i][204].ToString());
                            break;
                        case "수술창상치료":
                            drTemp[curA[9][25]] = Ox(tb_SAMData.DefaultView[i][205].ToString());
                            break;
                        case "화상관련처치":
                            drTemp[curA[9][26]] = Ox(tb_SAMData.DefaultView[i][206].ToString());
                            break;
                        case "I-2 해당사항없음":
                            drTemp[curA[9][27]] = Ox(tb_SAMData.DefaultView[i][207].ToString());
                            break;
                        // Group 10 covers 208 to 211. The insulin day count goes through
                        // GetInject, while the medicine count at 211 is copied as raw text.
                        case "인슐린 주사제 투여 일수":
                            drTemp[curA[10][0]] = GetInject(tb_SAMData.DefaultView[i][208].ToString());
                            break;
                        case "행동심리증상에 대한 약물 치료 여부":
                            drTemp[curA[10][1]] = Ox(tb_SAMData.DefaultView[i][209].ToString());
                            break;
                        case "치매관련 약제 투여 여부":
                            drTemp[curA[10][2]] = Ox(tb_SAMData.DefaultView[i][210].ToString());
                            break;
                        case "복용한 의약품 수":
                            drTemp[curA[10][3]] = tb_SAMData.DefaultView[i][211].ToString();
                            break;
                        // Group 11 covers 212 to 228, at the curA index plus 212. The day counts
                        // at 213 and 219 and the saturation at 218 are raw text, and every other
                        // item in the group passes through Ox.
                        case "정맥주사에 의한 투약":
                            drTemp[curA[11][0]] = Ox(tb_SAMData.DefaultView[i][212].ToString());
                            break;
                        case "정맥주사 투여일수":
                            drTemp[curA[11][1]] = tb_SAMData.DefaultView[i][213].ToString();
                            break;
                        case "배뇨관련 루 관리":
                            drTemp[curA[11][2]] = Ox(tb_SAMData.DefaultView[i][214].ToString());
                            break;
                        case "배변관련 루 관리":
                            drTemp[curA[11][3]] = Ox(tb_SAMData.DefaultView[i][215].ToString());
                            break;
                        case "영양관련 루 관리":
                            drTemp[curA[11][4]] = Ox(tb_SAMData.DefaultView[i][216].ToString());
                            break;
                        case "산소요법":
                            drTemp[curA[11][5]] = Ox(tb_SAMData.DefaultView[i][217].ToString());
                            break;
                        case "산소포화도":
                            drTemp[curA[11][6]] = tb_SAMData.DefaultView[i][218].ToString();
                            break;
                        case "산소투여일수":
                            drTemp[curA[11][7]] = tb_SAMData.DefaultView[i][219].ToString();
                            break;
                        case "하기도 증기흡입치료":
                            drTemp[curA[11][8]] = Ox(tb_SAMData.DefaultView[i][220].ToString());
                            break;
                        case "흡입":
                            drTemp[curA[11][9]] = Ox(tb_SAMData.DefaultView[i][221].ToString());
                            break;
                        case "기관절개관 관리":
                            drTemp[curA[11][10]] = Ox(tb_SAMData.DefaultView[i][222].ToString());
                            break;
                        case "인공호흡기":
                            drTemp[curA[11][11]] = Ox(tb_SAMData.DefaultView[i][223].ToString());
                            break;
                        case "인공호흡기-개인용":
                            drTemp[curA[11][12]] = Ox(tb_SAMData.DefaultView[i][224].ToString());
                            break;
                        case "인공호흡기-병원용":
                            drTemp[curA[11][13]] = Ox(tb_SAMData.DefaultView[i][225].ToString());
                            break;
                        case "중심정맥영양":
                            drTemp[curA[11][14]] = Ox(tb_SAMData.DefaultView[i][226].ToString());
                            break;
                        // This caption has a space before 없음, unlike the E caption. The switch
                        // needs only that the label equals the curA entry, which it does.
                        case "K 해당사항 없음":
                            drTemp[curA[11][15]] = Ox(tb_SAMData.DefaultView[i][227].ToString());
                            break;
                        case "전무재활치료 실시일수":
                            drTemp[curA[11][16]] = tb_SAMData.DefaultView[i][228].ToString();
                            break;
                        // Group 12 is the only group in which every item is copied as raw text,
                        // with no helper.
                        case "의사":
                            // The last group reads positions 229 and 230 as raw text. These are
                            // the highest source positions read by any case, so the view row must
                            // have at least 231 columns for these two items.
                            drTemp[curA[12][0]] = tb_SAMData.DefaultView[i][229].ToString();
                            break;
                        case "간호사":
                            drTemp[curA[12][1]] = tb_SAMData.DefaultView[i][230].ToString();
                            // After the matching case, the loop moves on to the next output
                            // column. A column with no case, such as 이름, leaves the switch without
                            // any change.
                            break;
                    }
                }
                // Every record in the view adds a row, even if all of its chosen cells stay empty
                // or DBNull.
                dtTemp.Rows.Add(drTemp);
            }
            // The returned table shares no rows with tb_SAMData. The only lasting change to
            // tb_SAMData is the filter and sort left on its DefaultView.
            return dtTemp;
        }
    }
}
