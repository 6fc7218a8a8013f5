// 대체 구현(stand-in): Nevron.UI.WinForm.Controls 상용 컨트롤 라이브러리.
// 이 저장소에서 받을 수 없는 라이브러리이므로, 코드와 Designer가 쓰는 멤버만 가진
// Windows Forms 컨트롤의 얇은 하위 클래스로 대신합니다. 모양과 동작은 일반 Windows Forms 컨트롤과 같습니다.
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public enum ColorScheme
    {
        Blue,
        Cyan,
        Third
    }

    public enum ButtonRoundedCornersType
    {
        All,
        TopLeft
    }

    public class Palette
    {
        public ColorScheme Scheme { get; set; }
    }

    public class NButton : Button
    {
        private Palette palette = new Palette();

        public Palette Palette
        {
            get { return this.palette; }
        }

        public ButtonRoundedCornersType RoundedCornersType { get; set; }

        public float ButtonRoundedEdgeValue { get; set; }
    }

    public class NComboBox : ComboBox
    {
    }

    public class NCheckBox : CheckBox
    {
    }

    public class NDataGridView : DataGridView
    {
    }

    public class NRichTextBox : RichTextBox
    {
    }

    /// <summary>
    /// 컨트롤 가운데에 가로줄 하나를 그립니다.
    /// </summary>
    public class NLineControl : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = this.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, this.Width, y);
        }
    }
}
