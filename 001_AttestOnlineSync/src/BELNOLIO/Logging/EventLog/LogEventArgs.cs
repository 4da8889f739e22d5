/*
 * Event argument types for logging and progress. Most derive from MessageEventArgs and carry one
 * string whose meaning depends on the type, such as a category name, file name, profile or company
 * path, plus an optional exception; the progress and item-close types carry a count, an increment
 * or nothing.
 */
using System;

namespace BELNOLIO.Logging.EventLog
{
    /// <summary>
    /// Ett meddelande till loggvyn, med eventuellt undantag
    /// </summary>
    public abstract class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction; only the error and debug types pass an exception,
        /// so for all others Exception is null.
        /// </summary>
        protected MessageEventArgs(string message, Exception ex = null)
        {
            Message = message;
            Exception = ex;
        }

        public string Message { get; }
        public Exception Exception { get; }
    }

    public class NewCategoryEventArgs : MessageEventArgs
    {
        public NewCategoryEventArgs(string categoryname) : base(categoryname) { }
    }

    public class FileHandlerEventArgs : MessageEventArgs
    {
        /// <summary>
        /// The parameterless form leaves Message null.
        /// </summary>
        public FileHandlerEventArgs() : base(null) { }
        public FileHandlerEventArgs(string filename) : base(filename) { }
    }

    public class ProgressStatusEvent : MessageEventArgs
    {
        public ProgressStatusEvent(string eventname) : base(eventname) { }
    }

    public class ProgressEventBeginEventArgs : EventArgs
    {
        public ProgressEventBeginEventArgs(int count) { Count = count; }
        public int Count { get; }
    }

    public class ProgressEventClose : EventArgs
    {
    }

    public class ProgressEventStepEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as given; nothing here rejects zero or negative steps.
        /// </summary>
        public ProgressEventStepEventArgs(int incrementBy) { IncrementBy = incrementBy; }
        public int IncrementBy { get; }
    }

    public class NewItemEventArgs : MessageEventArgs
    {
        public NewItemEventArgs(string item) : base(item) { }
    }

    public class NewMessageEventArgs : MessageEventArgs
    {
        public NewMessageEventArgs(string message) : base(message) { }
    }

    public class ItemCloseEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The profile text travels in Message, as the company path does in CompanyChangedEventArgs.
    /// </summary>
    public class ProfileChangedEventArgs : MessageEventArgs
    {
        public ProfileChangedEventArgs(string profile) : base(profile) { }
    }

    public class CompanyChangedEventArgs : MessageEventArgs
    {
        public CompanyChangedEventArgs(string path) : base(path) { }
    }

    public class ItemErrorEventArgs : MessageEventArgs
    {
        public ItemErrorEventArgs(string message) : base(message) { }
        /// <summary>
        /// Use this overload to pass the caught exception along with the message.
        /// </summary>
        public ItemErrorEventArgs(string message, Exception ex) : base(message, ex) { }
    }

    public class ItemInfoEventArgs : MessageEventArgs
    {
        public ItemInfoEventArgs(string message) : base(message) { }
    }

    public class ItemWarningEventArgs : MessageEventArgs
    {
        public ItemWarningEventArgs(string message) : base(message) { }
    }

    public class ItemDebugEventArgs : MessageEventArgs
    {
        public ItemDebugEventArgs(string message) : base(message) { }
        public ItemDebugEventArgs(string message, Exception ex) : base(message, ex) { }
    }

    public class FileErrorEventArgs : MessageEventArgs
    {
        public FileErrorEventArgs(string message) : base(message) { }
    }
}
