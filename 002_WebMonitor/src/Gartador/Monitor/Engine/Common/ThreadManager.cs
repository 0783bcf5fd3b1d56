using System.Threading;

namespace Gartador.Monitor.Engine.Common
{
    /// <summary>
    /// 线程管理：按数量启动生产者、消费者后台线程
    /// </summary>
    public class ThreadManager
    {
        /// <summary>
        /// 启动生产者与消费者线程
        /// </summary>
        /// <param name="productCount">生产者线程数量</param>
        /// <param name="product">生产者方法</param>
        /// <param name="consumCount">消费者线程数量</param>
        /// <param name="consum">消费者方法</param>
        public void Start(int productCount, ThreadStart product, int consumCount, ThreadStart consum)
        {
            Start(productCount, product);
            Start(consumCount, consum);
        }

        /// <summary>
        /// 启动count个运行method的后台线程
        /// </summary>
        public void Start(int count, ThreadStart method)
        {
            for (int i = 0; i < count; i++)
            {
                Thread thread = new Thread(method);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
