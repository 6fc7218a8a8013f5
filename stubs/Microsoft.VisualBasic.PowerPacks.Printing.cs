// 대체 구현(stand-in): Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.
// PowerPacks는 이 컴퓨터에 없고 받을 수도 없습니다. 폼의 인쇄 버튼은 숨겨져 있고 아무것도 인쇄하지 않으므로,
// Designer가 설정하는 값만 담아 둡니다.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public PrintForm(IContainer container)
        {
            container.Add(this);
        }

        public string DocumentName { get; set; }

        public Form Form { get; set; }

        public PrintAction PrintAction { get; set; }

        public PrinterSettings PrinterSettings { get; set; }

        public string PrintFileName { get; set; }
    }
}
