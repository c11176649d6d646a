using System;
using System.Threading.Tasks;

namespace Calvalin.Util
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Shortcut to makes exceptions thrown in Task-objects easier to find since
        /// the exceptions are wrapped in an <see cref="AggregateException"/>-object 
        /// by the TPL (Task Parallel Library)
        /// </summary>
        /// <param name="task">The task to wait for.</param>
        public static void WaitEx(this Task task)
        {
            try
            {
                task.Wait();
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
