using System;
using Xunit;

namespace solteno.Tests
{
    // The model's rules that the screens don't show one by one, through clsGlobal against the service stand-in.
    public class ModelTests
    {
        [Fact]
        public void TripleDES_RoundTrips_AndWhatDoesNotDecodeGivesEmpty()
        {
            using var run = new AppRun(launch: false);
            string encoded = run.Global.TripleDESEncode("MYS1_1_1001_AARAV SHARMA", "card key");
            Assert.NotEqual("MYS1_1_1001_AARAV SHARMA", encoded);
            Assert.Equal("MYS1_1_1001_AARAV SHARMA", run.Global.TripleDESDecode(encoded, "card key"));
            Assert.Equal("", run.Global.TripleDESDecode(encoded, "another key"));
            Assert.Equal("", run.Global.TripleDESDecode("not a code", "card key"));
        }

        [Fact]
        public void Queries_EmptyTable_RowCount_FailedStatement_AndBothDateForms()
        {
            using var run = new AppRun(launch: false);
            var empty = run.Global.GetDataTable("SELECT nLogId, nAStudentSessionID FROM AttendanceMasterLog", "My1");
            Assert.Equal(0, empty.Rows.Count);
            Assert.Equal(2, empty.Columns.Count);
            Assert.True(run.Global.CheckRowCount("SELECT UID FROM AppUserMaster WHERE cUserName='MY1_1_GATE'", "My1"));
            Assert.False(run.Global.CheckRowCount("SELECT UID FROM AppUserMaster WHERE cUserName='NOBODY'", "My1"));
            Assert.False(run.Global.ExecuteQuery("INSERT INTO NoSuchTable VALUES (1)", "My1"));

            Assert.True(run.Global.ExecuteQuery("INSERT INTO AttendanceMasterLog(nAStudentSessionID,dAttendanceDate,nUserID) SELECT 1,GETDATE(),4", "My1"));
            Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy") + ":03/07/2026",
                run.Query("SELECT CONVERT(VARCHAR(10), dAttendanceDate, 101), CONVERT(VARCHAR(10), '03/07/2026', 101) FROM AttendanceMasterLog"));
        }
    }
}
