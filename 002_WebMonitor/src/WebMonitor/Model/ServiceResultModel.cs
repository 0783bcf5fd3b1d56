/*
 * Holds a state string and message text returned by web service calls.
 */
namespace WebMonitor.Model
{
    /// <summary>
    /// webservice返回统一消息模型
    /// </summary>
    public class ServiceResultModel
    {
        public string State;
        public string Message;
    }
}
