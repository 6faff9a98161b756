/*
 * Builds and runs the main scanner window: the constructor turns INI settings and defaults into
 * paths, logging, server addresses, network settings and a screen layout that depends on the
 * chosen modes, and the form event handlers then keep that layout and state in step. Order in the
 * constructor matters: the INI file is opened and the culture applied before InitializeComponent,
 * and every control is touched only after it. Load hands the real start-up work to
 * OnStartApplication through BeginInvoke, Shown and the resize handlers size the disc picture and
 * speed panel, and FormClosing saves the open disc and sends a processing request for this
 * terminal before the window goes away.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DiscScanner.Properties;
using myshared;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        #region --- CONST.変数 ---
        // ######################################
        // ユーザー分離用、2011/10
        // ######################################
        string APPHEADER = "AETR Control - " + Program.DiscScannerDescription;
        string USERNAME = "";
        /// <summary>
        /// Read from GENERAL/ProgramID in the constructor; it names this terminal's subfolder under
        /// the work path and is passed to SendRequestProcessingDisks when the form closes.
        /// </summary>
        string TERMID = "";
        /// <summary>
        /// When non-empty it is appended to the window title after ": "; when empty the title is
        /// APPHEADER alone.
        /// </summary>
        string TERMIDCOMMENT = "";
        // START ADD ##########
        int MAXDOWNRAW = 30;
        // END ADD ############
        bool SHOWPOSTPONED = true;
		
        // --- CLIENT <-> SERVER ---
        string StrEventDRIVING = "";
        /// <summary>
        /// These event and mode captions start empty and are filled from the string resources once
        /// RES has been created in the constructor.
        /// </summary>
        string StrEventWORK = "";
        string StrEventAVAILABILITY = "";
        string StrEventREST = "";
        string StrModeCREW = "";
        string StrModeALONE = "";
        string ServerHttp = "";
        string URL_CheckOverlap = "";
        string URL_UploadDisk = "";
        string URL_GetDrivers = "";
        string URL_GetVehicles = "";
        string URL_AddDriver = "";
        string URL_AddVehicle = "";
        string URL_ProcessingDisks = "";
        string URL_GetRawDisc = "";
        string URL_ConfirmRawDisc = "";
        string URL_DeleteRawDisc = "";
        string URL_BackRawDisc = "";
        string URL_GetRawDiscCount = "";
        string URL_GetLastVersion = "";
        string URL_SetupZip = "";
        /// <summary>
        /// Unlike the URL_ fields, the two help documents are fixed and do not follow the
        /// configured server.
        /// </summary>
        string URL_HelpPdf_HU = "http://www.torbeza.example/docs/aetr_ug_scan_hu.pdf";
        string URL_HelpPdf_RO = "http://www.torbeza.example/docs/aetr_ug_scan_ro.pdf";
        // --- CLIENT <-> SERVER ---
        int DEFAULT_REQUEST_TIMEOUT = 60000;

        // --- SCREEN FORM ---
        private bool OVERSCAN = true;
        /// <summary>
        /// Constructor defaults for the SCANNER section: OVERSCAN and DETECTPAGESIZE pass their own
        /// values as INI defaults, while the brightness, background, thread and timeout fields are
        /// re-read with literal defaults equal to these initial values.
        /// </summary>
        private bool DETECTPAGESIZE = true;
        private int PAGEBRIGHTNESS = 75;
        private bool AUTOBRIGHTNESS = true;
        private int BRIGHTNESS = 75;
        private bool WHITEBACKGROUNDCOMPENSATION = true;
        private int BRIGHTNESSBACKGROUND = 253;
        private int THREADLIMIT = 4;
        private int SCANTIMEOUT = 60;

        // --- RAW FILES ---
        String FileScanPng_RAW = "scan_raw.png";
        String FileScanPng_BW = "scan_bw.png";
        String FileScanPng_WORK = "scan_work.png";
        /// <summary>
        /// Each per-disc name array holds six entries, indexed 0 to 5 for discs 1 to 6; for example
        /// FileScanPng_DISK[2] is "disk3.png". All arrays must keep the same length so one index
        /// picks matching raw and work files.
        /// </summary>
        String[] FileScanPng_DISK = new String[] { "disk1.png", "disk2.png", "disk3.png", "disk4.png", "disk5.png", "disk6.png" };
        String[] FileScanPng_COMPASS_RAW = new String[] { "compass1_raw.png", "compass2_raw.png", "compass3_raw.png", "compass4_raw.png", "compass5_raw.png", "compass6_raw.png" };
        String[] FileScanPng_HOLE_RAW = new String[] { "hole1_raw.png", "hole2_raw.png", "hole3_raw.png", "hole4_raw.png", "hole5_raw.png", "hole6_raw.png" };
        String[] FileScanPng_COMPASS_WORK = new String[] { "compass1_work.png", "compass2_work.png", "compass3_work.png", "compass4_work.png", "compass5_work.png", "compass6_work.png" };
        String[] FileScanPng_HOLE_WORK = new String[] { "hole1_work.png", "hole2_work.png", "hole3_work.png", "hole4_work.png", "hole5_work.png", "hole6_work.png" };
        String[] FileScanPng_WORKZONE_RAW = new String[] { "workzone1_raw.png", "workzone2_raw.png", "workzone3_raw.png", "workzone4_raw.png", "workzone5_raw.png", "workzone6_raw.png" };
        String[] FileScanPng_WORKZONE_WORK = new String[] { "workzone1_work.png", "workzone2_work.png", "workzone3_work.png", "workzone4_work.png", "workzone5_work.png", "workzone6_work.png" };
        String[] FileScanPng_KMZONE_RAW = new String[] { "kmzone1_raw.png", "kmzone2_raw.png", "kmzone3_raw.png", "kmzone4_raw.png", "kmzone5_raw.png", "kmzone6_raw.png" };
        String[] FileScanPng_KMZONE_WORK = new String[] { "kmzone1_work.png", "kmzone2_work.png", "kmzone3_work.png", "kmzone4_work.png", "kmzone5_work.png", "kmzone6_work.png" };
        String[] FileScanPng_SPEEDZONE_RAW = new String[] { "speedzone1_raw.png", "speedzone2_raw.png", "speedzone3_raw.png", "speedzone4_raw.png", "speedzone5_raw.png", "speedzone6_raw.png" };
        String[] FileScanPng_SPEEDZONE_WORK = new String[] { "speedzone1_work.png", "speedzone2_work.png", "speedzone3_work.png", "speedzone4_work.png", "speedzone5_work.png", "speedzone6_work.png" };
        // --- DISK LIST ---
        ArrayList listDiscINFO = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Plain ArrayList without the synchronised wrapper that the disc list and interpreter
        /// parameter list use.
        /// </summary>
        ArrayList listItemStatus = new ArrayList();

        /// <summary>
        /// While true, FormClosing asks the user to confirm; setting it to false lets a Close call
        /// go through without the question.
        /// </summary>
        bool QuestionFormClosing = true;

        /// <summary>
        /// Wrapped like listDiscINFO, so individual calls are serialised but iteration still needs
        /// SyncRoot.
        /// </summary>
        ArrayList listInterpreterParams = ArrayList.Synchronized(new ArrayList());

        int MouseDownX = -1;
        int MouseDownY = -1;
        string AutomaticFilling_LastUploaded_DriverName = "";
        /// <summary>
        /// Both date fields of the automatic filling sets start at MyAetrDate.BaseDate, the same
        /// lower bound the constructor gives the date pickers.
        /// </summary>
        DateTime AutomaticFilling_LastUploaded_FinishDate = myshared.MyAetrDate.BaseDate;
        string AutomaticFilling_LastUploaded_FinishLocation = "";
        string AutomaticFilling_LastUploaded_LastVehicle = "";
        string AutomaticFilling_LastUploaded_LastTrailer = "";
        string AutomaticFilling_LastUploaded_FinishOdometer = "";
        string AutomaticFilling_Memorized_DriverName = "";
        DateTime AutomaticFilling_Memorized_FinishDate = myshared.MyAetrDate.BaseDate;
        string AutomaticFilling_Memorized_FinishLocation = "";
        string AutomaticFilling_Memorized_LastVehicle = "";
        string AutomaticFilling_Memorized_LastTrailer = "";
        string AutomaticFilling_Memorized_FinishOdometer = "";
        #endregion

        /// <summary>
        /// Steps run in a fixed order: application data paths, INI file, culture,
        /// InitializeComponent, log, cleanup of old logs and scan folders, title and work paths,
        /// scanner and network settings, then control layout per mode, date limits and the data
        /// object.
        /// </summary>
        public FormMain()
        {
            // The trailing backslash lets later code append file names directly.
            PathAPP = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
            // --- Application Data ---
            PathAETRDATA = System.Environment.GetEnvironmentVariable("APPDATA") + "\\AETR Control\\";
            // Settings, logs and scans live under a per-description folder, for example
            // "<APPDATA>\AETR Control\X\" when the description is "X".
            PathAPPDATA = PathAETRDATA + Program.DiscScannerDescription + "\\";
            // A failure to create the folder is ignored; the INI file is opened from this path
            // either way.
            try {
                if (!Directory.Exists(PathAPPDATA)) Directory.CreateDirectory(PathAPPDATA);
            } catch {
            }
            //--- INI file open ---
            FileAPPINI = PathAPPDATA + Path.ChangeExtension(Path.GetFileName(Application.ExecutablePath), ".ini");
            // The INI name comes from the executable name with its extension changed, so "Foo.exe"
            // gives "<PathAPPDATA>Foo.ini", kept in the data folder rather than beside the
            // program.
            IniFile inifileMain = new IniFile(FileAPPINI);
            //--- DEFAULT CULTURE ---
            CULTURENAME = inifileMain.GetValue("CULTURE", "name", Thread.CurrentThread.CurrentUICulture.Name);
            // Applied before InitializeComponent so that any culture it sets is in effect while
            // the designer code loads its resources.
            SetCultureForThread(System.Threading.Thread.CurrentThread, CULTURENAME);
            //--- InitializeComponent ---
            InitializeComponent();
            // --- Application LOG ---
            PathAPPLOG = PathAPPDATA + "Log\\";
            // PROGRAM/LogPath replaces the default log folder; an INI value must end with a
            // backslash because the log file name is appended directly.
            PathAPPLOG = inifileMain.GetValue("PROGRAM", "LogPath", PathAPPLOG);

            try {
                if (!Directory.Exists(PathAPPLOG)) Directory.CreateDirectory(PathAPPLOG);
            } catch {
            }
            // Each start writes a new log named by a 14-digit local timestamp in yyyyMMddHHmmss
            // form, so names sort in time order.
            FileAPPLOG = PathAPPLOG + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
            RawLog("");
            // The assembly version goes into every run's log right after the blank separator line.
            RawLog("Program starting " + Assembly.GetExecutingAssembly().GetName().Version);
            // --- 古いログを削除する ---
            try {
                // Each file is tested on its own, so sorting does not change which ones are
                // removed; an exception stops the loop and the remaining files stay until the next
                // start.
                String[] aFilesLOG = Directory.GetFiles(PathAPPLOG, "*.log");
                Array.Sort(aFilesLOG);
                foreach (String strFile in aFilesLOG) {
                    DateTime dtCreate = Directory.GetCreationTime(strFile);
                    // TotalDays is fractional, so a file 30.5 days old is deleted while one
                    // exactly 30.0 days old is kept.
                    TimeSpan ts = DateTime.Now.Subtract(dtCreate);
                    if (ts.TotalDays > 30) File.Delete(strFile);                         // Delete more than 30 days
                }
            } catch {
            }
            // --- 古いSignalログを削除する ---
            try {
                // Signal logs (.slog) are pruned by the same 30-day rule as the normal logs.
                String[] aFilesSLOG = Directory.GetFiles(PathAPPLOG, "*.slog");
                Array.Sort(aFilesSLOG);
                foreach (String strFile in aFilesSLOG) {
                    DateTime dtCreate = Directory.GetCreationTime(strFile);
                    TimeSpan ts = DateTime.Now.Subtract(dtCreate);
                    if (ts.TotalDays > 30) File.Delete(strFile);                         // Delete more than 30 days
                }
            } catch {
            }
            // --- Generate Directory for SCANNER ---
            PathAPPSCAN = PathAPPDATA + "Scan\\";
            try {
                // Scan folder is deleted recursively and recreated on every start, so image files
                // from a previous run never carry over; failures are ignored.
                if (Directory.Exists(PathAPPSCAN)) Directory.Delete(PathAPPSCAN, true);
                if (!Directory.Exists(PathAPPSCAN)) Directory.CreateDirectory(PathAPPSCAN);
            } catch {
            }
            // --- Generate directory for duplex scans ---
            PathAPPSCANDUPLEX = PathAPPDATA + "Scan\\Duplex\\";
            try {
                // Duplex lies inside Scan, so when the step above succeeded it is already gone and
                // only gets recreated here; the delete matters only if the earlier delete failed.
                if (Directory.Exists(PathAPPSCANDUPLEX)) Directory.Delete(PathAPPSCANDUPLEX, true);
                if (!Directory.Exists(PathAPPSCANDUPLEX)) Directory.CreateDirectory(PathAPPSCANDUPLEX);
            } catch {
            }
            // --- APP initialize ---
            //--- TERMINA ID ---
            TERMID = inifileMain.GetValue("GENERAL", "ProgramID", "");
            TERMIDCOMMENT = inifileMain.GetValue("GENERAL", "CommentProgramID", "");
            if (TERMIDCOMMENT != "") {
                Text = APPHEADER + ": " + TERMIDCOMMENT;
            } else {
                Text = APPHEADER;
            }
            // --- Application Work ---
            PathAPPWORK = PathAPPDATA + "Discs\\";
            PathAPPWORK = inifileMain.GetValue("PROGRAM", "WorkPath", PathAPPWORK);
            PathAPPDISCS = PathAPPWORK + TERMID + "\\";
            // Unlike the other folder steps, this creation is not wrapped in try, so a failure
            // here propagates out of the constructor.
            if (!Directory.Exists(PathAPPDISCS)) Directory.CreateDirectory(PathAPPDISCS);
            //--- DISC ---
            {
                //--- REVERSE/UNREVERSE ---
                bool reverseDefault = false;
                // Name reversal defaults to on when the current culture's language is Hungarian or
                // Romanian; a PROGRAM/ReverseName entry overrides this in either direction.
                if (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "hu") reverseDefault = true;
                if (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ro") reverseDefault = true;
                REVERSENAME = inifileMain.GetValue("PROGRAM", "ReverseName", reverseDefault);
                //--- SCANNER SETTING ---
                SHOWSCANNERUSERINTERFACE = inifileMain.GetValue("SCANNER", "UserInterface", SHOWSCANNERUSERINTERFACE);
                SHOWSCANNERINDICATOR = inifileMain.GetValue("SCANNER", "Indicator", SHOWSCANNERINDICATOR);
                RESETSCANNERALLCAP = inifileMain.GetValue("SCANNER", "ResetAllCap", RESETSCANNERALLCAP);
                USESCANNERADF = inifileMain.GetValue("SCANNER", "ADF", USESCANNERADF);
                DUPLEX = inifileMain.GetValue("SCANNER", "DUPLEX", DUPLEX);
                MERGE = inifileMain.GetValue("SCANNER", "MERGE", MERGE);
                DETECTPAPER = inifileMain.GetValue("SCANNER", "DETECTPAPER", DETECTPAPER);
                OVERSCAN = inifileMain.GetValue("SCANNER", "OVERSCAN", OVERSCAN);
                DETECTPAGESIZE = inifileMain.GetValue("SCANNER", "DETECTPAGESIZE", DETECTPAGESIZE);
                AUTOBRIGHTNESS = inifileMain.GetValue("SCANNER", "AutoBrightness", true);
                BRIGHTNESS = inifileMain.GetValue("SCANNER", "Brightness", 75);
                WHITEBACKGROUNDCOMPENSATION = inifileMain.GetValue("SCANNER", "WhiteBackgroundCompensation", true);
                BRIGHTNESSBACKGROUND = inifileMain.GetValue("SCANNER", "BrightnessBackground", 253);
                THREADLIMIT = inifileMain.GetValue("SCANNER", "ThreadLimit", 4);
                SCANTIMEOUT = inifileMain.GetValue("SCANNER", "ScanTimeout", 60);
                //--- SERVER ---
                ServerHttp = inifileMain.GetValue("GENERAL", "Server", "https://www.torbeza.example/");
                inifileMain.SetValue("GENERAL", "Server", ServerHttp);
                // A different server only brings up an information box; start-up continues and all
                // URLs are built from the configured value.
                if (ServerHttp != "https://www.torbeza.example/") {
                    MessageBox.Show("Not the valid server (https://www.torbeza.example/) in use!", "Information");
                }
                // Endpoint addresses are fixed paths under ServerHttp; changing the base changes
                // all of them together.
                URL_CheckOverlap = ServerHttp + "disk-precheck";
                URL_UploadDisk = ServerHttp + "analog-upload";
                URL_GetDrivers = ServerHttp + "drivers/";
                URL_GetVehicles = ServerHttp + "lplates/";
                URL_AddDriver = ServerHttp + "drivers/send";
                URL_AddVehicle = ServerHttp + "lplate/send";
                URL_ProcessingDisks = ServerHttp + "scanjob/";
                // START ADD ##########
                URL_GetRawDisc = ServerHttp + "raw/";
                URL_ConfirmRawDisc = ServerHttp + "rawconfirm/";
                URL_DeleteRawDisc = ServerHttp + "rawdelete/";
                URL_BackRawDisc = ServerHttp + "rawback/";
                URL_GetRawDiscCount = ServerHttp + "rawcount/";
                // END ADD ############
                URL_GetLastVersion = ServerHttp + "program-version/scanner";
                URL_SetupZip = ServerHttp + "installer/SetupDiscScanner.zip";

                // --- PROXY SETTINGS ---
                PROXYENABLE = inifileMain.GetValue("NETWORK", "ProxyEnable", false);
                PROXYSERVER = inifileMain.GetValue("NETWORK", "ProxyServer", "");
                PROXYUSERNAME = DES.Decrypt(inifileMain.GetValue("NETWORK", "ProxyUsername", ""));
                PROXYPASSWORD = DES.Decrypt(inifileMain.GetValue("NETWORK", "ProxyPassword", ""));
                PROXYDOMAIN = DES.Decrypt(inifileMain.GetValue("NETWORK", "ProxyDomain", ""));
                SetProxyForHttpWebRequest();

                // ServicePointManagerで接続数過多(of 2)による制限エラー対策
                System.Net.ServicePointManager.DefaultConnectionLimit = 6;

                {
                    try {
                        // The assignment replaces the protocol set instead of adding to it, so
                        // only TLS 1.1 and 1.2 remain allowed.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    } catch {
                        //この環境では.NetFramework4.0未満なので機能しない
                    }
                }


                // Reads the designer's initial check state, which exists only because
                // InitializeComponent has already run.
                CREATEINFOIMAGES = createInfoImagesToolStripMenuItem.Checked;

                // --- Double Buffered ---
                SetDoubleBuffered(listViewRecords);
                SetDoubleBuffered(panelSpeed);

                //--- panelSpeed ---
                formatCenterCenter = new StringFormat();
                formatCenterLeft = new StringFormat();
                formatCenterRight = new StringFormat();
                formatCenterCenter.LineAlignment = StringAlignment.Center;
                formatCenterCenter.Alignment = StringAlignment.Center;
                formatCenterLeft.LineAlignment = StringAlignment.Center;
                formatCenterLeft.Alignment = StringAlignment.Near;
                formatCenterRight.LineAlignment = StringAlignment.Center;
                formatCenterRight.Alignment = StringAlignment.Far;

                //--- Country ---
                COUNTRY = new Country();
                COUNTRY.FillComboBox(comboBoxStartCountry1);
                COUNTRY.FillComboBox(comboBoxStartCountry2);
                COUNTRY.FillComboBox(comboBoxStartCountry3);
                COUNTRY.FillComboBox(comboBoxFinishCountry1);
                COUNTRY.FillComboBox(comboBoxFinishCountry2);
                COUNTRY.FillComboBox(comboBoxFinishCountry3);
                pictureBoxFine0.Visible = true;
                pictureBoxFine1.Visible = false;
                // Both pictures are placed at the same left position so they overlap; only
                // pictureBoxFine0 starts visible.
                pictureBoxFine1.Left = pictureBoxFine0.Left;
                // --- event/mode loading resources ---
                RES = new ClassStringResources(GetType().Namespace);

                StrEventDRIVING = RES.GetString(RES.EVENT_DRIVING);
                StrEventWORK = RES.GetString(RES.EVENT_WORK);
                StrEventAVAILABILITY = RES.GetString(RES.EVENT_AVAILABILITY);
                StrEventREST = RES.GetString(RES.EVENT_REST);
                StrModeCREW = RES.GetString(RES.MODE_CREW);
                StrModeALONE = RES.GetString(RES.MODE_ALONE);

                // --- MessageBoxManager Buttons ---
                try {
                    MessageBoxManager.OK = RES.GetString(RES.BUTTON_OK);
                    MessageBoxManager.Cancel = RES.GetString(RES.BUTTON_CANCEL);
                    MessageBoxManager.Abort = RES.GetString(RES.BUTTON_ABORT);
                    MessageBoxManager.Retry = RES.GetString(RES.BUTTON_RETRY);
                    MessageBoxManager.Ignore = RES.GetString(RES.BUTTON_IGNORE);
                    MessageBoxManager.Yes = RES.GetString(RES.BUTTON_YES);
                    MessageBoxManager.No = RES.GetString(RES.BUTTON_NO);
                    // Button captions are set before Register is called.
                    MessageBoxManager.Register();
                } catch {
                    // 日本語環境においてMessageBoxManager.Registerで例外の模様
                    // 詳細不明なので暫定で抑止
                }
                //--- MINIMUM SIZE ---
                MinimumSize = new System.Drawing.Size(1018, 728);
                //--- Disable all CONTROL ---
                DisablePANELS();
                //--- DISC MODE ---
                SCANNERMODE = inifileMain.GetValue("PROGRAM", "ScannerMode", false);
                SERVERSTORING = inifileMain.GetValue("PROGRAM", "ServerStoring", false);
                AUTOMATICSTORING = inifileMain.GetValue("PROGRAM", "AutomaticStoring", false);
                ENABLEEMPTYDISKUPLOAD = inifileMain.GetValue("PROGRAM", "EnableEmptyDiskUpload", false);
                ENABLESTRICTCHECKING = inifileMain.GetValue("PROGRAM", "EnableStrictChecking", false);
                FASTINPUTMODE = inifileMain.GetValue("PROGRAM", "FastinputMode", false);
                // Scanner mode hides editing menus, the record list and the driving panel; with
                // server storing it also shows the upload button aligned to the list's top,
                // otherwise it hides the upload menu entries.
                if (SCANNERMODE == true) {
                    if (SERVERSTORING == true) {
                        // --- Server storing ---
                        buttonUpload.Visible = true;
                        buttonUpload.Top = listViewRecords.Top;
                    } else {
                        toolStripMenuItemUploadChart1.Visible = false;
                        toolStripMenuItemUploadSelected.Visible = false;
                        toolStripMenuItemUploadAll.Visible = false;
                    }
                    dataToolStripMenuItem.Visible = false;              // Download/Upload for INI
                    settingsToolStripMenuItem.Visible = false;          // Setting
                    toolStripMenuItemSendBackSelected.Visible = false;  // Send back selected disk
                    toolStripMenuItemSendBackChart1.Visible = false;    // Send back disk in top chart
                    toolStripMenuItemStartProcessing.Visible = false;   // Start processing all disks
                    toolStripSeparatorDiscs2.Visible = false;
                    toolStripMenuItemGetRawDiscs.Visible = false;       // Get raw disk
                    toolStripSeparatorDiscs3.Visible = false;
                    contextMenuStripRecords.Visible = false;
                    listViewRecords.Visible = false;
                    panelDataDriving.Visible = false;
                    pictureBoxFine0.Visible = false;
                    pictureBoxFine1.Visible = false;
                    toolStripMenuItemMarkStartPoint.Visible = false;
                    change_to_ToolStripMenuItem.Visible = false;
                    insert_ToolStripMenuItem.Visible = false;
                    delete_ToolStripMenuItem.Visible = false;
                    deleteall_ToolStripMenuItem.Visible = false;
                    merge_with_next_ToolStripMenuItem.Visible = false;
                    merge_with_prev_ToolStripMenuItem.Visible = false;
                    modify_time_ToolStripMenuItem.Visible = false;
                    toolStripMenuItemFerryTrain.Visible = false;
                    toolStripMenuItemBorderCrossing.Visible = false;
                    toolStripMenuItemOutOfScopeBegin.Visible = false;
                    toolStripMenuItemOutOfScopeEnd.Visible = false;
                    load_original_state_ToolStripMenuItem.Visible = false;
                    undo_last_state_ToolStripMenuItem.Visible = false;
                    // Scanner mode starts these fields grey; panelData_EnabledChanged switches
                    // them to Plum when panelData is enabled.
                    panelStartDate.BackColor = SystemColors.Control;
                    panelFinishDate.BackColor = SystemColors.Control;
                    textBoxVehicle1.BackColor = SystemColors.Control;
                }
                // --- PostponedでStickerNOがないディスクのアップロードを可能する ---
                if (ENABLEEMPTYDISKUPLOAD == true) {
                    checkBoxEmptyDisc.Visible = true;
                    checkBoxEmptyDisc.Top = tabControlVehicle.Top;
                    int nMargin = checkBoxEmptyDisc.Height + 6;
                    tabControlVehicle.Top += nMargin;
                    labelRemarks.Top += nMargin;
                    pictureBoxFine1.Top += nMargin;
                    pictureBoxFine0.Top += nMargin;
                    pictureBoxComment.Top += nMargin;
                    textBoxRemarks.Top += nMargin;
                    listViewRecords.Top += nMargin;
                    listViewRecords.Height -= nMargin;
                    buttonUpload.Top += nMargin;
                }
                // --- [ADD & UPDATE]ボタン制限 ---
                if (ENABLESTRICTCHECKING == true) {
                    // Strict checking disables the add buttons for the driver and all three
                    // vehicle fields.
                    buttonAddDriver.Enabled = false;
                    buttonAddVehicle1.Enabled = false;
                    buttonAddVehicle2.Enabled = false;
                    buttonAddVehicle3.Enabled = false;
                }
                //--- ScannerMode、FastInputMode
                //--- Use Server storing and Halfauto Upload, Scanner Mode
                labelMode.BackColor = statusStripMain.BackColor;
                if (SCANNERMODE == true) {
                    string StringOut = "";
                    labelMode.Visible = true;
                    if (SERVERSTORING == true) {
                        // With server storing, automatic storing and paper detection all on, the
                        // label reads "<scanner mode> (<server storing>, <automatic storing>,
                        // <paper detect>)".
                        StringOut = StringOut + RES.GetString(RES.INFO_SCANNERMODE) + " (" + RES.GetString(RES.INFO_SCANNERMODE_SERVERSTORING);
                        if (AUTOMATICSTORING == true) {
                            StringOut = StringOut + ", " + RES.GetString(RES.INFO_AUTOMATIC_STORING);
                        }
                        if (DETECTPAPER == true) {
                            StringOut = StringOut + ", " + RES.GetString(RES.INFO_PAPER_DETECT);
                        }

                        StringOut = StringOut + ")";
                    }
                    // SERVERSTORING does not change between the two tests, so exactly one of these
                    // branches runs.
                    if (SERVERSTORING == false) {
                        StringOut = StringOut + RES.GetString(RES.INFO_SCANNERMODE) + " (" + RES.GetString(RES.INFO_SCANNERMODE_LOCALSTORING);
                        if (DETECTPAPER == true) {
                            StringOut = StringOut + ", " + RES.GetString(RES.INFO_PAPER_DETECT);
                        }
                        StringOut = StringOut + ")";
                    }
                    labelMode.Text = StringOut;
                }
                //--- Fast input mode ---
                if (FASTINPUTMODE == true) {
                    string StringOut = "";
                    labelMode.Visible = true;
                    StringOut = RES.GetString(RES.INFO_FASTINPUTMODE);
                    if (DETECTPAPER == true) {
                        StringOut = StringOut + " (" + RES.GetString(RES.INFO_PAPER_DETECT) + ")";
                    }
                    labelMode.Text = StringOut;
                }
                // --- Timer & Raw data ---
                // START ADD ##########
                MAXDOWNRAW = inifileMain.GetValue("PROGRAM", "MaxDownRaw", 30);
                SHOWPOSTPONED = inifileMain.GetValue("PROGRAM", "ShowPostponed", true);
                showPosToolStripMenuItem.Checked = SHOWPOSTPONED;
                // END ADD ############
                // --- Loading Message ---
                toolStripStatusLabel.Text = "";
                toolStripStatusLabel.Visible = true;
                //--- MyAetrDate Min & Max ---
                DateTime dtMax = DateTime.Now.Date;
                DateTime dtMin = myshared.MyAetrDate.BaseDate;
                dateTimePickerStartDate.MinDate = dtMin;
                dateTimePickerStartDate.MaxDate = dtMax.AddDays(3);
                dateTimePickerStartTime.MinDate = dtMin;
                dateTimePickerStartTime.MaxDate = dtMax.AddDays(3);
                dateTimePickerFinishDate.MinDate = dtMin;
                dateTimePickerFinishDate.MaxDate = dtMax.AddDays(4);
                // Created after COUNTRY because it receives that instance, and before
                // ReloadPopUpComments.
                DATA = new DataDiscScanner(PathAPPDATA, COUNTRY);
                ReloadPopUpComments();
                // HTTPS (SSL) 証明書の検証
                ServicePointManager.ServerCertificateValidationCallback = (sender2, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                //--- date width ---
                panelStartDate.Width = Math.Max(dateTimePickerStartDate.Width - 34 - 4, TextRenderer.MeasureText("2000.01.01.", dateTimePickerStartDate.Font).Width + 2);
                panelFinishDate.Width = Math.Max(dateTimePickerFinishDate.Width - 34 - 4, TextRenderer.MeasureText("2000.01.01.", dateTimePickerFinishDate.Font).Width + 2);

            }
        }
        /// <summary>
        /// OnStartApplication is queued with BeginInvoke, so it runs after Load returns and the
        /// window has begun showing, not inside Load.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            RawLog("Program started");
            // --- On Start ---
            this.BeginInvoke(new StartApplicationCallback(OnStartApplication));
            ((Bitmap)pictureBoxFine0.Image).MakeTransparent();
            ((Bitmap)pictureBoxFine1.Image).MakeTransparent();
            ((Bitmap)pictureBoxCalcDistance1.Image).MakeTransparent();
            ((Bitmap)pictureBoxCalcDistance2.Image).MakeTransparent();
            ((Bitmap)pictureBoxCalcDistance3.Image).MakeTransparent();
            // The image panel stays hidden until Shown has laid it out.
            panelImage.Visible = false;

        }
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Layout is computed once before the panel becomes visible, so it never appears with
            // its designer positions.
            panelImage_Resize(panelImage, null);
            panelImage.Visible = true;
            // Raised once its window is shown: under Mono the disc picture's window is otherwise
            // stacked above it.
            pictureBoxSpeedConnector.BringToFront();
        }
        private void pictureBoxSpeedConnector_Click(object sender, EventArgs e)
        {
            // Toggling the speed panel changes the height left for the disc, so the layout is
            // recalculated straight away.
            panelSpeed.Visible = !panelSpeed.Visible;
            panelImage_Resize(panelImage, null);
        }
        /// <summary>
        /// The disc picture is a square whose side is the smaller panel dimension, less the speed
        /// panel when that is visible, minus a 6-pixel margin; for a 600x500 client with the speed
        /// panel shown, the panel is 100 high at top 397, the disc 391x391 at left 104.
        /// </summary>
        private void panelImage_Resize(object sender, EventArgs e)
        {
            int nImageW, nImageH, nSize;
            nImageW = panelImage.ClientRectangle.Width;
            nImageH = panelImage.ClientRectangle.Height;
            nSize = Math.Min(nImageW, nImageH);
            // The speed panel is placed along the bottom fifth even while hidden, so it appears in
            // the right place when toggled on.
            panelSpeed.Left = 3;
            panelSpeed.Width = nImageW - 6;
            panelSpeed.Height = panelImage.ClientRectangle.Height / 5;
            panelSpeed.Top = panelImage.ClientRectangle.Height - panelSpeed.Height - 3;
            if (panelSpeed.Visible == true) {
                nImageH = panelImage.ClientRectangle.Height - panelSpeed.Height - 3;
                nSize = Math.Min(nImageW, nImageH);
            }
            pictureBoxDisk.Width = nSize - 6;
            pictureBoxDisk.Height = nSize - 6;
            pictureBoxDisk.Left = (panelImage.ClientRectangle.Width - pictureBoxDisk.Width) / 2;
            pictureBoxDisk.Top = 3;
            // The clock sits in the disc's lower-left corner and the speed connector icon in its
            // lower-right, each 8 pixels inside the edges.
            labelClock.Left = pictureBoxDisk.Left + 8;
            labelClock.Top = pictureBoxDisk.Bottom - labelClock.Height - 8;
            pictureBoxSpeedConnector.Left = pictureBoxDisk.Right - pictureBoxSpeedConnector.Width - 8;
            pictureBoxSpeedConnector.Top = pictureBoxDisk.Bottom - pictureBoxSpeedConnector.Height - 8;

            labelSavingPath.Left = pictureBoxDisk.Left + 5;
            labelSavingPath.Top = pictureBoxDisk.Top + 5;

            // The animated picture is centred on the whole panel, not on the disc picture.
            pictureBoxAnimatedGif.Left = (panelImage.ClientRectangle.Width - pictureBoxAnimatedGif.Width) / 2;
            pictureBoxAnimatedGif.Top = (panelImage.ClientRectangle.Height - pictureBoxAnimatedGif.Height) / 2;

            {
                panelSpeed.Invalidate();
            }
        }
        private void panelCharts_SizeChanged(object sender, EventArgs e)
        {
            // When the vertical scrollbar shows, the panel widens by its width so the content area
            // stays 114 pixels.
            if (panelCharts.VerticalScroll.Visible == true) {
                panelCharts.Width = 114 + SystemInformation.VerticalScrollBarWidth;
            } else {
                panelCharts.Width = 114;
            }
        }
        private void panelData_EnabledChanged(object sender, EventArgs e)
        {
            // Only scanner mode colours these fields; in other modes the handler does nothing.
            if (SCANNERMODE == true) {
                if (panelData.Enabled == true) {
                    panelStartDate.BackColor = Color.Plum;
                    panelFinishDate.BackColor = Color.Plum;
                    // actDiscDATA is read without a null check, so panelData must only be enabled
                    // while a disc is loaded; vehicle1 turns Plum when empty and white once
                    // filled.
                    if (actDiscDATA.vehicle1 == "") {
                        textBoxVehicle1.BackColor = Color.Plum;
                    }

                    if (actDiscDATA.vehicle1 != "") {
                        textBoxVehicle1.BackColor = SystemColors.Window;
                    }
                } else {
                    panelStartDate.BackColor = SystemColors.Control;
                    panelFinishDate.BackColor = SystemColors.Control;
                    textBoxVehicle1.BackColor = SystemColors.Control;
                }
            }
        }
        /// <summary>
        /// Binding with NonPublic and Instance is needed because DoubleBuffered is a protected
        /// instance property of Control.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            // set instance non-public property with name "DoubleBuffered" to true
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, control, new object[] { true });
        }
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, so the exit question and the saving below still
            // happen.
            Close();
        }
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question defaults to No (Button2); any answer other than Yes cancels the close
            // and skips all shutdown work.
            if (QuestionFormClosing == true && MessageBox.Show(RES.GetString(RES.QUESTION_EXIT), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                e.Cancel = true;
                return;
            }
            RawLog("Program closing");
            // Both timers are stopped before the current disc is saved.
            timerDetectPaper.Enabled = false;
            timerStoring.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            if (actDiscDATA != null) {
                // The open disc is saved and the reference cleared, so later code sees no current
                // disc.
                actDiscDATA.SaveToFile(false);
                actDiscDATA = null;
            }
            this.Cursor = Cursors.Default;

            this.Cursor = Cursors.WaitCursor;
            // The processing request for this terminal id is sent last, and any failure is
            // swallowed so closing is never blocked.
            try {
                // --- Send Processing ---
                SendRequestProcessingDisks(TERMID);
            } catch {
            }
            this.Cursor = Cursors.Default;
            try {
                // MessageBoxManager is unregistered after the last message box this handler can
                // show.
                MessageBoxManager.Unregister();
            } catch {
            }
        }
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Written after the window is closed, following the "Program closing" entry from
            // FormClosing.
            RawLog("Program closed");
        }
        private void pictureBoxAnimatedGif_MouseEnter(object sender, EventArgs e)
        {
            toolTipCampFire.Active = false;
            toolTipCampFire.Active = true;
        }
    }
}
