/*
 * Adds continuation helpers and a timeout wrapper for tasks. TimeoutAfter returns a
 * TaskCompletionSource task, which SetTimeout completes by racing the original task against Delay
 * through WhenAny. If the task ends first, its result, fault or cancellation is copied over and
 * the delay is cancelled; otherwise the wrapper faults with TimeoutException. The When* helpers
 * attach a continuation for one outcome and return the original task, so several can be chained on
 * it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Octopus.Common
{
   public static class TaskExtensions
   {
        /// <summary>
        /// 等待指定的时间，若超时则引发异常:try{await t.TimeoutAfter(100)}catch(TimeoutException){}
        /// </summary>
        /// <param name="task"></param>
        /// <param name="milliseconds"></param>
        public static Task TimeoutAfter(this Task task, int milliseconds)
        {
            // Checked before any task is built, so a bad value throws at the call instead of
            // faulting the returned task.
            if (milliseconds <= 0)
                throw new ArgumentOutOfRangeException("milliseconds");
            TaskCompletionSource<object> taskCompletionSource = new TaskCompletionSource<object>();
            SetTimeout<object>(task, milliseconds, taskCompletionSource);
            return taskCompletionSource.Task;
        }
        /// <summary>
        /// 等待指定的时间，若超时则引发异常:try{int i=await t.TimeoutAfter(100)}catch(TimeoutException){}
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="task"></param>
        /// <param name="milliseconds"></param>
        public static Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, int milliseconds)
        {
            if (milliseconds <= 0)
                throw new ArgumentOutOfRangeException("milliseconds");
            TaskCompletionSource<TResult> taskCompletionSource = new TaskCompletionSource<TResult>();
            SetTimeout<TResult>(task, milliseconds, taskCompletionSource);
            return taskCompletionSource.Task;
        }
        //     task.WhenFailed((TimeoutException e) =>{})  task.WhenFailed((NullReferenceException e) =>{})
        public static Task WhenFailed<TException>(this Task task, Action<TException> failedAction) where TException : Exception
        {
            task.ContinueWith((t) =>
            {
                // Only the first inner exception of the AggregateException is tested; a fault of
                // another type runs nothing.
                if (t.Exception.InnerException is TException)
                    failedAction(t.Exception.InnerException as TException);
            }, TaskContinuationOptions.OnlyOnFaulted);
            // The original task is returned, not the continuation, so an exception thrown by
            // failedAction never reaches the caller's chain.
            return task;
        }
        public static Task WhenTimeout(this Task task, Action<TimeoutException> timeoutAction)
        {
            // Pairs with TimeoutAfter, whose task faults with TimeoutException when the limit
            // passes first.
            return task.WhenFailed<TimeoutException>(timeoutAction);
        }
        public static Task WhenCanceled(this Task task, Action canceledAction)
        {
            task.ContinueWith((t) =>
            {
                canceledAction();
            }, TaskContinuationOptions.OnlyOnCanceled);
            return task;
        }
        public static Task WhenSuccessed(this Task task, Action successedAction)
        {
            task.ContinueWith((t) =>
            {
                successedAction();
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
            return task;
        }
        public static Task<TResult> WhenSuccessed<TResult>(this Task<TResult> task, Action<TResult> successedAction)
        {
            task.ContinueWith((t) =>
            {
                // Reading Result cannot block or throw here, since this continuation runs only
                // after the task ran to completion.
                successedAction(t.Result);
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
            return task;
        }        

        public static Task<Task> WhenAny(params Task[] tasks)
        {
            return Task.Factory.StartNew(() =>
                {
                    // WaitAny blocks a thread-pool thread until a task finishes and gives the
                    // index of a finished one. The task itself is returned, not its result.
                    int i = Task.WaitAny(tasks);
                    return tasks[i];
                });
        }
        public static Task<Task<TResult>> WhenAny<TResult>(params Task<TResult>[] tasks)
        {
            return Task.Factory.StartNew(() =>
                {
                    int i = Task.WaitAny(tasks);
                    return tasks[i];
                });
        }

        public static Task Delay(int milliseconds, CancellationToken? token = null)
        {
            TaskCompletionSource<object> taskCompletionSource = new TaskCompletionSource<object>();
            if (milliseconds < 0)
                throw new ArgumentOutOfRangeException("milliseconds");
            //立即执行
            if (milliseconds == 0)
            {
                // Zero completes the task at once without creating a timer.
                taskCompletionSource.TrySetResult(null);
                return taskCompletionSource.Task;
            }
            System.Threading.Timer timer = null;
            // The timer is declared first so the callback can capture it and dispose of it after
            // its single firing.
            timer = new System.Threading.Timer((p) =>
                {
                    timer.Dispose();//释放计时器
                    // TrySetResult and TrySetCanceled are used so that whichever of the timer and
                    // the token acts first decides the outcome, and the other does nothing.
                    taskCompletionSource.TrySetResult(null);//结果类型为null
                }, null, milliseconds,
                   Timeout.Infinite//执行完毕后不再启动线程
                   );

            if (token.HasValue)
            {
                // A token that is already cancelled runs this callback at once, so the task is
                // returned cancelled.
                token.Value.Register(() =>
                {
                    timer.Dispose();
                    taskCompletionSource.TrySetCanceled();//触发取消操作
                });
            }
            return taskCompletionSource.Task;
        }

        #region private
        private static void SetTimeout<T>(Task task, int milliseconds, TaskCompletionSource<T> taskCompletionSource)
        {
            CancellationTokenSource timeoutCancellationTokenSource = new CancellationTokenSource();
            var timerTask = TaskExtensions.Delay(milliseconds, timeoutCancellationTokenSource.Token);
            TaskExtensions.WhenAny(task, timerTask).ContinueWith((t) =>
                {
                    // The result is checked by reference. If the task ends first, the delay is
                    // cancelled and its timer released, and a fault or cancellation of the task is
                    // passed on to the returned task.
                    if (t.Result == task)
                    {
                        timeoutCancellationTokenSource.Cancel();
                        if (task.IsFaulted)
                        {
                            taskCompletionSource.TrySetException(task.Exception.InnerExceptions);
                            return;
                        }
                        if (task.IsCanceled)
                        {
                            taskCompletionSource.TrySetCanceled();
                            return;
                        }
                        // For the non-generic TimeoutAfter, T is object, so unless the task is a
                        // Task<object> the result is null.
                        T result=(task is Task<T>) ? (task as Task<T>).Result:default(T);
                        taskCompletionSource.TrySetResult(result);
                    }
                    else
                    {
                        // The original task keeps running. Its later outcome is ignored because
                        // the completion source is already set.
                        taskCompletionSource.TrySetException(new TimeoutException(string.Format("操作超过时间限制: {0}ms", milliseconds)));
                    }
                });
        }
        #endregion
   }
}
