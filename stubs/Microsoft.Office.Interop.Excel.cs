// 대체 구현(stand-in): Microsoft.Office.Interop.Excel.
// Excel은 호스트 프로그램이라 다시 만들지 않습니다. 저장한 파일을 "여시겠습니까?" 분기가 실행되도록
// 코드가 부르는 멤버만 두고, 열라고 한 파일과 붙인 시트 이름을 표준 출력에 알립니다.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private Workbooks workbooks = new Workbooks();

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return this.workbooks; }
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // All arguments but Filename are ignored and nothing is opened here, unlike Excel,
            // which loads the file. Each call returns a new, empty Workbook.
            Console.WriteLine("Excel: open " + Filename);
            return new Workbook();
        }
    }

    public class Workbook
    {
        private Sheets worksheets = new Sheets();

        public Sheets Worksheets
        {
            get { return this.worksheets; }
        }
    }

    public class Sheets
    {
        public object get_Item(object Index)
        {
            return new Worksheet();
        }
    }

    public class Worksheet
    {
        private string name;

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                Console.WriteLine("Excel: sheet " + value);
            }
        }
    }
}
