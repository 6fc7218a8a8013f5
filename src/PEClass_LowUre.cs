/*
 * Holds fixed display text for one estimate: its title, a popup page path, and labels for the
 * numerator, denominator, exception and their detail views.
 */
namespace DradaRel
{
    public class PEClass_LowUre
    {
        public string Title = "유치도뇨관이 있는 환자분율(저위험군)";

        public string PEPopupAddress = @"\ProprietyEstimate_popup04.html";
        public string PENumeratorText = "유치도뇨관 삽입환자";
        public string PEDenominatorText = "해당 월 저위험군";
        public string PEExceptionText = "평가구분이 입원";
        public string PENumeratorDetText = "유치도뇨관 삽입환자 보기";
        /// <summary>
        /// The denominator and exception detail labels are empty strings.
        /// </summary>
        public string PEDenominatorDetText = "";
        public string PEExceptionDetText = "";
    }
}
