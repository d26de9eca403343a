/*
 * Runs a QR attendance kiosk page: the ZXing camera view raises scan results, and the handler
 * marshals each one to the main thread, beeps, and passes new text to doWork. doWork checks
 * connectivity, decodes the text with TripleDESDecode, and splits it into four
 * underscore-separated parts. GetUserType then routes the parts to the student or employee
 * attendance writer. Each writer marks everyone in the scanned person's class or department absent
 * on the first scan of the day, then replaces the scanned person's row with a present row and logs
 * it. The page also keeps the screen on, starts and stops the camera with page visibility, and
 * turns the Android back button into a double-press exit.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using solteno.Model;
using System.Text.RegularExpressions;
using Plugin.SimpleAudioPlayer;
using System.Data;
using ZXing.Mobile;
using Xamarin.Essentials;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QR_ScannerPage : ContentPage
    {
        /// <summary>
        /// Shared helper for queries; both attendance writers replace it with a fresh instance on
        /// each call.
        /// </summary>
        solteno.Model.clsGlobal objclsGlobal;
        solteno.Model.clsQR_Scanner objclsQR_Scanner;
        /// <summary>
        /// Text of the last scan that was recorded successfully; rescanning the same code is
        /// ignored, while a failed scan stays retryable because this is only set on success.
        /// </summary>
        string pLastQR = "";
        /// <summary>
        /// Guards the scan handler so that results queued while a scan is being processed are
        /// dropped.
        /// </summary>
        bool _isScanning = true;
        /// <summary>
        /// Id of the operator account, looked up once; it is written as nUserID on every attendance
        /// and log row.
        /// </summary>
        int pUID;
        /// <summary>
        /// Starts at construction time, so a single back press within the double-press interval of
        /// opening the page already exits.
        /// </summary>
        DateTime lastPressTime = DateTime.Now;
        
        public QR_ScannerPage()
        {
            InitializeComponent();

            objclsGlobal = new solteno.Model.clsGlobal();
            DeviceDisplay.KeepScreenOn = true;

            // The connection name is "My" followed by the current client id, the same pattern the
            // writers build from the scanned client id; the user name has quotes doubled because
            // it is placed inside a SQL literal.
            pUID = objclsGlobal.GetSingleIntValueByQuery("SELECT [UID] FROM [AppUserMaster] WHERE [cUserName]='" + (objclsGlobal.GetUserData1Details(clsGlobal.pUserID) ?? "").Replace("'", "''") + "' and Is_Active=1", "My" + objclsGlobal.GetCurrentClientID().ToString());

            // Restricts decoding to QR codes and prefers the front camera, so a person can hold a
            // code up to a mounted device.
            zxing.Options = new ZXing.Mobile.MobileBarcodeScanningOptions
            {
                PossibleFormats = new List<ZXing.BarcodeFormat> { ZXing.BarcodeFormat.QR_CODE },
                TryHarder = true,
                UseFrontCameraIfAvailable = true
            };

            // The callback is queued onto the main thread, so the flag test, the UI label updates
            // and the database work in doWork all run there.
            zxing.OnScanResult += (result) => Device.BeginInvokeOnMainThread(() =>
            {
                // Skips a result when a scan is in progress or when it repeats the last recorded
                // code.
                if (_isScanning && result.Text != pLastQR)
                {
                    _isScanning = false;
                    // Analysis stays paused for the whole synchronous doWork call, so the camera
                    // produces no results while the database queries run.
                    zxing.IsAnalyzing = false;
                    ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
                    player.Load("beep.mp3");
                    player.Play();

                    if (!string.IsNullOrEmpty(result.Text))
                    {
                        doWork(result.Text);
                    }

                    // Resumes analysis whether or not doWork recorded anything.
                    zxing.IsAnalyzing = true;
                    _isScanning = true;
                }
            });
        }

        /// <summary>
        /// Returns true only for NetworkAccess.Internet; constrained, local-only or unknown access
        /// all count as offline.
        /// </summary>
        bool IsNetConnected()
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;
            if (current == NetworkAccess.Internet)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uppercases the text and needs exactly three underscores, which gives four parts;
        /// otherwise it returns null. The "MYS" or "MYE" marker is removed from the first part, so
        /// "mys12_3_S001_RAM" gives ["12","3","S001","RAM"]. If neither marker is present, the four
        /// parts come back unchanged.
        /// </summary>
        public string[] ExtractUserName(string pUserName)
        {
            string[] UserArr = null;
            pUserName = pUserName.ToUpper();
            if (Regex.Matches(pUserName, "_").Count == 3)
            {
                UserArr = pUserName.Split('_');
                if (UserArr.Count() == 4 && UserArr[0].Contains("MYS"))  //Student
                {
                    UserArr[0] = UserArr[0].ToUpper();
                    // Replace removes every occurrence of the marker, not only a leading one.
                    UserArr[0] = UserArr[0].Replace("MYS", "");
                }
                else if (UserArr.Count() == 4 && UserArr[0].Contains("MYE"))   //Employee
                {
                    UserArr[0] = UserArr[0].ToUpper();
                    UserArr[0] = UserArr[0].Replace("MYE", "");
                }
            }
            return UserArr;
        }

        /// <summary>
        /// Order of the parts as used here: client id, campus id, scholar number or employee code,
        /// then display name.
        /// </summary>
        private void doWork(string pResultText)
        {
            if (IsNetConnected())
            {
                string DecryptedValue;
                DecryptedValue = objclsGlobal.TripleDESDecode(pResultText, "YOUR_QR_DECRYPTION_KEY");
                // An empty decode result means the text was not a valid code, so nothing further
                // happens.
                if (DecryptedValue != "")
                {
                    string[] UserInfo = ExtractUserName(DecryptedValue);
                    if (UserInfo != null && UserInfo.Count() == 4)
                    {
                        // GetUserType re-parses the decoded text, not the stripped parts, because
                        // ExtractUserName has already removed the marker.
                        string UserType = GetUserType(DecryptedValue);
                        if (UserType == "MYS")  //Student
                        {
                            if (Insert_UpdateStudentAttendance(UserInfo))
                            {
                                // Recording the code only after the write succeeds keeps the
                                // duplicate check from blocking a retry.
                                pLastQR = pResultText;
                                lblThanks.Text = "Thank You";
                                lblSrNo.Text = "Scholar No. : " + UserInfo[2];
                                lblName.Text = "Student Name : " + UserInfo[3];
                                ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
                                player.Load("thankyou.mp3");
                                player.Play();
                            }                            
                        }
                        else if (UserType == "MYE")  //Employee
                        {
                            if (Insert_UpdateEmployeeAttendance(UserInfo))
                            {
                                pLastQR = pResultText;
                                lblThanks.Text = "Thank You";
                                lblSrNo.Text = "Emp. Code : " + UserInfo[2];
                                lblName.Text = "Employee Name : " + UserInfo[3];
                                ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
                                player.Load("thankyou.mp3");
                                player.Play();
                            }
                        }
                    }
                }
            }
            else
            {
                // DisplayAlert is not awaited, so the handler re-enables scanning while the alert
                // is still showing.
                DisplayAlert("No Internet", "Internet is not available", "OK");
            }
        }

        /// <summary>
        /// Returns false without touching the database unless the client id and campus id parse as
        /// numbers, since both are placed unquoted into the SQL.
        /// </summary>
        private bool Insert_UpdateStudentAttendance(string[] InfoArr)
        {
            objclsGlobal = new solteno.Model.clsGlobal();
            long pNumberCheck;
            if (!long.TryParse(InfoArr[0], out pNumberCheck) || !long.TryParse(InfoArr[1], out pNumberCheck))
            {
                return false;
            }
            string pScholarNo = InfoArr[2].Replace("'", "''");
            string SQL = "";
            try
            {
                // Builds MM/dd/yyyy with zero padding, the same layout CONVERT style 101 produces,
                // so the string comparisons against dAttendanceDate match on the day.
                string TDY = DateTime.Now.Date.ToString("MM") + "/" + DateTime.Now.ToString("dd") + "/" + DateTime.Now.Date.Year.ToString();
                objclsQR_Scanner = new solteno.Model.clsQR_Scanner();
                // The session lookup gets the code text with the "MYS" marker put back.
                string pSession = (objclsQR_Scanner.GetCurrentSession("MYS" + InfoArr[0] + "_" + InfoArr[1] + "_" + InfoArr[2]) ?? "").Replace("'", "''");
                SQL = "SELECT nStudentInSessionId FROM GetStudentFullName WHERE cScholarNo='" + pScholarNo + "' AND nCampusID=" + InfoArr[1] + " AND cSession='" + pSession + "'";
                // Resolves the scanned scholar number to their enrollment row for the current
                // session; the class id is then read from that row.
                long pStudentInSessionID = objclsGlobal.GetSingleInt64ValueByQuery(SQL, "My" + InfoArr[0]);
                SQL = "SELECT nClassId FROM GetStudentFullName WHERE nStudentInSessionId=" + pStudentInSessionID;
                int pClassID = objclsGlobal.GetSingleIntValueByQuery(SQL, "My" + InfoArr[0]);

                // Checks whether any attendance row for this class exists today, which shows
                // whether the class has already been seeded.
                SQL = "SELECT nAttendanceID FROM AttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nClassID=" + pClassID + " AND CONVERT(VARCHAR(10), dAttendanceDate, 101)='" + TDY + "'";
                if (!objclsGlobal.CheckRowCount(SQL, "My" + InfoArr[0]))
                {
                    // On the class's first scan of the day, every active student (not cancelled
                    // and no TC given) gets an absent 'A' row. NOT EXISTS skips students who
                    // already have a row today.
                    SQL = "SELECT nStudentInSessionID FROM GetStudentFullName WHERE nCampusID=" + InfoArr[1] + " AND cSession='" + pSession + "' AND nClassID=" + pClassID + " AND cIsCanceled=0 AND IsTcGiven=0";
                    System.Data.DataTable DT = objclsGlobal.GetDataTable(SQL, "My" + InfoArr[0]);
                    if (DT.Rows.Count > 0)
                    {
                        for (int i = 0; i < DT.Rows.Count; i++)
                        {
                            SQL = "INSERT INTO AttendanceMaster(nAStudentSessionID,nClassID,dAttendanceDate,cDayStatus,cReason,cSession,nUserID,nCampusID,dEntrydate,dModificationDate) " +
                                "SELECT " + (long.Parse(DT.Rows[i]["nStudentInSessionID"].ToString())) + "," + pClassID + ",'" + TDY + "','A','','" + pSession + "'," + pUID + "," + InfoArr[1] + ",GETDATE(),GETDATE() WHERE NOT EXISTS (SELECT nAttendanceID from AttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nAStudentSessionID=" + (long.Parse(DT.Rows[i]["nStudentInSessionID"].ToString())) + " AND CONVERT(VARCHAR(10), dAttendanceDate, 101)='" + TDY + "')";
                            objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
                         }
                    }
                }

                // Deletes and then inserts, so the scanned student ends with exactly one 'P' row
                // today whether their previous row was the seeded absent row or an earlier present
                // row.
                SQL = "DELETE from AttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nAStudentSessionID=" + pStudentInSessionID + " AND CONVERT(VARCHAR(10), dAttendanceDate, 101)='" + TDY + "'";
                objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
                SQL = "INSERT INTO AttendanceMaster(nAStudentSessionID,nClassID,dAttendanceDate,cDayStatus,cReason,cSession,nUserID,nCampusID,dEntrydate,dModificationDate) " +
                      "VALUES(" + pStudentInSessionID + "," + pClassID + ",'" + TDY + "','P','','" + pSession + "'," + pUID + "," + InfoArr[1] + ",GETDATE(),GETDATE())";
                objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);

                // The log guard compares against a new GETDATE(), so it seldom matches an earlier
                // row, and a repeat scan normally adds another log entry.
                SQL = "INSERT INTO AttendanceMasterLog(nAStudentSessionID,dAttendanceDate,nUserID) " +
                      "SELECT " + pStudentInSessionID + ",GETDATE()," + pUID + " WHERE NOT EXISTS (SELECT nLogId from AttendanceMasterLog WHERE nAStudentSessionID=" + pStudentInSessionID + " AND dAttendanceDate=GETDATE())";
                // The page's success result is the result of this log insert only.
                return objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
            }
            catch (Exception ex)
            {
                // Quotes are stripped from the message and the failing SQL so they fit in the
                // literal; the client id is stored as SchoolID, and the row goes to a separate
                // fixed connection.
                objclsGlobal.ExecuteQuery("INSERT INTO [ErrorLog]([ErrorModule],[Message],[SchoolID],[ErrorDate]) VALUES ('QR_Insert_UpdateStudentAttendance','" + ex.Message.Replace("'", "") + "-" + SQL.Replace("'","") + "'," + InfoArr[0] + ",GETDATE())", "velveriaerp_com_velveria");
                return false;
            }
        }

        /// <summary>
        /// Mirrors the student writer, but seeds by the scanned employee's department and uses the
        /// "MYE" marker.
        /// </summary>
        private bool Insert_UpdateEmployeeAttendance(string[] InfoArr)
        {
            objclsGlobal = new solteno.Model.clsGlobal();
            long pNumberCheck;
            if (!long.TryParse(InfoArr[0], out pNumberCheck) || !long.TryParse(InfoArr[1], out pNumberCheck))
            {
                return false;
            }
            string pEmpCode = InfoArr[2].Replace("'", "''");
            string SQL = "";
            try
            {
                string TDY = DateTime.Now.Date.ToString("MM") + "/" + DateTime.Now.ToString("dd") + "/" + DateTime.Now.Date.Year.ToString();
                objclsQR_Scanner = new solteno.Model.clsQR_Scanner();
                string pSession = (objclsQR_Scanner.GetCurrentSession("MYE" + InfoArr[0] + "_" + InfoArr[1] + "_" + InfoArr[2]) ?? "").Replace("'", "''");

                SQL = "SELECT nEmployeeID FROM View_HREmpRegDetail WHERE nCampusID=" + InfoArr[1] + " AND cEmpCode='" + pEmpCode + "'";
                long pEmployeeID = objclsGlobal.GetSingleInt64ValueByQuery(SQL, "My" + InfoArr[0]);
                SQL = "SELECT nDepartmentID FROM View_HREmpRegDetail WHERE nCampusID=" + InfoArr[1] + " AND cEmpCode='" + pEmpCode + "'";
                // Employee id and department id come from two separate lookups on the same campus
                // and code.
                int pDepartmentID = objclsGlobal.GetSingleIntValueByQuery(SQL, "My" + InfoArr[0]);

                // The department counts as seeded today if any current employee in it has a row
                // dated today.
                SQL = "SELECT nAttendanceID FROM EmpAttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nEmployeeID IN(SELECT nEmployeeID FROM View_HREmpRegDetail WHERE nDepartmentID=" + pDepartmentID + " AND ISNULL(IsCurrentEmployee,0)=1 AND nCampusID=" + InfoArr[1] + ") AND CONVERT(VARCHAR(10), dDate, 101)='" + TDY + "'";
                if (!objclsGlobal.CheckRowCount(SQL, "My" + InfoArr[0]))
                {
                    SQL = "SELECT nEmployeeID FROM View_HREmpRegDetail WHERE nDepartmentID=" + pDepartmentID + " AND ISNULL(IsCurrentEmployee,0)=1 AND nCampusID=" + InfoArr[1];
                    System.Data.DataTable DT = objclsGlobal.GetDataTable(SQL, "My" + InfoArr[0]);
                    if (DT.Rows.Count > 0)
                    {
                        for (int i = 0; i < DT.Rows.Count; i++)
                        {
                            // nAttendanceID is not generated by the table; each insert computes
                            // MAX+1 with its own query, which runs even when NOT EXISTS then skips
                            // the row.
                            SQL = "INSERT INTO EmpAttendanceMaster(nAttendanceID,nEmployeeID,dDate,cDayStatus,cReason,nUserID,nCampusID,cSession,dEntrydate,dModificationDate) " +
                                "SELECT " + objclsGlobal.GetSingleInt64ValueByQuery("SELECT ISNULL(MAX(nAttendanceID),0)+1 FROM EmpAttendanceMaster", "My" + InfoArr[0]).ToString() + "," + (long.Parse(DT.Rows[i]["nEmployeeID"].ToString())) + ",'" + TDY + "','A',''," + pUID + "," + InfoArr[1] + ",'" + pSession + "',GETDATE(),GETDATE() WHERE NOT EXISTS (SELECT nAttendanceID from EmpAttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nEmployeeID=" + (long.Parse(DT.Rows[i]["nEmployeeID"].ToString())) + " AND CONVERT(VARCHAR(10), dDate, 101)='" + TDY + "')";
                            objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
                        }
                    }
                }

                // As in the student writer, deleting and then inserting leaves the scanned
                // employee with a single present row today.
                SQL = "DELETE FROM EmpAttendanceMaster WHERE nCampusID=" + InfoArr[1] + " AND nEmployeeID=" + pEmployeeID + " AND CONVERT(VARCHAR(10), dDate, 101)='" + TDY + "'";
                objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
                SQL = "INSERT INTO EmpAttendanceMaster(nAttendanceID,nEmployeeID,dDate,cDayStatus,cReason,nUserID,nCampusID,cSession,dEntrydate,dModificationDate) " +
                      "VALUES(" + objclsGlobal.GetSingleInt64ValueByQuery("SELECT ISNULL(MAX(nAttendanceID),0)+1 FROM EmpAttendanceMaster", "My" + InfoArr[0]).ToString() + "," + pEmployeeID + ",'" + TDY + "','P',''," + pUID + "," + InfoArr[1] + ",'" + pSession + "',GETDATE(),GETDATE())";
                objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);

                SQL = "INSERT INTO EmpAttendanceMasterLog(nEmployeeID,dAttendanceDate,nUserID) " +
                      "SELECT " + pEmployeeID + ",GETDATE()," + pUID + " WHERE NOT EXISTS (SELECT nLogId FROM EmpAttendanceMasterLog WHERE nEmployeeID=" + pEmployeeID + " AND dAttendanceDate=GETDATE())";
                return objclsGlobal.ExecuteQuery(SQL, "My" + InfoArr[0]);
            }
            catch (Exception ex)
            {
                objclsGlobal.ExecuteQuery("INSERT INTO [ErrorLog]([ErrorModule],[Message],[SchoolID],[ErrorDate]) VALUES ('QR_Insert_UpdateEmployeeAttendance','" + ex.Message.Replace("'", "") + "-" + SQL.Replace("'", "") + "'," + InfoArr[0] + ",GETDATE())", "velveriaerp_com_velveria");
                return false;
            }
        }

        /// <summary>
        /// Uses the same parse as ExtractUserName but returns only "MYS", "MYE" or "" when the text
        /// is malformed. The student marker is tested first, so a first part containing both
        /// markers counts as a student.
        /// </summary>
        public string GetUserType(string pUserName)
        {
            string result = "";
            string[] UserArr = null;
            pUserName = pUserName.ToUpper();
            if (Regex.Matches(pUserName, "_").Count == 3)
            {
                UserArr = pUserName.Split('_');
                if (UserArr.Count() == 4 && UserArr[0].Contains("MYS"))  //Student
                {
                    result = "MYS";
                }
                else if (UserArr.Count() == 4 && UserArr[0].Contains("MYE"))   //Employee
                {
                    result = "MYE";
                }
            }
            return result;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Starts the camera each time the page becomes visible, including after returning from
            // another page.
            zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            // Stops the camera before the page is hidden so it is released while the page is off
            // screen.
            zxing.IsScanning = false;
            base.OnDisappearing();
        }

        /// <summary>
        /// Always returns true, so the back button never navigates back from this page on any
        /// platform.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Device.RuntimePlatform == "Android")
            {
                DateTime currentTime = DateTime.Now;
                double elapsedDoublePressTime = (currentTime - lastPressTime).TotalMilliseconds;

                // A second press within clsGlobal.doublePressInterval_ms terminates the process; a
                // slower press only restarts the timing window.
                if (elapsedDoublePressTime <= clsGlobal.doublePressInterval_ms)
                {
                    // double press occurred, proceed exiting the app
                    Environment.Exit(0);
                    return true;
                }
                else
                {
                    this.lastPressTime = currentTime;
                }

                return true;
            }
            else
                return true;
        }
    }
}
