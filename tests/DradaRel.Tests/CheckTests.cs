using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DradaRel.Tests
{
    /// <summary>
    /// The data checks: each lists the patients of a month whose record meets its condition. A
    /// September file gives each patient the fields one group of checks reads, so a check that reads
    /// another field than the one it names lists other patients.
    /// </summary>
    public class CheckTests
    {
        static Sam September()
        {
            Sam sam = new Sam().WithSamples();
            sam.RegisterMonth("202409", (f, p) =>
            {
                switch (p)
                {
                    case 0:     // 김철수: coma, not bedridden, stool kept, pain, no feeding; HbA1c 117 days old; 55.0 to 52.0 with weight loss ticked
                        f[33] = "1"; f[158] = "1"; f[175] = f[176] = "0"; f[226] = "0"; f[113] = "20240601"; f[169] = "0520"; f[171] = "1";
                        break;
                    case 1:     // 이영희: coma, bedridden, stool lost, tube feeding with low calories and fluid; bedsore dressed off the foot
                        f[33] = "1"; f[72] = "1"; f[73] = "3"; f[176] = "1"; f[226] = "0"; f[178] = "3"; f[179] = "2"; f[76] = "1"; f[199] = f[201] = "1";
                        string[] codes = { "1", "2", "3", "4", "8", "0", "4", "3", "2", "1" };
                        for (int k = 0; k < 10; k++) f[62 + k] = codes[k];
                        break;
                    case 2:     // 박민수: ventilator with short memory kept, cognition impaired; cannot change position; bedsore dressed on the foot; 55.0 to 52.0 with 2 fever days
                        f[223] = "1"; f[35] = "0"; f[36] = "2"; f[37] = "1"; f[38] = "1"; f[199] = f[200] = "1"; f[169] = "0520"; f[149] = "1"; f[152] = "02";
                        f[67] = "4"; f[68] = "3"; f[69] = "2"; f[71] = "1";
                        break;
                    case 3:     // 최순자: weighed, 51.0 to 50.0 with weight loss ticked; hemiplegia with ADL 10 or less; urination plan
                        f[169] = "0500"; f[171] = "1"; f[149] = "1"; f[151] = "0"; f[152] = "07"; f[119] = "1"; f[75] = "1";
                        f[66] = f[67] = f[69] = f[71] = "0";
                        break;
                    case 4:     // 정대호: central vein with tube feeding; 55.0 to 49.0 with 5 fever days
                        f[226] = "1"; f[176] = "1"; f[169] = "0490"; f[149] = "1"; f[152] = "05";
                        break;
                }
            });
            return sam;
        }

        static string[] Names(DataTable t)
        {
            return t == null ? null : t.Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToArray();
        }

        [Fact]
        public void Checks_on_state_feeding_ventilator_position_skin_and_weight_list_their_patients()
        {
            Ui.Run(() =>
            {
                var md = September().Md;
                Assert.Equal(new[] { "김철수" }, Names(md.IsComaBed("2024", "9")));
                Assert.Equal(new[] { "김철수" }, Names(md.IsComaStool("2024", "9")));
                Assert.Equal(new[] { "김철수" }, Names(md.IsComaAche("2024", "9")));
                Assert.Equal(new[] { "김철수" }, Names(md.IsComaFeeding("2024", "9")));
                Assert.Equal(new[] { "이영희" }, Names(md.IsComaCalory("2024", "9")));
                Assert.Equal(new[] { "이영희" }, Names(md.IsComaFluid("2024", "9")));
                foreach (DataTable cpr in new[] { md.IsCPRShortMem("2024", "9"), md.IsCPRUnderTech("2024", "9"), md.IsCPRUnderAblity("2024", "9"), md.IsCPRMindExp("2024", "9") })
                    Assert.Equal(new[] { "박민수" }, Names(cpr));
                foreach (DataTable pos in new[] { md.IsPosMoveSit("2024", "9"), md.IsPosStandSit("2024", "9"), md.IsPosUseToilet("2024", "9") })
                    Assert.Equal(new[] { "박민수" }, Names(pos));
                Assert.Equal(new[] { "박민수", "전적인도움", "감독필요" }, md.IsPosUseToilet("2024", "9").Rows[0].ItemArray);

                // Each of the ten ADL items of the bedridden patient shows its own code.
                DataTable bed = md.IsBedState("2024", "9");
                Assert.Equal(new[] { "박민수", "이영희" }, Names(bed));
                Assert.Equal(new object[] { "○", "감독필요", "약간의도움", "상당한도움", "전적인도움", "행위발생안함", "완전자립", "전적인도움", "상당한도움", "약간의도움", "감독필요" },
                    bed.Rows[1].ItemArray.Skip(1).ToArray());

                DataTable weight = md.IsNotWeightReduce("2024", "9");
                Assert.Equal(new object[] { "최순자", "○", new DateTime(2024, 9, 26).ToShortDateString(), "50", new DateTime(2024, 8, 26).ToShortDateString(), "51", "○", "X", "7" },
                    weight.Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Null(md.IsNotWeightReduce("2024", "11"));
                // Unticked losses of 5% and 10% show this month's fever days.
                Assert.Equal(new[] { "박민수|5%|2", "정대호|10%|5" }, md.IsWeightReduce("2024", "9").Rows.Cast<DataRow>().Select(r => r["이름"] + "|" + r["10%/5%"] + "|" + r["발열일수"]).ToArray());

                // Each dressed bedsore shows its own site.
                Assert.Equal(new[] { "박민수|발", "이영희|발 이외" }, md.IsBadSkin("2024", "9").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[10]).ToArray());
            });
        }

        [Fact]
        public void Checks_on_diagnoses_excretion_cognition_and_the_hospital_code()
        {
            Ui.Run(() =>
            {
                var md = September().Md;
                Assert.Equal(new[] { "김철수", "이영희" }, Names(md.IsComaNotADL("2024", "09")));
                Assert.Equal(new[] { "박민수" }, Names(md.IsSpineExcep("2024", "09")));
                Assert.Equal(new[] { "최순자" }, Names(md.IsHemi("2024", "09")));
                Assert.Equal(new[] { "이영희" }, Names(md.IsMMSEBladder("2024", "09")));
                Assert.Equal(new[] { "최순자" }, Names(md.IsUrineSch("2024", "09")));
                Assert.Equal(new[] { "정대호" }, Names(md.IsCVNIntub("2024", "09")));
                Assert.Empty(md.IsCVNIntra("2024", "09").Rows);
                Assert.Equal(new[] { "김철수" }, Names(md.IsHba1c("2024", "09")));

                md.tb_PatientScoreCal.DefaultView.RowFilter = "";
                Assert.True(md.IsRightCodeInFile());
                md.tb_PatientScoreCal.Rows[3]["pat_md_institution"] = "87654321";
                Assert.False(md.IsRightCodeInFile());
            });
        }
    }
}
