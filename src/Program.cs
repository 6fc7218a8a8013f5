/*
 * Starts the program. Builds MDData, registers each command-line file through AddPatientScoreCal,
 * and warns about files whose hospital code does not match or whose month is already registered.
 * It then sets the start month and opens the form, filling it only when data exists.
 */
using System;
using System.Windows.Forms;
using DradaRel.DBCtrl;

namespace DradaRel
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// 명령줄에 준 SAM 파일들을 등록하고 예상점수 보기를 엽니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MDData myMDData = new MDData();
            myMDData.InitializeField();

            foreach (string fileName in args)
            {
                // The flags are reset for each file so that one file's warning cannot carry over
                // to the next. A wrong hospital code is checked first, so that file never also
                // gets the duplicate warning.
                bool IsRightPatCode = true;
                bool IsExistMonth = false;
                myMDData.AddPatientScoreCal(fileName, ref IsRightPatCode, ref IsExistMonth);

                if (IsRightPatCode == false)
                    MessageBox.Show(fileName + "은(는) " + PatManager.HospitalName + "(" + PatManager.HospitalCode + ")의 SAM 파일이 아닙니다.", "주의");
                else if (IsExistMonth)
                    MessageBox.Show(fileName + "은(는) 이미 등록된 파일입니다.", "주의");
            }

            myMDData.GetStartYearMonth();

            FormProprietyEstimate3 form = new FormProprietyEstimate3();
            form.SetMDData(ref myMDData);
            // 등록된 자료가 있을 때만 표를 채움 (자료가 없으면 빈 화면)
            if (myMDData.tb_SAMData.Rows.Count > 0)
                form.InitializeForm();
            Application.Run(form);
        }
    }
}
