/*
 * Runs the quality indicators on the sample data of Sam or Scenario.Build and checks the patient
 * names each one puts in its ref lists and its detail table. Each GetProprietyEstimate_ method
 * takes a year and a month and fills the lists it is given. The matching detail method returns a
 * DataTable whose first column is the patient name, which Names reads. Several tests then set up a
 * month with RegisterMonth, whose callback sets fields by index for the patient at position p, and
 * read the indicators again.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace DradaRel.Tests
{
    /// <summary>The quality indicators and their patient lists on <see cref="Scenario"/>.</summary>
    public class IndicatorTests
    {
        static List<string> L(params string[] names) { return names.ToList(); }
        static List<string> New() { return new List<string>(); }

        /// <summary>The patient names of a detail table, one per listed row.</summary>
        static string[] Names(DataTable t) { return t.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray(); }

        [Fact]
        public void Clinical_table_holds_ten_rates_by_month()
        {
            Sam sam = Ui.Run(() => new Sam().WithSamples());
            int nulls = 0;
            DataTable t = Ui.Run(() => sam.Md.GetProprietyEstimate("2024", ref nulls));
            Assert.Equal(10, t.Rows.Count);
            // Columns 6 to 8 hold the month values the asserts read. The row-9 comment makes
            // column 6 July, the first month, and column 8 is read again after September is
            // rewritten.
            Assert.Equal(12, t.Columns.Count);
            // 25.00 is 1 / 4 × 100 and 20.0 is 1 / 5 × 100. The strings are compared exactly, so
            // the number of decimals matters too.
            Assert.Equal(new object[] { "25.00", "20.0" }, new[] { t.Rows[0][6], t.Rows[0][7] });   // 유치도뇨관: 1 of 4, 1 of 5
            Assert.Equal(new object[] { "100", "100" }, new[] { t.Rows[1][6], t.Rows[1][7] });      // HbA1c 적정: 김철수
            // 50.0 fits the two long-stay patients out of four that GetProprietyEstimate_LongAdm
            // lists below for 202408.
            Assert.Equal(new object[] { "20.0", "50.0" }, new[] { t.Rows[2][6], t.Rows[2][7] });    // 장기입원
            Assert.Equal("-1", t.Rows[9][6]);                                                       // July has no month before it
            Assert.Equal("0", t.Rows[0][5]);

            // September: 박민수 lies in a coma (의료최고도), so he is no catheter target; 정대호, admitted
            // 20240610 and now diabetic, is written up on 0926, three months on, in a care month from 0901.
            Ui.Run(() => sam.RegisterMonth("202409", (f, p) =>
            {
                if (p == 2) f[33] = "1";
                if (p == 4) { f[3] = "20240610"; f[107] = "1"; }
            }));
            // The same table is built again once September's records have changed.
            t = Ui.Run(() => sam.Md.GetProprietyEstimate("2024", ref nulls));
            // With 박민수 no longer a target, 1 of 4 gives 25.00. 정대호's diabetes lifts the HbA1c
            // denominator to 2 while only 김철수 counts, so 1 / 2 gives 50.0.
            Assert.Equal(new object[] { "25.00", "50.0" }, new[] { t.Rows[0][8], t.Rows[1][8] });  // 김철수: 1 of 4; 1 of 2
        }

        [Fact]
        public void Catheter_indicators_list_the_long_catheter_patients()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> urein = New(), all = New(), admitted = New(), highest = New();
            // The expected lists are in name order.
            Ui.Run(() => sam.Md.GetProprietyEstimate_UreIn("2024", "09", ref urein, ref all, ref admitted, ref highest));
            Assert.Equal(L("김철수", "박민수"), urein);
            // 정대호 is absent from all and appears in admitted instead, so only the four others are
            // catheter targets in September.
            Assert.Equal(L("김철수", "박민수", "이영희", "최순자"), all);
            Assert.Equal(L("정대호"), admitted);
            // The detail table has one row per urein patient, in the same order.
            Assert.Equal(new[] { "김철수", "박민수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_UreInDetail("2024", "09"))));

            List<string> urethral = New(), stool = New(), sore = New(), coma = New(), para = New(), excep = New();
            // Of the six lists only urethral, stool and sore are asserted.
            Ui.Run(() => sam.Md.GetProprietyEstimate_highure("2024", "09", ref urethral, ref stool, ref sore, ref coma, ref para, ref excep));
            Assert.Equal(L("김철수", "박민수"), urethral);
            Assert.Equal(L("김철수"), stool);
            Assert.Equal(L("박민수"), sore);
            Assert.Equal(new[] { "김철수", "박민수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_highureDetail("2024", "09"))));

            List<string> lowUrethral = New(), low = New(), lowExcep = New();
            // This indicator is read for August, not September.
            Ui.Run(() => sam.Md.GetProprietyEstimate_lowure("2024", "08", ref lowUrethral, ref low, ref lowExcep));
            Assert.Equal(L("김철수"), lowUrethral);
            // low holds four patients and lowUrethral only 김철수; 박민수 is in neither list.
            Assert.Equal(L("김철수", "이영희", "정대호", "최순자"), low);
            Assert.Equal(new[] { "김철수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_lowureDetail("2024", "08"))));

            List<string> urine = New(), lowUrine = New(), urineExcep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_lowurine("2024", "09", ref urine, ref lowUrine, ref urineExcep));
            Assert.Equal(L("이영희"), urine);
            Assert.Equal(L("이영희"), lowUrine);
            Assert.Equal(new[] { "이영희" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_lowurineDetail("2024", "09"))));

            List<string> train = New(), incontinent = New(), noTrain = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_UrineTrain("2024", "09", ref train, ref incontinent, ref noTrain));
            Assert.Equal(L("이영희"), train);
            Assert.Equal(L("이영희"), incontinent);
            // 이영희, the only incontinent patient, is in train, so noTrain stays empty.
            Assert.Empty(noTrain);

            // November: 박민수 lies in a coma with his catheter, 의료최고도, out of the list as out of UreIn.
            Ui.Run(() => sam.RegisterMonth("202411", (f, p) => { if (p == 2) { f[33] = "1"; f[81] = "1"; f[82] = "20241001"; f[83] = "00000000"; } }));
            // Fresh lists are made so the second call's names are not mixed with the first call's.
            urein = New(); all = New(); admitted = New(); highest = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_UreIn("2024", "11", ref urein, ref all, ref admitted, ref highest));
            Assert.Equal(L("박민수"), highest);
            // Whatever urein holds for November, the detail must list the same names in the same
            // order, so dropping 박민수 applies to both.
            Assert.Equal(urein.ToArray(), Names(Ui.Run(() => sam.Md.ProprietyEstimate_UreInDetail("2024", "11"))));
        }

        [Fact]
        public void Diabetes_lists_split_by_HbA1c_test_result_and_age()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> tested = New(), diabetic = New(), excep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_diabetes("2024", "08", ref tested, ref diabetic, ref excep));
            Assert.Equal(L("김철수"), tested);
            Assert.Equal(L("김철수"), diabetic);
            DataTable normal = Ui.Run(() => sam.Md.ProprietyEstimate_diabetesNormalDetail("2024", "08"));
            // ItemArray compares every column of the first row as strings, the assessment type and
            // both dates included.
            Assert.Equal(new object[] { "김철수", "450312", "계속입원평가", "20240105", "홍길동", "당뇨", "실시", "6.8", "20240801", "20240826" }, normal.Rows[0].ItemArray);

            tested = New(); diabetic = New(); excep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_diabetes("2024", "09", ref tested, ref diabetic, ref excep));
            // In September no patient counts as tested, while both diabetics stay in diabetic.
            Assert.Empty(tested);
            Assert.Equal(L("김철수", "최순자"), diabetic);
            DataTable late = Ui.Run(() => sam.Md.ProprietyEstimate_NonDiabetesDetail("2024", "09"));
            Assert.Equal(new[] { "김철수", "최순자" }, Names(late));
            // Compared with August's row, only the two dates differ: 20240501 where August had
            // 20240801, and 20240926 for 20240826.
            Assert.Equal(new object[] { "김철수", "450312", "계속입원평가", "20240105", "홍길동", "당뇨", "실시", "6.8", "20240501", "20240926" }, late.Rows[0].ItemArray);
            DataTable untested = Ui.Run(() => sam.Md.ProprietyEstimate_diabetesDetail("2024", "09"));
            // 최순자, marked 안함, is the only row, and this detail has five columns.
            Assert.Equal(new object[] { "최순자", "420115", "계속입원평가", "당뇨", "안함" }, untested.Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void Long_stay_and_community_return_count_the_lower_grades()
        {
            // This test uses WithSamples, not Scenario.
            Sam sam = Ui.Run(() => new Sam().WithSamples());
            List<string> highest = New(), high = New(), middle = New(), longAdm = New(), pats = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_LongAdm("2024", "08", ref highest, ref high, ref middle, ref longAdm, ref pats));
            Assert.Equal(L("최순자"), high);
            Assert.Equal(L("김철수", "박민수"), longAdm);
            // 최순자, in high, is left out of the four pats, and the long-stay 김철수 and 박민수 make 2 of
            // them.
            Assert.Equal(L("김철수", "박민수", "이영희", "정대호"), pats);
            Assert.Equal(new[] { "김철수", "박민수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_LongAdmDetail("2024", "08"))));

            // 김철수 was discharged home, 박민수 discharged and readmitted within 30 days.
            Ui.Run(() =>
            {
                // The lists run in parallel: index 0 is 김철수 and index 1 is 박민수. Only the sixth
                // list differs between them, 0 against 1.
                sam.Md.SaveAllAR("12345678", "202408", L("김철수", "박민수"), L("450312", "500721"), new List<int> { 20240801, 20240801 },
                    new List<int> { 1, 1 }, new List<int> { 0, 1 }, new List<int> { 0, 0 });
                // LoadCalForAR comes after SaveAllAR and before GetProprietyEstimate_ComRet is
                // read.
                sam.Md.LoadCalForAR();
            });
            List<string> h1 = New(), h2 = New(), h3 = New(), ret = New(), retPats = New(), readm = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_ComRet("2024", "08", ref h1, ref h2, ref h3, ref ret, ref retPats, ref readm));
            Assert.Equal(L("김철수", "박민수"), retPats);
            // ret keeps 김철수 only; the readmitted 박민수 stays in retPats but not in ret.
            Assert.Equal(L("김철수"), ret);
        }

        [Fact]
        public void ADL_improvement_and_maintenance_compare_with_the_month_before()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> good = New(), highest = New(), pats = New(), improved = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_ImpAdL("2024", "08", ref good, ref highest, ref pats, ref improved));
            // 정대호, already near independent in July (every item 0 or 1), is no improvement target.
            Assert.Equal(L("정대호"), good);
            // 정대호, set aside as good, is not among the four pats.
            Assert.Equal(L("김철수", "박민수", "이영희", "최순자"), pats);
            Assert.Equal(L("김철수"), improved);
            // Detail tables give each patient two rows, the month before and the month itself, as
            // the 9월 and 10월 rows of the October table below show.
            Assert.Equal(new[] { "김철수", "김철수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_ImpAdLDetail("2024", "08"))));

            List<string> good2 = New(), highest2 = New(), keepPats = New(), kept = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_KeepAdL("2024", "08", ref good2, ref highest2, ref keepPats, ref kept));
            // Unlike pats, keepPats includes 정대호, whom the improvement indicator set aside.
            Assert.Equal(L("김철수", "박민수", "이영희", "정대호", "최순자"), keepPats);
            Assert.Equal(L("박민수", "이영희", "최순자"), kept);

            DataTable notImproved = Ui.Run(() => sam.Md.ProprietyEstimate_NonImpAdLDetail("2024", "10"));
            // Each of the four patients gives two rows, in name order, with the earlier month
            // first.
            Assert.Equal(new[] { "김철수", "김철수", "박민수", "박민수", "이영희", "이영희", "최순자", "최순자" }, Names(notImproved));
            Assert.Equal(new object[] { "김철수", "450312", "9월" }, notImproved.Rows[0].ItemArray.Take(3).ToArray());
            Assert.Equal(new object[] { "김철수", "450312", "10월" }, notImproved.Rows[1].ItemArray.Take(3).ToArray());
            // No patient improves in October, so the improvement detail is empty.
            Assert.Empty(Names(Ui.Run(() => sam.Md.ProprietyEstimate_ImpAdLDetail("2024", "10"))));
        }

        [Fact]
        public void Bedsore_indicators_follow_each_patients_stages()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> newSore = New(), both = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_BedsoreNew("2024", "08", ref newSore, ref both));
            Assert.Equal(L("이영희"), newSore);
            // both is only counted: five names, one for each Scenario patient.
            Assert.Equal(5, both.Count);

            List<string> newLow = New(), low = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_newlow("2024", "08", ref newLow, ref low));
            Assert.Equal(L("이영희"), newLow);
            DataTable newLowDetail = Ui.Run(() => sam.Md.ProprietyEstimate_newlowDetail("2024", "08"));
            // Rows[1] is 이영희's second row, the August one; the first row holds the month before.
            Assert.Equal(new object[] { "이영희", "381102", "8월", "약간의 도움", "약간의 도움", "약간의 도움", "약간의 도움", "0", "1", "0", "0" }, newLowDetail.Rows[1].ItemArray);

            List<string> high = New(), better = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_better("2024", "08", ref high, ref better));
            Assert.Equal(L("박민수"), better);
            // 박민수 has two rows, the month before and August.
            Assert.Equal(new[] { "박민수", "박민수" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_betterHighDetail("2024", "08"))));

            List<string> worse = New(), impPats = New(), imp = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_ImpBed("2024", "08", ref worse, ref impPats, ref imp));
            Assert.Equal(L("박민수"), imp);

            List<string> worseHigh = New(), high2 = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_worsehigh("2024", "09", ref worseHigh, ref high2));
            Assert.Equal(L("박민수"), worseHigh);
            DataTable worseDetail = Ui.Run(() => sam.Md.ProprietyEstimate_worsehighDetail("2024", "09"));
            // Skip(7) leaves four values, so this row has eleven columns, like the newlow detail.
            Assert.Equal(new object[] { "0", "0", "1", "0" }, worseDetail.Rows[1].ItemArray.Skip(7).ToArray());

            List<string> cared = New(), fullCare = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_HanSore("2024", "09", ref cared, ref fullCare));
            Assert.Equal(L("박민수", "이영희"), cared);
            // fullCare is part of cared: 박민수 is in both lists, 이영희 only in cared.
            Assert.Equal(L("박민수"), fullCare);

            List<string> newHigh = New(), high3 = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_newhigh("2024", "10", ref newHigh, ref high3));
            Assert.Equal(L("최순자"), newHigh);
            // 박민수 is already high in October, so only 최순자 is new.
            Assert.Equal(L("박민수", "최순자"), high3);
            Assert.Equal(new[] { "최순자", "최순자" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_newhighDetail("2024", "10"))));
        }

        [Fact]
        public void Weight_and_pain_lists_compare_with_the_month_before()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> obese = New(), terminal = New(), reduced = New(), weighed = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_WeightReduce("2024", "08", ref obese, ref terminal, ref reduced, ref weighed));
            Assert.Equal(L("최순자"), reduced);

            List<string> coma = New(), bed = New(), sure = New(), real = New(), none = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_weight("2024", "09", ref coma, ref bed, ref sure, ref real, ref none));
            Assert.Equal(L("박민수"), bed);
            Assert.Equal(L("김철수", "이영희", "정대호"), real);
            // Of the five patients, 박민수 is in bed, three are in real and 최순자 is in none. coma and
            // sure are not asserted.
            Assert.Equal(L("최순자"), none);
            DataTable notWeighed = Ui.Run(() => sam.Md.ProprietyEstimate_weightDetail("2024", "09"));
            // The detail lists only 최순자, the patient in none.
            Assert.Equal(new object[] { "최순자", "420115", "아님", "아님", "아님" }, notWeighed.Rows.Cast<DataRow>().Single().ItemArray);

            List<string> eased = New(), pain = New(), notEased = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_Ache("2024", "09", ref eased, ref pain, ref notEased));
            Assert.Equal(L("최순자"), eased);
            Assert.Equal(L("최순자"), pain);
            // 최순자, the only patient in pain, is eased, so notEased stays empty.
            Assert.Empty(notEased);
        }

        [Fact]
        public void Dementia_tests_count_MMSE_with_CDR_or_GDS()
        {
            Sam sam = Ui.Run(() => Scenario.Build());
            List<string> tested = New(), demented = New(), excep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_dem_MMSE("2024", "08", ref tested, ref demented, ref excep));
            Assert.Equal(L("이영희"), tested);
            Assert.Equal(L("이영희"), demented);
            DataTable detail = Ui.Run(() => sam.Md.ProprietyEstimate_MMSEDetail("2024", "08"));
            // The whole twelve-column row is compared, test dates and scores included.
            Assert.Equal(new object[] { "이영희", "381102", "계속입원평가", "홍길동", "치매", "20240826", "17", "20240801", "1.0", "20240801", "0", "0" }, detail.Rows[0].ItemArray);

            tested = New(); demented = New(); excep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_dem_MMSE("2024", "09", ref tested, ref demented, ref excep));
            Assert.Empty(tested);
            // In September 이영희 moves from tested to excep, while her row keeps August's test
            // values and only the assessment date moves to 20240926.
            Assert.Equal(L("이영희"), excep);
            DataTable except = Ui.Run(() => sam.Md.ProprietyEstimate_MMSEExceptDetail("2024", "09"));
            Assert.Equal(new object[] { "이영희", "381102", "계속입원평가", "홍길동", "치매", "20240926", "17", "20240801", "1.0", "20240801", "0", "0" }, except.Rows.Cast<DataRow>().Single().ItemArray);
            // March 2025: 이영희's K-MMSE of 20240801 is 237 days old, past 180: excepted, not listed as tested.
            Ui.Run(() => sam.RegisterMonth("202503", (f, p) => { }));
            // From 20240801 to 20250301 is 212 days, and 25 more reach the comment's 237 on
            // 20250326, the 26th like the 0826 and 0926 dates above.
            Assert.Equal(new[] { "이영희" }, Names(Ui.Run(() => sam.Md.ProprietyEstimate_MMSEExceptDetail("2025", "03"))));
            // The same month's tested detail has no rows.
            Assert.Empty(Ui.Run(() => sam.Md.ProprietyEstimate_MMSEDetail("2025", "03")).Rows);

            // November: 이영희's CDR of 20231001 is past 365 days, but her GDS of 20241001 counts.
            // 김철수 (tested) and 정대호 (not) are dementia patients by the actual diagnosis alone;
            // 박민수, tested, lies in a coma and is no target.
            Ui.Run(() => sam.RegisterMonth("202411", (f, p) =>
            {
                // p == 0 is 김철수, p == 1 이영희 and p == 2 박민수. For 이영희, f[58] takes the 20231001 date
                // and f[61] the 20241001 date the comment names.
                if (p == 0) { f[53] = f[56] = "1"; f[54] = "25"; f[55] = f[58] = "20241101"; f[57] = "05"; }
                if (p == 1) { f[54] = "20"; f[55] = "20241101"; f[58] = "20231001"; f[59] = "1"; f[60] = "3"; f[61] = "20241001"; }
                // 박민수 gets the same result fields as 김철수, plus f[33] and f[135].
                if (p == 2) { f[135] = f[33] = f[53] = f[56] = "1"; f[54] = "20"; f[55] = f[58] = "20241101"; f[57] = "05"; }
            }));
            // pat_real_dem is set on the November rows after RegisterMonth has added them and
            // before the indicator reads November.
            foreach (DataRow r in sam.Md.tb_SAMData.Select("pat_file_name like '%202411%' and pat_patient_name in ('김철수', '정대호')"))
                r["pat_real_dem"] = 1;
            tested = New(); demented = New(); excep = New();
            Ui.Run(() => sam.Md.GetProprietyEstimate_dem_MMSE("2024", "11", ref tested, ref demented, ref excep));
            Assert.Equal(L("김철수", "이영희"), tested);
            // 박민수 appears in neither list.
            Assert.Equal(L("정대호"), excep);
            DataTable november = Ui.Run(() => sam.Md.ProprietyEstimate_MMSEDetail("2024", "11"));
            // SelectMany takes column 0 and column 4 of each row, the name and then the diagnosis.
            Assert.Equal(new object[] { "김철수", "치매", "이영희", "치매" }, november.Rows.Cast<DataRow>().SelectMany(r => new[] { r[0], r[4] }).ToArray());
            Assert.Equal(new object[] { "정대호", "치매" }, Ui.Run(() => sam.Md.ProprietyEstimate_MMSEExceptDetail("2024", "11")).Rows.Cast<DataRow>().SelectMany(r => new[] { r[0], r[4] }).ToArray());

            DataTable over65 = Ui.Run(() => sam.Md.ProprietyEstimate_65OverDetail("2024", "09"));
            // Only 정대호 is listed for September, and his whole fourteen-column row is compared.
            Assert.Equal(new object[] { "정대호", "550505", "입원평가", "아님", "완전자립", "완전자립", "완전자립", "완전자립", "완전자립", "감독필요", "감독필요", "감독필요", "감독필요", "감독필요" },
                over65.Rows.Cast<DataRow>().Single().ItemArray);
        }
    }
}
