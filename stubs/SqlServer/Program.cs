// Stand-in for SQL Server: the command line. "serve" mode listens for TDS on 127.0.0.1 and answers
// the SQL Browser on UDP 1434; "load" mode runs T-SQL files' batches (split at GO lines, as sqlcmd)
// against a database. The T-SQL itself runs on PostgreSQL through the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Parses the arguments, then either runs each --script file's batches in --db through
    /// RunScript, exiting 1 if any batch failed, or starts the Browser and the TDS server; Log goes
    /// to the console, or with a time stamp to the --log file.
    /// </summary>
    public static class Program
    {
        static readonly object logLock = new object();
        static StreamWriter logFile;

        static void Log(string line)
        {
            lock (logLock)
            {
                if (logFile == null) Console.WriteLine(line);
                else logFile.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
            }
        }

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = 1433, browserPort = 1434;
            string pg = null, logPath = null, db = null;
            var scripts = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(a + " needs a value");
                switch (a)
                {
                    case "--port": port = int.Parse(Next()); break;
                    case "--browser-port": browserPort = int.Parse(Next()); break;
                    case "--pg": pg = Next(); break;
                    case "--log": logPath = Next(); break;
                    case "--db": db = Next(); break;
                    // Takes every following argument up to the next one starting with --.
                    case "--script":
                        while (i + 1 < args.Length && !args[i + 1].StartsWith("--")) scripts.Add(args[++i]);
                        break;
                    default:
                        Console.Error.WriteLine("unknown argument " + a);
                        return Usage();
                }
            }
            if (pg == null) return Usage();
            if (logPath != null) logFile = new StreamWriter(logPath, true, new UTF8Encoding(false)) { AutoFlush = true };
            IEngine engine = new Engine.PgEngine(pg);
            if (scripts.Count > 0)
            {
                if (db == null) return Usage();
                int errors = 0;
                foreach (string file in scripts)
                {
                    Log("load " + file + " into " + db);
                    errors += engine.RunScript(db, File.ReadAllText(file), line =>
                    {
                        Console.Error.WriteLine(file + ": " + line);
                        if (logFile != null) Log(file + ": " + line);
                    });
                }
                Console.WriteLine(errors == 0 ? "loaded " + scripts.Count + " file(s)" : errors + " batch(es) failed");
                return errors == 0 ? 0 : 1;
            }
            new Browser(port, browserPort, Log).Start();
            new TdsServer(engine, port, Log).Run();
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("serve: SqlServer --port 1433 --pg CONN [--log FILE] [--browser-port 1434]");
            Console.Error.WriteLine("load:  SqlServer --pg CONN --db NAME --script a.sql [b.sql ...]");
            return 2;
        }
    }
}
