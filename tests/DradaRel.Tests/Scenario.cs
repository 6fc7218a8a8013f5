namespace DradaRel.Tests
{
    /// <summary>
    /// The sample months and two later ones that change what the indicators count. September:
    /// 김철수's HbA1c is 5 months old and his stool control is lost (high risk); 이영희 has no
    /// MMSE and trains her bladder for incontinence; 박민수's bedsore worsens to stage 3, he gets a
    /// catheter and all four bedsore cares; 최순자 becomes diabetic without HbA1c, is not weighed and
    /// her pain eases and she cannot move herself (high risk); 정대호 is assessed as newly admitted without MMSE. October: 김철수 (stool) and
    /// 최순자 (mobility), still high risk, get a new stage-2 bedsore; 정대호 is assessed as continuing.
    /// </summary>
    public static class Scenario
    {
        public static Sam Build()
        {
            Sam sam = new Sam().WithSamples();
            sam.RegisterMonth("202409", (f, p) =>
            {
                if (p == 0) { f[113] = "20240501"; f[73] = "3"; }
                if (p == 1) { f[53] = "0"; f[74] = "2"; f[76] = "1"; }
                if (p == 2) { f[181] = "00"; f[182] = "01"; f[81] = "1"; f[82] = "20240901"; f[83] = "00000000"; f[196] = f[197] = f[198] = f[199] = "1"; }
                if (p == 3) { f[107] = "1"; f[111] = "0"; f[168] = "0"; f[160] = "02"; f[67] = f[68] = f[69] = f[70] = "4"; }
                if (p == 4) { f[5] = "1"; f[53] = "0"; }
            });
            sam.RegisterMonth("202410", (f, p) =>
            {
                if (p == 0) { f[73] = "3"; f[181] = "01"; }
                if (p == 3) { f[67] = f[68] = f[69] = f[70] = "4"; f[181] = "01"; }
                if (p == 4) { f[62] = f[63] = f[64] = f[65] = f[66] = "0"; }
            });
            return sam;
        }
    }
}
