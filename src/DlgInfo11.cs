/*
 * Fills the info dialog from a PEClass_ImpBed: its title, then labelled numerator, denominator and
 * exclusion texts, a blank line and 구간모름.
 */
namespace DradaRel
{
    /// <summary>
    /// 진료부분: 욕창관리 - 욕창 개선 환자분율
    /// </summary>
    public class DlgInfo11 : DlgInfo
    {
        public DlgInfo11()
        {
            PEClass_ImpBed pe = new PEClass_ImpBed();
            this.SetInfo(pe.Title,
                "분자 : " + pe.PENumeratorText,
                "분모 : " + pe.PEDenominatorText,
                "제외 : " + pe.PEExceptionText1,
                "",
                구간모름);
        }
    }
}
