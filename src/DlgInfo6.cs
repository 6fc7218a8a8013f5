/*
 * Fills the info dialog for the indwelling catheter patient rate with the texts PEClass_UreIn
 * supplies.
 */
namespace DradaRel
{
    /// <summary>
    /// 진료부분: 유치도뇨관이 있는 환자분율
    /// </summary>
    public class DlgInfo6 : DlgInfo
    {
        public DlgInfo6()
        {
            PEClass_UreIn pe = new PEClass_UreIn();
            // Both exclusion texts share one line, and a blank line comes before the inherited
            // 구간모름 entry.
            this.SetInfo(pe.Title,
                "분자 : " + pe.PENumeratorText,
                "분모 : " + pe.PEDenominatorText,
                "제외 : " + pe.PEExceptionText1 + ", " + pe.PEExceptionText2,
                "",
                구간모름);
        }
    }
}
