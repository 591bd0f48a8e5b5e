using System;
using System.Linq;
using System.Text.RegularExpressions;
using JalneTia;
using SqlServer;
using Tdo.Common.TdoSqlExpressionDom;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The Tdo wrappers of 008 (JalneTia) as 009 calls them, against TdsRecorder: what SqlClient
    /// sends to SQL Server (procedure or statement, parameters and their types and values).
    /// </summary>
    public class TdoTests
    {
        [Fact]
        public void StoredProcedureRunsByNameWithItsParametersOnEveryCall()
        {
            using (var sql = new TdsRecorder())
            {
                var helper = new TdoHelper(sql.ConnectionString);
                var table = helper.pGetTurnTrafficData.FillDataTable(3, new DateTime(2024, 5, 1, 8, 0, 0), new DateTime(2024, 5, 1, 9, 30, 0));
                var call = sql.Next();
                Assert.Equal("[dbo].[GetTurnTrafficData]", call.Procedure);
                Assert.Equal(new[] { "@turnID", "@startTime", "@stopTime" }, call.Parameters.Select(p => p.Item1));
                Assert.Equal("int 3", call.Parameter("@turnID"));
                Assert.Equal("smalldatetime 2024-05-01 09:30", call.Parameter("@stopTime"));
                Assert.Equal("GetTurnTrafficData", table.TableName);

                // the wrapper keeps its parameters: the next call sends the new values
                helper.pGetTurnTrafficData.FillDataTable(4, DateTime.Today, DateTime.Today);
                Assert.Equal("int 4", sql.Next().Parameter("@turnID"));
                helper.pGetCongestions.FillDataTable();
                call = sql.Next();
                Assert.Equal("[dbo].[GetCongestions]", call.Procedure);
                Assert.Empty(call.Parameters);
            }
        }

        [Fact]
        public void TableWritesItsColumnsAndFiltersByTheKeyAsParameters()
        {
            using (var sql = new TdsRecorder())
            {
                var table = new TdoHelper(sql.ConnectionString).tTM_DetectorParameters;
                table.InsertForDataObject(13, 60);
                var call = sql.Next();
                Assert.Equal("INSERT INTO [dbo].[TM_DetectorParameters] ([DetectorID], [TimeResolution]) VALUES (@DetectorID, @TimeResolution)", call.Text);
                Assert.Equal("int 60", call.Parameter("@TimeResolution"));

                table.UpdateForDataObject(12, 15);
                call = sql.Next();
                Assert.Equal("UPDATE [dbo].[TM_DetectorParameters] SET [DetectorID] = @DetectorID, [TimeResolution] = @TimeResolution WHERE [DetectorID] = @w0", call.Text);
                Assert.Equal("int 12", call.Parameter("@w0"));
                Assert.Equal("int 15", call.Parameter("@TimeResolution"));

                table.DeleteByPK(13);
                call = sql.Next();
                Assert.Equal("DELETE FROM [dbo].[TM_DetectorParameters] WHERE [DetectorID] = @w0", call.Text);
                Assert.Equal("int 13", call.Parameter("@w0"));
            }
        }

        [Fact]
        public void ClauseValuesGoAsParametersWithTheNextCommandThatTakesClauses()
        {
            using (var sql = new TdsRecorder())
            {
                var table = new TdoHelper(sql.ConnectionString).tTM_DetectorParameters;
                string first = TdoSqlExpressionDom.Clause.Where(table.DetectorID != 5);
                string second = TdoSqlExpressionDom.Clause.Where(table.DetectorID == 6);
                Assert.Equal("WHERE [DetectorID] <> @w0", first);
                Assert.Equal("WHERE [DetectorID] = @w1", second);

                table.SelectDataTable(second, table.TimeResolution);
                var call = sql.Next();
                Assert.Equal("SELECT [TimeResolution] FROM [dbo].[TM_DetectorParameters] WHERE [DetectorID] = @w1", call.Text);
                Assert.Equal("int 6", call.Parameter("@w1"));

                // a command without clauses takes none; the next clause starts again from @w0
                table.SelectDataTable();
                call = sql.Next();
                Assert.Equal("SELECT * FROM [dbo].[TM_DetectorParameters]", call.Text);
                Assert.Empty(call.Parameters);
                Assert.Equal("WHERE [DetectorID] = @w0", TdoSqlExpressionDom.Clause.Where(table.DetectorID == 7));
            }
        }
    }

    /// <summary>
    /// The services that read through the Tdo models, called over SOAP through the web host,
    /// with TdsRecorder standing in for the SQL Server of the OmniaDb connection string.
    /// </summary>
    [Collection("web host")]
    public class TdoServiceTests : IClassFixture<TdoServiceTests.SqlServerStandIn>
    {
        /// <summary>
        /// TdsRecorder on SQL Server's port, for the host only, during the tests of this class.
        /// When it closes, the host still holds its connection in the pool: one more call finds
        /// it closed and drops it, so that later tests see no SQL Server again.
        /// </summary>
        public sealed class SqlServerStandIn : IDisposable
        {
            public readonly TdsRecorder Sql = new TdsRecorder(1433, otherProcessesOnly: true);

            public void Dispose()
            {
                Sql.Dispose();
                Soap("WS_Access.asmx", "GetUserList", "");
            }
        }

        readonly TdsRecorder sql;

        public TdoServiceTests(SqlServerStandIn standIn)
        {
            sql = standIn.Sql;
        }

        /// <summary>
        /// Calls the web method until its command reaches the recorder, and returns the command:
        /// the host fails a call without connecting for a while after a failed connection (its
        /// pool's wait after earlier tests) and while it restarts the application.
        /// </summary>
        TdsRecorder.Request Call(string service, string method, string arguments, out string reply)
        {
            TdsRecorder.Request request = null;
            reply = null;
            for (int i = 0; i < 90 && request == null; i++)
            {
                reply = Soap(service, method, arguments);
                sql.Requests.TryTake(out request, 1000);
            }
            Assert.True(request != null, method + " sent no command");
            return request;
        }

        static string Soap(string service, string method, string arguments)
        {
            string ns = Regex.Match(WebHostFixture.Get(WebHostFixture.Services + service + "?WSDL").Body, "targetNamespace=\"([^\"]+)\"").Groups[1].Value;
            var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(WebHostFixture.Services + service);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + ns + method + "\"");
            request.Timeout = 120000;
            using (var w = new System.IO.StreamWriter(request.GetRequestStream()))
                w.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<" + method + " xmlns=\"" + ns + "\">" + arguments + "</" + method + "></soap:Body></soap:Envelope>");
            using (var response = request.GetResponse())
            using (var r = new System.IO.StreamReader(response.GetResponseStream()))
                return r.ReadToEnd();
        }

        [Fact]
        public void DiagnosticServiceReadsStatusThroughOmniaTdo()
        {
            string reply;
            var call = Call("WS_Diagnostic.asmx", "GetControllerStatusView", "<ControllerID>5</ControllerID><strDataSetTableName>x</strDataSetTableName>", out reply);
            Assert.Equal("[dbo].[GetControllerStatus]", call.Procedure);
            Assert.Equal("int 5", call.Parameter("@controllerId"));
            Assert.Equal("int 0", call.Parameter("@nMinutes"));
            Assert.StartsWith("datetime " + DateTime.Now.ToString("yyyy-MM-dd"), call.Parameter("@startTime"));
            Assert.Contains("<strDataSetTableName>GetControllerStatus</strDataSetTableName>", reply);
            Assert.Contains("OMNIA_workDataSet", reply);

            call = Call("WS_Diagnostic.asmx", "GetDetectorStatusView", "<DetectorID>0</DetectorID><strDataSetTableName>x</strDataSetTableName>", out reply);
            Assert.Equal("SELECT * FROM [dbo].[VD_DetectorsStatus]", call.Text);
            Assert.Contains("<strDataSetTableName>VD_DetectorsStatus</strDataSetTableName>", reply);
        }

        [Fact]
        public void TopologyAndAccessServicesReturnTheTablesOmniaTdoFills()
        {
            string reply;
            var call = Call("WS_Topology.asmx", "GetControllerPlanList", "<controllerId>8</controllerId><bReturnNotDescribed>true</bReturnNotDescribed>", out reply);
            Assert.Equal("[dbo].[GetControllerPlanList]", call.Procedure);
            Assert.Equal("int 8", call.Parameter("@controllerId"));
            Assert.Equal("bit True", call.Parameter("@bReturnNotDescribed"));
            Assert.Contains("<GetControllerPlanListResult>", reply);

            Assert.Equal("SELECT * FROM [dbo].[Users]", Call("WS_Access.asmx", "GetUserList", "", out reply).Text);
            Assert.Contains("<GetUserListResult>", reply);
        }

        [Fact]
        public void TrafficDataServiceReadsThroughJalneTia()
        {
            string reply;
            var call = Call("WS_TrafficData.asmx", "GetDetectorParameter", "<detectorID>12</detectorID><strDataSetTableName>x</strDataSetTableName>", out reply);
            Assert.Equal("SELECT * FROM [dbo].[TM_DetectorParameters] WHERE [DetectorID] = @w0", call.Text);
            Assert.Equal("int 12", call.Parameter("@w0"));
            Assert.Contains("<strDataSetTableName>TM_DetectorParameters</strDataSetTableName>", reply);

            call = Call("WS_TrafficData.asmx", "GetDetectorTrafficMeasures",
                "<detectorID>7</detectorID><dataType>2</dataType><start>2024-05-01T08:00:00</start><stop>2024-05-01T09:30:00</stop><strDataSetTableName>x</strDataSetTableName>", out reply);
            Assert.Equal("[dbo].[GetDetectorTrafficData]", call.Procedure);
            Assert.Equal("int 7", call.Parameter("@trafficDataProviderId"));
            Assert.Equal("datetime 2024-05-01 09:30", call.Parameter("@stopTime"));
            Assert.Contains("<strDataSetTableName>GetDetectorTrafficData</strDataSetTableName>", reply);
        }

        [Fact]
        public void ArcMeasuresOfAClassRunWithTheirStepIndexFilledIn()
        {
            string reply;
            var call = Call("WS_TrafficData2.asmx", "GetArcMeasures", "<id_arc>4</id_arc><dateFrom>2024-05-01T00:00:00</dateFrom><dateTo>2024-05-02T00:00:00</dateTo>"
                + "<measureType>0</measureType><profile></profile><classID>2</classID><predictedTableName>P</predictedTableName><asnTableName>A</asnTableName><obsTableName>O</obsTableName>", out reply);
            // every statement run by exec(@sql) has its <STEP_INDEX> marker replaced first
            Assert.Equal(1, Regex.Matches(call.Text, @"exec\(@sql\)").Count);
            Assert.Equal(1, Regex.Matches(call.Text, "'<STEP_INDEX>', '-1'").Count);
        }
    }
}
