// Stand-in for the application server's history record; see Store.cs.
namespace RalvoRix.SA07
{
    /// <summary>
    /// One visited step of an instance: when it began and ended, and the transition it left by.
    /// </summary>
    public class CoreHositoryBean
    {
        private string beginDate;
        private string endDate;
        private string transitionName;

        public CoreHositoryBean(string beginDate, string endDate, string transitionName)
        {
            this.beginDate = beginDate;
            this.endDate = endDate;
            this.transitionName = transitionName;
        }

        public string getBeginDate()
        {
            return beginDate;
        }

        public string getEndDate()
        {
            return endDate;
        }

        public string getTransitionName()
        {
            return transitionName;
        }
    }
}
