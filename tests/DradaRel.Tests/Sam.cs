using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DradaRel.DBCtrl;

namespace DradaRel.Tests
{
    /// <summary>
    /// A fresh MDData on its own database folder, set up as the start sets it up, and SAM files made
    /// from the sample files in tests/data.
    /// </summary>
    public class Sam
    {
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public const string July = "12345678_202407.L01";
        public const string August = "12345678_202408.L01";

        public readonly string Dir;
        public readonly MDData Md;

        public Sam()
        {
            Dir = Path.Combine(Path.GetTempPath(), "dradarel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Md = new MDData();
            Md.DBFilePath = Dir + "\\Data\\";
            Md.InitializeField();
        }

        /// <summary>Registers files as the start does: the path cut at its last backslash.</summary>
        public void Register(string path)
        {
            bool right = true, exist = false;
            Md.AddPatientScoreCal(path.Replace('/', '\\'), ref right, ref exist);
        }

        /// <summary>Registers the two sample months.</summary>
        public Sam WithSamples()
        {
            Register(Path.Combine(DataDir, July));
            Register(Path.Combine(DataDir, August));
            Md.GetStartYearMonth();
            return this;
        }

        /// <summary>
        /// Writes and registers the file of a later month (yyyyMM) made from the August records: the
        /// care start, write and weighing dates move into that month, then change(fields, patient)
        /// edits each record (patients in file order: 0 김철수, 1 이영희, 2 박민수, 3 최순자, 4 정대호).
        /// </summary>
        public string RegisterMonth(string month, Action<string[], int> change, string number = "01")
        {
            List<string> lines = new List<string>();
            string[] august = Lines(August);
            for (int p = 0; p < august.Length; p++)
            {
                string[] fields = Fields(august[p]);
                fields[4] = month + "01";
                fields[6] = fields[170] = month + "26";
                change(fields, p);
                lines.Add(Record(fields));
            }
            string path = Write("12345678_" + month + ".L" + number, lines);
            Register(path);
            Md.GetStartYearMonth();
            return path;
        }

        public static string[] Lines(string name)
        {
            return File.ReadAllLines(Path.Combine(DataDir, name), Encoding.Default);
        }

        /// <summary>Writes a SAM file of the given lines into this test's folder and returns its path.</summary>
        public string Write(string name, IEnumerable<string> lines)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        /// <summary>
        /// Cuts a 092 record into its fields by the byte widths of ClassField.fieldListSAM (positions
        /// 0 to 230; 103 is not in a 092 record).
        /// </summary>
        public static string[] Fields(string line)
        {
            ClassField f = Layout();
            byte[] bytes = Encoding.Default.GetBytes(line.Substring(3));
            string[] fields = new string[231];
            int at = 0;
            for (int i = 0; i < 231; i++)
            {
                if (i == 103) { fields[i] = ""; continue; }
                int w = Convert.ToInt32(f.listInfoField_SAM[i][3]);
                fields[i] = Encoding.Default.GetString(bytes, at, w);
                at += w;
            }
            return fields;
        }

        /// <summary>
        /// Writes fields back as a record of the given form version: 092 leaves out 103, 091 leaves out
        /// 82 to 102. Each value is padded to its width.
        /// </summary>
        public static string Record(string[] fields, string version = "092")
        {
            ClassField f = Layout();
            StringBuilder sb = new StringBuilder(version);
            for (int i = 0; i < 231; i++)
            {
                if (version == "092" ? i == 103 : (i >= 82 && i <= 102)) continue;
                int w = Convert.ToInt32(f.listInfoField_SAM[i][3]);
                int pad = w - Encoding.Default.GetByteCount(fields[i]);
                sb.Append(fields[i]).Append(' ', pad);
            }
            return sb.ToString();
        }

        static ClassField layout;
        static ClassField Layout()
        {
            if (layout == null) { layout = new ClassField(); layout.MakeFieldString(); }
            return layout;
        }
    }
}
