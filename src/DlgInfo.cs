using System.Windows.Forms;

namespace DradaRel
{
    /// <summary>
    /// 예상점수 보기에서 빨간색 항목을 클릭하면 여는 창: 항목명과 표준점수구간(SetData가 점수를 매기는 구간)
    /// </summary>
    public partial class DlgInfo : Form
    {
        /// <summary>
        /// 점수구간을 알 수 없는 항목의 안내 (SetData는 ? 로 표시)
        /// </summary>
        protected const string 구간모름 = "점수구간을 알 수 없어 표준점수를 ? 로 표시하였습니다.";

        public DlgInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 제목과 내용(한 줄씩)을 설정
        /// </summary>
        protected void SetInfo(string title, params string[] lines)
        {
            this.lbTitle.Text = title;
            this.lbContent.Text = string.Join("\r\n", lines);
        }
    }
}
