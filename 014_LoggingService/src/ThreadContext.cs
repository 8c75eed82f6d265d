/*
 * Passes per-thread context values and named stacks to log4net's ThreadContext as a COM-visible
 * class. Each call acts only on the calling thread's context.
 */
using System.Runtime.InteropServices;

using System;

namespace LoggingService
{
    public interface IThreadContext
    {
        void SetProperty(string name, string propertyValue);
        string GetProperty(string name);
        void StackPush(string name, string stackValue);
        string StackPop(string name);
    }

    [Guid("E7A9DAFE-3FAB-39C8-9FA0-F9E13C22FE6A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ThreadContext : IThreadContext
    {
        public ThreadContext()
        {
        }

        public void SetProperty(string name, string propertyValue)
        {
            // The value is stored for the current thread only, so other threads do not see it.
            log4net.ThreadContext.Properties[name] = propertyValue;
        }

        public string GetProperty(string name)
        {
            object propertyValue = log4net.ThreadContext.Properties[name];
            // Returns null when nothing is stored under the name; otherwise it returns the stored
            // object's text, since a value set elsewhere may not be a string.
            return propertyValue != null ? propertyValue.ToString() : null;
        }

        public void StackPush(string name, string stackValue)
        {
            // The name selects which named stack on this thread receives the value.
            log4net.ThreadContext.Stacks[name].Push(stackValue);
        }

        public string StackPop(string name)
        {
            return log4net.ThreadContext.Stacks[name].Pop();
        }
    }
}
