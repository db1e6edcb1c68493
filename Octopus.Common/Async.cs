/*
 * Runs one Action on a new background thread, with optional completion, error and timeout
 * handling. Start launches the worker and, when the timeout is positive, a one-shot timer. The
 * worker, Abort and the timer callback share _timer, _stopRequested and _isCompleted, and
 * whichever takes the timer first disposes it. On success the worker raises CompletedCallback on
 * another new thread. On an exception it sets IsFaulted, logs, and calls the error callback. Wait
 * joins the worker and aborts it if a positive timeout passes first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Runtime.Remoting.Messaging;

namespace Octopus.Common
{
    /// <summary>
    /// 异步操作
    /// </summary>
    public class Async : IAsync
    {
        #region Fields
        
        /// <summary>
        /// 是否停止
        /// </summary>
        private bool _stopRequested = false;
        /// <summary>
        /// 是否完成
        /// </summary>
        private bool _isCompleted = false;
        /// <summary>
        /// 是否失败
        /// </summary>
        private bool _isFaulted = false;
        /// <summary>
        /// 超时时间
        /// </summary>
        private int _timeoutMilliseconds;

        /// <summary>
        /// 线程对象
        /// </summary>
        Thread _thread;
        /// <summary>
        /// 委托
        /// </summary>
        private Action _action;
        /// <summary>
        /// 计时器
        /// </summary>
        Timer _timer;

        /// <summary>
        /// 完成回调委托
        /// </summary>
        public event Action CompletedCallback;
        /// <summary>
        /// 超时回调委托
        /// </summary>
        public event Action TimeoutCallback;//超时要调用的Delegete 

        #endregion

        #region Property
        /// <summary>
        /// 是否出现错误
        /// </summary>
        public bool IsFaulted
        {
            // Reset to false by each Start, so it describes only the latest run.
            get { 
                return _isFaulted;
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Leaves the action, callbacks and timeout unset; Async&lt;TResult&gt; uses it and stores
        /// its own function instead.
        /// </summary>
        protected Async() { }

        /// <summary>
        /// A timeout of -1 makes Start skip the timer and makes Wait join with no limit.
        /// </summary>
        public Async(Action action)
            : this(action, null, -1, null)
        {
        }
        public Async(Action action, int timeoutMilliseconds)
            : this(action, null, timeoutMilliseconds, null)
        {
        }
        public Async(Action action, Action completedCallback)
            : this(action, completedCallback, -1, null)
        {
        }

        /// <summary>
        /// errorCallback gets the exception of a faulted action, on the worker thread.
        /// </summary>
        public Async(Action action, Action completedCallback, Action<Exception> errorCallback)
            : this(action, completedCallback)
        {
            // Set after the chained constructors finish. None of them assigns it, so only this
            // overload supplies an error callback.
            _errorCallback = errorCallback;
        }

        private Action<Exception> _errorCallback;
        /// <summary>
        /// Each non-null callback is wrapped and added to its event, so handlers added later with
        /// += run alongside it. A timeout of zero or less means no timer is created.
        /// </summary>
        public Async(Action action, Action completedCallback, int timeoutMilliseconds, Action timeOutCallBack = null)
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
            if (timeOutCallBack != null)
            {
                this.TimeoutCallback += () =>
                {
                    timeOutCallBack();
                };
            }
        }

        public void Start()
        {
           ThreadStart threadStart = new ThreadStart(() =>
            {
                try
                {
                    _action();

                    //销毁计时器
                    // Taken atomically, because the timer's callback may clear it at the same time.
                    Timer timer = Interlocked.Exchange(ref _timer, null);
                    if (timer != null)
                    {
                        timer.Dispose();
                    }

                    // Set only after the action has returned and the timer has been taken. A timer
                    // callback that comes later finds no timer and returns.
                    _isCompleted = true;//运行完了

                    // The callback gets its own thread, so the worker reaches its finally block
                    // without waiting for it. The callback is skipped once Abort has set
                    // _stopRequested.
                    if (this.CompletedCallback != null && !_stopRequested)
                    {
                        Thread thread = new Thread(() =>
                            {
                                this.CompletedCallback();
                            });
                        thread.Start();
                    }
                }
                catch (Exception ex)
                {
                    // _isCompleted stays false here and no completion callback is raised. An abort
                    // from Abort also lands here as ThreadAbortException, so an aborted run
                    // reports as faulted too.
                    _isFaulted = true;
                    Log.Default.Error(ex);
                    _errorCallback?.Invoke(ex);
                }
                finally
                {
                    // Runs on every exit path and releases the timer if the timer callback has not
                    // already taken it.
                    this.Dispose();
                }
            });
            //初始化
            _isCompleted = false;
            _stopRequested = false;
            _isFaulted = false;
            //运行线程
            _thread = new Thread(threadStart);
            // The UI culture is fixed, so resource lookups inside the action resolve for zh-CN
            // whatever the caller's culture is.
            _thread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            _thread.IsBackground = true;
            // The thread starts before the timer exists, so a short action can finish while _timer
            // is still null. The timer created afterwards then fires, finds the thread finished,
            // and only disposes itself.
            _thread.Start();

            //如果有规定超时
            if(_timeoutMilliseconds>0)
            {
                //创建计时器
                _timer = new Timer(this.TimerCallback,//回调函数
                                    null,//传递参数
                                    _timeoutMilliseconds,//延迟时间
                                    Timeout.Infinite);//只触发一次
            }
        }
        /// <summary>
        /// The new timeout is kept in the field, so it also applies to later Wait calls and
        /// restarts.
        /// </summary>
        public void Start(int timeoutMilliseconds)
        {
            this._timeoutMilliseconds = timeoutMilliseconds;
            this.Start();
        }

        /// <summary>
        /// Also overwrites the stored timeout. Example: Wait(500) on an action that needs 2 seconds
        /// joins for 500 ms, then calls Abort.
        /// </summary>
        public void Wait(int timeoutMilliseconds)
        {
            this._timeoutMilliseconds = timeoutMilliseconds;
            this.Wait();
        }
        public  void Wait()
        {
            try
            {
                // Before Start there is no thread, so Wait returns at once.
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

        public  void Abort()
        {
            try
            {
                //stop
                if (this._thread != null && !this._stopRequested)
                {
                    // Set before aborting so the worker skips its completion callback and the
                    // timer callback skips its timeout path. A second Abort call does nothing.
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
         public  void Dispose()
         {
             try
             {
                 // Any disposal error is swallowed, so this can run from the worker's finally
                 // block and from Abort without replacing their outcome.
                 Timer timer = Interlocked.Exchange(ref _timer, null);
                 if (timer != null)
                 {
                     timer.Dispose();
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
        private  void TimerCallback(object state)
        {
            // The timer is taken atomically before the checks, so a second firing and the worker's
            // own cleanup both find it null and return.
            try
            {
                //如果计时器到时间了，超时了
                Timer timer = Interlocked.Exchange(ref _timer, null);
                if (timer == null)
                    return;

                //释放计时器
                timer.Dispose();
                //超时禁止不调用
                if (this._thread != null &&//线程不为空
                    !_stopRequested &&//还没请求了停止
                    _thread.IsAlive &&//活着的
                    _thread.ThreadState != System.Threading.ThreadState.Aborted &&  //结束了
                    _thread.ThreadState != System.Threading.ThreadState.Stopped &&//停止了
                    _thread.ThreadState != System.Threading.ThreadState.Unstarted &&//没开始
                    !_isCompleted)
                {
                    //断开线程
                    this.Abort();
                    //如果有超时回调委托
                    if (TimeoutCallback!=null)
                        TimeoutCallback();
                }
            }
            catch (Exception ex)
            {
                // Keeps an exception from the timeout callback from escaping the thread-pool timer
                // thread.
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

        public ThreadState ThreadState
        {
            get
            {
                // Before the first Start there is no thread, so Unstarted is reported.
                if (_thread != null)
                {
                    return _thread.ThreadState;
                }
                return ThreadState.Unstarted;
            }
        }
        #endregion
    }
}
