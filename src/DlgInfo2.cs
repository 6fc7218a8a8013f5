/*
 * Shows the pharmacist tenure-days rate with five fixed score bands, from 5 points at 100% down to
 * 1 point.
 */
namespace DradaRel
{
    /// <summary>
    /// 구조부분: 약사 재직일수율의 표준점수구간
    /// </summary>
    public class DlgInfo2 : DlgInfo
    {
        public DlgInfo2()
        {
            this.SetInfo("약사 재직일수율",
                "100% : 5점",
                "80% 이상 100% 미만 : 4점",
                "60% 이상 80% 미만 : 3점",
                "0% 이상 60% 미만 : 2점",
                "0% 미만 : 1점");
        }
    }
}
