/*
 * Runs one Action on a new background thread, with an optional completion callback and a one-shot
 * timeout timer that aborts the thread and raises TimeoutCallback. The worker, Abort and the timer
 * callback share _timer, _stopRequested and _isCompleted; each one clears _timer after disposing
 * it. The completion callback runs on the worker itself, before _isCompleted is set, and the timer
 * is released only in the worker's finally block. Wait joins the worker and aborts it when a
 * positive timeout passes first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Octopus.Common
{
    public class AsyncTest : IAsync
    {
        #region Fields
       
        /// <summary>
        /// 线程对象
        /// </summary>
        Thread _thread;
        /// <summary>
        /// 委托
        /// </summary>
        private Action _action;
        /// <summary>
        /// 超时时间
        /// </summary>
        protected int _timeoutMilliseconds = -1;
        /// <summary>
        /// 计时器
        /// </summary>
        protected Timer _timer;
        /// <summary>
        /// 是否停止
        /// </summary>
        private bool _stopRequested = false;
        /// <summary>
        /// 是否完成
        /// </summary>
        private bool _isCompleted = false;

        /// <summary>
        /// 完成回调委托
        /// </summary>
        public event Action CompletedCallback;
        /// <summary>
        /// 超时回调委托
        /// </summary>
        public event Action TimeoutCallback;//超时要调用的Delegete 

        #endregion

        #region Method
        protected AsyncTest() { }

        /// <summary>
        /// -1 means no timer, since Start arms one only for a timeout of zero or more.
        /// </summary>
        public AsyncTest(Action action)
            : this(action, null, -1)
        {
        }
        public AsyncTest(Action action, int timeoutMilliseconds)
            : this(action, null, timeoutMilliseconds)
        {
        }
        public AsyncTest(Action action, Action completedCallback)
            : this(action, completedCallback, -1)
        {
        }
        /// <summary>
        /// The completion callback is wrapped and added to the event, so handlers added later with
        /// += also run.
        /// </summary>
        public AsyncTest(Action action, Action completedCallback, int timeoutMilliseconds)
        {
            _action = action;
            if (completedCallback != null)
            {
                this.CompletedCallback += () =>
                {
                    completedCallback();
                };
            }
            _timeoutMilliseconds = timeoutMilliseconds;
        }

        public void Start(TaskScheduler UIContext)
        {
            this.Start();
        }
        public void Start()
        {
            ThreadStart threadStart = new ThreadStart(() =>
            {
                try
                {
                    _action();
                    // Runs inline on the worker thread. The timer stays armed while the callback
                    // runs, and IsCompleted is still false during it.
                    if (this.CompletedCallback != null && !_stopRequested)
                    {
                        //线程结束后的回调函数-自定义
                        CompletedCallback();
                    }
                    // Reached only when both the action and the callback returned without
                    // throwing.
                    this._isCompleted = true;
                }
                catch (Exception ex)
                {
                    // Exceptions from the action or the callback are only logged. No fault flag is
                    // kept, and IsCompleted stays false.
                    Log.Default.Error(ex);
                }
                finally
                {
                    this.Dispose();
                }
            });
            //初始化
            _isCompleted = false;
            _stopRequested = false;
            //运行线程
            _thread = new Thread(threadStart);
            _thread.IsBackground = true;
            _thread.Start();

            // Zero counts as a timeout here: a timer due in 0 ms fires at once, while Wait treats
            // 0 as no limit.
            if (_timeoutMilliseconds >= 0)
            {
                //创建计时器
                _timer = new Timer(this.TimerCallback,//回调函数
                                    null,//传递参数
                                    _timeoutMilliseconds,//延迟时间
                                    Timeout.Infinite);//只触发一次
            }
        }
        /// <summary>
        /// The timeout stays in the field and also governs later Wait calls.
        /// </summary>
        public void Start(int timeoutMilliseconds)
        {
            this._timeoutMilliseconds = timeoutMilliseconds;
            this.Start();
        }

        /// <summary>
        /// Overwrites the stored timeout before joining. A join that runs past a positive limit
        /// aborts the thread.
        /// </summary>
        public void Wait(int timeoutMilliseconds)
        {
            this._timeoutMilliseconds = timeoutMilliseconds;
            this.Wait();
        }
        public void Wait()
        {
            try
            {
                if (_thread == null)
                    return;

                //如果超时时间大于零
                if (_timeoutMilliseconds > 0)
                {
                    //如果线程没有结束
                    if (!_thread.Join(_timeoutMilliseconds))
                        //断开线程
                        this.Abort();
                }
                else
                {
                    //等待线程结束
                    _thread.Join();
                }
            }
            catch (Exception ex)
            {
                Log.Default.Error(ex);
            }
        }

        public void Abort()
        {
            try
            {
                //stop
                if (this._thread != null && !this._stopRequested)
                {
                    // Set before aborting so the worker skips the completion callback and the
                    // timer callback skips its timeout path. Repeated calls do nothing.
                    _stopRequested = true;
                    _thread.Abort();
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Default.Error(ex);
            }
        }

        /// <summary>
        /// 销毁计时器
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Exceptions during disposal are swallowed, so this can run from the worker's
                // finally block and from Abort.
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 计时器回调函数
        /// </summary>
        /// <param name="state"></param>
        private void TimerCallback(object state)
        {
            try
            {
                //如果计时器到时间了，超时了
                if (_timer != null)
                {
                    //释放计时器
                    _timer.Dispose();
                    // Cleared so that a later Dispose from the worker or from Abort finds nothing
                    // left to release.
                    _timer = null;
                }
                //超时禁止不调用
                if (this._thread != null &&//线程不为空
                    !_stopRequested &&//还没请求了停止
                    _thread.IsAlive &&//活着的
                    _thread.ThreadState != System.Threading.ThreadState.Aborted &&  //结束了
                    _thread.ThreadState != System.Threading.ThreadState.Stopped && //停止了
                    _thread.ThreadState != System.Threading.ThreadState.Unstarted) //没开始
                {
                    //断开线程
                    this.Abort();
                    //如果有超时回调委托
                    if(!this._isCompleted&&TimeoutCallback!=null)
                        TimeoutCallback();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Abort or TimeoutCallback stop here instead of leaving the
                // timer's thread-pool thread.
                Log.Default.Error(ex);
            }
        }

        #endregion

        #region IAsync成员

        /// <summary>
        /// 是否完成
        /// </summary>
        public bool IsCompleted
        {
            get { return _isCompleted; }
        }

        #endregion
    }
}
