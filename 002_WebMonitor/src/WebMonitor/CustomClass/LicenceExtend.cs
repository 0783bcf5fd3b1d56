using Gartador.Monitor.Engine.Common;
using WebMonitor.Model;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// Answers from the licence state the program obtained at its start (StaticCommon.registModel,
    /// from Authentication.GetRegistraInfo); it asks nothing else and grants nothing by itself.
    /// </summary>
    public class LicenceExtend
    {
        private static readonly LicenceExtend instance = new LicenceExtend();

        public static LicenceExtend Instance
        {
            get { return instance; }
        }

        private static string State
        {
            get
            {
                ServiceResultModel model = StaticCommon.registModel;
                return model == null ? null : model.State;
            }
        }

        /// <summary>
        /// Registered: the state with which monitoring runs without a time limit.
        /// </summary>
        public bool IsRegistered()
        {
            return State == "OK";
        }

        /// <summary>
        /// The licence runs out: the trial period, whose message holds the days left.
        /// </summary>
        public bool IsExpires()
        {
            return State == "试用期";
        }

        /// <summary>
        /// The days left, as the licence message gives them; 0 when it gives none.
        /// </summary>
        public int GetRegDays()
        {
            int days;
            ServiceResultModel model = StaticCommon.registModel;
            if (model != null && int.TryParse((model.Message ?? string.Empty).Trim(), out days))
            {
                return days;
            }
            return 0;
        }
    }
}
