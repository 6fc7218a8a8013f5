/*
 * Loads a text file in the system default encoding and keeps each line as its comma-separated
 * fields. Each call replaces the rows from any earlier load.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DradaRel.DBCtrl
{
    /// <summary>
    /// CSV 파일의 각 행을 쉼표로 나누어 담음
    /// </summary>
    public class utilCSV
    {
        public List<string[]> listRows = new List<string[]>();

        public void LoadFromCSVFile(string fileName)
        {
            listRows.Clear();
            foreach (string line in File.ReadAllLines(fileName, Encoding.Default))
            {
                // An empty line still adds a row holding one empty field.
                listRows.Add(line.Split(','));
            }
        }
    }
}
