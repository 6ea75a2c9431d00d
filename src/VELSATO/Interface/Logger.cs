using System;
using System.IO;

namespace VELSATO.Interface
{
    /// <summary>
    /// Writes text lines to FileName; an empty FileName writes nothing. Unless KeepLogFileOpen is
    /// set, the file is opened and closed for every line.
    /// </summary>
    public class Logger
    {
        private StreamWriter _Writer;
        private readonly object _Lock = new object();

        public string FileName { get; set; } = "";
        public bool KeepLogFileOpen { get; set; }
        public bool AppendToLogFile { get; set; }

        /// <summary>Writes one line: 0 when written or nothing to write, -1 when the file can't be written.</summary>
        public int LogToFile(string Text)
        {
            if (string.IsNullOrEmpty(FileName)) return 0;
            lock (_Lock)
            {
                try
                {
                    if (_Writer == null)
                    {
                        _Writer = new StreamWriter(FileName, AppendToLogFile);
                        // Later opens of the same logger add to what it has written.
                        AppendToLogFile = true;
                    }
                    _Writer.WriteLine(Text);
                    _Writer.Flush();
                    if (!KeepLogFileOpen) StopLogging();
                    return 0;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        public int StopLogging()
        {
            lock (_Lock)
            {
                if (_Writer != null) _Writer.Dispose();
                _Writer = null;
            }
            return 0;
        }
    }
}
