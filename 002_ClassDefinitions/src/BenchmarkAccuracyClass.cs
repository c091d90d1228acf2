/*
 * Defines a named accuracy standard with approved and questionable limits, each given as a
 * horizontal and a vertical value. BenchmarkTestClass.SetAccuaryResult compares a test's offsets
 * in meters against these limits to grade it. ToString returns the name, so any list that shows
 * the object displays that name.
 */
namespace ClassDefinitions
{
    public class BenchmarkAccuracyClass
    {
        long companyID;

        long iD;
        string name;
        double approvedVertical;
        double approvedHorisontal;
        double questionableVertical;
        double questionableHorisontal;

        /// <summary>
        /// With the built-in limits, each questionable limit is twice the approved one (0.050 and
        /// 0.100 horizontal, 0.02 and 0.04 vertical), so the approved band sits inside the
        /// questionable band.
        /// </summary>
        public BenchmarkAccuracyClass(string standardName)
        {
            this.name = standardName;
            questionableHorisontal = 0.100;
            questionableVertical = 0.04;
            approvedHorisontal = 0.050;
            approvedVertical = 0.02;
        }

        /// <summary>
        /// Returns null when Name has been set to null.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// CompanyID and ID are not assigned by the constructor and stay 0 until set.
        /// </summary>
        public long CompanyID
        {
            get { return this.companyID;           }
            set { this.companyID = value; }
        }

        public long ID
        {
            get { return this.iD; }
            set { this.iD = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public double ApprovedVertical
        {
            get { return this.approvedVertical; }
            set { this.approvedVertical = value; }
        }

        public double ApprovedHorisontal
        {
            get { return this.approvedHorisontal; }
            set { this.approvedHorisontal = value; }
        }

        public double QuestionableVertical
        {
            get { return this.questionableVertical; }
            set { this.questionableVertical = value; }
        }

        public double QuestionableHorisontal
        {
            get { return this.questionableHorisontal; }
            set { this.questionableHorisontal = value; }
        }
    }
}
