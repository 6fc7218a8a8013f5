/*
 * Holds one row of patient classification data as six strings. The constructor sets all six
 * together, and matching properties read or replace them afterwards. No value is parsed or
 * checked, so scores and the color are kept exactly as the caller gave them.
 */
namespace DradaRel
{
    public class tblPatClassDec
    {

        private string mName;
        private string mPatScore;
        private string mPatADL;
        private string mPatScoreDec;
        private string mPatElseScore;
        private string mScoreColor;

        /// <summary>
        /// Copies each argument into its field as given; null or empty strings are accepted and
        /// later returned unchanged by the properties.
        /// </summary>
        public tblPatClassDec(string name, string patScore, string patADL, string patScoreDec, string patElseScore, string scoreColor)
        {

            this.mName = name;
            this.mPatScore = patScore;
            this.mPatADL = patADL;
            this.mPatScoreDec = patScoreDec;
            this.mPatElseScore = patElseScore;
            this.mScoreColor = scoreColor;

        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string PatScore
        {
            get { return mPatScore; }
            set { mPatScore = value; }
        }

        public string PatADL
        {
            get { return mPatADL; }
            set { mPatADL = value; }
        }

        public string PatScoreDec
        {
            get { return mPatScoreDec; }
            set { mPatScoreDec = value; }
        }

        public string PatElseScore
        {
            get { return mPatElseScore; }
            set { mPatElseScore = value; }
        }

        /// <summary>
        /// Kept as a plain string; this class never converts it to a color value.
        /// </summary>
        public string ScoreColor
        {
            get { return mScoreColor; }
            set { mScoreColor = value; }
        }


    }
}
