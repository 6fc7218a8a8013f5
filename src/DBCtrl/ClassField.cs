/*
 * Builds table column lists for three record layouts, turns one SAM assessment row into a 57-value
 * patient score row, and folds rows into counters for monthly, per-condition, pie and quality
 * summaries. MakeFieldString splits the pipe-delimited field tables into the listInfoField_* lists
 * and builds the column strings. It has to run first, because
 * GetEachPatScoreCal_FromSAMData_ForInsertQuery reads listInfoField_PatScoreCal to decide how to
 * quote each value. That method reads the SAM row by position, sums four ADL items, sets one 0/1
 * flag per rule and picks a grade "1" to "5" from the highest flag group that fires. The reporting
 * methods read rows in the PatScoreCal layout: file name at index 3, flags at 11–50, grade at 56.
 * ProprietyEstimate scores SAM rows itself and fills caller-owned lists and arrays by a month
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DradaRel.DBCtrl
{
    /// <summary>
    /// Holds the field tables and the scoring and tallying routines. The split field rows live on
    /// the instance, so MakeFieldString has to run on the same instance before any insert values
    /// are built from it.
    /// </summary>
    public class ClassField
    {
        #region Variables

        /// <summary>
        /// Positions of the 57 columns in a PatScoreCal row, in the same order as
        /// fieldListPatScoreCal and as the values GetEachPatScoreCal_FromSAMData_ForInsertQuery
        /// adds. The explicit values at pat_adl (10) and pat_cerebral2 (31) equal what implicit
        /// numbering would give them, so inserting a member before either one would leave two
        /// members with the same value.
        /// </summary>
        public enum patscorecalIndex
        {
            /// <summary>
            /// Columns 0–5 copy identifying values from the SAM row. Column 3, the file name, is
            /// taken from SAM index 236, not from SAM index 3, which holds the admission date.
            /// </summary>
            pscalidx_pat_md_institution = 0, //요양기호              |  pat_md_institution         |  String    |  8 +
            pscalidx_pat_patient_name, //환자명                |  pat_patient_name           |  String    |  12+
            pscalidx_pat_patient_resident, //주민등록번호          |  pat_patient_resident       |  String    |  13+
            pscalidx_pat_file_name, //SAM File명            |  pat_file_name              |  String    |  255 +
            pscalidx_pat_first_date, //요양개시일            |  pat_first_date             |  int       |  8   +
            pscalidx_pat_score_div, //평가구분              |  pat_score_div              |  String    |  1   +
            /// <summary>
            /// Columns 6–9 hold the eat, body position, move-sit and use-toilet scores after the +1
            /// shift, with a raw 8 stored as 5, not the raw SAM codes. Monthpatscore and
            /// PatClassDec print them in this order inside parentheses.
            /// </summary>
            pscalidx_pat_eat, //식사하기              |  pat_eat                    |  int       |  1   +
            pscalidx_pat_body_position, //체위변경              |  pat_body_position          |  int       |  1   +
            pscalidx_pat_move_sit, //옮겨앉기              |  pat_move_sit               |  int       |  1   +
            pscalidx_pat_use_toilet, //화장실사용            |  pat_use_toilet             |  int       |  1   +
            /// <summary>
            /// Column 10 is the sum of columns 6–9. It ranges from 4 to 20 when every raw code is
            /// 0–4 or 8.
            /// </summary>
            pscalidx_pat_adl = 10,    //ADL                   |  pat_adl                    |  int       |  1   +
            /// <summary>
            /// Columns 11–50 are 0/1 rule flags. Columns 11–13 are the top-grade rules, 14–30 the
            /// high group, 31–47 the middle group and 48–50 the lowest group. fieldClassofdet lists
            /// exactly these 40 columns.
            /// </summary>
            pscalidx_pat_coma,        //혼수                  |  pat_coma                   |  int       |  1   +
            pscalidx_pat_cvn, //중심정맥영양          |  pat_cvn                    |  int       |  1  +
            pscalidx_pat_cpr, //인공호흡기            |  pat_cpr                    |  int       |  1   +
            pscalidx_pat_cerebralpalsy, //뇌성마비              |  pat_cerebralpalsy          |  int       |  1   +
            pscalidx_pat_spine_damaged, //척수손상              |  pat_spine_damaged          |  int       |  1   +
            /// <summary>
            /// Columns 14–21 and 31–38 test the same disease columns and differ only in the ADL
            /// band: 18 or more for the first set, 11 to 17 for the second.
            /// </summary>
            pscalidx_pat_diplegia, //사지마비              |  pat_diplegia               |  int       |  1   +
            pscalidx_pat_hemiparalysis, //편마비                |  pat_hemiparalysis          |  int       |  1   +
            pscalidx_pat_parkinson, //파킨슨                |  pat_parkinson              |  int       |  1   +
            pscalidx_pat_rere_disease, //신경성희귀난치성질환  |  pat_rere_disease          |  int       |  1   +
            pscalidx_pat_aids, //후천성면역결핍증      |  pat_aids                   |  int       |  1   +
            pscalidx_pat_disseminated, //다발성경화증        |  pat_disseminated           |  int       |  1   +
            pscalidx_pat_30ver_skin, //3,4단계피부           |  pat_30ver_skin             |  int       |  1   +
            pscalidx_pat_heat, //발열                  |  pat_heat                   |  int       |  1   +
            pscalidx_pat_2degree_burn, //2도이상화상           |  pat_2degree_burn           |  int       |  1   +
            pscalidx_pat_serious_ache, //격렬한통증            |  pat_serious_ache           |  int       |  1   +
            pscalidx_pat_intublve, //경관말초              |  pat_intublve               |  int       |  1   +
            pscalidx_pat_tracheostomy, //기관절개              |  pat_tracheostomy           |  int       |  1   +
            pscalidx_pat_diabete_dress, //당뇨드레싱            |  pat_diabete_dress          |  int       |  1   +
            pscalidx_pat_oxypathy, //산소요법              |  pat_oxypathy               |  int       |  1   +
            /// <summary>
            /// Column 30 is set when SAM index 223 or 226 is 1 and the ADL total is 10 or less.
            /// Through this column such a row reaches grade "4" instead of "5".
            /// </summary>
            pscalidx_pat_10under_adl, //최고도/ADL10이하      |  pat_10under_adl            |  int       |  1   +
            /// <summary>
            /// Column 31 begins the middle group, whose first eight rules repeat the conditions of
            /// columns 14–21 with the ADL total between 11 and 17.
            /// </summary>
            pscalidx_pat_cerebral2 = 31,//뇌성마비              |  pat_cerebral2              |  int       |  1   +
            pscalidx_pat_spine_damaged2, //척수손상              |  pat_spine_damaged2         |  int       |  1   +
            pscalidx_pat_diplegia2, //사지마비                |  pat_diplegia2              |  int       |  1   +
            pscalidx_pat_hemiparalysis2, //편마비                |  pat_hemiparalysis2         |  int       |  1   +
            pscalidx_pat_parkinson2, //파킨슨                |  pat_parkinson2             |  int       |  1   +
            pscalidx_pat_rere_disease2,  //신경성희귀난치성질환 |  pat_rere_disease2         |  int       |  1   +
            pscalidx_pat_aids2, //후천성면역결핍증      |  pat_aids2                  |  int       |  1   +
            pscalidx_pat_disseminated2, //다발성경화증      |  pat_disseminated2          |  int       |  1   +
            pscalidx_pat_20ver_skin, //2단계피부             |  pat_20ver_skin             |  int       |  1   +
            pscalidx_pat_diabetes_inject, //당뇨매일주사          |  pat_diabetes_inject        |  int       |  1   +
            pscalidx_pat_sm_ache, //중등도 통증         |  pat_sm_ache                |  int       |  1   +
            pscalidx_pat_vein_inject, //정맥주사              |  pat_vein_inject            |  int       |  1   +
            pscalidx_pat_nebulizer, //네블라이저            |  pat_nebulizer              |  int       |  1   +
            pscalidx_pat_open_skin, //수술창상/개방창치료   |  pat_open_skin              |  int       |  1   +
            pscalidx_pat_ru_manage, //위루,요루,장루        |  pat_ru_manage              |  int       |  1   +
            pscalidx_pat_excertion, //배뇨훈련              |  pat_excertion              |  int       |  1   +
            /// <summary>
            /// Columns 47 and 48 both need SAM pat_dem (index 135) at 1 plus a drug flag, and at
            /// least one of their listed behaviour items scored 2 or more. Column 47 uses indexes
            /// 209 and 39, 40, 41, 46, 51, 52; column 48 uses 210 and 42, 43, 48, 49.
            /// </summary>
            pscalidx_pat_midproblem_behavior, //중도문제행동군        |  pat_midproblem_behavior    |  int       |  1   +
            /// <summary>
            /// Column 48 is the first of the three lowest-group flags.
            /// GetEachPatScoreCal_FromSAMData_ForInsertQuery numbers them 39–41, so its flag number
            /// is no longer column minus 10 from here on.
            /// </summary>
            pscalidx_pat_lowproblem_behavior, //경도문제행동군        |  pat_lowproblem_behavior    |  int       |  1   +
            pscalidx_pat_lowru_manage, //루관리   |  pat_lowru_manage           |  int       |  1   +
            /// <summary>
            /// Column 50 needs an ADL total of 6 or more and SAM pat_spcure_date (index 228) of 2
            /// or more.
            /// </summary>
            pscalidx_pat_md_silgh, //ADL6이상/전문재활     |  pat_md_silgh               |  int       |  1   +
            /// <summary>
            /// Columns 51–55 are always written as "0" by
            /// GetEachPatScoreCal_FromSAMData_ForInsertQuery, whatever the SAM row holds at indexes
            /// 231–235.
            /// </summary>
            pscalidx_pat_real_diabetes,         //실제당뇨상병          |  pat_real_diabetes         |  int       |  1  +
            pscalidx_pat_real_dem,              //실제치매환자상병      |  pat_real_dem              |  int       |  1  +
            pscalidx_pat_real_longadm,          //장기입원여부        |  pat_real_longadm          |  int       |  1  +
            pscalidx_pat_real_discharge,        //퇴원환자              |  pat_real_discharge        |  int       |  1  +
            pscalidx_pat_real_readm,            //30일이내요양기관재입원    |  pat_real_readm            |  int       |  1  +
            /// <summary>
            /// Column 56 holds the grade as a single character, "5" down to "1". Monthpatscore,
            /// PatClassDec, MonthPatCom, MonthPatComChart and PatScoreComPie all switch on this
            /// value.
            /// </summary>
            pscalidx_pat_md_score//의료등급              |  pat_md_score              |  String    |  1   +
        };
        /// <summary>
        /// Column list of the form "[name] Type, [name] Type" for the SAM table. MakeFieldString
        /// fills it, and it stays null until that call.
        /// </summary>
        public string fieldString_SAM;
        /// <summary>
        /// Column list for the 57 PatScoreCal columns, built the same way from
        /// fieldListPatScoreCal.
        /// </summary>
        public string fieldString_PatScoreCal;
        /// <summary>
        /// Column list for the twelve staffing columns. Every one is a Char column, because all
        /// rows of fieldListST have type String.
        /// </summary>
        public string fieldString_ST;
        /// <summary>
        /// The 40 PatScoreCal flag columns, 11 through 50, in order. ClassOfDet and
        /// AverageClassOfDet use a flag's position in this array (0–39) as the first index of their
        /// counters, not its column number.
        /// </summary>
        int[] fieldClassofdet = {11,12,13,14,15,16,17,18,19,20,21
                                ,22,23,24,25,26,27,28,29,30,31,32
                                ,33,34,35,36,37,38,39,40,41,42,43
                                ,44,45,46,47,48,49,50}; 
        /// <summary>
        /// One row per SAM column, as label | column name | type | length. Row order is the SAM row
        /// layout: patscorecardIndex and DBFieldName_SAM give the same positions, and the scoring
        /// methods read SAM rows with bare indexes, so inserting a row here shifts every later
        /// index they depend on.
        /// </summary>
        string[] fieldListSAM =
        { "요양기호                                      |  pat_md_institution                |  String   |  8  "
                   , "환자명                                        |  pat_patient_name                  |  String   |  12 "
                   , "주민등록번호                                  |  pat_patient_resident              |  String   |  13 "
                   , "입원일                                        |  pat_behos_date                    |  String   |  8  "
                   , "요양개시일                                    |  pat_first_date                    |  int      |  8  "
                   , "평가구분                                      |  pat_score_div                     |  String   |  1  "
                   , "작성일                                        |  pat_write_date                    |  String   |  8  "
                   , "입원 직전 있던 곳                             |  pat_before_live                   |  String   |  1  "
                   , "교육수준                                      |  pat_edu_stan                      |  String   |  1  "
                   , "수축혈압                                      |  pat_blood_press1                  |  int      |  3  "
                   , "이완혈압                                      |  pat_blood_press2                  |  int      |  3  "
                   , "생활습관-담배                                 |  pat_livinghabit_a                    |  String   |  1  "
                   , "생활습관-술                                   |  pat_livinghabit_b                    |  String   |  1  "
                   , "생활습관-운동                                 |  pat_livinghabit_c                    |  String   |  1  "
                   , "생활습관-식사                                 |  pat_livinghabit_d                    |  String   |  1  "
                   , "장기요양등급및신청                            |  pat_grade_request          |  String   |  1  "
                   , "장기요양등급                                  |  pat_grade                  |  String   |  1  "
                   , "장기요양서비스-주.야간보호                    |  pat_grade_service_1             |  String   |  1  "
                   , "장기요양서비스-방문요양                    |  pat_grade_service_2             |  String   |  1  "
                   , "장기요양서비스-방문간호                    |  pat_grade_service_3             |  String   |  1  "
                   , "장기요양서비스-방문목욕                    |  pat_grade_service_4             |  String   |  1  "
                   , "장기요양서비스-단기보호                    |  pat_grade_service_5             |  String   |  1  "
                   , "장기요양서비스-복지용구 구입 및 대여                    |  pat_grade_service_6             |  String   |  1  "
                   , "장기요양서비스-시설입소                    |  pat_grade_service_7             |  String   |  1  "
                   , "장기요양서비스-기타                    |  pat_grade_service_8             |  String   |  1  "
                   , "장기요양서비스 이용의향                    |  pat_grade_intention             |  String   |  1  "
                   , "사회환경조사-응답거부                    |  pat_environment_answer_a             |  String   |  1  "
                   , "사회환경조사-식사준비,간병 등                     |  pat_environment_answer_b             |  String   |  1  "
                   , "사회환경조사-전기.수도 등                    |  pat_environment_answer_c             |  String   |  1  "
                   , "사회환경조사-거주지                    |  pat_environment_answer_d             |  String   |  1  "
                   , "사회환경조사-병원비,주거비 등                    |  pat_environment_answer_e             |  String   |  1  "
                   , "사회환경조사-교통수단                    |  pat_environment_answer_f             |  String   |  1  "
                   , "사회환경조사-긴급도움                    |  pat_environment_answer_g             |  String   |  1  "
                   , "혼수상태                                      |  pat_coma                          |  String   |  1  "
                   , "섬망                                          |  pat_delirium                      |  String   |  1  "
                   , "단기기억력                                    |  pat_short_memory                  |  String   |  1  "
                   , "인식기술                                      |  pat_under_tech                    |  String   |  1  "
                   , "이해시키는 능력                               |  pat_under_ability                 |  String   |  1  "
                   , "의사표현                                      |  pat_mind_exp                      |  String   |  1  "
                   , "망상                                          |  pat_delusion                      |  String   |  1  "
                   , "환각                                          |  pat_hallucination                 |  String   |  1  "
                   , "초조/공격성                                   |  pat_nervous                       |  String   |  1  "
                   , "우울/낙담                                     |  pat_gloom                         |  String   |  1  "
                   , "불안                                          |  pat_anxiety                       |  String   |  1  "
                   , "들뜬기분/다정감                               |  pat_mood                          |  String   |  1  "
                   , "무감각/무관심                                 |  pat_apathy                        |  String   |  1  "
                   , "탈억제                                        |  pat_disinhibition                 |  String   |  1  "
                   , "과민/불안정                                   |  pat_neurotic                      |  String   |  1  "
                   , "이상운동/반복적행동                           |  pat_abnormal_act                  |  String   |  1  "
                   , "수면/야간행동                                 |  pat_sleep                         |  String   |  1  "
                   , "식욕/식습관변화                               |  pat_appetite                      |  String   |  1  "
                   , "케어저항                                      |  pat_resist_care                   |  String   |  1  "
                   , "배회                                          |  pat_hovering                      |  String   |  1  "
                   , "K실시여부                                     |  pat_implement_sure                |  String   |  1  "
                   , "K점수                                         |  pat_implement_score               |  int      |  2  "
                   , "K검사일                                       |  pat_implement_date                |  int   |  8  "
                   , "CDR실시여부                                     |  pat_cdr_sure                |  String   |  1  "
                   , "CDR점수                                         |  pat_cdr_score               |  int      |  2  "
                   , "CDR검사일                                       |  pat_cdr_date                |  int      |  8  "
                   , "GDS실시여부                                     |  pat_gds_sure                |  String   |  1  "
                   , "GDS점수                                         |  pat_gds_score               |  int      |  1  "
                   , "GDS검사일                                       |  pat_gds_date                |  int      |  8  "
                   , "옷벗고입기                                    |  pat_dress_ability                 |  String   |  1  "
                   , "세수하기                                      |  pat_wash_up                       |  String   |  1  "
                   , "양치질하기                                    |  pat_brush_teeth                   |  String   |  1  "
                   , "목욕하기                                      |  pat_bath                          |  String   |  1  "
                   , "식사하기                                      |  pat_eat                           |  String   |  1  "
                   , "체위변경하기                                  |  pat_body_position                 |  String   |  1  "
                   , "일어나서앉기                                  |  pat_stand_sit                     |  String   |  1  "
                   , "옮겨앉기                                      |  pat_move_sit                      |  String   |  1  "
                   , "방밖으로나오기                                |  pat_move_out                      |  String   |  1  "
                   , "화장실사용하기                                |  pat_use_toilet                    |  String   |  1  "
                   , "와상상태                                      |  pat_bed_state                     |  String   |  1  "
                   , "대변조절                                      |  pat_stool_ctrl                    |  String   |  1  "
                   , "소변조절                                      |  pat_urine_ctrl                    |  String   |  1  "
                   , "배뇨계획                                      |  pat_urine_schedule                |  int      |  1  "
                   , "방광훈련                                      |  pat_bladder_train                 |  int      |  1  "
                   , "규칙적 도뇨                                    |  pat_inter_urethral                |  int      |  1  "
                   , "외부 카테터                                        |  pat_out_catheter                  |  int      |  1  "
                   , "기저귀                                        |  pat_diaper                        |  int      |  1  "
                   , "인공루                                        |  pat_artific_ru                    |  int      |  1  "
                   , "유치도뇨관삽입                                    |  pat_insert_urethral               |  int      |  1  "
                   , "유치도뇨관삽입일자1_1                                    |  pat_insert_urethral_date1_1     |  String      |  8  "
                   , "유치도뇨관제거일자1_2                                    |  pat_insert_urethral_date1_2     |  String      |  8  "
                   , "유치도뇨관삽입일자2_1                                    |  pat_insert_urethral_date2_1     |  String      |  8  "
                   , "유치도뇨관제거일자2_2                                    |  pat_insert_urethral_date2_2     |  String      |  8  "
                   , "유치도뇨관삽입일자3_1                                    |  pat_insert_urethral_date3_1     |  String      |  8  "
                   , "유치도뇨관제거일자3_2                                    |  pat_insert_urethral_date3_2     |  String      |  8  "
                   , "유치도뇨관삽입일자4_1                                    |  pat_insert_urethral_date4_1     |  String      |  8  "
                   , "유치도뇨관제거일자4_2                                    |  pat_insert_urethral_date4_2     |  String      |  8  "
                   , "유치도뇨관삽입일자5_1                                    |  pat_insert_urethral_date5_1     |  String      |  8  "
                   , "유치도뇨관제거일자5_2                                    |  pat_insert_urethral_date5_2     |  String      |  8  "
                   , "유치도뇨관삽입일자6_1                                    |  pat_insert_urethral_date6_1     |  String      |  8  "
                   , "유치도뇨관제거일자6_2                                    |  pat_insert_urethral_date6_2     |  String      |  8  "
                   , "유치도뇨관삽입일자7_1                                    |  pat_insert_urethral_date7_1     |  String      |  8  "
                   , "유치도뇨관제거일자7_2                                    |  pat_insert_urethral_date7_2     |  String      |  8  "
                   , "유치도뇨관삽입일자8_1                                    |  pat_insert_urethral_date8_1     |  String      |  8  "
                   , "유치도뇨관제거일자8_2                                    |  pat_insert_urethral_date8_2     |  String      |  8  "
                   , "유치도뇨관삽입일자9_1                                    |  pat_insert_urethral_date9_1     |  String      |  8  "
                   , "유치도뇨관제거일자9_2                                    |  pat_insert_urethral_date9_2     |  String      |  8  "
                   , "유치도뇨관삽입일자10_1                                    |  pat_insert_urethral_date10_1     |  String      |  8  "
                   , "유치도뇨관제거일자10_2                                    |  pat_insert_urethral_date10_2     |  String      |  8  "
                   , "유치도뇨관삽입기간                                    |  pat_insert_urethral_sum     |  int      |  2  "
                   , "유치도뇨관삽입일자                                    |  pat_insert_urethral_date               |  String      |  8  "
                   , "해당사항없음                                  |  pat_excrete_nothing               |  int      |  1  "
                   , "배뇨일지작성여부                                  |  pat_urine_dailylog               |  String      |  1  "
                   , "배뇨일지작성일수                                  |  pat_urine_daily_sum               |  int      |  2  "
                   , "당뇨                                          |  pat_diabetes                      |  int      |  1  "
                   , "당뇨실시여부                                  |  pat_diabetes_sure                 |  String   |  1  "
                   , "공복시혈당                                    |  pat_empty_blsugar                 |  int      |  3  "
                   , "식후2시간혈당                                 |  pat_aftfood_blsugar               |  int      |  3  "
                   , "HbA1c실시여부                                    |  pat_hba_sure                      |  String   |  1  "
                   , "HbA1c점수                                         |  pat_hba_score                     |  Double   |  3  "
                   , "HbA1c검사일                                      |  pat_hba_date                      |  String   |  8  "
                   , "고혈압                                        |  pat_high_blood                    |  int      |  1  "
                   , "요로감염                                      |  pat_infect_urinary                |  int      |  1  "
                   , "말초혈관질환                                  |  pat_disorder_blvessel             |  int      |  1  "
                   , "하자마비                                      |  pat_paraparesis                   |  int      |  1  "
                   , "사지마비                                      |  pat_diplegia                      |  int      |  1  "
                   , "편마비                                        |  pat_hemiparalysis                 |  int      |  1  "
                   , "뇌성마비                                      |  pat_cerebralpalsy                 |  int      |  1  "
                   , "뇌혈관질환                                    |  pat_brain_bldisorder              |  int      |  1  "
                   , "파킨슨병                                      |  pat_parkinson                     |  int      |  1  "
                   , "척수손상                                      |  pat_spine_damaged                 |  int      |  1  "
                   , "근무력/근신경성장애                           |  pat_myasthenia                    |  int      |  1  "
                   , "원발성장애                                    |  pat_proto_muscle                  |  int      |  1  "
                   , "다발경화증                                    |  pat_disseminated                  |  int      |  1  "
                   , "헌팅톤병                                      |  pat_huntington                    |  int      |  1  "
                   , "유전성 운동실조                                |  pat_hereditary                    |  int      |  1  "
                   , "척추성 근위축/중후군                         |  pat_myatrophy                     |  int      |  1  "
                   , "전신위축                                      |  pat_symptosis                     |  int      |  1  "
                   , "안근마비                                      |  pat_ophthalmoplegia               |  int      |  1  "
                   , "비정형바이러스감염                            |  pat_atypical_virus                |  int      |  1  "
                   , "괴사성뇌병증                                  |  pat_ri_syndrome                   |  int      |  1  "
                   , "후천성면역결핍증                              |  pat_aids                          |  int      |  1  "
                   , "치매                                          |  pat_dem                          |  int      |  1  "
                   , "고지혈증                                      |  pat_hyper                          |  int      |  1  "
                   , "심부전                                        |  pat_cardiac                          |  int      |  1  "
                   , "만성폐색성폐질환                              |  pat_lung                          |  int      |  1  "
                   , "천식                                          |  pat_asthma                          |  int      |  1  "
                   , "해당사항없음                                  |  pat_disease_nothing               |  int      |  1  "
                   , "콰시오르코르                                  |  pat_kwashiorkor                   |  int      |  1  "
                   , "영양성소모증                                  |  pat_wasting_disease               |  int      |  1  "
                   , "소모성콰시오르코르                            |  pat_wasting_kwash                 |  int      |  1  "
                   , "중증단백칼로리영양실조                        |  pat_serious_maluntrition          |  int      |  1  "
                   , "경도단백칼로리영양실조                        |  pat_slight_maluntrition           |  int      |  1  "
                   , "영양실조로인한발육지체                        |  pat_mal_nodevelop                 |  int      |  1  "
                   , "상세불명단백칼로리영양실조                    |  pat_protin_maluntrition           |  int      |  1  "
                   , "해당사항없음                                  |  pat_nutrition_nothing             |  int      |  1  "
                   , "열                                            |  pat_heat                          |  int      |  1  "
                   , "체온                                          |  pat_temp                          |  Double      |  3  "
                   , "발열 검사와처치                               |  pat_heat_examin                          |  String      |  1  "
                   , "발열일수                               |  pat_heat_daysum                          |  int      |  2  "
                   , "탈수                                          |  pat_dehydration                   |  int      |  1  "
                   , "구토                                          |  pat_vomit                         |  int      |  1  "
                   , "수술3개월이내 루관리                          |  pat_internal_operation_ru           |  int      |  1  "
                   , "출혈.감염 등의 문제로 인한 루 관리            |  pat_bleeding_operation_ru           |  int      |  1  "
                   , "해당사항없음                                  |  pat_state_nothing                 |  int      |  1  "
                   , "통증 발생 빈도                                |  pat_ache_frequency                 |  int      |  1  "
                   , "시각통증등급                                  |  pat_VAS_grade                 |  int      |  2  "
                   , "숫자통증등급                                  |  pat_NRS_grade                 |  int      |  2  "
                   , "얼굴통증등급                                  |  pat_FPS_grade                 |  int      |  1  "
                   , "통증관련치료여부                               |  pat_ache_cure                          |  String      |  1  "
                   , "암성통증치료여부                               |  pat_cancer_ache                          |  String      |  1  "
                   , "30이내낙상                                    |  pat_in30_fall                     |  String   |  1  "
                   , "31이상낙상                                    |  pat_over31_fall                   |  String   |  1  "
                   , "말기질환                                      |  pat_end_illness                   |  String   |  1  "
                   , "삼키기어려움                                        |  pat_swallow                       |  String   |  1  "
                   , "체중측정여부                                      |  pat_weight_sure                   |  String   |  1  "
                   , "체중                                          |  pat_weight                        |  Double   |  4  "
                   , "체중 측정일                                        |  pat_weight_date                   |  String   |  8  "
                   , "체중감소여부                                      |  pat_weight_reduce                 |  String   |  1  "
                   , "키측정여부                                      |  pat_height_sure                   |  String   |  1  "
                   , "키                                          |  pat_height                        |  Double   |  4  "
                   , "키 측정일                                        |  pat_height_date                   |  String   |  8  "
                   , "정맥내영양                                    |  pat_intravenous_feeding           |  String   |  1  "
                   , "경관영양                                      |  pat_intubation_feeding            |  String   |  1  "
                   , "경관영양실시일수                              |  pat_intubation_daysum            |  int   |  2  "
                   , "칼로리                                        |  pat_calory                        |  String   |  1  "
                   , "수분량                                        |  pat_body_fluid                    |  String   |  1  "
                   , "1단계 욕창                                    |  pat_first_bedsore                 |  int      |  2  "
                   , "2단계 욕창                                    |  pat_second_bedsore                |  int      |  2  "
                   , "3단계 욕창                                    |  pat_third_bedsore                 |  int      |  2  "
                   , "4단계 욕창                                    |  pat_fourth_bedsore                |  int      |  2  "
                   , "1단계 울혈                                    |  pat_first_ulcer                   |  int      |  2  "
                   , "2단계 울혈                                    |  pat_second_ulcer                  |  int      |  2  "
                   , "3단계 울혈                                    |  pat_third_ulcer                   |  int      |  2  "
                   , "4단계 울혈                                    |  pat_fourth_ulcer                  |  int      |  2  "
                   , "새욕창발생유무                                |  pat_neo_bedsore                   |  String   |  1  "
                   , "새욕창발생일                                  |  pat_date_bedsore                  |  String   |  8  "
                   , "욕창과거력                                    |  pat_history_bedsore               |  String   |  1  "
                   , "2도이상화상                                   |  pat_2degree_burn                  |  int      |  1  "
                   , "개방성 피부병변                               |  pat_open_skinill                  |  int      |  1  "
                   , "수술창상                                      |  pat_oper_wound                    |  int      |  1  "
                   , "발의감염                                      |  pat_infect_feet                   |  int      |  1  "
                   , "해당사항없음                                  |  pat_skin_nothing                  |  int      |  1  "
                   , "압력을줄여주는도구                            |  pat_reduce_press                  |  int      |  1  "
                   , "체위변경                                      |  pat_alter_position                |  int      |  1  "
                   , "피부문제영양공급                              |  pat_skin_nutriment                |  int      |  1  "
                   , "피부궤양드레싱                                |  pat_skin_dressing                 |  int      |  1  "
                   , "피부궤양드레싱발                              |  pat_dressing_feet                 |  int      |  1  "
                   , "피부궤양드레싱발이외                          |  pat_dressing_else                 |  int      |  1  "
                   , "궤양이외드레싱                                |  pat_elseskin_dress                |  int      |  1  "
                   , "궤양이외드레싱발                              |  pat_elseskin_feet                 |  int      |  1  "
                   , "궤양이외드레싱발이외                          |  pat_elseskin_else                 |  int      |  1  "
                   , "수술창상치료                                  |  pat_wound_cure                    |  int      |  1  "
                   , "화상관련처치                                  |  pat_burn_cure                    |  int      |  1  "
                   , "해당사항없음                                  |  pat_skintr_nothing                |  int      |  1  "
                   , "인슐린주사제투여일수                                |  pat_insulin_sum                    |  int   |  1  "
                   , "행동심리증상에 대한 약물 치료 여부                  |  pat_abnormal_drug                    |  String   |  1  "
                   , "치매관련 약제 투여여부                                |  pat_dem_drug                    |  String   |  1  "
                   , "복용한 의약품 수                                |  pat_drug_number                    |  int   |  1  "
                   , "정맥주사에 의한 투약                                  |  pat_vein_inject                   |  int      |  1  "
                   , "정맥주사투여일수                                  |  pat_vein_daysum                   |  int      |  2  "
                   , "배뇨관련루관리                                |  pat_unrination                    |  int      |  1  "
                   , "배변관련루관리                                |  pat_defecation                    |  int      |  1  "
                   , "영양관련루관리                                |  pat_nutrition                     |  int      |  1  "
                   , "산소요법                                      |  pat_oxypathy                      |  int      |  1  "
                   , "산소포화도                                      |  pat_spo2                      |  Double      |  4  "
                   , "산소투여일수                                      |  pat_oxypathy_date                      |  int      |  2  "
                   , "네블라이저                                    |  pat_nebulizer                     |  int      |  1  "
                   , "흡입                                          |  pat_inhale                        |  int      |  1  "
                   , "기관절개관관리                                |  pat_tracheostomy                  |  int      |  1  "
                   , "인공호흡기                                    |  pat_cpr                           |  int      |  1  "
                   , "인공호흡기개인용                                    |  pat_cpr_ind                           |  int      |  1  "
                   , "인공호흡기병원용                                    |  pat_cpr_hos                           |  int      |  1  "
                   , "중심정맥영양                                  |  pat_cvn                           |  int      |  1  "
                   , "해당사항없음                                  |  pat_spcure_nothing                |  int      |  1  "
                   , "전문재활실시일수                              |  pat_spcure_date                   |  int      |  1  "
                   , "작성자 의사                                   |  pat_doct_name                   |  String      |  12  "
                   , "작성자 간호사                                 |  pat_nurs_name                   |  String      |  12  "
                   , "실제당뇨상병                                  |  pat_real_diabetes                 |  int      |  1 "
                   , "실제치매환자상병                              |  pat_real_dem                      |  int      |  1 "
                   , "장기입원환자여부                              |  pat_real_longadm                      |  int      |  1 "
                   , "퇴원환자                                  |  pat_real_discharge                 |  int      |  1 "
                   , "30일이내요양기관재입원                    |  pat_real_readm                     |  int      |  1 "
                   , "SAM File명                                    |  pat_file_name                     |  String   |  255"
         };

        /// <summary>
        /// The 57 PatScoreCal columns in row order. GetEachPatScoreCal_FromSAMData_ForInsertQuery
        /// adds its values in exactly this order and reads each row's type to choose quoting, so
        /// reordering rows here has to be matched there.
        /// </summary>
        string[] fieldListPatScoreCal = 
        { "요양기호              |  pat_md_institution       |  String    |  8     "
                   , "환자명                |  pat_patient_name         |  String    |  12    "
                   , "주민등록번호          |  pat_patient_resident     |  String    |  13    "
                   , "SAM File명            |  pat_file_name            |  String    |  255   "
                   , "요양개시일            |  pat_first_date           |  int       |  8     "
                   , "평가구분              |  pat_score_div            |  String    |  1     "
                   , "식사하기              |  pat_eat                  |  int       |  1     "
                   , "체위변경              |  pat_body_position        |  int       |  1     "
                   , "옮겨앉기              |  pat_move_sit             |  int       |  1     "
                   , "화장실사용            |  pat_use_toilet           |  int       |  1     "
                   , "ADL                   |  pat_adl                  |  int       |  1     "
                   , "혼수                  |  pat_coma                 |  int       |  1     "
                   , "중심정맥영양          |  pat_cvn                  |  int       |  1     "
                   , "인공호흡기            |  pat_cpr                  |  int       |  1     "
                   , "뇌성마비              |  pat_cerebralpalsy        |  int       |  1     "
                   , "척수손상              |  pat_spine_damaged        |  int       |  1     "
                   , "사지마비              |  pat_diplegia             |  int       |  1     "
                   , "편마비                |  pat_hemiparalysis        |  int       |  1     "
                   , "파킨슨                |  pat_parkinson            |  int       |  1     "
                   , "신경성희귀난치성질환            |  pat_rere_disease           |  int       |  1     "
                   , "후천성면역결핍증      |  pat_aids                 |  int       |  1     "
                   , "다발성경화증            |  pat_disseminated         |  int       |  1     "
                   , "3,4단계피부           |  pat_30ver_skin           |  int       |  1     "
                   , "발열                  |  pat_heat                 |  int       |  1     "
                   , "2도이상화상           |  pat_2degree_burn         |  int       |  1     "
                   , "격렬한통증            |  pat_serious_ache         |  int       |  1     "
                   , "경관말초              |  pat_intublve             |  int       |  1     "
                   , "기관절개              |  pat_tracheostomy         |  int       |  1     "
                   , "당뇨드레싱            |  pat_diabete_dress        |  int       |  1     "
                   , "산소요법              |  pat_oxypathy             |  int       |  1     "
                   , "최고도/ADL10이하      |  pat_10under_adl          |  int       |  1     "
                   , "뇌성마비              |  pat_cerebral2            |  int       |  1     "
                   , "척수손상              |  pat_spine_damaged2       |  int       |  1     "
                   , "사지마비                |  pat_diplegia2       |  int       |  1     "
                   , "편마비                |  pat_hemiparalysis2       |  int       |  1     "
                   , "파킨슨                |  pat_parkinson2           |  int       |  1     "
                   , "신경성희귀난치성질환            |  pat_rere_disease2          |  int       |  1     "
                   , "후천성면역결핍증      |  pat_aids2                |  int       |  1     "
                   , "다발성경화증      |  pat_disseminated2                |  int       |  1     "
                   , "2단계피부             |  pat_20ver_skin         |  int       |  1     "
                   , "당뇨매일주사          |  pat_diabetes_inject      |  int       |  1     "
                   , "중등도 통증         |  pat_sm_ache              |  int       |  1     "
                   , "정맥주사              |  pat_vein_inject          |  int       |  1     "
                   , "네블라이저            |  pat_nebulizer            |  int       |  1     "
                   , "수술창상/개방창치료   |  pat_open_skin            |  int       |  1     "
                   , "위루,요루,장루        |  pat_ru_manage            |  int       |  1     "
                   , "배뇨훈련              |  pat_excertion            |  int       |  1     "
                   , "중도문제행동군            |  pat_midproblem_behavior     |  int       |  1     "
                   , "경도문제행동군            |  pat_lowproblem_behavior     |  int       |  1     "
                   , "루관리            |  pat_lowru_manage     |  int       |  1     "
                   , "ADL6이상/전문재활              |  pat_md_silgh             |  int       |  1     "
                   , "실제당뇨상병                                  |  pat_real_diabetes                 |  int      |  1  "
                   , "실제치매환자상병                              |  pat_real_dem                      |  int      |  1  "
                   , "장기입원여부                              |  pat_real_longadm                      |  int      |  1  "
                   , "퇴원환자                                  |  pat_real_discharge                 |  int      |  1 "
                   , "30일이내요양기관재입원                    |  pat_real_readm                     |  int      |  1 "
                   , "의료등급              |  pat_md_score             |  String    |  1     "
         };

        /// <summary>
        /// Twelve staffing columns. Each has type String, so each becomes a Char column of the
        /// listed width (6, 7 or 8).
        /// </summary>
        string[] fieldListST =
        { "요양기호                                      |  st_institution                |  String   |  8  "
                   , "평가년월                                      |  st_year_month                  |  String   |  6 "
                   , "해당기간 평균 환자수                          |  st_aver_patient            |  String   |  7 "
                   , "해당기간 평균 의사수                                        |  st_aver_doctor                    |  String   |  6  "
                   , "해당기간 평균간호사수                                  |  st_aver_nurse                  |  String      |  6  "
                   , "해당기간 평균간호인력수                                      |  st_aver_nursing                  |  String   |  6  "
                   , "해당기간 평균 물리치료사수                                        |  st_aver_pt                    |  String   |  6  "
                   , "약사 재직일수율                                       |  st_pharmacist_workday                   |  String   |  6  "
                   , "방사선사 재직일수율                                      |  st_rt_workday                      |  String   |  6  "
                   , "임상병리사 재직일수율                                      |  st_mt_workday                  |  String      |  6  "
                   , "사회복지사 재직일수율                                      |  st_sw_workday                  |  String      |  6  "
                   , "의무기록사 재직일수율                                      |  st_mrt_workday                          |  String   |  6  "
         };
        /// <summary>
        /// Split and trimmed copies of the field tables, cleared and rebuilt on each
        /// MakeFieldString call. Each row in the tables has three '|' separators, so each entry is
        /// four strings: label, column name, type, length.
        /// </summary>
        public List<string[]> listInfoField_SAM = new List<string[]>();
        /// <summary>
        /// GetEachPatScoreCal_FromSAMData_ForInsertQuery reads entry [i][2] here for every value it
        /// outputs, so this list must hold all 57 rows before that method runs.
        /// </summary>
        public List<string[]> listInfoField_PatScoreCal = new List<string[]>();
        /// <summary>
        /// Filled with the twelve split staffing rows; its column 1 values match the STIndex member
        /// names.
        /// </summary>
        public List<string[]> listInfoField_ST = new List<string[]>();

        public string year_month;

        /// <summary>
        /// Positions of the SAM columns, 0 through 236, in fieldListSAM order. The scoring methods
        /// index SAM rows with bare numbers, and the member at each value names the column behind
        /// that number.
        /// </summary>
        public enum patscorecardIndex
        {
            /// <summary>
            /// Indexes 0–2 go straight into PatScoreCal columns 0–2. ProprietyEstimate stores index
            /// 2 in its resident-number list.
            /// </summary>
            psidx_pat_md_institution = 0,   //요양기호                                      |  pat_md_institution                |  String   |  8  "     
            psidx_pat_patient_name,         //환자명                                        |  pat_patient_name                  |  String   |  12 "     
            psidx_pat_patient_resident,     //주민등록번호                                  |  pat_patient_resident              |  String   |  13 "     
            /// <summary>
            /// Index 3 is read as yyyyMMdd. ProprietyEstimate uses it as the start of the long-stay
            /// day count, as the base of the month-after check, and as the base of the three-month
            /// diabetes cutoff.
            /// </summary>
            psidx_pat_behos_date,           //입원일                                        |  pat_behos_date                    |  String   |  8  "     
            /// <summary>
            /// Index 4, read as yyyyMMdd, is the later end of the long-stay day count and supplies
            /// the year and month compared in the score_div "3" check.
            /// </summary>
            psidx_pat_first_date,           //요양개시일                                    |  pat_first_date                    |  int      |  8  "     
            /// <summary>
            /// Index 5 decides which ProprietyEstimate rows reach the diabetes and catheter counts:
            /// "2" always does, "3" depends on the caller's flag, and other values never do.
            /// </summary>
            psidx_pat_score_div,            //평가구분                                      |  pat_score_div                     |  String   |  1  "     
            /// <summary>
            /// Index 6 is the reference date for the K, CDR, GDS, HbA1c and catheter checks. The
            /// code often compares it with other yyyyMMdd values as integers, which follows date
            /// order because the formats match.
            /// </summary>
            psidx_pat_write_date,           //작성일                                        |  pat_write_date                    |  String   |  8  "     
            psidx_pat_before_live,          //입원 직전 있던 곳                             |  pat_before_live                   |  String   |  1  "     
            psidx_pat_edu_stan,             //교육수준                                      |  pat_edu_stan                      |  String   |  1  "     
            psidx_pat_blood_press1,         //수축혈압                                      |  pat_blood_press1                  |  int      |  3  "     
            psidx_pat_blood_press2,         //이완혈압                                      |  pat_blood_press2                  |  int      |  3  "     
            psidx_pat_livinghabit_a,         //생활습관-담배                                |  pat_livinghabit_a                    |  String   |  1  "     
            psidx_pat_livinghabit_b,         //생활습관-술                                  |  pat_livinghabit_b                    |  String   |  1  "     
            psidx_pat_livinghabit_c,         //생활습관-운동                                |  pat_livinghabit_c                    |  String   |  1  "     
            psidx_pat_livinghabit_d,         //생활습관-식사                                |  pat_livinghabit_d                    |  String   |  1  "     
            psidx_pat_grade_request,         //장기요양등급및신청                           |  pat_grade_request          |  String   |  1  "     
            psidx_pat_grade,                 //장기요양등급                                 |  pat_grade                  |  String   |  1  "     
            psidx_pat_grade_service_1,         //장기요양서비스-주.야간보호                    |  pat_grade_service_1             |  String   |  1  "     
            psidx_pat_grade_service_2,         //장기요양서비스-방문요양                    |  pat_grade_service_2             |  String   |  1  "     
            psidx_pat_grade_service_3,         //장기요양서비스-방문간호                    |  pat_grade_service_3             |  String   |  1  "     
            psidx_pat_grade_service_4,         //장기요양서비스-방문목욕                    |  pat_grade_service_4             |  String   |  1  "     
            psidx_pat_grade_service_5,         //장기요양서비스-단기보호                    |  pat_grade_service_5             |  String   |  1  "     
            psidx_pat_grade_service_6,         //장기요양서비스-복지용구 구입 및 대여                    |  pat_grade_service_6             |  String   |  1  "     
            psidx_pat_grade_service_7,         //장기요양서비스-시설입소                    |  pat_grade_service_7             |  String   |  1  "     
            psidx_pat_grade_service_8,         //장기요양서비스-기타                    |  pat_grade_service_8             |  String   |  1  "     
            psidx_pat_grade_intention,         //장기요양서비스 이용의향                    |  pat_grade_intention             |  String   |  1  "     
            psidx_pat_environment_answer_a,         //사회환경조사-응답거부                    |  pat_environment_answer_a             |  String   |  1  "     
            psidx_pat_environment_answer_b,         //사회환경조사-식사준비,간병 등                     |  pat_environment_answer_b             |  String   |  1  "     
            psidx_pat_environment_answer_c,         //사회환경조사-전기.수도 등                    |  pat_environment_answer_c             |  String   |  1  "     
            psidx_pat_environment_answer_d,         //사회환경조사-거주지                    |  pat_environment_answer_d             |  String   |  1  "     
            psidx_pat_environment_answer_e,         //사회환경조사-병원비,주거비 등                    |  pat_environment_answer_e             |  String   |  1  "     
            psidx_pat_environment_answer_f,         //사회환경조사-교통수단                    |  pat_environment_answer_f             |  String   |  1  "     
            psidx_pat_environment_answer_g,         //사회환경조사-긴급도움                    |  pat_environment_answer_g             |  String   |  1  "     
            /// <summary>
            /// Index 33 at 1 sends a row with an ADL total of 11 or more to the top grade. The
            /// dementia count in ProprietyEstimate needs it to be exactly the string "0".
            /// </summary>
            psidx_pat_coma,                 //혼수상태                                      |  pat_coma                          |  String   |  1  "     
            psidx_pat_delirium,             //섬망                                          |  pat_delirium                      |  String   |  1  "     
            psidx_pat_short_memory,         //단기기억력                                    |  pat_short_memory                  |  String   |  1  "     
            psidx_pat_under_tech,           //인식기술                                      |  pat_under_tech                    |  String   |  1  "     
            psidx_pat_under_ability,        //이해시키는 능력                               |  pat_under_ability                 |  String   |  1  "     
            psidx_pat_mind_exp,             //의사표현                                      |  pat_mind_exp                      |  String   |  1  "     
            /// <summary>
            /// Indexes 39–52 are behaviour items. The dementia rules test 39, 40, 41, 46, 51 and 52
            /// in one group and 42, 43, 48 and 49 in the other, each for a value of 2 or more.
            /// </summary>
            psidx_pat_delusion,             //망상                                          |  pat_delusion                      |  String   |  1  "     
            psidx_pat_hallucination,        //환각                                          |  pat_hallucination                 |  String   |  1  "     
            psidx_pat_nervous,              //초조/공격성                                   |  pat_nervous                       |  String   |  1  "     
            psidx_pat_gloom,                //우울/낙담                                     |  pat_gloom                         |  String   |  1  "     
            psidx_pat_anxiety,              //불안                                          |  pat_anxiety                       |  String   |  1  "     
            psidx_pat_mood,                 //들뜬기분/다정감                               |  pat_mood                          |  String   |  1  "     
            psidx_pat_apathy,               //무감각/무관심                                 |  pat_apathy                        |  String   |  1  "     
            psidx_pat_disinhibition,        //탈억제                                        |  pat_disinhibition                 |  String   |  1  "     
            psidx_pat_neurotic,             //과민/불안정                                   |  pat_neurotic                      |  String   |  1  "     
            psidx_pat_abnormal_act,         //이상운동/반복적행동                           |  pat_abnormal_act                  |  String   |  1  "     
            psidx_pat_sleep,                //수면/야간행동                                 |  pat_sleep                         |  String   |  1  "     
            psidx_pat_appetite,             //식욕/식습관변화                               |  pat_appetite                      |  String   |  1  "     
            psidx_pat_resist_care,          //케어저항                                      |  pat_resist_care                   |  String   |  1  "     
            psidx_pat_hovering,             //배회                                          |  pat_hovering                      |  String   |  1  "     
            /// <summary>
            /// Indexes 53–55 are the K test's done flag, score and date. The dementia count accepts
            /// scores from 0 to 30 with an eight-character date no later than index 6.
            /// </summary>
            psidx_pat_implement_sure,             //K실시여부                               |  pat_implement_sure                |  String   |  1  "     
            psidx_pat_implement_score,             //K점수                                  |  pat_implement_score                |  int      |  2  "     
            psidx_pat_implement_date,               //K검사일                               |  pat_implement_date                 |  int      |  8  "     
            /// <summary>
            /// Indexes 56–58 are the CDR flag, score and date. In a SAM row, index 56 is this flag;
            /// in a PatScoreCal row, index 56 is the grade.
            /// </summary>
            psidx_pat_cdr_sure,           //CDR실시여부                                     |  pat_cdr_sure                       |  String   |  1  "     
            psidx_pat_cdr_score,          //CDR점수                                         |  pat_cdr_score                      |  int      |  2  "     
            psidx_pat_cdr_date,           //CDR검사일                                       |  pat_cdr_date                       |  int      |  8  "     
            /// <summary>
            /// Indexes 59–61 are the GDS flag, score and date. GDS scores are accepted only from 1
            /// to 7, a narrower range than CDR.
            /// </summary>
            psidx_pat_gds_sure,                 //GDS실시여부                               |  pat_gds_sure                       |  String   |  1  "     
            psidx_pat_gds_score,                 //GDS점수                                  |  pat_gds_score                      |  int      |  1  "     
            psidx_pat_gds_date,                 //GDS검사일                                 |  pat_gds_date                       |  int      |  8  "     
            /// <summary>
            /// Indexes 62–71 are the ten ADL items. ProprietyEstimate copies them as raw codes into
            /// _listTmp items 1–10.
            /// </summary>
            psidx_pat_dress_ability,        //옷벗고입기                                    |  pat_dress_ability                 |  String   |  1  "     
            psidx_pat_wash_up,              //세수하기                                      |  pat_wash_up                       |  String   |  1  "     
            psidx_pat_brush_teeth,          //양치질하기                                    |  pat_brush_teeth                   |  String   |  1  "     
            psidx_pat_bath,                 //목욕하기                                      |  pat_bath                          |  String   |  1  "     
            /// <summary>
            /// Index 66, together with 67, 69 and 71, forms the four-item ADL total. Indexes 68 and
            /// 70 are left out of that total but count toward adlDependent and adlPartial.
            /// </summary>
            psidx_pat_eat,                  //식사하기                                      |  pat_eat                           |  String   |  1  "     
            psidx_pat_body_position,        //체위변경하기                                  |  pat_body_position                 |  String   |  1  "     
            psidx_pat_stand_sit,            //일어나서앉기                                  |  pat_stand_sit                     |  String   |  1  "     
            psidx_pat_move_sit,             //옮겨앉기                                      |  pat_move_sit                      |  String   |  1  "     
            psidx_pat_move_out,             //방밖으로나오기                                |  pat_move_out                      |  String   |  1  "     
            psidx_pat_use_toilet,           //화장실사용하기                                |  pat_use_toilet                    |  String   |  1  "     
            psidx_pat_bed_state,            //와상상태                                      |  pat_bed_state                     |  String   |  1  "     
            psidx_pat_stool_ctrl,           //대변조절                                      |  pat_stool_ctrl                    |  String   |  1  "     
            psidx_pat_urine_ctrl,           //소변조절                                      |  pat_urine_ctrl                    |  String   |  1  "     
            /// <summary>
            /// Indexes 75–77: any one at 1, together with a urine diary flag at 105 and 7 or more
            /// diary days at 106, sets the bladder-training rule.
            /// </summary>
            psidx_pat_urine_schedule,       //배뇨계획                                      |  pat_urine_schedule                |  int      |  1  "     
            psidx_pat_bladder_train,        //방광훈련                                      |  pat_bladder_train                 |  int      |  1  "     
            psidx_pat_inter_urethral,        //규칙적인도뇨                                  |  pat_inter_urethral                |  int      |  1  "     
            psidx_pat_out_catheter,         //외부적인카테터                                  |  pat_out_catheter                  |  int      |  1  "     
            psidx_pat_diaper,               //기저귀                                        |  pat_diaper                        |  int      |  1  "     
            psidx_pat_artific_ru,            //인공루                                       |  pat_artific_ru                    |  int      |  1  "     
            /// <summary>
            /// Index 81 equal to "1" turns on the catheter day count in ProprietyEstimate. Any
            /// other value leaves the row a catheter target without counting days.
            /// </summary>
            psidx_pat_insert_urethral,        //유치도뇨관삽입                               |  pat_insert_urethral               |  int      |  1  "     
            /// <summary>
            /// Indexes 82–101 are ten insert/remove date pairs, read in order. Each later pair is
            /// passed the previous pair's removal date so that shared days are not counted twice.
            /// </summary>
            psidx_pat_insert_urethral_date1_1,          //유치도뇨관삽입일자1_1              |  pat_insert_urethral_date1_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date1_2,          //유치도뇨관제거일자1_2              |  pat_insert_urethral_date1_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date2_1,          //유치도뇨관삽입일자2_1              |  pat_insert_urethral_date2_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date2_2,          //유치도뇨관제거일자2_2              |  pat_insert_urethral_date2_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date3_1,          //유치도뇨관삽입일자3_1              |  pat_insert_urethral_date3_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date3_2,          //유치도뇨관제거일자3_2              |  pat_insert_urethral_date3_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date4_1,          //유치도뇨관삽입일자4_1              |  pat_insert_urethral_date4_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date4_2,          //유치도뇨관제거일자4_2              |  pat_insert_urethral_date4_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date5_1,          //유치도뇨관삽입일자5_1              |  pat_insert_urethral_date5_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date5_2,          //유치도뇨관제거일자5_2              |  pat_insert_urethral_date5_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date6_1,          //유치도뇨관삽입일자6_1              |  pat_insert_urethral_date6_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date6_2,          //유치도뇨관제거일자6_2              |  pat_insert_urethral_date6_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date7_1,          //유치도뇨관삽입일자7_1              |  pat_insert_urethral_date7_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date7_2,          //유치도뇨관제거일자7_2              |  pat_insert_urethral_date7_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date8_1,          //유치도뇨관삽입일자8_1              |  pat_insert_urethral_date8_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date8_2,          //유치도뇨관제거일자8_2              |  pat_insert_urethral_date8_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date9_1,          //유치도뇨관삽입일자9_1              |  pat_insert_urethral_date9_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date9_2,          //유치도뇨관제거일자9_2              |  pat_insert_urethral_date9_2     |  String      |  8  "     
            psidx_pat_insert_urethral_date10_1,          //유치도뇨관삽입일자10_1            |  pat_insert_urethral_date10_1     |  String      |  8  "     
            psidx_pat_insert_urethral_date10_2,          //유치도뇨관제거일자10_2            |  pat_insert_urethral_date10_2     |  String      |  8  "     
            /// <summary>
            /// Index 102 is added to the catheter total only if the ten pairs have not already
            /// pushed it past 14. It is parsed with int.Parse, so it must hold an integer string.
            /// </summary>
            psidx_pat_insert_urethral_sum,          //유치도뇨관삽입기간                     |  pat_insert_urethral_sum     |  int      |  2  "     
            psidx_pat_insert_urethral_date,          //유치도뇨관삽입일자                    |  pat_insert_urethral_date               |  String      |  8  "     
            psidx_pat_excrete_nothing,      //해당사항없음                                  |  pat_excrete_nothing               |  int      |  1  "     
            psidx_pat_urine_dailylog,     //배뇨일지작성여부                                |  pat_urine_dailylog               |  String      |  1  "     
            psidx_pat_urine_daily_sum,     //배뇨일지작성일수                               |  pat_urine_daily_sum               |  int      |  2  "     
            /// <summary>
            /// Index 107 feeds the diabetes rules in both scoring methods. Together with index 231,
            /// it also decides the diabetes target count.
            /// </summary>
            psidx_pat_diabetes,             //당뇨                                          |  pat_diabetes                      |  int      |  1  "     
            psidx_pat_diabetes_sure,        //당뇨실시여부                                  |  pat_diabetes_sure                 |  String   |  1  "     
            psidx_pat_empty_blsugar,        //공복시혈당                                    |  pat_empty_blsugar                 |  int      |  3  "     
            psidx_pat_aftfood_blsugar,      //식후2시간혈당                                 |  pat_aftfood_blsugar               |  int      |  3  "     
            /// <summary>
            /// Indexes 111–113 are the HbA1c done flag, value and date. The value is read as a
            /// decimal and multiplied by 10 before the range test.
            /// </summary>
            psidx_pat_hba_sure,                 //HbA1c실시여부                               |  pat_hba_sure                      |  String   |  1  "     
            psidx_pat_hba_score,                 //HbA1c점수                                  |  pat_hba_score                     |  Double   |  3  "     
            psidx_pat_hba_date,                 //HbA1c검사일                                 |  pat_hba_date                      |  String   |  8  "     
            psidx_pat_high_blood,           //고혈압                                        |  pat_high_blood                    |  int      |  1  "     
            psidx_pat_infect_urinary,       //요로감염                                      |  pat_infect_urinary                |  int      |  1  "     
            psidx_pat_disorder_blvessel,    //말초혈관질환                                  |  pat_disorder_blvessel             |  int      |  1  "     
            /// <summary>
            /// Indexes 117–119 are the paralysis items that pair with spine damage (123). Indexes
            /// 118 and 119 also score on their own.
            /// </summary>
            psidx_pat_paraparesis,          //하자마비                                      |  pat_paraparesis                   |  int      |  1  "     
            psidx_pat_diplegia,             //사지마비                                      |  pat_diplegia                      |  int      |  1  "     
            psidx_pat_hemiparalysis,        //편마비                                        |  pat_hemiparalysis                 |  int      |  1  "     
            psidx_pat_cerebralpalsy,        //뇌성마비                                      |  pat_cerebralpalsy                 |  int      |  1  "     
            psidx_pat_brain_bldisorder,     //뇌혈관질환                                    |  pat_brain_bldisorder              |  int      |  1  "     
            psidx_pat_parkinson,            //파킨슨병                                      |  pat_parkinson                     |  int      |  1  "     
            psidx_pat_spine_damaged,        //척수손상                                      |  pat_spine_damaged                 |  int      |  1  "     
            /// <summary>
            /// Index 124 starts the OR group of 124, 125 and 127–133 used by the high and middle
            /// neurological rules. Index 126 is tested by a rule of its own.
            /// </summary>
            psidx_pat_myasthenia,           //근무력/근신경성장애                           |  pat_myasthenia                    |  int      |  1  "     
            psidx_pat_proto_muscle,         //원발성장애                                    |  pat_proto_muscle                  |  int      |  1  "     
            psidx_pat_disseminated,         //다발경화증                                    |  pat_disseminated                  |  int      |  1  "     
            psidx_pat_huntington,           //헌팅톤병                                      |  pat_huntington                    |  int      |  1  "     
            psidx_pat_hereditary,           //유전성 운동실조                                |  pat_hereditary                    |  int      |  1  "     
            psidx_pat_myatrophy,            //척추성 근위축/중후군                         |  pat_myatrophy                     |  int      |  1  "     
            psidx_pat_symptosis,            //전신위축                                      |  pat_symptosis                     |  int      |  1  "     
            psidx_pat_ophthalmoplegia,      //안근마비                                      |  pat_ophthalmoplegia               |  int      |  1  "     
            psidx_pat_atypical_virus,       //비정형바이러스감염                            |  pat_atypical_virus                |  int      |  1  "     
            psidx_pat_ri_syndrome,          //괴사성뇌병증                                  |  pat_ri_syndrome                   |  int      |  1  "     
            /// <summary>
            /// Index 134 has its own high and middle rule, like index 126.
            /// </summary>
            psidx_pat_aids,                 //후천성면역결핍증                              |  pat_aids                          |  int      |  1  "     
            /// <summary>
            /// Index 135 is required by both dementia behaviour rules. As the string "1" it also
            /// makes a row a dementia target, as index 232 does.
            /// </summary>
            psidx_pat_dem,                 //치매                                          |  pat_dem                          |  int      |  1  "     
            psidx_pat_hyper,                 //고지혈증                                          |  pat_hyper                          |  int      |  1  "     
            psidx_pat_cardiac,                 //심부전                                          |  pat_cardiac                          |  int      |  1  "     
            psidx_pat_lung,                 //만성폐색성폐질환                                          |  pat_lung                          |  int      |  1  "     
            psidx_pat_asthma,                 //천식                                          |  pat_asthma                          |  int      |  1  "     
            psidx_pat_disease_nothing,      //해당사항없음                                  |  pat_disease_nothing               |  int      |  1  "     
            psidx_pat_kwashiorkor,          //콰시오르코르                                  |  pat_kwashiorkor                   |  int      |  1  "     
            psidx_pat_wasting_disease,      //영양성소모증                                  |  pat_wasting_disease               |  int      |  1  "     
            psidx_pat_wasting_kwash,        //소모성콰시오르코르                            |  pat_wasting_kwash                 |  int      |  1  "     
            psidx_pat_serious_maluntrition, //중증단백칼로리영양실조                        |  pat_serious_maluntrition          |  int      |  1  "     
            psidx_pat_slight_maluntrition,  //경도단백칼로리영양실조                        |  pat_slight_maluntrition           |  int      |  1  "     
            psidx_pat_mal_nodevelop,       //영양실조로인한발육지체                        |  pat_mal_nodevelop                 |  int      |  1  "     
            psidx_pat_protin_maluntrition,  //상세불명단백칼로리영양실조                    |  pat_protin_maluntrition           |  int      |  1  "     
            psidx_pat_nutrition_nothing,    //해당사항없음                                  |  pat_nutrition_nothing             |  int      |  1  "     
            /// <summary>
            /// The fever rule needs both 149 and 151 at 1, at least 3 days at 152, and one of 153,
            /// 154 or 171 at 1.
            /// </summary>
            psidx_pat_heat,                 //열                                            |  pat_heat                          |  int      |  1  "     
            psidx_pat_temp,                  //체온                                         |  pat_temp                          |  Double      |  3  "     
            psidx_pat_heat_examin,           //발열 검사와처치                               |  pat_heat_examin                          |  String      |  1  "     
            psidx_pat_heat_daysum,           //발열일수                               |  pat_heat_daysum                          |  int      |  2  "     
            psidx_pat_dehydration,          //탈수                                          |  pat_dehydration                   |  int      |  1  "     
            psidx_pat_vomit,                //구토                                          |  pat_vomit                         |  int      |  1  "     
            psidx_pat_internal_operation_ru,            //수술3개월이내 루관리                          |  pat_internal_operation_ru           |  int      |  1  "     
            psidx_pat_bleeding_operation_ru,            //출혈.감염등의문제로인한루관리            |  pat_bleeding_operation_ru           |  int      |  1  "     
            psidx_pat_state_nothing,        //해당사항없음                                  |  pat_state_nothing                 |  int      |  1  "     
            /// <summary>
            /// Indexes 158–163 drive the two pain rules: frequency, three scales, a treatment flag
            /// and a cancer-pain flag.
            /// </summary>
            psidx_pat_ache_frequency,               //통증 발생 빈도                                  |  pat_ache_frequency                 |  int      |  1  "     
            psidx_pat_VAS_grade,            //시각통증등급                                  |  pat_VAS_grade                 |  int      |  2  "     
            psidx_pat_NRS_grade,            //숫자통증등급                                  |  pat_NRS_grade                 |  int      |  2  "     
            psidx_pat_FPS_grade,            //얼굴통증등급                                  |  pat_FPS_grade                 |  int      |  1  "     
            psidx_pat_ache_cure,            //통증관련치료여부                                  |  pat_ache_cure                          |  String      |  1  "     
            psidx_pat_cancer_ache,            //암성통증치료여부                               |  pat_cancer_ache                          |  String      |  1  "     
            psidx_pat_in30_fall,            //30이내낙상                                    |  pat_in30_fall                     |  String   |  1  "     
            psidx_pat_over31_fall,          //31이상낙상                                    |  pat_over31_fall                   |  String   |  1  "     
            psidx_pat_end_illness,          //말기질환                                      |  pat_end_illness                   |  String   |  1  "     
            psidx_pat_swallow,                  //삼키기어려움                                        |  pat_swallow                   |  String   |  1  "     
            /// <summary>
            /// Index 168 fills the weight-measured item in ProprietyEstimate; a blank value becomes
            /// 0 there.
            /// </summary>
            psidx_pat_weight_sure,                  //체중측정여부                                      |  pat_weight_sure                   |  String   |  1  "     
            /// <summary>
            /// Index 169 is converted with Convert.ToDecimal into the caller's weight list.
            /// </summary>
            psidx_pat_weight,                 //체중                                          |  pat_weight                        |  Double   |  4  "     
            psidx_pat_weight_date,                  //체중 측정일                                        |  pat_weight_date                   |  String   |  8  "     
            /// <summary>
            /// Index 171 at 1 counts as one of the fever companion signs. ProprietyEstimate first
            /// turns a blank value into "2".
            /// </summary>
            psidx_pat_weight_reduce,                //체중감소여부                                      |  pat_weight_reduce                 |  String   |  1  "     
            psidx_pat_height_sure,                  //키측정여부                                      |  pat_height_sure                   |  String   |  1  "     
            psidx_pat_height,                 //키                                          |  pat_height                        |  Double   |  4  "     
            psidx_pat_height_date,                  //키 측정일                                        |  pat_height_date                   |  String   |  8  "     
            psidx_pat_intravenous_feeding,  //정맥내영양                                    |  pat_intravenous_feeding           |  String   |  1  "     
            /// <summary>
            /// Indexes 176–179 make up the tube-feeding rule: 176 = 1, 177 ≥ 7, and either 178 ≥ 3
            /// or 178 = 2 with 179 ≥ 2.
            /// </summary>
            psidx_pat_intubation_feeding,   //경관영양                                      |  pat_intubation_feeding            |  String   |  1  "     
            psidx_pat_intubation_daysum,    //경관영양실시일수                              |  pat_intubation_daysum            |  int   |  2  "     
            psidx_pat_calory,               //칼로리                                        |  pat_calory                        |  String   |  1  "     
            psidx_pat_body_fluid,           //수분량                                        |  pat_body_fluid                    |  String   |  1  "     
            /// <summary>
            /// Indexes 180–183 are copied to _listTmp items 11–14. Indexes 182 and 183, together
            /// with ulcers 186 and 187, feed the high skin rule; 181 and 185 feed the middle one.
            /// </summary>
            psidx_pat_first_bedsore,        //1단계 욕창                                    |  pat_first_bedsore                 |  int      |  2  "     
            psidx_pat_second_bedsore,       //2단계 욕창                                    |  pat_second_bedsore                |  int      |  2  "     
            psidx_pat_third_bedsore,        //3단계 욕창                                    |  pat_third_bedsore                 |  int      |  2  "     
            psidx_pat_fourth_bedsore,       //4단계 욕창                                    |  pat_fourth_bedsore                |  int      |  2  "     
            psidx_pat_first_ulcer,          //1단계 울혈                                    |  pat_first_ulcer                   |  int      |  2  "     
            psidx_pat_second_ulcer,         //2단계 울혈                                    |  pat_second_ulcer                  |  int      |  2  "     
            psidx_pat_third_ulcer,          //3단계 울혈                                    |  pat_third_ulcer                   |  int      |  2  "     
            psidx_pat_fourth_ulcer,         //4단계 울혈                                    |  pat_fourth_ulcer                  |  int      |  2  "     
            psidx_pat_neo_bedsore,          //새욕창발생유무                                |  pat_neo_bedsore                   |  String   |  1  "     
            psidx_pat_date_bedsore,         //새욕창발생일                                  |  pat_date_bedsore                  |  String   |  8  "     
            psidx_pat_history_bedsore,      //욕창과거력                                    |  pat_history_bedsore               |  String   |  1  "     
            psidx_pat_2degree_burn,         //2도이상화상                                   |  pat_2degree_burn                  |  int      |  1  "     
            psidx_pat_open_skinill,         //개방성 피부병변                               |  pat_open_skinill                  |  int      |  1  "     
            psidx_pat_oper_wound,           //수술창상                                      |  pat_oper_wound                    |  int      |  1  "     
            psidx_pat_infect_feet,          //발의감염                                      |  pat_infect_feet                   |  int      |  1  "     
            psidx_pat_skin_nothing,         //해당사항없음                                  |  pat_skin_nothing                  |  int      |  1  "     
            /// <summary>
            /// Indexes 196–199 are summed. A sum of two or more, together with a qualifying bedsore
            /// or ulcer count, sets a skin rule.
            /// </summary>
            psidx_pat_reduce_press,         //압력을줄여주는도구                            |  pat_reduce_press                  |  int      |  1  "     
            psidx_pat_alter_position,       //체위변경                                      |  pat_alter_position                |  int      |  1  "     
            psidx_pat_skin_nutriment,       //피부문제영양공급                              |  pat_skin_nutriment                |  int      |  1  "     
            psidx_pat_skin_dressing,        //피부궤양드레싱                                |  pat_skin_dressing                 |  int      |  1  "     
            psidx_pat_dressing_feet,        //피부궤양드레싱발                              |  pat_dressing_feet                 |  int      |  1  "     
            psidx_pat_dressing_else,        //피부궤양드레싱발이외                          |  pat_dressing_else                 |  int      |  1  "     
            psidx_pat_elseskin_dress,       //궤양이외드레싱                                |  pat_elseskin_dress                |  int      |  1  "     
            psidx_pat_elseskin_feet,        //궤양이외드레싱발                              |  pat_elseskin_feet                 |  int      |  1  "     
            psidx_pat_elseskin_else,        //궤양이외드레싱발이외                          |  pat_elseskin_else                 |  int      |  1  "     
            psidx_pat_wound_cure,           //수술창상치료                                  |  pat_wound_cure                    |  int      |  1  "     
            psidx_pat_burn_cure,            //화상관련처치                                  |  pat_burn_cure                    |  int      |  1  "     
            psidx_pat_skintr_nothing,       //해당사항없음                                  |  pat_skintr_nothing                |  int      |  1  "     
            /// <summary>
            /// Index 208 must equal 2 for the middle diabetes rule; no other value counts.
            /// </summary>
            psidx_pat_insulin_sum,       //인슐린주사제투여일수                                |  pat_insulin_sum                    |  int   |  1  "     
            psidx_pat_abnormal_drug,               //행동심리증상에 대한 약물 치료 여부                  |  pat_abnormal_drug                    |  String   |  1  "     
            psidx_pat_dem_drug,                   //치매관련약제투여여부                                |  pat_dem_drug                    |  String   |  1  "     
            psidx_pat_drug_number,                  //복용한의약품수                                |  pat_drug_number                    |  int   |  1  "     
            /// <summary>
            /// Indexes 212 and 213: the injection rule needs 212 = 1 and 213 ≥ 3.
            /// </summary>
            psidx_pat_vein_inject,          //정맥주사에 의한 투약                                  |  pat_vein_inject                   |  int      |  1  "     
            psidx_pat_vein_daysum,          //정맥주사투여일수                                  |  pat_vein_daysum                   |  int      |  2  "     
            /// <summary>
            /// Indexes 214–216 are care items. Any one at 1 sets the lowest-group rule on its own,
            /// and together with 155 or 156 it sets a middle rule.
            /// </summary>
            psidx_pat_unrination,           //배뇨관련루관리                                |  pat_unrination                    |  int      |  1  "     
            psidx_pat_defecation,           //배변관련루관리                                |  pat_defecation                    |  int      |  1  "     
            psidx_pat_nutrition,           //영양관련루관리                                |  pat_nutrition                     |  int      |  1  "     
            /// <summary>
            /// Indexes 217–219: the oxygen rule needs 217 = 1, a value at 218 of 90 or less
            /// (compared as value × 10 ≤ 900), and 219 ≥ 7.
            /// </summary>
            psidx_pat_oxypathy,             //산소요법                                      |  pat_oxypathy                      |  int      |  1  "     
            psidx_pat_spo2,                  //산소포화도                                     |  pat_spo2                      |  Double      |  4  "     
            psidx_pat_oxypathy_date,             //산소투여일수                                      |  pat_oxypathy_date                      |  int      |  2  "     
            psidx_pat_nebulizer,            //네블라이저                                    |  pat_nebulizer                     |  int      |  1  "     
            psidx_pat_inhale,               //흡입                                          |  pat_inhale                        |  int      |  1  "     
            psidx_pat_tracheostomy,         //기관절개관관리                                |  pat_tracheostomy                  |  int      |  1  "     
            /// <summary>
            /// Index 223, like 226, decides between the top grade (ADL ≥ 11) and the high-group
            /// rule (ADL ≤ 10).
            /// </summary>
            psidx_pat_cpr,                  //인공호흡기                                    |  pat_cpr                           |  int      |  1  "     
            psidx_pat_cpr_ind,                  //인공호흡기개인용                              |  pat_cpr_ind                           |  int      |  1  "     
            psidx_pat_cpr_hos,                  //인공호흡기병원용                              |  pat_cpr_hos                           |  int      |  1  "     
            psidx_pat_cvn,                  //중심정맥영양                                  |  pat_cvn                           |  int      |  1  "     
            psidx_pat_spcure_nothing,        //해당사항없음                                  |  pat_spcure_nothing                |  int      |  1  "     
            /// <summary>
            /// Index 228 at 2 or more, with an ADL total of 6 or more, sets the rehabilitation
            /// rule.
            /// </summary>
            psidx_pat_spcure_date,                  //전문재활실시일수                                  |  pat_spcure_date                        |  int      |  1  "     
            psidx_pat_doct_name,                    //작성자의사                                |  pat_doct_name                   |  String      |  12  "     
            psidx_pat_nurs_name,                    //작성자간호사                               |  pat_nurs_name                   |  String      |  12  "     
            /// <summary>
            /// Indexes 231–235 are read only by ProprietyEstimate, where they are compared with the
            /// string "1". GetEachPatScoreCal_FromSAMData_ForInsertQuery writes zeros in their
            /// place.
            /// </summary>
            psidx_pat_real_diabetes,                //실제당뇨상병                                  |  pat_real_diabetes                 |  int      |  1 "     
            psidx_pat_real_dem,                     //실제치매환자상병                              |  pat_real_dem                      |  int      |  1 "     
            psidx_pat_real_longadm,                 //장기입원환자여부                              |  pat_real_longadm                      |  int      |  1 "     
            psidx_pat_real_discharge,               //퇴원환자                                  |  pat_real_discharge                 |  int      |  1 "     
            psidx_pat_real_readm,                   //30일이내요양기관재입원                    |  pat_real_readm                     |  int      |  1 "     
            /// <summary>
            /// Index 236, the file name, carries year and month. Zero-based characters 9–12 are
            /// read as the year and 13–14 as the month.
            /// </summary>
            psidx_pat_file_name,                    //sam파일이름                                    |  pat_file_name                     |  String   |  255"     
        }

        /// <summary>
        /// Positions of the twelve columns in fieldListST, in the same order.
        /// </summary>
        public enum STIndex
        {
            /// <summary>
            /// Column 0 is the institution code and column 1 the six-character year-month, as
            /// declared in fieldListST.
            /// </summary>
            st_institution = 0, //요양기호                                      |  st_institution                |  String   |  8  "     
            st_year_month,     //평가년월                                      |  st_year_month                  |  String   |  6 "     
            st_aver_patient,     //해당기간 평균 환자수                          |  st_aver_patient            |  String   |  7 "     
            st_aver_doctor,           //해당기간 평균 의사수                                        |  st_aver_doctor                    |  String   |  6  "     
            st_aver_nurse,             //해당기간 평균간호사수                                  |  st_aver_nurse                  |  String      |  6  "     
            st_aver_nursing,           //해당기간 평균간호인력수                                      |  st_aver_nursing                  |  String   |  6  "     
            st_aver_pt,             //해당기간 평균 물리치료사수                                        |  st_aver_pt                    |  String   |  6  "     
            st_pharmacist_workday,                    //약사 재직일수율                                       |  st_pharmacist_workday                   |  String   |  6  "     
            st_rt_workday,              //방사선사 재직일수율                                      |  st_rt_workday                      |  String   |  6  "     
            st_mt_workday,                  //임상병리사 재직일수율                                      |  st_mt_workday                  |  String      |  6  "     
            st_sw_workday,                  //사회복지사 재직일수율                                      |  st_sw_workday                  |  String      |  6  "     
            st_mrt_workday,                          //의무기록사 재직일수율                                      |  st_mrt_workday                          |  String   |  6  "     
        }

        /// <summary>
        /// 쪼갠 필드 정보 한 줄(listInfoField_*[i])의 칸 위치
        /// </summary>
        public enum EFieldList
        {
            /// <summary>
            /// Column 1 of a split field row is the database column name. Columns 0, 2 and 3 are
            /// the label, type and length.
            /// </summary>
            필드명 = 1,     // DB 컬럼 이름
        }

        /// <summary>
        /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
        /// </summary>
        public enum DBFieldName_SAM
        {
            /// <summary>
            /// Named positions in a SAM row. Each value matches the patscorecardIndex member for
            /// the same column.
            /// </summary>
            NAME = 1,                               // 환자명
            EVALTYPE = 5,                           // 평가구분
            ST_STATE_COMA = 33,                     // 혼수상태
            CG_SHORT_MEM = 35,                      // 단기기억력
            CG_UNDER_TECH = 36,                     // 인식기술
            CG_UNDER_ABLITY = 37,                   // 이해시키는 능력
            CG_MIND_EXP = 38,                       // 의사표현
            FT_CLOTHES = 62,                        // 옷벗고입기
            FT_WASH_FACE = 63,                      // 세수하기
            FT_BRUSH = 64,                          // 양치질하기
            FT_BATH = 65,                           // 목욕하기
            FT_EAT = 66,                            // 식사하기
            FT_POS_CHANGE = 67,                     // 체위변경하기
            FT_STAND_SIT = 68,                      // 일어나서앉기
            FT_MOVE_PLACE = 69,                     // 옮겨앉기
            FT_OUT_ROOM = 70,                       // 방밖으로나오기
            FT_TOILET = 71,                         // 화장실사용하기
            ST_STATE_BED = 72,                      // 와상상태
            /// <summary>
            /// EXCRETE is 73, which in fieldListSAM is the pat_stool_ctrl column.
            /// </summary>
            EXCRETE = 73,                           // 대변조절
            ESTIMATION_BODY_TEMP_CHECK = 149,       // 열
            ESTIMATION_BODY_TEMP_EXAMINATION = 151, // 발열 검사와처치
            ESTIMATION_BODY_TEMP_DUR = 152,         // 발열일수
            ACHE_FREQUENCY = 158,                   // 통증 발생 빈도
            ESTIMATION_WEIGHT_SURE = 168,           // 체중측정여부
            ESTIMATION_VALUE_CUR = 169,             // 체중
            ESTIMATION_VALUE_CUR_DATE = 170,        // 체중 측정일
            ESTIMATION_WEIGHT_REDUCE = 171,         // 체중감소여부
            ST_FEED_IV_FLUID = 175,                 // 정맥내영양
            ST_FEED_IV_CAD = 176,                   // 경관영양
            ESTIMATION_CALORIES_RATIO = 178,        // 칼로리
            ESTIMATION_WATER_DEMAND = 179,          // 수분량
            CPR_VENTILATORS = 223,                  // 인공호흡기
            ST_FEED_CVP = 226,                      // 중심정맥영양
            /// <summary>
            /// DATE is 236, the file-name column. The code reads the year-month starting at its
            /// zero-based character 9.
            /// </summary>
            DATE = 236,                             // SAM File명 (10번째 글자부터 yyyyMM)
        }
        #endregion
        #region Methods
        /// <summary>
        /// 각 테이블 필드 명 설정
        /// </summary>
        public void MakeFieldString()
        {
            // Each call clears and refills the three listInfoField lists before building its
            // column string, so repeated calls do not grow them.
            fieldString_SAM = GetFieldStringForCreateTable(fieldListSAM, ref listInfoField_SAM);
            // This call must come before any call to
            // GetEachPatScoreCal_FromSAMData_ForInsertQuery, which indexes the list it fills.
            fieldString_PatScoreCal = GetFieldStringForCreateTable(fieldListPatScoreCal, ref listInfoField_PatScoreCal);
            fieldString_ST = GetFieldStringForCreateTable(fieldListST, ref listInfoField_ST);
        }

        /// <summary>
        /// strLines데이타를 토대로 DB 테이블 필드 생성 문자열 생성
        /// Column1: Mdb 컬럼 이름,
        /// Column2: DB 컬럼 이름,
        /// Column3: DB 컬럼 Type,
        /// Column4: DB 컬럼 크기
        /// </summary>
        /// <param name="strLines"></param>
        /// <param name="listValues"></param>
        /// <returns></returns>
        public string GetFieldStringForCreateTable(string[] strLines, ref List<string[]> listValues)
        {
            // The output list is cleared first, so afterwards it holds only the rows of strLines.
            listValues.Clear();

            // Built by repeated concatenation, one column at a time.
            string rtnStringField = "";

            for (int i = 0; i < strLines.Count(); i++)
            {
                // Each line splits into four parts at its three '|' separators. The label in part
                // 0 is kept but is not used below.
                string[] strTmp = strLines[i].Split('|');

                // strTmp is added before it is trimmed. listValues.Last() is that same array, so
                // the trim below changes the stored row in place.
                listValues.Add(strTmp);

                for (int j = 0; j < strTmp.Count(); j++)
                {
                    listValues.Last()[j] = listValues.Last()[j].Trim();
                }
            }

            // The second pass sees trimmed parts, so a type such as "String   " compares as
            // "String".
            for (int i = 0; i < listValues.Count; i++)
            {
                string dbColumnName = "";
                string dbColumnLen = "";

                // Part 1 is the column name and part 3 the width. The width only matters for
                // String rows.
                dbColumnName = listValues[i][1].ToString().Trim();
                dbColumnLen = listValues[i][3].ToString().Trim();

                // The type match ignores case, so "int", "Int" and "INT" all produce Integer.
                if (listValues[i][2].ToString().ToUpper() == "INT")
                {
                    // Every column except the last gets a trailing ", ", so the result is a
                    // comma-separated list. Example: rows (a, int) then (b, String, 8) give "[a]
                    // Integer, [b] Char(8)".
                    if (i < listValues.Count - 1)
                    {
                        rtnStringField += "[" + dbColumnName + "] " + "Integer" + ", ";
                    }
                    else
                    {
                        rtnStringField += "[" + dbColumnName + "] " + "Integer";
                    }
                }
                else if (listValues[i][2].ToString().ToUpper() == "STRING")
                {
                    if (i < listValues.Count - 1)
                    {
                        // A String row becomes a fixed-width Char column. For example,
                        // pat_md_institution with width 8 gives "[pat_md_institution] Char(8)",
                        // and pat_file_name gives Char(255).
                        rtnStringField += "[" + dbColumnName + "] " + "Char(" + dbColumnLen + "), ";
                    }
                    else
                    {
                        rtnStringField += "[" + dbColumnName + "] " + "Char(" + dbColumnLen + ")";
                    }
                }
                else if (listValues[i][2].ToString().ToUpper() == "DOUBLE")
                {
                    if (i < listValues.Count - 1)
                    {
                        // Double rows ignore the width, so pat_hba_score and pat_weight become
                        // plain Double columns.
                        rtnStringField += "[" + dbColumnName + "] " + "Double" + ", ";
                    }
                    else
                    {
                        rtnStringField += "[" + dbColumnName + "] " + "Double";
                    }
                }
            }

            // A row whose type is none of Int, String or Double adds nothing to the string.
            return rtnStringField;
        }

        /// <summary>
        /// Turns one SAM row into the 57 values of a PatScoreCal row, puts them into
        /// eachPatScoreCal as strings, and returns them joined for an insert statement. The result
        /// depends on listInfoField_PatScoreCal, so MakeFieldString must have run. The caller's row
        /// array is changed in place by the blank-to-zero step.
        /// </summary>
        public string GetEachPatScoreCal_FromSAMData_ForInsertQuery(object[] dbPatScore, ref List<string> eachPatScoreCal)
        {
            string rtnString;

            for (int i = 0; i < dbPatScore.Count(); i++)
            {
                // Every blank or whitespace value becomes "0" in the caller's array, text columns
                // included. A blank name is therefore stored as '0', and the later Convert.ToInt32
                // calls get "0" instead of an empty string.
                if (dbPatScore[i].ToString().Trim() == "") dbPatScore[i] = "0";
            }

            // intTotalADL uses the shifted scores, not the raw codes.
            int intTotalADL;
            int eat_score, body_position_score, move_sit_score, toilet_use_score;

            // Reads eat, body position, move-sit and use-toilet (indexes 66, 67, 69, 71). They fill
            // PatScoreCal columns 6–9 in that order.
            eat_score = Convert.ToInt32(dbPatScore[66]);    //pat_eat
            body_position_score = Convert.ToInt32(dbPatScore[67]);       //pat_body_position
            move_sit_score = Convert.ToInt32(dbPatScore[69]);      //pat_move_sit
            toilet_use_score = Convert.ToInt32(dbPatScore[71]); //pat_use_toilet

            // The raw codes shift up by one, except 8, which scores as 5, so raw 0–4 become 1–5.
            // Example: eat 2, body position 3, move-sit 8 and toilet 0 become 3, 4, 5 and 1.
            if (eat_score == 8) eat_score = 5; else eat_score++;
            if (body_position_score == 8) body_position_score = 5; else body_position_score++;
            if (move_sit_score == 8) move_sit_score = 5; else move_sit_score++;
            if (toilet_use_score == 8) toilet_use_score = 5; else toilet_use_score++;

            // Continuing the example, the total is 3 + 4 + 5 + 1 = 13. That passes the ≥ 11 tests
            // of the top group, fails the ≥ 18 tests of the high group, and falls in the 11–17
            // band of the middle group.
            intTotalADL = eat_score + body_position_score + move_sit_score + toilet_use_score;

            // Each flag is 0 or 1. Flags 1–3 form the top group, 4–20 the high group, 21–37 the
            // middle group and 39–41 the lowest group; there is no flag 38.
            int PatMadeScore_1_int, PatMadeScore_2_int, PatMadeScore_3_int, PatMadeScore_4_int, PatMadeScore_5_int, PatMadeScore_6_int, PatMadeScore_7_int, PatMadeScore_8_int;
            int PatMadeScore_9_int, PatMadeScore_10_int, PatMadeScore_11_int, PatMadeScore_12_int, PatMadeScore_13_int, PatMadeScore_14_int, PatMadeScore_15_int, PatMadeScore_16_int;
            int PatMadeScore_17_int, PatMadeScore_18_int, PatMadeScore_19_int, PatMadeScore_20_int, PatMadeScore_21_int, PatMadeScore_22_int, PatMadeScore_23_int, PatMadeScore_24_int;
            int PatMadeScore_25_int, PatMadeScore_26_int, PatMadeScore_27_int, PatMadeScore_28_int, PatMadeScore_29_int, PatMadeScore_30_int, PatMadeScore_31_int, PatMadeScore_32_int;
            int PatMadeScore_33_int, PatMadeScore_34_int, PatMadeScore_35_int, PatMadeScore_36_int, PatMadeScore_37_int;


            //의료최고도
            if (Convert.ToInt32(dbPatScore[33]) == 1 && (intTotalADL >= 11))
                PatMadeScore_1_int = 1;
            else
                PatMadeScore_1_int = 0;

            // Flags 1–3 each pair one of index 33, 226 or 223 at 1 with a total of 11 or more. Any
            // one of them alone decides grade "5".
            if (Convert.ToInt32(dbPatScore[226]) == 1 && (intTotalADL >= 11))
                PatMadeScore_2_int = 1;
            else
                PatMadeScore_2_int = 0;

            // Index 223 with a total of 10 or less fails here but is picked up by flag 20.
            if (Convert.ToInt32(dbPatScore[223]) == 1 && (intTotalADL >= 11))
                PatMadeScore_3_int = 1;
            else
                PatMadeScore_3_int = 0;

            //의료고도
            if ((Convert.ToInt32(dbPatScore[120]) == 1) && (intTotalADL >= 18))
                PatMadeScore_4_int = 1;
            else
                PatMadeScore_4_int = 0;

            // Spine damage (123) scores only together with at least one of 117, 118 or 119, and
            // the total must be 18 or more, the same bar as flags 4 and 6–11.
            if ((intTotalADL >= 18) && (Convert.ToInt32(dbPatScore[123]) == 1) &&
                (Convert.ToInt32(dbPatScore[117]) == 1 ||
                Convert.ToInt32(dbPatScore[118]) == 1 ||
                Convert.ToInt32(dbPatScore[119]) == 1))
                PatMadeScore_5_int = 1;
            else
                PatMadeScore_5_int = 0;

            // Indexes 118 and 119 also score alone, so a row with 123 and 118 sets both flag 5 and
            // flag 6. For the grade, only whether the group sum reaches 1 matters.
            if ((Convert.ToInt32(dbPatScore[118]) == 1) && (intTotalADL >= 18))
                PatMadeScore_6_int = 1;
            else
                PatMadeScore_6_int = 0;

            // Each of these high-group disease flags needs both its column at 1 and a total of 18
            // or more; a total of 17 moves it to the matching middle flag.
            if ((Convert.ToInt32(dbPatScore[119]) == 1) && (intTotalADL >= 18))
                PatMadeScore_7_int = 1;
            else
                PatMadeScore_7_int = 0;

            // Index 122 has its own high and middle flag (8 and 25).
            if ((Convert.ToInt32(dbPatScore[122]) == 1) && (intTotalADL >= 18))
                PatMadeScore_8_int = 1;
            else
                PatMadeScore_8_int = 0;

            // Any one of nine neurological columns at 1 is enough. Index 126 is not in this list
            // because flag 11 tests it separately.
            if ((Convert.ToInt32(dbPatScore[124]) == 1 ||
                    Convert.ToInt32(dbPatScore[125]) == 1 ||
                    Convert.ToInt32(dbPatScore[127]) == 1 ||
                    Convert.ToInt32(dbPatScore[128]) == 1 ||
                    Convert.ToInt32(dbPatScore[129]) == 1 ||
                    Convert.ToInt32(dbPatScore[130]) == 1 ||
                    Convert.ToInt32(dbPatScore[131]) == 1 ||
                    Convert.ToInt32(dbPatScore[132]) == 1 ||
                    Convert.ToInt32(dbPatScore[133]) == 1 ) && (intTotalADL >= 18))
                PatMadeScore_9_int = 1;
            else
                PatMadeScore_9_int = 0;

            // Index 134 alone with a total of 18 or more sets flag 10.
            if ((Convert.ToInt32(dbPatScore[134]) == 1) && (intTotalADL >= 18))
                PatMadeScore_10_int = 1;
            else
                PatMadeScore_10_int = 0;

            // Index 126 alone with a total of 18 or more sets flag 11.
            if ((Convert.ToInt32(dbPatScore[126]) == 1) && (intTotalADL >= 18))
                PatMadeScore_11_int = 1;
            else
                PatMadeScore_11_int = 0;

            // The four care columns 196–199 are added, and their sum must be 2 or more. The second
            // half needs a third- or fourth-stage bedsore or ulcer count of at least 1. No ADL
            // condition applies.
            if (Convert.ToInt32(dbPatScore[196]) + Convert.ToInt32(dbPatScore[197]) + Convert.ToInt32(dbPatScore[198]) + Convert.ToInt32(dbPatScore[199]) >= 2
                && (Convert.ToInt32(dbPatScore[182]) >= 1 ||
                Convert.ToInt32(dbPatScore[183]) >= 1 ||
                Convert.ToInt32(dbPatScore[186]) >= 1 ||
                Convert.ToInt32(dbPatScore[187]) >= 1))
                PatMadeScore_12_int = 1;
            else
                PatMadeScore_12_int = 0;

            // The fever rule needs heat (149) and its work-up flag (151) at 1, a companion sign
            // among 153, 154 and 171, and at least 3 days at 152. The ADL total is not used.
            if (Convert.ToInt32(dbPatScore[149]) == 1 &&
                Convert.ToInt32(dbPatScore[151]) == 1 &&
                ((Convert.ToInt32(dbPatScore[153]) == 1 ||
                    Convert.ToInt32(dbPatScore[154]) == 1 ||
                    Convert.ToInt32(dbPatScore[171]) == 1) &&
                    Convert.ToInt32(dbPatScore[152]) >= 3))
                PatMadeScore_13_int = 1;
            else
                PatMadeScore_13_int = 0;

            // Indexes 191 and 206 must both be 1; there is no ADL condition.
            if (Convert.ToInt32(dbPatScore[191]) == 1 && Convert.ToInt32(dbPatScore[206]) == 1)
                PatMadeScore_14_int = 1;
            else
                PatMadeScore_14_int = 0;

            // The severe-pain rule needs frequency 158 to be exactly 2 and treatment 162 at 1,
            // plus 159 or 160 at 7 or more or 161 at 4 or more.
            if (Convert.ToInt32(dbPatScore[158]) == 2
                && Convert.ToInt32(dbPatScore[162]) == 1
                && (Convert.ToInt32(dbPatScore[159]) >= 7
                || Convert.ToInt32(dbPatScore[160]) >= 7
                || Convert.ToInt32(dbPatScore[161]) >= 4))
                PatMadeScore_15_int = 1;
            else
                PatMadeScore_15_int = 0;

            // The tube-feeding rule needs 176 at 1 and 177 at 7 or more. It also needs either 178
            // at 3 or more, or 178 exactly 2 with 179 at 2 or more. Example: 178 = 2 with 179 = 1
            // fails, while 178 = 2 with 179 = 2 passes.
            if (Convert.ToInt32(dbPatScore[176]) == 1 &&
                ((Convert.ToInt32(dbPatScore[178]) >= 3) ||
                    (Convert.ToInt32(dbPatScore[178]) == 2 &&
                    Convert.ToInt32(dbPatScore[179]) >= 2)) &&
                Convert.ToInt32(dbPatScore[177]) >= 7)
                PatMadeScore_16_int = 1;
            else
                PatMadeScore_16_int = 0;

            // Index 222 at 1 sets this flag with no other condition.
            if (Convert.ToInt32(dbPatScore[222]) == 1)
                PatMadeScore_17_int = 1;
            else
                PatMadeScore_17_int = 0;

            // All four of 107, 194, 202 and 203 must be 1, with the lower ADL bar of 9.
            if (Convert.ToInt32(dbPatScore[107]) == 1 &&
                Convert.ToInt32(dbPatScore[194]) == 1 &&
                Convert.ToInt32(dbPatScore[202]) == 1 &&
                Convert.ToInt32(dbPatScore[203]) == 1 &&
                intTotalADL >= 9)
                PatMadeScore_18_int = 1;
            else
                PatMadeScore_18_int = 0;

            // The value at 218 may be a decimal, so it is multiplied by 10 and compared with 900.
            // A value of 90.0 gives 900 and passes; 90.1 gives 901 and fails.
            if (Convert.ToInt32(dbPatScore[217]) == 1 &&
                Convert.ToDecimal(dbPatScore[218]) * 10 <= 900 &&
                Convert.ToInt32(dbPatScore[219]) >= 7)
                PatMadeScore_19_int = 1;
            else
                PatMadeScore_19_int = 0;

            // This catches index 223 or 226 with a total of 10 or less, the range that flags 2 and
            // 3 exclude, so such a row still reaches grade "4". Coma (33) has no such counterpart.
            if ((Convert.ToInt32(dbPatScore[223]) == 1 ||
                Convert.ToInt32(dbPatScore[226]) == 1) && intTotalADL <= 10)
                PatMadeScore_20_int = 1;
            else
                PatMadeScore_20_int = 0;

            //의료중도
            if ((Convert.ToInt32(dbPatScore[120]) == 1) &&
                (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_21_int = 1;
            else
                PatMadeScore_21_int = 0;

            // Flags 21–28 repeat the conditions of flags 4–11 with the total between 11 and 17
            // inclusive, so for those columns the ADL total alone picks high or middle. Example:
            // index 120 with a total of 13 sets flag 21, not flag 4.
            if ((intTotalADL >= 11 && intTotalADL <= 17) &&
                Convert.ToInt32(dbPatScore[123]) == 1 &&
                (Convert.ToInt32(dbPatScore[117]) == 1 ||
                Convert.ToInt32(dbPatScore[118]) == 1 ||
                Convert.ToInt32(dbPatScore[119]) == 1))
                PatMadeScore_22_int = 1;
            else
                PatMadeScore_22_int = 0;

            // Index 118 alone, in the 11–17 band.
            if (Convert.ToInt32(dbPatScore[118]) == 1 &&
                (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_23_int = 1;
            else
                PatMadeScore_23_int = 0;

            if (Convert.ToInt32(dbPatScore[119]) == 1 &&
                (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_24_int = 1;
            else
                PatMadeScore_24_int = 0;

            if (Convert.ToInt32(dbPatScore[122]) == 1 &&
                (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_25_int = 1;
            else
                PatMadeScore_25_int = 0;

            if ((Convert.ToInt32(dbPatScore[124]) == 1 ||
                    Convert.ToInt32(dbPatScore[125]) == 1 ||
                    Convert.ToInt32(dbPatScore[127]) == 1 ||
                    Convert.ToInt32(dbPatScore[128]) == 1 ||
                    Convert.ToInt32(dbPatScore[129]) == 1 ||
                    Convert.ToInt32(dbPatScore[130]) == 1 ||
                    Convert.ToInt32(dbPatScore[131]) == 1 ||
                    Convert.ToInt32(dbPatScore[132]) == 1 ||
                    Convert.ToInt32(dbPatScore[133]) == 1) &&
                    (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_26_int = 1;
            else
                PatMadeScore_26_int = 0;

            // Index 134 alone, in the 11–17 band.
            if (Convert.ToInt32(dbPatScore[134]) == 1 && (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_27_int = 1;
            else
                PatMadeScore_27_int = 0;

            if (Convert.ToInt32(dbPatScore[126]) == 1 && (intTotalADL >= 11 && intTotalADL <= 17))
                PatMadeScore_28_int = 1;
            else
                PatMadeScore_28_int = 0;

            // Same care sum as flag 12, but tested against the second-stage counts (181 and 185)
            // instead of the third and fourth stages.
            if ((Convert.ToInt32(dbPatScore[196]) + Convert.ToInt32(dbPatScore[197]) + Convert.ToInt32(dbPatScore[198]) + Convert.ToInt32(dbPatScore[199]) >= 2)
                && (Convert.ToInt32(dbPatScore[181]) >= 1 ||
                Convert.ToInt32(dbPatScore[185]) >= 1))
                PatMadeScore_29_int = 1;
            else
                PatMadeScore_29_int = 0;

            // Needs diabetes (107) and its done flag (108) at 1, with index 208 exactly 2; a value
            // of 3 does not count.
            if (Convert.ToInt32(dbPatScore[107]) == 1 && Convert.ToInt32(dbPatScore[108]) == 1 && Convert.ToInt32(dbPatScore[208]) == 2)
                PatMadeScore_30_int = 1;
            else
                PatMadeScore_30_int = 0;

            // Because && binds tighter than ||, this has two alternatives. One is frequency
            // exactly 2 with a moderate score and treatment at 1. The other is frequency 1 or more
            // with cancer-pain flag 163 at 1. Example: 158 = 1 and 163 = 1 sets the flag even
            // though the first alternative fails.
            if (Convert.ToInt32(dbPatScore[158]) == 2
                && ((Convert.ToInt32(dbPatScore[159]) >= 4 ||
                     Convert.ToInt32(dbPatScore[160]) >= 4 ||
                     Convert.ToInt32(dbPatScore[161]) >= 3)
                     && Convert.ToInt32(dbPatScore[162]) == 1)
                 || Convert.ToInt32(dbPatScore[158]) >= 1 && Convert.ToInt32(dbPatScore[163]) == 1)
                PatMadeScore_31_int = 1;
            else
                PatMadeScore_31_int = 0;

            // Index 212 at 1 with at least 3 days at 213.
            if (Convert.ToInt32(dbPatScore[212]) == 1 && Convert.ToInt32(dbPatScore[213]) >= 3)
                PatMadeScore_32_int = 1;
            else
                PatMadeScore_32_int = 0;

            // Index 220 at 1 sets the flag on its own.
            if (Convert.ToInt32(dbPatScore[220]) == 1)
                PatMadeScore_33_int = 1;
            else
                PatMadeScore_33_int = 0;

            // Either pair sets the flag: 193 with 205, or 192 with 202.
            if ((Convert.ToInt32(dbPatScore[193]) == 1 &&
                Convert.ToInt32(dbPatScore[205]) == 1) ||
                (Convert.ToInt32(dbPatScore[192]) == 1 &&
                Convert.ToInt32(dbPatScore[202]) == 1))
                PatMadeScore_34_int = 1;
            else
                PatMadeScore_34_int = 0;

            // Needs 155 or 156, plus at least one of 214–216. Flag 40 below fires on 214–216
            // alone, so any row that sets this flag also sets flag 40, but grade "3" is reached
            // first.
            if ((Convert.ToInt32(dbPatScore[155]) == 1 || Convert.ToInt32(dbPatScore[156]) == 1) &&
                (Convert.ToInt32(dbPatScore[214]) == 1 ||
                Convert.ToInt32(dbPatScore[215]) == 1 ||
                Convert.ToInt32(dbPatScore[216]) == 1))
                PatMadeScore_35_int = 1;
            else
                PatMadeScore_35_int = 0;

            // Any of 75–77 at 1, with 105 at 1 and 106 at 7 or more.
            if ((Convert.ToInt32(dbPatScore[75]) == 1 ||
                Convert.ToInt32(dbPatScore[76]) == 1 ||
                Convert.ToInt32(dbPatScore[77]) == 1) &&
                Convert.ToInt32(dbPatScore[105]) == 1 &&
                Convert.ToInt32(dbPatScore[106]) >= 7)
                PatMadeScore_36_int = 1;
            else
                PatMadeScore_36_int = 0;

            // Needs dementia (135) and drug flag 209 at 1, with any of 39, 40, 41, 46, 51 or 52 at
            // 2 or more. PatClassDec shows this flag (column 47) with a four-line behaviour label.
            if (Convert.ToInt32(dbPatScore[135]) == 1 &&
                Convert.ToInt32(dbPatScore[209]) == 1 &&
                (Convert.ToInt32(dbPatScore[39]) >= 2 ||
                Convert.ToInt32(dbPatScore[40]) >= 2 ||
                Convert.ToInt32(dbPatScore[41]) >= 2 ||
                Convert.ToInt32(dbPatScore[46]) >= 2 ||
                Convert.ToInt32(dbPatScore[51]) >= 2 ||
                Convert.ToInt32(dbPatScore[52]) >= 2))
                PatMadeScore_37_int = 1;
            else
                PatMadeScore_37_int = 0;

            // The lowest group is numbered 39–41, and the output writes it straight after flag 37.
            // Flag 39 follows flag 37's pattern with drug flag 210 and items 42, 43, 48 and 49.
            int PatMadeScore_39_int, PatMadeScore_40_int, PatMadeScore_41_int;

            //의료경도
            if (Convert.ToInt32(dbPatScore[135]) == 1 &&
                Convert.ToInt32(dbPatScore[210]) == 1 &&
                (Convert.ToInt32(dbPatScore[42]) >= 2 ||
                Convert.ToInt32(dbPatScore[43]) >= 2 ||
                Convert.ToInt32(dbPatScore[48]) >= 2 ||
                Convert.ToInt32(dbPatScore[49]) >= 2))
                PatMadeScore_39_int = 1;
            else
                PatMadeScore_39_int = 0;


            // Any of 214–216 at 1 sets flag 40 regardless of any other condition.
            if (Convert.ToInt32(dbPatScore[214]) == 1 ||
                Convert.ToInt32(dbPatScore[215]) == 1 ||
                Convert.ToInt32(dbPatScore[216]) == 1)
                PatMadeScore_40_int = 1;
            else
                PatMadeScore_40_int = 0;

            // The smallest possible total is 4, when every raw code is 0, so this needs the four
            // items to sit at least two points above that minimum, along with index 228 at 2 or
            // more.
            if (intTotalADL >= 6
                && Convert.ToInt32(dbPatScore[228]) >= 2)
                PatMadeScore_41_int = 1;
            else
                PatMadeScore_41_int = 0;

            // md_score is a one-character string because column 56 is declared String with width
            // 1.
            string md_score;
            // The groups are checked from top to bottom, and the first group with any flag set
            // decides the grade, so a row with flags in several groups gets the highest grade.
            // Example: flags 17 and 33 both set give "4".
            if (PatMadeScore_1_int + PatMadeScore_2_int + PatMadeScore_3_int >= 1)
            {
                md_score = "5";
            }
            else if (PatMadeScore_4_int + PatMadeScore_5_int +
            PatMadeScore_6_int + PatMadeScore_7_int +
            PatMadeScore_8_int + PatMadeScore_9_int +
            PatMadeScore_10_int + PatMadeScore_11_int +
            PatMadeScore_12_int + PatMadeScore_13_int +
            PatMadeScore_14_int + PatMadeScore_15_int +
            PatMadeScore_16_int + PatMadeScore_17_int +
            PatMadeScore_18_int + PatMadeScore_19_int +
            PatMadeScore_20_int >= 1)
            {
                md_score = "4";
            }
            else if (PatMadeScore_21_int + PatMadeScore_22_int +
            PatMadeScore_23_int + PatMadeScore_24_int +
            PatMadeScore_25_int + PatMadeScore_26_int +
            PatMadeScore_27_int + PatMadeScore_28_int +
            PatMadeScore_29_int + PatMadeScore_30_int +
            PatMadeScore_31_int + PatMadeScore_32_int +
            PatMadeScore_33_int + PatMadeScore_34_int +
            PatMadeScore_35_int + PatMadeScore_36_int +
            PatMadeScore_37_int >= 1)
            {
                md_score = "3";
            }
            else if (PatMadeScore_39_int + PatMadeScore_40_int + PatMadeScore_41_int >= 1)
            {
                md_score = "2";
            }
            else
            {
                // "1" means no flag in any group was set.
                md_score = "1";
            }

            // The list is cleared and refilled in fieldListPatScoreCal order: columns 0–5, the
            // four shifted ADL items, the total, flags 1–37, flags 39–41, five zeros and the
            // grade, 57 values in all.
            eachPatScoreCal.Clear();

            eachPatScoreCal.Add(dbPatScore[0].ToString());
            eachPatScoreCal.Add(dbPatScore[1].ToString());
            eachPatScoreCal.Add(dbPatScore[2].ToString());
            // Column 3 takes SAM index 236, the file name. The reporting methods later read the
            // year and month from it at PatScoreCal index 3.
            eachPatScoreCal.Add(dbPatScore[236].ToString());
            eachPatScoreCal.Add(dbPatScore[4].ToString());
            eachPatScoreCal.Add(dbPatScore[5].ToString());
            // The shifted scores go out, not the raw codes, so a raw 8 appears here as 5.
            eachPatScoreCal.Add(eat_score.ToString());
            eachPatScoreCal.Add(body_position_score.ToString());
            eachPatScoreCal.Add(move_sit_score.ToString());
            eachPatScoreCal.Add(toilet_use_score.ToString());
            // Column 10 holds intTotalADL, which PatClassDec and Monthpatscore show ahead of the
            // four items.
            eachPatScoreCal.Add(intTotalADL.ToString());
            // Flags 1–37 fill columns 11–47 in order.
            eachPatScoreCal.Add(PatMadeScore_1_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_2_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_3_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_4_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_5_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_6_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_7_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_8_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_9_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_10_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_11_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_12_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_13_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_14_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_15_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_16_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_17_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_18_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_19_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_20_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_21_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_22_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_23_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_24_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_25_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_26_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_27_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_28_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_29_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_30_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_31_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_32_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_33_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_34_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_35_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_36_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_37_int.ToString());
            // Flags 39–41 fill columns 48–50.
            eachPatScoreCal.Add(PatMadeScore_39_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_40_int.ToString());
            eachPatScoreCal.Add(PatMadeScore_41_int.ToString());
            // These five zeros fill columns 51–55, whatever the SAM row holds at 231–235.
            eachPatScoreCal.Add("0");
            eachPatScoreCal.Add("0");
            eachPatScoreCal.Add("0");
            eachPatScoreCal.Add("0");
            eachPatScoreCal.Add("0");
            // The grade goes last, into column 56.
            eachPatScoreCal.Add(md_score);

            // rtnString collects the quoted or bare values.
            rtnString = "";

            // The index i walks eachPatScoreCal and listInfoField_PatScoreCal together, so both
            // must have 57 entries. With an empty field list, the first lookup throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < eachPatScoreCal.Count; i++)
            {
                string strEachValue;

                // Only String columns are quoted; the type in part 2 has already been trimmed by
                // GetFieldStringForCreateTable.
                if (listInfoField_PatScoreCal[i][2].ToUpper() == "STRING")
                {
                    // Text values are wrapped in single quotes, with any inner quote doubled, so
                    // a'b becomes 'a''b'. Integer values go in as they are, so the ADL columns of
                    // the earlier example read 3, 4, 5, 1, 13.
                    strEachValue = "'" + eachPatScoreCal[i].Replace("'", "''") + "'";
                }
                else
                {
                    strEachValue = eachPatScoreCal[i];
                }

                // Values are joined with ", " and no trailing separator. The string holds only
                // values, not column names.
                if (i < eachPatScoreCal.Count - 1)
                {
                    rtnString += strEachValue + ", ";
                }
                else
                {
                    rtnString += strEachValue;
                }
            }

            // The same values stay in eachPatScoreCal as plain unquoted strings.
            return rtnString;
        }

        /// <summary>
        /// Builds the eight display values for one PatScoreCal row in eachPatScoreCal_Month and
        /// returns the row's year-month, characters 9–14 of the file name at index 3. The name,
        /// resident number and grade are cast straight to string, so those columns must hold
        /// strings; a DBNull there makes the cast throw InvalidCastException.
        /// </summary>
        public string Monthpatscore(object[] dbMonthPatScore, ref List<string> eachPatScoreCal_Month)
        {
            string rtnString;
            // This starting color is replaced in every branch of the switch below, including
            // default.
            string clientColor = "#f5fffa";
            string patname;
            string patrrn;
            // Index 1 is the name and index 2 the resident number, in PatScoreCal order.
            patname = (string)dbMonthPatScore[1];
            patrrn = (string)dbMonthPatScore[2];
            string yearMonth;
            string mdgradeMonth;
            int intmdgradeMonth;
            string mddimMonth;
            string writedate;
            // Substring(9, 6) needs a file name of at least 15 characters; a shorter name throws
            // ArgumentOutOfRangeException.
            writedate = dbMonthPatScore[3].ToString().Substring(9, 6);

            string no;

            // Grades "5" to "1" each map to a Korean label and a color string. Any other value
            // gives a one-space label and the default color.
            switch ((string)dbMonthPatScore[56])
            {
                case "5":
                    mdgradeMonth = "의료최고도";
                    clientColor = "#50143d";

                    break;
                case "4":
                    mdgradeMonth = "의료고도";
                    clientColor = "#A00F42";
                    break;
                case "3":
                    mdgradeMonth = "의료중도";
                    clientColor = "#B82D12";
                    break;
                case "2":
                    mdgradeMonth = "의료경도";
                    clientColor = "#FFB399";
                    break;
                case "1":
                    mdgradeMonth = "선택입원군";
                    clientColor = "#C08FA0";
                    break;
                default:
                    mdgradeMonth = " ";
                    clientColor = "#F5FFFA";
                    break;
            }

            // Index 10 is the ADL total. Converting it to an int and back drops leading zeros or
            // spaces in the stored value.
            intmdgradeMonth = Convert.ToInt32(dbMonthPatScore[10]);
            // The four shifted ADL items from columns 6–9 are put in parentheses, for example
            // "(3,4,5,1)".
            mddimMonth = "(" + dbMonthPatScore[6] + "," + dbMonthPatScore[7] + "," + dbMonthPatScore[8] + "," + dbMonthPatScore[9] + ")";
            // The first entry equals the number of entries that follow it. Here that is seven,
            // matching the rule PatClassDec uses for its first entry.
            no = "7";


            // The caller's list is cleared first, so it ends with exactly eight entries in this
            // order.
            eachPatScoreCal_Month.Clear();
            eachPatScoreCal_Month.Add(no);
            eachPatScoreCal_Month.Add(patname);
            eachPatScoreCal_Month.Add(patrrn);
            eachPatScoreCal_Month.Add(writedate);
            eachPatScoreCal_Month.Add(mdgradeMonth);
            eachPatScoreCal_Month.Add(intmdgradeMonth.ToString());
            eachPatScoreCal_Month.Add(mddimMonth);
            eachPatScoreCal_Month.Add(clientColor);

            // yearMonth repeats the writedate computation, so the returned value and the fourth
            // list entry are the same six characters.
            yearMonth = dbMonthPatScore[3].ToString().Substring(9, 6);
            rtnString = yearMonth;
            return rtnString;
        }

        /// <summary>
        /// Builds a display row for one PatScoreCal row: a count, the name, the grade label and
        /// color, an ADL summary, the label of the first set flag, then the labels of all later set
        /// flags in column order. It always returns an empty string; the result is the list.
        /// </summary>
        public string PatClassDec(object[] dbPatClassDec, ref List<string> eachPatScoreCal_PatClassDec)
        {
            string rtnString = "";
            string patientName;
            string mdgrade;
            string mdgradecolor;
            string mdclassONE = "";
            string conditionLabel;
            string strMDClassNum;
            // lstMDClass collects every set flag after the first.
            List<string> lstMDClass = new List<string>();


            // Index 1 is cast directly, so it must hold a string.
            patientName = (string)dbPatClassDec[1];
            // Same grade-to-label and color mapping as Monthpatscore.
            switch ((string)dbPatClassDec[56])
            {
                case "5":
                    mdgrade = "의료최고도";
                    mdgradecolor = "#50143d";

                    break;
                case "4":
                    mdgrade = "의료고도";
                    mdgradecolor = "#A00F42";
                    break;
                case "3":
                    mdgrade = "의료중도";
                    mdgradecolor = "#B82D12";
                    break;
                case "2":
                    mdgrade = "의료경도";
                    mdgradecolor = "#FFB399";
                    break;
                case "1":
                    mdgrade = "선택입원군";
                    mdgradecolor = "#C08FA0";
                    break;
                default:
                    mdgrade = " ";
                    mdgradecolor = "#F5FFFA";
                    break;
            }
            // num1 and num2 mark whether the first and second labels have been placed.
            int num1 = 0;
            int num2 = 0;
            // Columns 11–50 are the rule flags. A blank value counts as 0, and only an exact 1
            // yields a label.
            for (int i = 11; i <= 50; i++)
            {
                // The blank test trims, but the value parsed is the untrimmed string.
                // Convert.ToInt32 accepts surrounding spaces, so " 1 " still counts.
                if (Convert.ToInt32((Convert.ToString(dbPatClassDec[i]).Trim().Equals("") ? "0" : Convert.ToString(dbPatClassDec[i]))) == 1)
                {
                    switch (i)
                    {
                        // Labels follow the column order of patscorecalIndex. The high-group and
                        // middle-group copies of a disease are mostly told apart by a (고도) or (중도)
                        // prefix.
                        case 11:
                            conditionLabel = "혼수";
                            break;
                        case 12:
                            conditionLabel = "중심정맥";
                            break;
                        case 13:
                            conditionLabel = "인공호흡";
                            break;
                        case 14:
                            conditionLabel = "(고도) 뇌성마비";
                            break;
                        case 15:
                            conditionLabel = "(고도) 척수손상";
                            break;
                        case 16:
                            conditionLabel = "사지마비";
                            break;
                        case 17:
                            conditionLabel = "(고도) 편마비";
                            break;
                        case 18:
                            conditionLabel = "(고도) 파킨슨";
                            break;
                        case 19:
                            conditionLabel = "(고도) 신경성질환";
                            break;
                        case 20:
                            conditionLabel = "(고도) 후천성 면역 결핍증";
                            break;
                        case 21:
                            conditionLabel = "(고도) 다발경화증";
                            break;
                        case 22:
                            conditionLabel = "3,4단계피부";
                            break;
                        case 23:
                            conditionLabel = "발열";
                            break;
                        case 24:
                            conditionLabel = "2도이상화상";
                            break;
                        case 25:
                            conditionLabel = "격렬한 통증";
                            break;
                        case 26:
                            conditionLabel = "경관영양";
                            break;
                        case 27:
                            conditionLabel = "기관절개";
                            break;
                        case 28:
                            conditionLabel = "당뇨드레싱";
                            break;
                        case 29:
                            conditionLabel = "산소요법";
                            break;
                        case 30:
                            // The labels for columns 30, 47 and 48 contain newline characters.
                            conditionLabel = "최고도\nADL10이하";
                            break;
                        case 31:
                            conditionLabel = "(중도) 뇌성마비";
                            break;
                        case 32:
                            conditionLabel = "(중도) 척수손상";
                            break;
                        case 33:
                            conditionLabel = "(중도) 사지마비";
                            break;
                        case 34:
                            conditionLabel = "(중도) 편마비";
                            break;
                        case 35:
                            conditionLabel = "(중도) 파킨슨";
                            break;
                        case 36:
                            conditionLabel = "(중도) 신경성질환";
                            break;
                        case 37:
                            conditionLabel = "(중도) 후천성 면역 결핍증";
                            break;
                        case 38:
                            conditionLabel = "(중도) 다발성경화증";
                            break;
                        case 39:
                            conditionLabel = "2단계피부";
                            break;
                        case 40:
                            conditionLabel = "당뇨매일주사";
                            break;
                        case 41:
                            conditionLabel = "중등도 통증";
                            break;
                        case 42:
                            conditionLabel = "정맥주사";
                            break;
                        case 43:
                            conditionLabel = "네블라이저";
                            break;
                        case 44:
                            conditionLabel = "수술창/개방창치료";
                            break;
                        case 45:
                            conditionLabel = "위로/요루/장루";
                            break;
                        case 46:
                            conditionLabel = "배뇨훈련";
                            break;
                        case 47:
                            // Column 47 is the flag built from behaviour items 39, 40, 41, 46, 51
                            // and 52, which these four lines list.
                            conditionLabel = "망상/환각\n초조/공격성\n탈억제/배회\n케어에대한저항";
                            break;
                        case 48:
                            conditionLabel = "우울/낙담\n불안\n이상운동증상/반복적행동\n수면/야간행동";
                            break;
                        case 49:
                            conditionLabel = "루관리";
                            break;
                        case 50:
                            conditionLabel = "전문재활";
                            break;
                        default :
                            conditionLabel = "선택입원군";
                            break;
                    }
                }
                else
                    conditionLabel = "";
                // The first set flag goes to mdclassONE. The num2 branch and the final else both
                // append, so every later set flag lands in lstMDClass in column order. Example:
                // flags at 11, 23 and 40 give mdclassONE "혼수" and the list ["발열", "당뇨매일주사"].
                if (conditionLabel != "" && num1 == 0)
                {
                    mdclassONE = conditionLabel;
                    num1 += 1;
                    conditionLabel = "";
                }
                else if (conditionLabel != "" && num2 == 0)
                {
                    lstMDClass.Add(conditionLabel);
                    num2 += 1;
                    conditionLabel = "";
                }
                else 
                {
                    if(conditionLabel!="")
                    lstMDClass.Add(conditionLabel);
                    conditionLabel = "";
                }
            }
            // The ADL summary is the total followed by the four items, for example "13(3,4,5,1)".
            string adlSummary = dbPatClassDec[10] + "(" + dbPatClassDec[6] + "," + dbPatClassDec[7] + "," + dbPatClassDec[8] + "," + dbPatClassDec[9] + ")";
            // Five fixed entries follow the count, plus one per extra label, so the count equals
            // the number of entries after it. Example: two extra labels give "7".
            strMDClassNum = (5 + lstMDClass.Count).ToString();
            eachPatScoreCal_PatClassDec.Clear();
            eachPatScoreCal_PatClassDec.Add(strMDClassNum);
            eachPatScoreCal_PatClassDec.Add(patientName);
            eachPatScoreCal_PatClassDec.Add(mdgrade);
            eachPatScoreCal_PatClassDec.Add(mdgradecolor);
            eachPatScoreCal_PatClassDec.Add(adlSummary);
            // mdclassONE is added even when it is empty, so a row with no set flag still has six
            // entries, the sixth empty.
            eachPatScoreCal_PatClassDec.Add(mdclassONE);
            for (int i = 0; i < lstMDClass.Count; i++)
            {
                eachPatScoreCal_PatClassDec.Add(lstMDClass[i]);
            }
            // Nothing is ever assigned to rtnString after its empty start.
            return rtnString;
        }
        #region 의료비절약형 평가표
        #region "월평균입력수"

        /// <summary>
        /// Counts one PatScoreCal row into per-month totals and a 5×12 grade-by-month table. The
        /// month is characters 13–14 of the file name at index 3, and a value outside 1–12 changes
        /// nothing. Grade "5" goes to row 0, down to "1" in row 4. Example: month "03" with grade
        /// "4" adds 1 to intMonthTotal[2] and arrPatMdScore[1, 2].
        /// </summary>
        public string MonthPatCom(object[] dbMonthPatCom, ref int[,] arrPatMdScore, ref int[] intMonthTotal)
        {
            string rtnString = "";
            int dbYM;

            // Substring(13, 2) needs at least 15 characters, and a non-numeric pair makes
            // Convert.ToInt32 throw FormatException.
            dbYM = Convert.ToInt32(dbMonthPatCom[3].ToString().Substring(13, 2));
            // The loop acts as a range check: it finds a match only when the month is 1–12, then
            // breaks.
            for (int arrM = 0; arrM <= 11; arrM++)
            {
                if (dbYM == arrM + 1)
                {
                    // The month total rises before the grade is checked, so a row with a grade
                    // outside "1"–"5" still counts here.
                    intMonthTotal[arrM]++;

                    // Index 56 is converted with ToString here rather than cast, so a non-string
                    // grade value is accepted.
                    switch (dbMonthPatCom[56].ToString())
                    {
                        case "5":
                            arrPatMdScore[0, arrM]++;
                            break;
                        case "4":
                            arrPatMdScore[1, arrM]++;
                            break;
                        case "3":
                            arrPatMdScore[2, arrM]++;
                            break;
                        case "2":
                            arrPatMdScore[3, arrM]++;
                            break;
                        case "1":
                            arrPatMdScore[4, arrM]++;
                            break;
                    }
                    break;
                }
            }

            // Always returns an empty string; the results are in the ref arrays.
            return rtnString;
        }

        /// <summary>
        /// 챠트데이타 뽑기
        /// </summary>
        /// <param name="dbMonthPatComchart"></param>
        /// <param name="intPatTotal"></param>
        /// <param name="intMonthTotal"></param>
        /// <param name="arrPatMdScore"></param>
        /// <param name="intclass"></param>
        /// <returns></returns>
        public string MonthPatComChart(object[] dbMonthPatComchart, ref int intPatTotal, ref int[] intMonthTotal, ref int[,] arrPatMdScore, ref int[] intclass)
        {
            // Same month and grade rules as MonthPatCom, plus a running patient count and a
            // per-grade total in intclass, index 0 for "5" through 4 for "1". intPatTotal rises
            // for every row with a month from 1 to 12, even when the grade is not "1"–"5", so it
            // can exceed the sum of intclass.
            string rtnString = "";
            int dbYM;
            dbYM = Convert.ToInt32(dbMonthPatComchart[3].ToString().Substring(13, 2));
            for (int arrM = 0; arrM < 12; arrM++)
            {
                if (dbYM == arrM + 1)
                {
                    // intMonthTotal and arrPatMdScore receive exactly the same updates as in
                    // MonthPatCom, so the two methods should not both be applied to one row
                    // against the same arrays.
                    intMonthTotal[arrM]++;
                    intPatTotal++;

                    // Each grade adds to one cell of the month table and to one slot of intclass;
                    // intclass needs at least five slots.
                    switch (dbMonthPatComchart[56].ToString())
                    {
                        case "5":
                            arrPatMdScore[0, arrM]++;
                            intclass[0]++;
                            break;
                        case "4":
                            arrPatMdScore[1, arrM]++;
                            intclass[1]++;
                            break;
                        case "3":
                            arrPatMdScore[2, arrM]++;
                            intclass[2]++;
                            break;
                        case "2":
                            arrPatMdScore[3, arrM]++;
                            intclass[3]++;
                            break;
                        case "1":
                            arrPatMdScore[4, arrM]++;
                            intclass[4]++;
                            break;
                    }
                    break;
                }
            }

            return rtnString;
        }
        #endregion
        #region "연혈관계질환"

        /// <summary>
        /// 평균계산기 - 환자분류군
        /// </summary>
        /// <param name="dbClassOfDet"></param>
        /// <param name="_arrPrimValue"></param>
        /// <param name="_arrSubValue"></param>
        /// <returns></returns>
        public string ClassOfDet(object[] dbClassOfDet, ref int[,] _arrPrimValue, ref int[,] _arrSubValue)
        {
            // For one PatScoreCal row in month m, counts each set flag (columns 11–50) in
            // _arrSubValue, but only the first set flag in column order in _arrPrimValue. The
            // first index of both arrays is the position in fieldClassofdet (0–39) and the second
            // is m − 1, so each needs at least 40 × 12 cells.
            string rtnString = "";
            int dbYM;
            int intFind = 0;
            // Reset on each call, so each row adds at most one to _arrPrimValue.
            bool blnPrimValue = true;

            // Month "01" gives 0 and "12" gives 11. Any other value matches no pass of the loop,
            // and the row is ignored.
            dbYM = Convert.ToInt32(dbClassOfDet[3].ToString().Substring(13, 2)) - 1;

            for (int intMonth = 0; intMonth < 12; intMonth++)
            {
                if (dbYM == intMonth)
                {
                    // intFind is the position in fieldClassofdet, and fieldClassofdet[intFind] is
                    // the column read.
                    for (intFind = 0; intFind < fieldClassofdet.Length; intFind++)
                    {
                        // A blank value counts as 0, and only an exact 1 counts. Example: flags at
                        // columns 12 and 23 (positions 1 and 12) add to _arrPrimValue[1, m],
                        // _arrSubValue[1, m] and _arrSubValue[12, m].
                        if (Convert.ToInt32(Convert.ToString(dbClassOfDet[fieldClassofdet[intFind]]).Trim().Equals("") ? "0" : Convert.ToString(dbClassOfDet[fieldClassofdet[intFind]]).Trim()) == 1)
                        {
                            // Every counted flag reaches _arrSubValue; only the first also reaches
                            // _arrPrimValue. Summing _arrPrimValue over positions therefore gives
                            // the number of rows with any flag that month.
                            if (blnPrimValue)
                            {
                                _arrPrimValue[intFind, intMonth]++;
                                _arrSubValue[intFind, intMonth]++;
                                blnPrimValue = false;
                            }
                            else
                            {
                                _arrSubValue[intFind, intMonth]++;
                            }
                        }
                    }
                    // Leaves the month loop once the row's month has been handled.
                    break;
                }
            }

            return rtnString;

        }
        #endregion
        #region "의료수준요약일치"

        /// <summary>
        /// 영요약본합계
        /// </summary>
        /// <param name="dbAverClassOfDet"></param>
        /// <param name="_intTotal"></param>
        /// <param name="_arrScoreTotal"></param>
        /// <param name="_arrScoreMonthTotal"></param>
        /// <param name="_arrMonthTotal"></param>
        /// <returns></returns>
        public string AverageClassOfDet(object[] dbAverClassOfDet, ref int _intTotal, ref int[] _arrScoreTotal, ref int[,] _arrScoreMonthTotal, ref int[] _arrMonthTotal)
        {
            // Counts every set flag in the row, not every row. _intTotal and _arrMonthTotal rise
            // once per flag, and each flag also goes to one of four groups by its position in
            // fieldClassofdet. Example: a row with flags at columns 12 and 40 adds 2 to _intTotal,
            // 1 to group 0 and 1 to group 2.
            string rtnString = "";
            int dbYM;
            int intFind = 0;

            // Same zero-based month as ClassOfDet: "01" gives 0; values outside 1–12 add nothing.
            dbYM = Convert.ToInt32(dbAverClassOfDet[3].ToString().Substring(13, 2)) - 1;

            for (int intMonth = 0; intMonth < 12; intMonth++)
            {
                if (dbYM == intMonth)
                {
                    // The flag test below is the same blank-as-zero, exact-1 test as in
                    // ClassOfDet.
                    for (intFind = 0; intFind < fieldClassofdet.Length; intFind++)
                    {
                        if (Convert.ToInt32(Convert.ToString(dbAverClassOfDet[fieldClassofdet[intFind]]).Trim().Equals("") ? "0" : Convert.ToString(dbAverClassOfDet[fieldClassofdet[intFind]]).Trim()) == 1)
                        {
                            // _intTotal rises once per flag, so a row with several flags adds
                            // several.
                            _intTotal += 1;
                            _arrMonthTotal[intMonth]++;
                            // Positions 0–2 are columns 11–13 (flags 1–3), 3–19 are columns 14–30,
                            // 20–36 are columns 31–47, and 37–39 are columns 48–50. This is the
                            // same split GetEachPatScoreCal_FromSAMData_ForInsertQuery uses for
                            // grades "5" to "2".
                            if (intFind <= 2)
                            {
                                _arrScoreTotal[0]++;
                                _arrScoreMonthTotal[0, intMonth]++;
                            }
                            else if (intFind <= 19)
                            {
                                _arrScoreTotal[1]++;
                                _arrScoreMonthTotal[1, intMonth]++;
                            }
                            else if (intFind <= 36)
                            {
                                _arrScoreTotal[2]++;
                                _arrScoreMonthTotal[2, intMonth]++;
                            }
                            else if (intFind <= 39)
                            {
                                _arrScoreTotal[3]++;
                                _arrScoreMonthTotal[3, intMonth]++;
                            }
                        }
                    }
                }
            }
            return rtnString;
        }
        #endregion
        #region "truechart"
        /// <summary>
        /// Adds one to the slot for the row's grade at index 56: slot 0 for "5" through slot 4 for
        /// "1". Any other grade value adds nothing, and the month is not read.
        /// </summary>
        public string PatScoreComPie(object[] dbMonthPatComPie, ref int[] _intScorePieData)
        {
            string rtnString = "";
            // The direct cast requires a string at index 56; _intScorePieData needs at least five
            // slots.
            switch ((string)dbMonthPatComPie[56])
            {
                case "5":
                    _intScorePieData[0]++;
                    break;
                case "4":
                    _intScorePieData[1]++;
                    break;
                case "3":
                    _intScorePieData[2]++;
                    break;
                case "2":
                    _intScorePieData[3]++;
                    break;
                case "1":
                    _intScorePieData[4]++;
                    break;
            }


            return rtnString;
        }
        #endregion
        #endregion

        /// <summary>
        /// Number of _listTmp item lists that ProprietyEstimate extends by one zero per call, so
        /// _listTmp must have at least this many entries. ProprietyEstimate writes real values only
        /// into items 0–15, 26–28 and 30–39; the others keep the zero.
        /// </summary>
        public int m_항목갯수 = 57;
        /// <summary>
        /// 적정성평가 계산
        /// </summary>
        /// <param name="dbJukJung"></param>
        /// <param name="_listPatResi"></param>
        /// <param name="_listBehos"></param>
        /// <param name="_listWeight"></param>
        /// <param name="_listTmp"></param>
        /// <param name="_listArr"></param>
        /// <param name="curYear"></param>
        /// <param name="이전환자평가표적용제외할것인지"></param>
        /// <returns></returns>
        public string ProprietyEstimate(object[] dbJukJung, ref List<string>[] _listPatResi, ref List<string>[] _listBehos, ref List<decimal>[] _listWeight, ref List<List<int>>[] _listTmp, ref List<int[]> _listArr, string curYear, bool 이전환자평가표적용제외할것인지)
        {
            // Scores one SAM row the same way as GetEachPatScoreCal_FromSAMData_ForInsertQuery,
            // but keeps only the grade name. It records per-patient values and indicator counts in
            // caller-owned storage indexed by a slot: 0 for a file year one below curYear,
            // otherwise the file's month. Each call appends one entry per list for that slot and
            // fills it, and adds to the _listArr counters at the same slot, so every array and
            // slot list needs at least 13 entries. Some blank columns are replaced in the caller's
            // array.
            string rtnString = "";
            string strCurYear = curYear;
            int hos, i_sBo;
            int adlDependent, adlPartial;
            int bodyPositionOver4, standSitOver4, moveSitOver4, moveOutOver4;

            // Characters 13–14 of the file name (index 236) give the month, so "07" gives 7.
            hos = System.Convert.ToInt32(dbJukJung[236].ToString().Substring(13, 2));
            i_sBo = hos;
            // Stays true unless the file year is exactly curYear − 1.
            bool blnPassLastYearData = true;

            //작년 평가표는 0번 위치에 모은다
            if (System.Convert.ToInt32(dbJukJung[236].ToString().Substring(9, 4)) == System.Convert.ToInt32(strCurYear) - 1) blnPassLastYearData = false;  //작년1

            // Rows from one year before curYear all collect in slot 0. Rows from any other year,
            // curYear or not, use their month as the slot.
            if (!blnPassLastYearData) i_sBo = 0;
            int monthIndex = i_sBo;
            //출력 배열
            _listPatResi[i_sBo].Add("");
            // One placeholder is appended to each list for this slot and filled below; idxResi,
            // idxBehos and idxWeight then point at it.
            _listBehos[i_sBo].Add("");
            _listWeight[i_sBo].Add(0);

            // Every _listTmp item list for this slot also grows by one. That keeps them all the
            // same length, so the single index idxTmp taken from item 0 fits each of them.
            for (int c_01 = 0; c_01 < m_항목갯수; c_01++)
            {
                _listTmp[c_01][i_sBo].Add(0);
            }

            // Each index is the position of the entry just appended.
            int idxResi = _listPatResi[i_sBo].Count - 1;    //주민등록번호
            int idxBehos = _listBehos[i_sBo].Count - 1;      //입원일
            int idxWeight = _listWeight[i_sBo].Count - 1;    //체중

            // Valid only while every item list for this slot has the same length, which the
            // appends above keep true.
            int idxTmp = _listTmp[0][i_sBo].Count - 1;
            // These are references to the caller's lists, so assignments through them land in
            // _listPatResi and _listTmp directly.
            List<string> listResident = _listPatResi[i_sBo];
            List<string> listBehosDate = _listBehos[i_sBo];

            List<int> listAdlDependent = _listTmp[0][i_sBo];
            List<int> listDress = _listTmp[1][i_sBo];
            List<int> listWashUp = _listTmp[2][i_sBo];
            List<int> listBrushTeeth = _listTmp[3][i_sBo];
            List<int> listBath = _listTmp[4][i_sBo];
            List<int> listEat = _listTmp[5][i_sBo];
            List<int> listBodyPosition = _listTmp[6][i_sBo];
            List<int> listStandSit = _listTmp[7][i_sBo];
            List<int> listMoveSit = _listTmp[8][i_sBo];
            List<int> listMoveOut = _listTmp[9][i_sBo];
            List<int> listUseToilet = _listTmp[10][i_sBo];
            List<int> listFirstBedsore = _listTmp[11][i_sBo];
            List<int> listSecondBedsore = _listTmp[12][i_sBo];
            List<int> listThirdBedsore = _listTmp[13][i_sBo];
            List<int> listFourthBedsore = _listTmp[14][i_sBo];
            List<int> listScoreDiv = _listTmp[15][i_sBo];
            // Item numbers are fixed by position in _listTmp; the caller must read the same
            // numbers.
            List<int> listAdlPartial = _listTmp[26][i_sBo];
            List<int> listTopGrade = _listTmp[27][i_sBo];
            List<int> listSelective = _listTmp[28][i_sBo];
            List<int> listWeightSure = _listTmp[30][i_sBo];
            List<decimal> listWeightValue = _listWeight[i_sBo];
            List<int> listEndIllness = _listTmp[31][i_sBo];
            List<int> listAcheFrequency = _listTmp[32][i_sBo];
            List<int> listVas = _listTmp[33][i_sBo];
            List<int> listNrs = _listTmp[34][i_sBo];
            List<int> listFps = _listTmp[35][i_sBo];
            List<int> listReducePress = _listTmp[36][i_sBo];
            List<int> listAlterPosition = _listTmp[37][i_sBo];
            List<int> listSkinNutriment = _listTmp[38][i_sBo];
            List<int> listSkinDressing = _listTmp[39][i_sBo];


            // Counters by slot: 0 and 1 are catheter target and long use, 2 and 3 dementia target
            // and assessed, 4 and 5 diabetes target and controlled HbA1c, 6 non-high grade, 7 long
            // stay, 8 discharge, 9 readmission.
            int[] cntCatheterTarget = _listArr[0];
            int[] cntCatheterLong = _listArr[1];
            int[] cntDementiaTarget = _listArr[2];
            int[] cntDementiaAssessed = _listArr[3];
            int[] cntDiabetesTarget = _listArr[4];
            int[] cntHbaControlled = _listArr[5];
            int[] cntNonHighGrade = _listArr[6];
            int[] cntLongStay = _listArr[7];
            int[] cntDischarge = _listArr[8];
            int[] cntReadmission = _listArr[9];

            // For rows not from last year this sets monthIndex to the month again, so monthIndex
            // always equals i_sBo.
            if (blnPassLastYearData) monthIndex = System.Convert.ToInt32(dbJukJung[236].ToString().Substring(13, 2));

            // These checks use the raw codes of body position, stand-sit, move-sit and move-out
            // (indexes 67–70), not the +1 scale of adlTotal, so a raw 8 counts as 4 or more.
            if (Convert.ToInt32(dbJukJung[67]) >= 4) bodyPositionOver4 = 1; else bodyPositionOver4 = 0;
            if (Convert.ToInt32(dbJukJung[68]) >= 4) standSitOver4 = 1; else standSitOver4 = 0;
            if (Convert.ToInt32(dbJukJung[69]) >= 4) moveSitOver4 = 1; else moveSitOver4 = 0;
            if (Convert.ToInt32(dbJukJung[70]) >= 4) moveOutOver4 = 1; else moveOutOver4 = 0;

            // adlDependent is 1 when any of the four raw codes is 4 or more.
            if (bodyPositionOver4 == 1 || standSitOver4 == 1 || moveSitOver4 == 1 || moveOutOver4 == 1)
            {
                adlDependent = 1;
            }
            else
            {
                adlDependent = 0;
            }

            // adlPartial uses a bar of 3 or more, so every dependent row is also partial. Example:
            // raw codes 3, 2, 1, 0 give dependent 0 and partial 1.
            if (Convert.ToInt32(dbJukJung[67]) >= 3 || Convert.ToInt32(dbJukJung[68]) >= 3 || Convert.ToInt32(dbJukJung[69]) >= 3 || Convert.ToInt32(dbJukJung[70]) >= 3)
            {
                adlPartial = 1;
            }
            else
            {
                adlPartial = 0;
            }

            // Stores the resident number, admission date and weight for this entry.
            listResident[idxResi] = Convert.ToString(dbJukJung[2]);
            listBehosDate[idxBehos] = Convert.ToString(dbJukJung[3]);
            // Convert.ToDecimal needs index 169 to hold a number; a blank value would throw
            // FormatException.
            listWeightValue[idxWeight] = Convert.ToDecimal(dbJukJung[169].ToString());

            // Index 5 must hold an integer string here.
            listScoreDiv[idxTmp] = Convert.ToInt32(dbJukJung[5].ToString());
            listAdlDependent[idxTmp] = adlDependent;
            listAdlPartial[idxTmp] = adlPartial;

            // A blank or single-space weight flag is stored as 0 instead of being parsed.
            if (dbJukJung[168].ToString().Trim() == "" || dbJukJung[168].ToString() == " ") listWeightSure[idxTmp] = 0;
            else listWeightSure[idxTmp] = Convert.ToInt32(dbJukJung[168].ToString());

            // The same blank-as-zero rule applies to index 166.
            if (dbJukJung[166].ToString().Trim() == "" || dbJukJung[166].ToString() == " ") listEndIllness[idxTmp] = 0;
            else listEndIllness[idxTmp] = Convert.ToInt32(dbJukJung[166].ToString());

            // Each of the four care values falls back to 0 in the list when it does not parse; the
            // row array itself keeps its value.
            try
            {
                listReducePress[idxTmp] = Convert.ToInt32(dbJukJung[196].ToString());
            }
            catch
            {
                listReducePress[idxTmp] = 0;
            }

            try
            {
                listAlterPosition[idxTmp] = Convert.ToInt32(dbJukJung[197].ToString());
            }
            catch
            {
                listAlterPosition[idxTmp] = 0;
            }

            try
            {
                listSkinNutriment[idxTmp] = Convert.ToInt32(dbJukJung[198].ToString());
            }
            catch
            {
                listSkinNutriment[idxTmp] = 0;
            }

            try
            {
                listSkinDressing[idxTmp] = Convert.ToInt32(dbJukJung[199].ToString());
            }
            catch
            {
                listSkinDressing[idxTmp] = 0;
            }

            // The ten ADL items from indexes 62–71 go into _listTmp items 1–10 as raw codes,
            // before any shift.
            listDress[idxTmp] = System.Convert.ToInt32(dbJukJung[62].ToString());
            listWashUp[idxTmp] = System.Convert.ToInt32(dbJukJung[63].ToString());
            listBrushTeeth[idxTmp] = System.Convert.ToInt32(dbJukJung[64].ToString());
            listBath[idxTmp] = System.Convert.ToInt32(dbJukJung[65].ToString());
            listEat[idxTmp] = System.Convert.ToInt32(dbJukJung[66].ToString());
            listBodyPosition[idxTmp] = System.Convert.ToInt32(dbJukJung[67].ToString());
            listStandSit[idxTmp] = System.Convert.ToInt32(dbJukJung[68].ToString());
            listMoveSit[idxTmp] = System.Convert.ToInt32(dbJukJung[69].ToString());
            listMoveOut[idxTmp] = System.Convert.ToInt32(dbJukJung[70].ToString());
            listUseToilet[idxTmp] = System.Convert.ToInt32(dbJukJung[71].ToString());

            // Holds one of the five Korean grade names. The dementia, non-high-grade and catheter
            // checks below compare against these exact strings.
            string grade = "";

            // Same shift as in GetEachPatScoreCal_FromSAMData_ForInsertQuery: 8 scores 5, and
            // every other code adds one. Example: raw eat 8, body position 4, move-sit 0 and
            // toilet 1 give 5 + 5 + 1 + 2 = 13.
            int adlTotal = 0;
            if (listEat[idxTmp] == 8) adlTotal = adlTotal + 5;
            else adlTotal = adlTotal + listEat[idxTmp] + 1;

            if (listBodyPosition[idxTmp] == 8) adlTotal = adlTotal + 5;
            else adlTotal = adlTotal + listBodyPosition[idxTmp] + 1;

            if (listMoveSit[idxTmp] == 8) adlTotal = adlTotal + 5;
            else adlTotal = adlTotal + listMoveSit[idxTmp] + 1;

            if (listUseToilet[idxTmp] == 8) adlTotal = adlTotal + 5;
            else adlTotal = adlTotal + listUseToilet[idxTmp] + 1;

            // 의료최고도 needs a total of 11 or more plus coma, central venous nutrition or ventilator
            // (indexes 33, 226, 223). Each later block runs only while grade is still empty, so the
            // first grade that matches wins.
            if (adlTotal >= 11 && (Convert.ToInt32(dbJukJung[33].ToString()) == 1 || Convert.ToInt32(dbJukJung[226].ToString()) == 1 || Convert.ToInt32(dbJukJung[223].ToString()) == 1))
            {
                // listTopGrade records 1 only for this top grade. The other grade names are not
                // stored per entry, except 선택입원군 in listSelective.
                listTopGrade[idxTmp] = 1;
                grade = "의료최고도";
            }
            else
            {
                listTopGrade[idxTmp] = 0;
            }

            // Reached only when none of coma, 226 or 223 qualified with a total of 11 or more.
            if (grade == "")
            {   //의료고도
                // RA–RQ mirror flags 4–20 of GetEachPatScoreCal_FromSAMData_ForInsertQuery in the
                // same order, seventeen in all.
                int RA_sBo, RB_sBo, RC_sBo, RD_sBo, RE_sBo, RF_sBo, RG_sBo, RH_sBo, RI_sBo, RJ_sBo, RK_sBo, RL_sBo, RM_sBo, RN_sBo, RO_sBo, RP_sBo, RQ_sBo;

                if (Convert.ToInt32(dbJukJung[120].ToString()) == 1 && adlTotal >= 18) RA_sBo = 1; else RA_sBo = 0;

                if (Convert.ToInt32(dbJukJung[123].ToString()) == 1 && adlTotal >= 18 && (Convert.ToInt32(dbJukJung[117].ToString()) == 1 || Convert.ToInt32(dbJukJung[118].ToString()) == 1 || Convert.ToInt32(dbJukJung[119].ToString()) == 1))
                    RB_sBo = 1; else RB_sBo = 0;

                // Index 118 alone with a total of 18 or more, as flag 6.
                if (Convert.ToInt32(dbJukJung[118]) == 1 && adlTotal >= 18) RC_sBo = 1; else RC_sBo = 0;

                if (Convert.ToInt32(dbJukJung[119].ToString()) == 1 && adlTotal >= 18) RD_sBo = 1; else RD_sBo = 0;

                if (Convert.ToInt32(dbJukJung[122].ToString()) == 1 && adlTotal >= 18) RE_sBo = 1; else RE_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[124].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[125].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[127].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[128].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[129].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[130].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[131].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[132].ToString()) == 1 ||
                Convert.ToInt32(dbJukJung[133].ToString()) == 1) && adlTotal >= 18) RF_sBo = 1; else RF_sBo = 0;

                if (Convert.ToInt32(dbJukJung[134].ToString()) == 1 && adlTotal >= 18) RG_sBo = 1; else RG_sBo = 0;

                if (Convert.ToInt32(dbJukJung[126].ToString()) == 1 && adlTotal >= 18) RH_sBo = 1; else RH_sBo = 0;

                // Same care sum and third- and fourth-stage test as flag 12.
                if (Convert.ToInt32(dbJukJung[196].ToString()) + Convert.ToInt32(dbJukJung[197].ToString()) + Convert.ToInt32(dbJukJung[198].ToString()) + Convert.ToInt32(dbJukJung[199].ToString()) >= 2
                && (Convert.ToInt32(dbJukJung[182].ToString()) >= 1 || Convert.ToInt32(dbJukJung[183].ToString()) >= 1 || Convert.ToInt32(dbJukJung[186].ToString()) >= 1 || Convert.ToInt32(dbJukJung[187].ToString()) >= 1))
                    RI_sBo = 1;
                else
                    RI_sBo = 0;

                // A blank index 171 is written as "2" into the caller's row, so it neither throws
                // nor counts as the companion sign value 1.
                if (dbJukJung[171].ToString().Trim() == "") dbJukJung[171] = "2";

                // Same fever test as flag 13.
                if (Convert.ToInt32(dbJukJung[149].ToString()) == 1 && Convert.ToInt32(dbJukJung[151]) == 1 &&
                    (Convert.ToInt32(dbJukJung[153].ToString()) == 1 || Convert.ToInt32(dbJukJung[154].ToString()) == 1 || Convert.ToInt32(dbJukJung[171].ToString()) == 1) &&
                    Convert.ToInt32(dbJukJung[152]) >= 3) RJ_sBo = 1; else RJ_sBo = 0;

                if (Convert.ToInt32(dbJukJung[191].ToString()) == 1 && Convert.ToInt32(dbJukJung[206].ToString()) == 1) RK_sBo = 1; else RK_sBo = 0;

                // RL starts at 0 and is set only when the severe-pain condition of flag 15 holds.
                RL_sBo = 0;
                if (Convert.ToInt32(dbJukJung[158]) == 2 && (Convert.ToInt32(dbJukJung[159]) >= 7 || Convert.ToInt32(dbJukJung[160]) >= 7 || Convert.ToInt32(dbJukJung[161]) >= 4) && Convert.ToInt32(dbJukJung[162]) == 1)
                {
                    RL_sBo = 1;
                }

                // Blank 178 and 179 become "0" in the row. A blank 176 makes RM 0 without parsing
                // 177–179.
                if (dbJukJung[178].ToString().Trim() == "") dbJukJung[178] = "0";
                if (dbJukJung[179].ToString().Trim() == "") dbJukJung[179] = "0";

                if (dbJukJung[176].ToString().Trim() == "" || dbJukJung[176].ToString() == " ") RM_sBo = 0;
                else
                {
                    if (Convert.ToInt32(dbJukJung[176]) == 1 &&
                    ((Convert.ToInt32(dbJukJung[178]) >= 3) ||
                    (Convert.ToInt32(dbJukJung[178]) == 2 && Convert.ToInt32(dbJukJung[179]) >= 2)) &&
                    Convert.ToInt32(dbJukJung[177]) >= 7) RM_sBo = 1; else RM_sBo = 0;
                }

                // Index 222 at 1 alone sets RN, as flag 17 does.
                RN_sBo = Convert.ToInt32(dbJukJung[222].ToString()) == 1 ? 1 : 0;

                if (Convert.ToInt32(dbJukJung[107]) == 1 && Convert.ToInt32(dbJukJung[194]) == 1 && Convert.ToInt32(dbJukJung[202]) == 1 && Convert.ToInt32(dbJukJung[203]) == 1 && adlTotal >= 9) RO_sBo = 1; else RO_sBo = 0;

                // Same saturation test as flag 19: value × 10 ≤ 900.
                if (Convert.ToInt32(dbJukJung[217].ToString()) == 1 && Convert.ToDecimal(dbJukJung[218].ToString()) * 10 <= 900 && Convert.ToInt32(dbJukJung[219].ToString()) >= 7) RP_sBo = 1; else RP_sBo = 0;

                // RQ is the ADL ≤ 10 counterpart of the top-grade check for 223 and 226.
                if ((Convert.ToInt32(dbJukJung[223]) == 1 || Convert.ToInt32(dbJukJung[226]) == 1) && adlTotal <= 10) RQ_sBo = 1; else RQ_sBo = 0;

                // Any of the seventeen high-group results gives 의료고도, and the middle group is then
                // skipped.
                if (RA_sBo + RB_sBo + RC_sBo + RD_sBo + RE_sBo + RF_sBo + RG_sBo + RH_sBo + RI_sBo + RJ_sBo + RK_sBo + RL_sBo + RM_sBo + RN_sBo + RO_sBo + RP_sBo + RQ_sBo >= 1)
                {
                    grade = "의료고도";
                }
            }

            // Reached only when neither the top nor the high group matched.
            if (grade == "")
            {   //의료중도
                // RR–RAH mirror flags 21–37 in the same order, seventeen in all.
                int RR_sBo, RS_sBo, RT_sBo, RU_sBo, RV_sBo, RW_sBo, RX_sBo, RY_sBo, RZ_sBo, RAA_sBo, RAB_sBo, RAC_sBo, RAD_sBo, RAE_sBo, RAF_sBo, RAG_sBo, RAH_sBo;

                if (Convert.ToInt32(dbJukJung[120]) == 1 && adlTotal >= 11 && adlTotal <= 17) RR_sBo = 1; else RR_sBo = 0;

                if (Convert.ToInt32(dbJukJung[123]) == 1 && adlTotal >= 11 && adlTotal <= 17 &&
                    (Convert.ToInt32(dbJukJung[117]) == 1 || Convert.ToInt32(dbJukJung[118]) == 1 || Convert.ToInt32(dbJukJung[119]) == 1)) RS_sBo = 1; else RS_sBo = 0;

                if (Convert.ToInt32(dbJukJung[118]) == 1 && adlTotal >= 11 && adlTotal <= 17) RT_sBo = 1; else RT_sBo = 0;

                if (Convert.ToInt32(dbJukJung[119]) == 1 && adlTotal >= 11 && adlTotal <= 17) RU_sBo = 1; else RU_sBo = 0;

                if (Convert.ToInt32(dbJukJung[122]) == 1 && adlTotal >= 11 && adlTotal <= 17) RV_sBo = 1; else RV_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[124]) == 1 || Convert.ToInt32(dbJukJung[125]) == 1 || Convert.ToInt32(dbJukJung[127]) == 1 || Convert.ToInt32(dbJukJung[128]) == 1 ||
                Convert.ToInt32(dbJukJung[129]) == 1 || Convert.ToInt32(dbJukJung[130]) == 1 || Convert.ToInt32(dbJukJung[131]) == 1 || Convert.ToInt32(dbJukJung[132]) == 1 ||
                Convert.ToInt32(dbJukJung[133]) == 1) && adlTotal >= 11 && adlTotal <= 17) RW_sBo = 1; else RW_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[134]) == 1) && adlTotal >= 11 && adlTotal <= 17) RX_sBo = 1; else RX_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[126]) == 1) && adlTotal >= 11 && adlTotal <= 17) RY_sBo = 1; else RY_sBo = 0;

                // Middle-group skin rule on the second-stage counts, as in flag 29.
                if ((Convert.ToInt32(dbJukJung[196]) + Convert.ToInt32(dbJukJung[197]) + Convert.ToInt32(dbJukJung[198]) + Convert.ToInt32(dbJukJung[199]) >= 2)
                    && (Convert.ToInt32(dbJukJung[181]) >= 1 || Convert.ToInt32(dbJukJung[185]) >= 1)) RZ_sBo = 1; else RZ_sBo = 0;

                // Index 208 must be exactly 2, as in flag 30.
                if (Convert.ToInt32(dbJukJung[107]) == 1 && Convert.ToInt32(dbJukJung[108]) == 1 && Convert.ToInt32(dbJukJung[208]) == 2) RAA_sBo = 1;
                else RAA_sBo = 0;

                RAB_sBo = 0;
                // Because && binds tighter than ||, this is either frequency 2 with a moderate
                // score and treatment, or frequency 1 or more with index 163 at 1.
                if (Convert.ToInt32(dbJukJung[158]) == 2 && ((Convert.ToInt32(dbJukJung[159]) >= 4 || Convert.ToInt32(dbJukJung[160]) >= 4 || Convert.ToInt32(dbJukJung[161]) >= 3) && Convert.ToInt32(dbJukJung[162]) == 1) ||
                Convert.ToInt32(dbJukJung[158]) >= 1 && Convert.ToInt32(dbJukJung[163]) == 1) RAB_sBo = 1;

                if (Convert.ToInt32(dbJukJung[212]) == 1 && Convert.ToInt32(dbJukJung[213]) >= 3) RAC_sBo = 1; else RAC_sBo = 0;

                if (Convert.ToInt32(dbJukJung[220]) == 1) RAD_sBo = 1; else RAD_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[193]) == 1 && Convert.ToInt32(dbJukJung[205]) == 1) || (Convert.ToInt32(dbJukJung[192]) == 1 && Convert.ToInt32(dbJukJung[202]) == 1)) RAE_sBo = 1; else RAE_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[155]) == 1 || Convert.ToInt32(dbJukJung[156]) == 1) && (Convert.ToInt32(dbJukJung[214]) == 1 || Convert.ToInt32(dbJukJung[215]) == 1 || Convert.ToInt32(dbJukJung[216]) == 1)) RAF_sBo = 1; else RAF_sBo = 0;

                if ((Convert.ToInt32(dbJukJung[75]) == 1 || Convert.ToInt32(dbJukJung[76]) == 1 || Convert.ToInt32(dbJukJung[77]) == 1) && (Convert.ToInt32(dbJukJung[105]) == 1 && Convert.ToInt32(dbJukJung[106]) >= 7)) RAG_sBo = 1; else RAG_sBo = 0;

                // Blank 209 and the six behaviour items become 0 in the caller's row before RAH
                // reads them.
                if (dbJukJung[209].ToString().Trim() == "" || dbJukJung[209].ToString() == " ") dbJukJung[209] = 0;

                if (dbJukJung[39].ToString().Trim() == "" || dbJukJung[39].ToString() == " ") dbJukJung[39] = 0;
                if (dbJukJung[40].ToString().Trim() == "" || dbJukJung[40].ToString() == " ") dbJukJung[40] = 0;
                if (dbJukJung[41].ToString().Trim() == "" || dbJukJung[41].ToString() == " ") dbJukJung[41] = 0;
                if (dbJukJung[46].ToString().Trim() == "" || dbJukJung[46].ToString() == " ") dbJukJung[46] = 0;
                if (dbJukJung[51].ToString().Trim() == "" || dbJukJung[51].ToString() == " ") dbJukJung[51] = 0;
                if (dbJukJung[52].ToString().Trim() == "" || dbJukJung[52].ToString() == " ") dbJukJung[52] = 0;

                if (Convert.ToInt32(dbJukJung[135]) == 1 && Convert.ToInt32(dbJukJung[209]) == 1 && (Convert.ToInt32(dbJukJung[39]) >= 2 || Convert.ToInt32(dbJukJung[40]) >= 2 ||
                Convert.ToInt32(dbJukJung[41]) >= 2 || Convert.ToInt32(dbJukJung[46]) >= 2 ||
                Convert.ToInt32(dbJukJung[51]) >= 2 || Convert.ToInt32(dbJukJung[52]) >= 2)) RAH_sBo = 1; else RAH_sBo = 0;

                // Any middle result gives 의료중도.
                if (RR_sBo + RS_sBo + RT_sBo + RU_sBo + RV_sBo + RW_sBo + RX_sBo + RY_sBo + RZ_sBo + RAA_sBo + RAB_sBo + RAC_sBo + RAD_sBo + RAE_sBo + RAF_sBo + RAG_sBo + RAH_sBo >= 1)
                {
                    grade = "의료중도";
                }
            }

            // Reached only when no higher group matched.
            if (grade == "")
            {   //의료경도
                // RAZ, RBA and RBB mirror flags 39–41.
                int RAZ_sBo, RBA_sBo, RBB_sBo;

                // Blank 42, 43, 48 and 49 become 0 in the row before RAZ reads them.
                if (dbJukJung[42].ToString().Trim() == "" || dbJukJung[42].ToString() == " ") dbJukJung[42] = 0;
                if (dbJukJung[43].ToString().Trim() == "" || dbJukJung[43].ToString() == " ") dbJukJung[43] = 0;
                if (dbJukJung[48].ToString().Trim() == "" || dbJukJung[48].ToString() == " ") dbJukJung[48] = 0;
                if (dbJukJung[49].ToString().Trim() == "" || dbJukJung[49].ToString() == " ") dbJukJung[49] = 0;

                if (Convert.ToInt32(dbJukJung[135]) == 1 && Convert.ToInt32(dbJukJung[210]) == 1 && (Convert.ToInt32(dbJukJung[42]) >= 2 || Convert.ToInt32(dbJukJung[43]) >= 2 || Convert.ToInt32(dbJukJung[48]) >= 2 || Convert.ToInt32(dbJukJung[49]) >= 2)) RAZ_sBo = 1; else RAZ_sBo = 0;

                if (Convert.ToInt32(dbJukJung[214]) == 1 || Convert.ToInt32(dbJukJung[215]) == 1 || Convert.ToInt32(dbJukJung[216]) == 1) RBA_sBo = 1; else RBA_sBo = 0;

                // Same as flag 41: a total of 6 or more and index 228 at 2 or more.
                if (adlTotal >= 6 && Convert.ToInt32(dbJukJung[228]) >= 2) RBB_sBo = 1; else RBB_sBo = 0;

                if (RAZ_sBo + RBA_sBo + RBB_sBo >= 1)
                {
                    grade = "의료경도";
                }
            }

            // With no rule met, the grade is 선택입원군 and listSelective gets 1. Every other grade
            // stores 0 there.
            if (grade == "")
            {
                grade = "선택입원군";
                listSelective[idxTmp] = 1;
            }
            else
            {
                listSelective[idxTmp] = 0;
            }

            // Bedsore stages 1–4 (indexes 180–183) go into _listTmp items 11–14 as integers.
            listFirstBedsore[idxTmp] = Convert.ToInt32(dbJukJung[180].ToString());
            listSecondBedsore[idxTmp] = Convert.ToInt32(dbJukJung[181].ToString());
            listThirdBedsore[idxTmp] = Convert.ToInt32(dbJukJung[182].ToString());
            listFourthBedsore[idxTmp] = Convert.ToInt32(dbJukJung[183].ToString());

            // Pain frequency and the three scales go into items 32–35.
            listAcheFrequency[idxTmp] = Convert.ToInt32(dbJukJung[158].ToString());
            listVas[idxTmp] = Convert.ToInt32(dbJukJung[159].ToString());
            listNrs[idxTmp] = Convert.ToInt32(dbJukJung[160].ToString());
            listFps[idxTmp] = Convert.ToInt32(dbJukJung[161].ToString());

            //치매 평가
            if ((dbJukJung[135].ToString() == "1" || dbJukJung[232].ToString() == "1") && dbJukJung[33].ToString() == "0")
            {
                // A row is a dementia target when 135 or 232 is "1" and coma (33) is exactly "0".
                // A blank coma value does not qualify, because no blank-to-zero step runs on index
                // 33 here.
                cntDementiaTarget[monthIndex]++;

                // The K test must be flagged, scored 0–30, dated with eight characters, and not
                // dated after the write date. The two dates are compared as integers, which
                // follows date order for yyyyMMdd.
                if (dbJukJung[53].ToString() == "1" && Convert.ToInt32(dbJukJung[54]) <= 30 && Convert.ToInt32(dbJukJung[54]) >= 0 && dbJukJung[55].ToString().Length == 8 && Convert.ToInt32(dbJukJung[55]) <= Convert.ToInt32(dbJukJung[6]))
                {
                    // GetCheckDate splits each yyyyMMdd value, and Convert.ToDateTime parses the
                    // rebuilt year-month-day text.
                    string[] datecheck1 = GetCheckDate(dbJukJung[6].ToString());
                    string[] datecheck2 = GetCheckDate(dbJukJung[55].ToString());

                    DateTime currenDate1 = Convert.ToDateTime(datecheck1[0] + "-" + datecheck1[1] + "-" + datecheck1[2]);
                    DateTime currenDate2 = Convert.ToDateTime(datecheck2[0] + "-" + datecheck2[1] + "-" + datecheck2[2]);

                    TimeSpan diff1 = currenDate1 - currenDate2;

                    // The K test must fall at most 180 days before the write date: a gap of 180
                    // passes, 181 fails.
                    if (diff1.Days <= 180)
                    {
                        // Then one more test must fall within 365 days of the write date: CDR,
                        // with a score of 0–50, or GDS, with a score of 1–7. A CDR older than 365
                        // days leaves the GDS to count. The row is counted once.
                        bool bTested = false;
                        if (dbJukJung[56].ToString() == "1" && Convert.ToInt32(dbJukJung[57]) <= 50 && Convert.ToInt32(dbJukJung[57]) >= 0 && dbJukJung[58].ToString().Length == 8 && Convert.ToInt32(dbJukJung[58]) <= Convert.ToInt32(dbJukJung[6]))
                        {
                            string[] datecheck3 = GetCheckDate(dbJukJung[6].ToString());
                            string[] datecheck4 = GetCheckDate(dbJukJung[58].ToString());

                            DateTime currenDate3 = Convert.ToDateTime(datecheck3[0] + "-" + datecheck3[1] + "-" + datecheck3[2]);
                            DateTime currenDate4 = Convert.ToDateTime(datecheck4[0] + "-" + datecheck4[1] + "-" + datecheck4[2]);

                            TimeSpan diff2 = currenDate3 - currenDate4;

                            if (diff2.Days <= 365)
                            {
                                bTested = true;
                            }


                        }
                        if (dbJukJung[59].ToString() == "1" && Convert.ToInt32(dbJukJung[60]) <= 7 && Convert.ToInt32(dbJukJung[60]) >= 1 && dbJukJung[61].ToString().Length == 8 && Convert.ToInt32(dbJukJung[61]) <= Convert.ToInt32(dbJukJung[6]))
                        {
                            string[] datecheck3 = GetCheckDate(dbJukJung[6].ToString());
                            string[] datecheck4 = GetCheckDate(dbJukJung[61].ToString());

                            DateTime currenDate3 = Convert.ToDateTime(datecheck3[0] + "-" + datecheck3[1] + "-" + datecheck3[2]);
                            DateTime currenDate4 = Convert.ToDateTime(datecheck4[0] + "-" + datecheck4[1] + "-" + datecheck4[2]);

                            TimeSpan diff2 = currenDate3 - currenDate4;

                            if (diff2.Days <= 365)
                            {
                                bTested = true;
                            }

                        }
                        if (bTested) cntDementiaAssessed[monthIndex] += 1;
                    }
                }
            }

            // Only rows graded 의료경도 or 선택입원군 reach the long-stay, discharge and readmission
            // counts.
            if (grade != "의료최고도" && grade != "의료고도" && grade != "의료중도")
            {
                cntNonHighGrade[monthIndex]++;

                // The admission date (index 3) and index 4 are split and rebuilt as dates for the
                // day count.
                string[] datecheck1 = GetCheckDate(dbJukJung[3].ToString());
                DateTime currenDate1 = Convert.ToDateTime(datecheck1[0] + "-" + datecheck1[1] + "-" + datecheck1[2]);

                string[] datecheck2 = GetCheckDate(dbJukJung[4].ToString());
                DateTime currenDate2 = Convert.ToDateTime(datecheck2[0] + "-" + datecheck2[1] + "-" + datecheck2[2]);

                // The difference is index 4 minus index 3, and the +1 below counts both ends.
                // Dates 180 days apart give 181 and count as a long stay.
                TimeSpan diff1 = currenDate2 - currenDate1;

                // Index 233 at 1 counts as a long stay regardless of the day count.
                if (diff1.Days + 1 >= 181 || Convert.ToInt32(dbJukJung[233]) == 1) cntLongStay[monthIndex]++;

                // Readmission is counted only among rows already counted as discharges.
                if (dbJukJung[234].ToString() == "1")
                {
                    cntDischarge[monthIndex]++;

                    if (dbJukJung[235].ToString() == "1") cntReadmission[monthIndex]++;
                }
            }

            // These four values compare the month after admission with the month of index 4 in the
            // condition below.
            int intDateYear1 = 0;
            int intDateMonth1 = 0;
            int intDateYear2 = 0;
            int intDateMonth2 = 0;

            // The admission year and month, parsed from index 3.
            intDateYear1 = int.Parse(GetCheckDate(dbJukJung[3].ToString())[0]);
            intDateMonth1 = int.Parse(GetCheckDate(dbJukJung[3].ToString())[1]);

            // Month 12 becomes 13 here and is rolled over to month 1, with the year raised, just
            // below.
            intDateMonth1++;

            //monthcheck
            if (intDateMonth1 > 12)
            {
                intDateMonth1 = 1;
                intDateYear1 = intDateYear1 + 1;
            }

            // Index 4's own year and month, with no shift.
            intDateYear2 = int.Parse(GetCheckDate(dbJukJung[4].ToString())[0]);
            intDateMonth2 = int.Parse(GetCheckDate(dbJukJung[4].ToString())[1]);

            // Simplified, the block runs when index 5 is "2"; or it is "3" and the flag is false;
            // or it is "3", the flag is true, and index 4 does not fall in the month after
            // admission. Rows with any other value at index 5 skip the diabetes and catheter
            // counts.
            if (!((dbJukJung[5].ToString() != "2") && (이전환자평가표적용제외할것인지 || dbJukJung[5].ToString() != "3") && (!(이전환자평가표적용제외할것인지 && dbJukJung[5].ToString() == "3") || (intDateYear1 == intDateYear2 && intDateMonth1 == intDateMonth2))))
            {
                //당뇨 관리
                DateTime currenDate1 = new DateTime(int.Parse(GetCheckDate(dbJukJung[3].ToString())[0]), int.Parse(GetCheckDate(dbJukJung[3].ToString())[1]), int.Parse(GetCheckDate(dbJukJung[3].ToString())[2]));
                // Diabetes is tallied only when the write date (index 6) is at least three months
                // after admission. AddMonths clamps to month end, so an admission on day 31 plus
                // three months lands on day 30 of a 30-day month. Both sides are yyyyMMdd, so the
                // integer compare follows date order.
                string dueDate1 = currenDate1.AddMonths(3).ToString("yyyyMMdd");

                // Compares the write date, as an integer, with the due date. Rows written before
                // three months after admission are left out of both diabetes counts.
                if (int.Parse(dbJukJung[6].ToString()) >= int.Parse(dueDate1))
                {
                    // Target rows have real_diabetes (231) or diabetes (107) equal to "1".
                    if (dbJukJung[231].ToString() == "1" || dbJukJung[107].ToString() == "1")
                    {
                        cntDiabetesTarget[monthIndex]++;
                        // The HbA1c value times 10 must be from 40 up to, but not including, 85,
                        // so 8.4 passes and 8.5 fails. Its date must have eight characters and
                        // must not be after the write date.
                        if (dbJukJung[111].ToString() == "1" && Convert.ToDecimal(dbJukJung[112]) * 10 < 85 && Convert.ToDecimal(dbJukJung[112]) * 10 >= 40 && dbJukJung[113].ToString().Length == 8 && Convert.ToInt32(dbJukJung[113]) <= Convert.ToInt32(dbJukJung[6]))
                        {
                            string[] datecheck1 = GetCheckDate(dbJukJung[6].ToString());
                            string[] datecheck2 = GetCheckDate(dbJukJung[113].ToString());

                            DateTime currenDate2 = Convert.ToDateTime(datecheck1[0] + "-" + datecheck1[1] + "-" + datecheck1[2]);
                            DateTime currenDate3 = Convert.ToDateTime(datecheck2[0] + "-" + datecheck2[1] + "-" + datecheck2[2]);

                            TimeSpan diff1 = currenDate2 - currenDate3;

                            // The HbA1c test must fall at most 90 days before the write date.
                            if (diff1.Days <= 90)
                            {
                                cntHbaControlled[monthIndex]++;
                            }
                        }
                    }
                }

                //유치도뇨관
                // 의료최고도 rows are left out of both the catheter targets and the long-use count.
                if (grade != "의료최고도")
                {
                    // Every remaining row counts as a target, whether or not a catheter is
                    // recorded.
                    cntCatheterTarget[monthIndex]++;
                    // With index 81 equal to "1", the ten insert/remove pairs are added in order.
                    // Each later pair gets the previous removal date, so a shared day is not
                    // counted twice.
                    if (dbJukJung[81].ToString() == "1")
                    {
                        // ss accumulates days across the pairs.
                        int ss = 0;
                        // The first pair has no previous removal date and is measured against the
                        // write date at index 6.
                        ss += 유치도뇨관삽입일구하기(dbJukJung[82].ToString(), dbJukJung[83].ToString(), dbJukJung[6].ToString());
                        // Each further pair is added only while the total is 14 or less; once it
                        // passes 14, the remaining pairs are not read. Example: 10 days then 6
                        // days reach 16, and the count stops.
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[84].ToString(), dbJukJung[85].ToString(), dbJukJung[6].ToString(), dbJukJung[83].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[86].ToString(), dbJukJung[87].ToString(), dbJukJung[6].ToString(), dbJukJung[85].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[88].ToString(), dbJukJung[89].ToString(), dbJukJung[6].ToString(), dbJukJung[87].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[90].ToString(), dbJukJung[91].ToString(), dbJukJung[6].ToString(), dbJukJung[89].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[92].ToString(), dbJukJung[93].ToString(), dbJukJung[6].ToString(), dbJukJung[91].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[94].ToString(), dbJukJung[95].ToString(), dbJukJung[6].ToString(), dbJukJung[93].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[96].ToString(), dbJukJung[97].ToString(), dbJukJung[6].ToString(), dbJukJung[95].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[98].ToString(), dbJukJung[99].ToString(), dbJukJung[6].ToString(), dbJukJung[97].ToString());
                        if (ss <= 14) ss += 유치도뇨관삽입일구하기(dbJukJung[100].ToString(), dbJukJung[101].ToString(), dbJukJung[6].ToString(), dbJukJung[99].ToString());
                        // Index 102 is added last under the same condition, so it can tip a total
                        // of 14 or less over the limit.
                        if (ss <= 14) ss += int.Parse(dbJukJung[102].ToString());

                        // More than 14 days counts as long catheter use; exactly 14 does not.
                        if (ss > 14) cntCatheterLong[monthIndex]++;
                    }
                }
            }

            // Always returns an empty string; all results are in the ref parameters.
            return rtnString;
        }

        /// <summary>
        /// Splits a yyyyMMdd string into year, month and day strings without checking that they are
        /// digits. If the string is too short, Substring throws, the exception is swallowed, and
        /// the parts not yet set stay null. A six-character value, for example, gives a year and
        /// month with a null day.
        /// </summary>
        private string[] GetCheckDate(string strDate)
        {
            string[] rtnVal = new string[3];

            try
            {
                // Takes characters 0–3, 4–5 and 6–7. Anything after the eighth character is
                // ignored.
                rtnVal[0] = strDate.Substring(0, 4);
                rtnVal[1] = strDate.Substring(4, 2);
                rtnVal[2] = strDate.Substring(6, 2);
            }
            catch
            {
            }
            // Callers that build dates from this array need all three parts; a null part leaves an
            // incomplete date string for Convert.ToDateTime or int.Parse.
            return rtnVal;

        }

        /// <summary>
        /// Returns the days one insert/remove pair adds to the catheter total, or 0 when the pair
        /// cannot be used. Dates are yyyyMMdd strings, and a removal of "00000000" makes the write
        /// date the end. The optional previous removal date moves the start so that overlapping
        /// days are not counted twice.
        /// </summary>
        private int 유치도뇨관삽입일구하기(string 삽입일자, string 제거일자, string 작성일, string 전제거일자 = "")
        {
            // A write date whose first six characters equal this fixed value makes every pair
            // count 0, so only index 102 can add days in ProprietyEstimate.
            if (작성일.Substring(0, 6) == "202406") return 0;

            DateTime dt;

            // For the first pair (empty previous removal), an insert date that does not parse
            // returns 0 unless it is "00000000".
            if (!DateTime.TryParseExact(삽입일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt) && 전제거일자 == "" && 삽입일자 != "00000000") return 0;

            // For later pairs, any insert date that does not parse returns 0, "00000000" included.
            if (!DateTime.TryParseExact(삽입일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt) && 전제거일자 != "") return 0;

            // A removal date that does not parse returns 0 unless it is "00000000".
            if (!DateTime.TryParseExact(제거일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt) && 제거일자 != "00000000") return 0;

            DateTime dt1;
            DateTime dt2;
            TimeSpan ts;

            // The previous removal parses only when it is a real date. When it is "00000000" or
            // empty, the else branch below counts from the insert date.
            if (DateTime.TryParseExact(전제거일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
            {
                // Reinsertion on the removal day: that day was already counted, so only the gap is
                // returned, without +1. Example: a removal five days after reinsertion adds 5.
                if (전제거일자 == 삽입일자)
                {
                    dt1 = new DateTime(int.Parse(삽입일자.Substring(0, 4)), int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));
                    if (제거일자 == "00000000") dt2 = new DateTime(int.Parse(작성일.Substring(0, 4)), int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                    else dt2 = new DateTime(int.Parse(제거일자.Substring(0, 4)), int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                    // A removal on the reinsertion day gives 0.
                    ts = dt2 - dt1;
                    if (ts.Days > 0) return ts.Days; else return 0;
                }
                else if (int.Parse(전제거일자) > int.Parse(삽입일자))
                {
                    // The new insert lies before the previous removal, so counting starts at the
                    // previous removal day, again without +1. A removal on or before that day
                    // returns 0.
                    dt1 = new DateTime(int.Parse(전제거일자.Substring(0, 4)), int.Parse(전제거일자.Substring(4, 2)), int.Parse(전제거일자.Substring(6, 2)));
                    if (제거일자 == "00000000") dt2 = new DateTime(int.Parse(작성일.Substring(0, 4)), int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                    else dt2 = new DateTime(int.Parse(제거일자.Substring(0, 4)), int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                    ts = dt2 - dt1;
                    if (ts.Days > 0) return ts.Days; else return 0;
                }
                else
                {
                    // A gap lies between the previous removal and this insert, so both ends count:
                    // an insert and removal on the same day give 1.
                    dt1 = new DateTime(int.Parse(삽입일자.Substring(0, 4)), int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));
                    if (제거일자 == "00000000") dt2 = new DateTime(int.Parse(작성일.Substring(0, 4)), int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                    else dt2 = new DateTime(int.Parse(제거일자.Substring(0, 4)), int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                    ts = dt2 - dt1;
                    if ((ts.Days + 1) > 0) return ts.Days + 1; else return 0;
                }
            }
            else
            {
                // For the first pair, an insert of "00000000" starts the count one calendar month
                // before the write date.
                if (삽입일자 == "00000000")
                {
                    // Built from characters 0–7 of the write date, so the write date must be a
                    // valid yyyyMMdd string.
                    dt1 = new DateTime(int.Parse(작성일.Substring(0, 4)), int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                    dt1 = dt1.AddMonths(-1);
                }
                else dt1 = new DateTime(int.Parse(삽입일자.Substring(0, 4)), int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));
                // Both ends count: an insert and removal nine days apart give 10.
                if (제거일자 == "00000000") dt2 = new DateTime(int.Parse(작성일.Substring(0, 4)), int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                else dt2 = new DateTime(int.Parse(제거일자.Substring(0, 4)), int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                ts = dt2 - dt1;
                // A removal before the insert gives a negative span and returns 0. A removal one
                // day before gives −1 + 1 = 0.
                if ((ts.Days + 1) > 0) return ts.Days + 1; else return 0;
            }
        }
        #endregion
    }
}
