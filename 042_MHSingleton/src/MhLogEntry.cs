/*
 * Holds one logged error with its time, status, exception and optional key/value details, and
 * formats all of it as a single log line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MHSingleton
{
    /// <summary>
    /// One entry of the error log.
    /// </summary>
    public class MhLogEntry
    {
        public enum MessageStatus
        {
            Error,
            Exception,
            UnexpectedError,
            Failed,
            Fatal,
            Warning,
            INFO,
            Debug
        }

        public MhLogEntry(Exception exception, MessageStatus status, Dictionary<string, string> details)
        {
            // The local time at construction, not the time the exception was thrown.
            Zeit = DateTime.Now;
            Exception = exception;
            Status = status;
            Details = details;
        }

        public DateTime Zeit { get; }
        public Exception Exception { get; }
        public MessageStatus Status { get; }
        public Dictionary<string, string> Details { get; }

        public override string ToString()
        {
            // For example, status Error with message "A" wrapping an inner "B", and details {x=1},
            // gives "<time> Error: A - B (x=1)". A null exception leaves the text after the colon
            // empty.
            var text = $"{Zeit:yyyy.MM.dd HH:mm:ss} {Status}: {Exception?.Message}";
            // Walks the whole inner-exception chain and appends each message after " - ".
            for (var inner = Exception?.InnerException; inner != null; inner = inner.InnerException)
            {
                text += " - " + inner.Message;
            }
            if (Details != null)
            {
                text += " (" + string.Join(", ", Details.Select(d => d.Key + "=" + d.Value)) + ")";
            }
            return text;
        }
    }
}
