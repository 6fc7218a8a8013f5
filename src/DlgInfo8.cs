/*
 * Fills the info dialog for the long-stay patient rate from PEClass_LongAdm's texts, then adds its
 * standard score bands.
 */
namespace DradaRel
{
    /// <summary>
    /// 진료부분: 장기입원 (181일 이상) 환자분율의 표준점수구간
    /// </summary>
    public class DlgInfo8 : DlgInfo
    {
        public DlgInfo8()
        {
            PEClass_LongAdm pe = new PEClass_LongAdm();
            // The bands are fixed here, not read from pe. A rate of 35% falls in the 20–40% band
            // and scores 4 points, so lower rates score higher.
            this.SetInfo(pe.Title,
                "분자 : " + pe.PENumeratorText,
                "분모 : " + pe.PEDenominatorText,
                "제외 : " + pe.PEExceptionText1 + ", " + pe.PEExceptionText2 + ", " + pe.PEExceptionText3,
                "",
                "[표준점수구간]",
                "20% 미만 : 5점",
                "20% 이상 40% 미만 : 4점",
                "40% 이상 60% 미만 : 3점",
                "60% 이상 80% 미만 : 2점",
                "80% 이상 : 1점");
        }
    }
}
