// Stand-in for SQL Server, which does not run on these machines: an empty database on a local port.
// It accepts SqlClient's login, answers every request (statement, procedure call, prepared statement)
// with an empty result set, and writes each request, with its parameters, to standard output.
// Usage: mono SqlServer.exe 1433
using System;
using System.Linq;

namespace SqlServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var sql = new TdsRecorder(int.Parse(args[0])))
            {
                Console.WriteLine("listening on 127.0.0.1:" + sql.Port);
                foreach (var r in sql.Requests.GetConsumingEnumerable())
                    Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + (r.Procedure ?? "batch") + ": " + r.Text
                        + string.Concat(r.Parameters.Select(p => "\n    " + p.Item1 + " = " + r.Parameter(p.Item1))));
            }
        }
    }
}
