using DevComponents.DotNetBar;

namespace WebMonitor
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class BaseForm : Office2007Form
    {
        /// <summary>
        /// 更新事件的委托
        /// </summary>
        public delegate void Del_Update();

        /// <summary>
        /// 更新的事件
        /// </summary>
        public event Del_Update update;

        /// <summary>
        /// 更新事件触发器
        /// </summary>
        protected virtual void OnUpdate()
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (update != null)
            {
                // Handlers run synchronously on the calling thread, in subscription order.
                update();
            }
        }
    }
}
