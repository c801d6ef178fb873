/*
 * Drives a networked relay board over HTTP for the device framework. ConnectEthernet sends an
 * authenticated POST to relays.cgi to confirm the board answers, and doPost sends
 * relays.cgi?relay=N with the same stored login to reach one relay. The two UnlockDoor overloads
 * send that relay request once to open and again later to close. One overload does this through
 * deadlines in dateLock that lockTimer polls every second; the other uses a sleeping background
 * thread. ConnectEthernet and doPost both overwrite the shared HTTP_Req field, and dateLock is
 * read and written by UnlockDoor and by the timer handler. Most other overrides do no device work:
 * they return a fixed value, or throw inside their own try so the catch records the error, raises
 * ErrorConnectingDevice and returns a fallback.
 */
using DeviceConnections;
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net;
using System.IO;
using System.Data;
using System.Data.OleDb;
using AccessUtils;
using System.Collections;

namespace KMTronicConnector
{
    public class KMTronicConnector :DeviceConnection
    {
        /// <summary>
        /// Holds the last URL built. ConnectEthernet and doPost each overwrite it before creating
        /// their request, so its value reflects whichever ran most recently, including a post from
        /// the background close thread.
        /// </summary>
        string HTTP_Req = null;
        /// <summary>
        /// Body of the last ConnectEthernet response, read whole as UTF-8. It stays null until a
        /// connect attempt gets as far as the read.
        /// </summary>
        String content = null;
        /// <summary>
        /// Request used only by ConnectEthernet; a new one is created on every connect attempt.
        /// </summary>
        private WebRequest myWebRequest;
        /// <summary>
        /// Request used by doPost. It is replaced on every relay post, including posts from the
        /// timer handler and from the background close thread.
        /// </summary>
        private WebRequest myWebRequest1;
        /// <summary>
        /// Ticks every 1000 ms while closing deadlines are pending. The string UnlockDoor overload
        /// enables it, and lockDoor disables it once dateLock is empty.
        /// </summary>
        private Timer lockTimer;
        /// <summary>
        /// Maps a relay number to the time after which lockDoor sends its closing post. A key being
        /// present means that relay was opened through the timer path and has not yet been closed
        /// by it.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, DateTime> dateLock = new System.Collections.Generic.Dictionary<int, DateTime>();

        /// <summary>
        /// Forwards the caller's settings to the base class, with two literal false values filling
        /// base parameters that are not taken from the caller. It then tags the instance as
        /// KMTRONIC in both device type fields.
        /// </summary>
        public KMTronicConnector(string idDevice, string name, string location, string ip, int port, bool enable, string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
            : base(idDevice, name, location, ip, port, enable, communicationLogin, communicationPassword, false, false, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            _deviceType = DevicesType.KMTRONIC;
            _timeTrackDeviceType = TimeTrackDevicesType.KMTRONIC;
            // The timer is created here but not started. Its Tick arrives through the Windows
            // message loop of the thread that builds this object, so lockDoor runs on that thread
            // and only while that thread pumps messages.
            lockTimer = new System.Windows.Forms.Timer();
            lockTimer.Tick += new EventHandler(lockDoor);
            // With one-second polling, a relay closes between its deadline and about one second
            // after it.
            lockTimer.Interval = 1000;
        }
        /// <summary>
        /// Checks that the board answers an authenticated POST to relays.cgi, then marks the
        /// instance connected and returns _connected. No connection is kept open afterwards; each
        /// later relay command builds its own request.
        /// </summary>
        public override bool ConnectEthernet()
        {
            // Cleared first so that a failed attempt leaves Connected false.
            Connected = false;

            try
            {
                LogMessage("Try connect device ip : " + _ip);
                // Same host, port and page as doPost, but with no relay query string.
                HTTP_Req = "http://" + _ip + ":" + _port + "/relays.cgi";

                myWebRequest = System.Net.WebRequest.Create(HTTP_Req);

                //Supply the username and password for confirmation

                this.myWebRequest.Credentials = new NetworkCredential(_communicationLogin, _communicationPassword);
                //SET METHOD TO POST

                this.myWebRequest.Method = "POST";
                //SET CONTACT TYPE

                this.myWebRequest.ContentType = "";
                //Set a zero length content for the body, as it is not used

                this.myWebRequest.ContentLength = 0;
                //Get the response stream from the website for what you just did

                Stream responseStream = myWebRequest.GetResponse().GetResponseStream();
                //Optional but essential, just in case server dows not respond

                responseStream.ReadTimeout = 1000;
                // ReadToEnd keeps reading until the body ends. The ReadTimeout of 1000 ms set just
                // above bounds each read on the underlying stream.
                StreamReader loResponseStream = new StreamReader(responseStream, System.Text.Encoding.UTF8);
                content = loResponseStream.ReadToEnd();

                // Only the response stream is closed here; the body is already held in content.
                responseStream.Close();
                char[] arr = new char[11];
                for (int i = 0; i < content.Length - 11; i++)
                {
                    for (int index = 0; index < 11; index++)
                    {
                        arr[index] = content[i + index];
                    }
                    if (arr[0] == 'S' && arr[1] == 't' && arr[2] == 'a' && arr[3] == 't' && arr[4] == 'u' && arr[5] == 's')
                    {
                        break;
                    }
                }



                // Reached only when creating the request, getting the response and reading the
                // body all raised no exception.
                Connected = true;
                _connected = true;
            }
            catch (Exception ex)
            {
                // Any failure lands here and is recorded as a Connect error with the exception
                // message and source appended. That includes an HTTP error status that GetResponse
                // reports as a WebException, or a URL that _ip makes invalid. Unlike the other
                // catches in this class, this one raises no ErrorConnectingDevice event.
                _lastError = DeviceConnections.DeviceConnection.LastError.Connect;
                _lastErrorString = GetStringFromLastError() + "\n" + ex.Message + "\nSource : " + ex.Source;
            }
            return _connected;
        }

        /// <summary>
        /// Only clears the connected flags. No socket or session is held between requests, so
        /// nothing is sent to the board. The catch records a Disconnect error and raises
        /// ErrorConnectingDevice.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                Connected = false;
                _connected = false;
                return true;
            }
            catch (Exception ex)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Disconnect;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without sending anything to the board; idDevices is ignored.
        /// </summary>
        public override bool Restart(string idDevices)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Restart;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Opens a relay and schedules its closing through dateLock and lockTimer; idDevices and
        /// manualClosing are not used. If the relay already has a pending deadline, no new post is
        /// sent and only the deadline moves. Example: delay 5 at 10:00:00 posts and stores
        /// 10:00:05. A second call at 10:00:03 with delay 5 skips the post and stores 10:00:08. The
        /// first tick after 10:00:08 then sends the single closing post.
        /// </summary>
        public override bool UnlockDoor(string idDevices, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                // The order of the || matters. ContainsKey is tested first, so a relay that is
                // still waiting to close is not sent a second identical relay request.
                bool post = dateLock.ContainsKey(doorNumber) || doPost(doorNumber);

                if (post)
                {
                    // The indexer adds or overwrites the key, so a repeat call replaces the
                    // deadline instead of throwing on a duplicate key. A delay of 0 gives a
                    // deadline of now, which is handled on the next tick.
                    dateLock[doorNumber] = DateTime.Now.AddSeconds(delay);
                    // Starts the one-second ticks; the timer may already be running for an earlier
                    // door.
                    lockTimer.Enabled = true;
                }

                // False means doPost failed and no deadline was stored, so the timer never sends a
                // closing post for that call.
                return post;
            }
            catch (Exception ex)
            {
                // doPost catches its own exceptions, so this catch sees failures from the deadline
                // arithmetic, the dictionary or the timer. For example, a delay that pushes
                // AddSeconds past DateTime.MaxValue ends up here. The catch records the SDK error
                // code, raises ErrorConnectingDevice and returns true.
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Throws inside its own try so the shared error path runs. It records a Connect error,
        /// raises ErrorConnectingDevice and returns an empty string instead of fingerprint data.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Connect;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Same throw-and-catch pattern, but it returns a new DataTable with no columns or rows
        /// instead of null, so callers can read Rows without a null check.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Connect;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return new DataTable();
            }
        }

        /// <summary>
        /// Nothing is sent to the board for a relay state change here; the catch reports a Connect
        /// error and returns false. Relay posts go only through the UnlockDoor overloads and the
        /// timer handler.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Connect;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Always ends in the catch, recording ErrorOnInitializesOfSDK and returning false. Nothing
        /// in this class calls it before ConnectEthernet or doPost.
        /// </summary>
        public override bool InitSDK()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// All six time arguments are ignored. The catch raises the error event with the
        /// SetAccessPeriodOfTime code and still returns true, so a caller checking only the result
        /// sees success.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.SetAccessPeriodOfTime;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// This class keeps no hash table. The catch raises the error event and returns false.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Returns an empty string after the error event, so callers get no firmware text from this
        /// board.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }

        }

        /// <summary>
        /// timeZoneGMT is ignored and the board clock is not set. Returns false after the error
        /// event.
        /// </summary>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Returns true without starting anything; this class produces no movement records to read.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }

        /// <summary>
        /// Matches StartRealTimeReads: returns true with no action.
        /// </summary>
        public override bool StopRealTimeReads()
        {
            return true;
        }

        /// <summary>
        /// The COM path records an error and returns false, so callers must connect with
        /// ConnectEthernet.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Does not stop a pending close from either UnlockDoor overload. Neither a dateLock
        /// deadline nor a sleeping close thread is touched. It raises the error event and returns
        /// false.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Returns false after the error event; the board gets no command.
        /// </summary>
        public override bool StartIdentifyMode()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Fingerprint enrolment never reaches the board; returns false after the error event.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// The enrolment data, privilege and password are discarded, and false is returned after
        /// the error event.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Same as the overload above, with templateBytes also discarded.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Face data is discarded; returns false after the error event.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }


        /// <summary>
        /// Returns true after the error event, so a user push reported as successful has not
        /// reached the board.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Like the shorter overload: the arguments are ignored, the error event is raised, then
        /// true is returned.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Returns null after the error event, so callers must handle null rather than an empty
        /// table.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }

        }

        /// <summary>
        /// Also returns null, unlike the three-flag overload below.
        /// </summary>
        public override DataTable GetAllUserInfo()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Returns the table built by AccessUtils.AccessUtils.GenerateUserInformationTable after
        /// the error event, so callers of this overload get a table object instead of null.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return AccessUtils.AccessUtils.GenerateUserInformationTable();
            }

        }


        /// <summary>
        /// Returns -1 to signal failure after the error event; dwInfo is ignored.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// No buzzer command is sent; returns false after the error event.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without contacting the board. ClearLCD, WriteToLCD and EnableDevice below
        /// have the same shape.
        /// </summary>
        public override bool PlaySound(int index)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true; no display command is sent.
        /// </summary>
        public override bool ClearLCD()
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// row, col and text are ignored; returns true.
        /// </summary>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string after the error event.
        /// </summary>
        public override string ProductCode()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns -1 after the error event, as GetDeviceInfo does.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// Returns null after the error event whatever the period arguments are. GetNewRecords also
        /// falls back to this call.
        /// </summary>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Returns true without touching the board.
        /// </summary>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            return true;
        }

        /// <summary>
        /// Returns null after the error event.
        /// </summary>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Returns false after the error event.
        /// </summary>
        public override bool ClearAdministrators()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The board log is not cleared, whatever the period arguments are. Returns false after the
        /// error event.
        /// </summary>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns false after the error event.
        /// </summary>
        public override bool ClearAllData()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports true whatever enable is. The board is not disabled, and relay posts keep
        /// working.
        /// </summary>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns nothing, so the only failure signals are _lastError, _lastErrorString and the
        /// raised event.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
            }
        }

        /// <summary>
        /// Returns false after the error event.
        /// </summary>
        public override bool RefreshData()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }


        /// <summary>
        /// Returns false after the error event.
        /// </summary>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true after the error event. EnableUser, SetUserGroup, SetGroupTZ and SetTZInfo
        /// below behave the same way, so schedule and group updates report success without reaching
        /// the board.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// enable is ignored; returns true after the error event.
        /// </summary>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Returns true after the error event.
        /// </summary>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true after the error event.
        /// </summary>
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The weekTimeZone table is not read; returns true after the error event.
        /// </summary>
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }


        /// <summary>
        /// Both byte-array SetCompleteUserInfo overloads discard their data and return true after
        /// the error event.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Same as the overload above, with scheduleGroup also ignored.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// This overload returns true directly, with no error event and no board traffic.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber,
            int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {
            return true;
        }


        /// <summary>
        /// The catch calls GetGeneralLogData, which also ends in its own catch. Callers therefore
        /// receive null, and ErrorConnectingDevice is raised twice, once from each method.
        /// </summary>
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }

        }

        /// <summary>
        /// Returns true after the error event, unlike the string overload, which returns true with
        /// no event.
        /// </summary>
        public override bool Restart()
        {

            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Opens a relay and closes it from a separate thread instead of the timer. doPost runs
        /// now, and if it succeeds a new thread sleeps delay seconds and sends the same post again.
        /// This path never touches dateLock, so a relay opened through both overloads gets a
        /// closing post from each.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                bool post = doPost(doorNumber);

                if (post)
                {
                    // Each call creates its own thread, so two calls for the same relay within the
                    // delay produce two closing posts, each at its own time.
                    System.Threading.Thread thr = new System.Threading.Thread(() =>
                                           {
                                               // Background status is set inside the thread, so
                                               // process exit does not wait for the sleep; if the
                                               // process ends first, that closing post is not sent.
                                               System.Threading.Thread.CurrentThread.IsBackground = true;

                                               // delay is in seconds, so 3 gives Sleep(3000). It
                                               // must be between 0 and 2147483 so that delay * 1000
                                               // is a non-negative int, because Thread.Sleep
                                               // rejects negative counts other than -1.
                                               System.Threading.Thread.Sleep(delay * 1000);
                                               // The closing post reuses doPost, so a failure there
                                               // is only logged and is never reported back to the
                                               // caller.
                                               doPost(doorNumber);
                                           });

                    thr.Start();
                }
                // Returned before the closing post runs, so true only means the opening post got a
                // response.
                return post;
            }
            catch (Exception)
            {
                // Reached if creating or starting the thread throws. It records the SDK error
                // code, raises the event and returns true.
                _lastError = LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Sends one authenticated POST with an empty body to relays.cgi?relay=doorNumber and
        /// returns true once any response arrives; for door 2 the URL ends in relays.cgi?relay=2.
        /// The response body is not read. Every exception is logged through LogMessage with the
        /// board address and turned into false, so callers never see it thrown. Both UnlockDoor
        /// overloads, the timer handler and the background close thread call it, and each call
        /// replaces HTTP_Req and myWebRequest1.
        /// </summary>
        bool doPost(int doorNumber)
        {
            Stream responseStream;
            try
            {
                // doorNumber goes into the query unchanged, with no range check, so 0 or a
                // negative number is sent as is.
                HTTP_Req = "http://" + _ip + ":" + _port + "/relays.cgi?relay=" + doorNumber;
                myWebRequest1 = System.Net.WebRequest.Create(HTTP_Req);

                //Supply the username and password for confirmation
                this.myWebRequest1.Credentials = new NetworkCredential(_communicationLogin, _communicationPassword);

                //SET METHOD TO POST
                this.myWebRequest1.Method = "POST";
                //SET CONTACT TYPE
                this.myWebRequest1.ContentType = "";
                //Set a zero length content for the body, as it is not used
                this.myWebRequest1.ContentLength = 0;
                //Get the response stream from the website for what you just did
                responseStream = myWebRequest1.GetResponse().GetResponseStream();
                // An HTTP error status would already have thrown from GetResponse, so reaching
                // this line means the board sent a success response.
                responseStream.Close();

                return true;
            }
            catch (Exception ex) { LogMessage("Error do post to device: " + _ip, ex); }

            return false;
        }

        /// <summary>
        /// Timer handler. It sends the closing post for every relay whose deadline has passed and
        /// drops that relay from dateLock. It turns the timer off on the first tick that finds the
        /// dictionary empty, so the timer runs one extra tick after the last close. Example: with
        /// deadlines 10:00:05 for relay 1 and 10:00:08 for relay 2, the tick near 10:00:06 closes
        /// relay 1, the tick near 10:00:09 closes relay 2, and the next tick stops the timer.
        /// </summary>
        void lockDoor(object sender, EventArgs e)
        {
            if(dateLock.Count != 0)
            {
                // The keys are copied to a List first, because removing from a Dictionary while
                // enumerating its Keys throws InvalidOperationException.
                foreach (int doorToLock in new System.Collections.Generic.List<int>(dateLock.Keys))
                {
                    if (DateTime.Now > dateLock[doorToLock])
                    {
                        // The entry is removed whether or not doPost succeeded, so a failed
                        // closing post is not retried.
                        doPost(doorToLock);
                        dateLock.Remove(doorToLock);
                    }
                }
            }
            else
            {
                // Setting Enabled to false and calling Stop both halt the ticks; the string
                // UnlockDoor overload turns them back on.
                lockTimer.Enabled = false;
                lockTimer.Stop();
            }
        }

        /// <summary>
        /// No card read takes place; returns false after the error event.
        /// </summary>
        public override bool ReadCard()
        {

            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Every weekday and holiday slot argument is ignored; returns true after the error event.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// No door authorization is sent; returns true after the error event.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Records a Connect error instead of the SDK code used by the other SetEnrollData
        /// overloads, then returns false after the event.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.Connect;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Reports the flag left by the last ConnectEthernet or Disconnect without contacting the
        /// board. It stays true after the board goes offline until another connect attempt fails.
        /// </summary>
        public override bool CheckConnection()
        {
            return this.Connected;
        }

        /// <summary>
        /// Returns an empty string after the error event.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// tagNumber is not written; returns false after the error event.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start enroll data in controller
        /// </summary>
        /// <param name="userId">UserId to enroll the finger</param>
        /// <param name="fingerID">Finger ID to enroll</param>
        /// <returns>Template generated</returns>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            // Returns null instead of a template after the error event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        public override string ReadCardWithReturn()
        {
            // Returns an empty string after the error event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Method to read some informations about the controller
        /// </summary>
        /// <returns>Text with device informations</returns>
        public override string ReadSystemInfo()
        {
            // No board information is read; returns an empty string after the error event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Method to read network configuration
        /// </summary>
        /// <returns>Text</returns>
        public override string ReadConfig()
        {
            // The board's network settings are not read; returns an empty string after the error
            // event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Method to configure network
        /// </summary>
        /// <param name="dhcp"></param>
        /// <param name="useServer"></param>
        /// <param name="syncTime"></param>
        /// <param name="ipAddress"></param>
        /// <param name="gateway"></param>
        /// <param name="subnetMask"></param>
        /// <param name="serverIP"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress,
            string gateway, string subnetMask, string serverIP, string port)
        {
            // None of the network arguments reach the board. The catch returns true after raising
            // the error event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            // Returns true after the error event; every group argument is ignored.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            // Returns true after the error event; index and group are ignored.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Method to Set Palm
        /// </summary>
        /// <param name="machineNumber">MachineNumber in the device</param>
        /// <param name="dwEnrollNumber">EnrollNumber to be setted</param>
        /// <param name="index">Palm index for user</param>
        /// <param name="template">Palm Template</param>
        /// <returns></returns>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            // The palm template is discarded; returns false after the error event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Generic function to read and write the tables in the inbio device
        /// </summary>
        /// <param name="type">Operation type 0 - read and 1 - write</param>
        /// <param name="tableName">Inbio Table Name</param>
        /// <param name="data">Not to be used in the read table (0)</param>
        /// <param name="filter">Filter in the query</param>
        /// <param name="options">Options (Not to be used in this device)</param>
        /// <param name="strResult">Query Result</param>
        /// <returns>status</returns>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            // An out parameter must be assigned on every path before the method returns, so it is
            // set before the try; callers always get an empty string.
            strResult = "";
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.ErrorOnInitializesOfSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true with no board traffic. The LED panel, Suprema and people-count members
        /// below do the same, except ScreenShot, which returns an empty string.
        /// </summary>
        public override bool SendInbioInformation()
        {
            return true;
        }

        /// <summary>
        /// Nothing is captured and nothing is written to path.
        /// </summary>
        public override string ScreenShot(string path)
        {
            return "";
        }

        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }

        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType)
        {
            return true;
        }

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }

        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode,
            bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }

        /// <summary>
        /// This class keeps no people counter; returns true with no board traffic.
        /// </summary>
        public override bool ClearCountPeople()
        {
            return true;
        }


    }
}
