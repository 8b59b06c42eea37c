using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Runs a method asynchronously behind a Begin/End pair.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Runs the method off the caller's thread and calls the callback, if any, when it ends.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called with the returned <see cref="IAsyncResult"/> when the method ends.</param>
        /// <param name="state">The <see cref="IAsyncResult.AsyncState"/> of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndMethod"/>.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            // Passing state to StartNew makes it the task's AsyncState. The default scheduler
            // keeps the method off any scheduler current on the caller's thread. An exception from
            // the method is stored in the task, not thrown here.
            var task = Task.Factory.StartNew(_ => method(), state, CancellationToken.None,
                TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            // EndMethod casts this back to Task, so it only accepts results returned by
            // BeginMethod.
            return task;
        }

        /// <summary>
        /// Runs the method with its argument off the caller's thread and calls the callback, if any, when it ends.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument of the method.</param>
        /// <param name="callback">Called with the returned <see cref="IAsyncResult"/> when the method ends.</param>
        /// <param name="state">The <see cref="IAsyncResult.AsyncState"/> of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndMethod"/>.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            // The closure captures the argument at the time of the call.
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Waits for the method to end and rethrows the exception it threw, if any.
        /// </summary>
        /// <param name="asyncResult">The result that the Begin call returned.</param>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            // Waits on the handle, so that the method is not run inline on the caller's thread
            asyncResult.AsyncWaitHandle.WaitOne();
            ((Task)asyncResult).GetAwaiter().GetResult();
        }
    }
}
