// Stand-in for the host CAD program's API: the command line the host reads typed lines from and writes messages to.
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// Typed lines come from <see cref="In"/> (standard input unless the host sets another reader);
    /// lines a command sends with SendStringToExecute are read first. Each line read is echoed
    /// after its prompt, so the output reads as the command history.
    /// </summary>
    public static class HostCommandLine
    {
        private static readonly Queue<string> pending = new Queue<string>();
        private static TextReader input = Console.In;
        private static TextWriter output = Console.Out;
        private static bool atLineStart = true;

        public static TextReader In => input;
        public static TextWriter Out => output;

        /// <summary>Becomes true once the reader has no more lines; every prompt then cancels.</summary>
        public static bool EndOfInput { get; private set; }

        public static void SetInputOutput(TextReader reader, TextWriter writer)
        {
            input = reader ?? Console.In;
            output = writer ?? Console.Out;
            pending.Clear();
            EndOfInput = false;
            atLineStart = true;
        }

        /// <summary>Queues text as typed lines; "\n" or "\r" ends a line and ESC (\x03) is dropped.</summary>
        public static void Post(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            text = text.Replace("\x03", string.Empty).Replace("\x1b", string.Empty);
            var current = new System.Text.StringBuilder();
            char previous = '\0';
            foreach (char c in text)
            {
                bool crlf = c == '\n' && previous == '\r';
                previous = c;
                if (crlf)
                    continue;
                if (c == '\n' || c == '\r')
                {
                    pending.Enqueue(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            if (current.Length > 0)
                pending.Enqueue(current.ToString());
        }

        public static bool HasPending => pending.Count > 0;

        /// <summary>Set by the host: runs one command by name (used when a command runs another).</summary>
        public static Action<string> CommandRunner { get; set; }

        public static void RunCommand(string name)
        {
            if (CommandRunner == null)
                throw new InvalidOperationException("No host is running commands.");
            CommandRunner(name);
        }

        /// <summary>Writes the prompt and reads the next typed line; null once input has ended.</summary>
        public static string ReadLine(string prompt)
        {
            if (!string.IsNullOrEmpty(prompt))
                Write(prompt);
            string line;
            if (pending.Count > 0)
            {
                line = pending.Dequeue();
            }
            else if (EndOfInput)
            {
                line = null;
            }
            else
            {
                line = input.ReadLine();
                if (line == null)
                    EndOfInput = true;
            }
            if (line == null)
            {
                if (!atLineStart)
                    WriteLine(string.Empty);
                return null;
            }
            WriteLine(line);
            return line;
        }

        public static void Write(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            output.Write(text);
            output.Flush();
            atLineStart = text.EndsWith("\n", StringComparison.Ordinal);
        }

        public static void WriteLine(string text)
        {
            output.WriteLine(text);
            output.Flush();
            atLineStart = true;
        }

        /// <summary>A message's leading "\n" starts a new line; at the start of a line it adds none.</summary>
        public static void WriteMessage(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            if (atLineStart && text[0] == '\n')
                text = text.Substring(1);
            else if (atLineStart && text.StartsWith("\r\n", StringComparison.Ordinal))
                text = text.Substring(2);
            Write(text);
        }

        public static bool AtLineStart => atLineStart;
    }
}
