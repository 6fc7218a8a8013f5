/*
 * Holds fixed Korean labels for a measure counting dementia-group patients whose ability to leave
 * their room declined from the previous month.
 */
namespace DradaRel
{
    public class PEClass_WorseMoveOut
    {
        public string Title = "방밖으로 나오기 감퇴환자분율(치매군)";
        public string PENumeratorText = "전달비교 감퇴 환자";
        public string PEDenominatorText = "전월 및 해당월 평가를 모두 실시한 환자 중 치매환자";
        /// <summary>
        /// Excludes patients already rated as needing full help, or as not doing the activity, in
        /// the previous month.
        /// </summary>
        public string PEExceptionText1 = "전월 평가 중 방밖으로 나오기가 전적인도움이거나 행위발생안함인 환자";
        public string PENumeratorTextDetail = "방밖으로 나오기 감퇴 환자보기(치매군)";
    }
}
