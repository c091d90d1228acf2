/*
 * Holds a named set of tolerance limits, in meters, for the horizontal and vertical offsets
 * measured at a benchmark. BenchmarkTestClass.SetAccuaryResult gives approved when both offsets
 * are within the approved pair, and questionable when they are within the looser questionable
 * pair.
 */
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class BenchmarkAccuracyClass
    {
        long companyID;
        long iD;
        string name;
        double approvedVertical;    //in meters
        double approvedHorisontal;
        double questionableVertical;    //in meters
        double questionableHorisontal;

        /// <summary>
        /// Fills in default limits: approved is 0.05 m horizontal and 0.02 m vertical, and
        /// questionable is 0.1 m and 0.04 m, each twice the approved value. CompanyID and ID stay 0
        /// until they are set.
        /// </summary>
        public BenchmarkAccuracyClass(string standardName)
        {
            name = standardName;
            questionableHorisontal = .1;
            questionableVertical = .04;
            approvedHorisontal = .05;
            approvedVertical  = .02;
        }

        /// <summary>
        /// Returns Name, so an instance shows as its name wherever it is turned into text. It
        /// returns null if Name was set to null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public long CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }


        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public double ApprovedVertical
        {
            get { return approvedVertical; }
            set { approvedVertical = value; }
        }

        public double ApprovedHorisontal
        {
            get { return approvedHorisontal; }
            set { approvedHorisontal = value; }
        }

        public double QuestionableVertical
        {
            get { return questionableVertical; }
            set { questionableVertical = value; }
        }

        public double QuestionableHorisontal
        {
            get { return questionableHorisontal; }
            set { questionableHorisontal = value; }
        }
    }
}
