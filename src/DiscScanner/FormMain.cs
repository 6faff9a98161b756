/*
 * Holds the state of the main window of a disc scanning application: folder and file paths, on/off
 * settings for the scanner, storing, proxy and info images, the disc currently being edited,
 * values used when painting, the child forms it opens, a worker thread with its hand-off fields,
 * and the Windows Forms controls that make up its menus, panels, lists and vehicle tabs. Every
 * field here begins at its declared value, or at null, false or zero, until other members of the
 * class assign it, so any code that reads a path, a form or a bitmap must run after that
 * assignment. The one method shown, SetCultureForThread, brings a thread's formatting culture and
 * UI culture into line with a culture name, and quietly keeps the old culture if that fails. Two
 * kernel32 functions, GlobalLock and GlobalFree, are imported as static externs for work on global
 * memory handles.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net.Security;

namespace DiscScanner {
	public partial class FormMain : System.Windows.Forms.Form {

		/// <summary>
		/// The path fields carry no initializer, so each is null until assigned; joining one with a
		/// file name before then gives a wrong path or an exception, depending on the call used.
		/// </summary>
		private string PathAPP;
		private string PathAETRDATA;
		private string PathAPPDATA;
		private string PathAPPSCAN;
		private string PathAPPSCANDUPLEX;
		private string PathAPPWORK;
		private string PathAPPDISCS;
		private string PathAPPLOG;
		/// <summary>
		/// FileAPPINI and FileAPPLOG are single file names kept beside the folder paths above; like
		/// them, they are null until set.
		/// </summary>
		private string FileAPPINI;
		private string FileAPPLOG;
		/// <summary>
		/// SCANNERMODE has no initializer, so it starts false.
		/// </summary>
		private bool SCANNERMODE;
		/// <summary>
		/// SERVERSTORING is the only flag in this group that starts true; the two below it are set
		/// to false on purpose, which is the same as their default value.
		/// </summary>
		private bool SERVERSTORING = true;
		private bool AUTOMATICSTORING = false;
		private bool FASTINPUTMODE = false;
		/// <summary>
		/// Stays null until a fast mode window is created, so any code that shows or closes it must
		/// test for null first.
		/// </summary>
		private FormFastMode formfastmode;
		/// <summary>
		/// ENABLEEMPTYDISKUPLOAD, ENABLESTRICTCHECKING and REVERSENAME have no initializer and
		/// start false.
		/// </summary>
		private bool ENABLEEMPTYDISKUPLOAD;
		private bool ENABLESTRICTCHECKING;
		private bool REVERSENAME;
		/// <summary>
		/// String resource holder; null until it is created, so text lookups through it must not
		/// run earlier.
		/// </summary>
		private ClassStringResources RES;
		/// <summary>
		/// The five proxy fields are kept together; PROXYENABLE starts false, and the server, user
		/// name, password and domain strings start null.
		/// </summary>
		private bool PROXYENABLE;
		private string PROXYSERVER;
		private string PROXYUSERNAME;
		private string PROXYPASSWORD;
		private string PROXYDOMAIN;
		/// <summary>
		/// The scanner options SHOWSCANNERUSERINTERFACE through DETECTPAPER all start false, so a
		/// feature such as the automatic document feeder or duplex mode is off until a setting
		/// turns it on.
		/// </summary>
		private bool SHOWSCANNERUSERINTERFACE;
		private bool SHOWSCANNERINDICATOR;
		private bool RESETSCANNERALLCAP;
		private bool USESCANNERADF;
		private bool DUPLEX;
		private bool MERGE;
		private bool DETECTPAPER;
		/// <summary>
		/// Set to false on purpose, which is also the default for a bool.
		/// </summary>
		private bool CREATEINFOIMAGES = false;

		/// <summary>
		/// The disc being worked on, split into an info part and a data part; both are null until a
		/// disc is loaded or scanned.
		/// </summary>
		private DiscINFO actDiscINFO;
		private DiscDATA actDiscDATA;
		/// <summary>
		/// Shared data object of type DataDiscScanner; null until assigned.
		/// </summary>
		private DataDiscScanner DATA;

		/// <summary>
		/// Holds a reference to one of the form's text boxes, or null; assigning it does not copy
		/// the control, so changes made through it reach the live text box.
		/// </summary>
		private System.Windows.Forms.TextBox linkedTextBox;
		/// <summary>
		/// Child dialogs for start/finish time and start time entry, each null until it is first
		/// created.
		/// </summary>
		private FormStartFinishTime formstartfinistime;
		private FormStartTime formstarttime;

		/// <summary>
		/// Three X/Y pairs of doubles with the suffixes 00, 06 and 12; all six start at 0.0.
		/// </summary>
		private double PosX00;
		private double PosY00;
		private double PosX06;
		private double PosY06;
		private double PosX12;
		private double PosY12;

		/// <summary>
		/// StringFormat fields decide where text goes inside a layout rectangle when passed to
		/// Graphics.DrawString; each is null until built, and a StringFormat is IDisposable.
		/// </summary>
		private System.Drawing.StringFormat formatCenterCenter;
		private System.Drawing.StringFormat formatCenterLeft;
		private System.Drawing.StringFormat formatCenterRight;

		/// <summary>
		/// Country field, null until assigned.
		/// </summary>
		private Country COUNTRY;

		/// <summary>
		/// One image window and three separate FormWarning fields, so each of the three warnings
		/// (scanner, interpreter, upload) can be shown or closed without affecting the other two.
		/// </summary>
		private FormImage formimage;
		private FormWarning formwarning_scanner;
		private FormWarning formwarning_interpreter;
		private FormWarning formwarning_upload;

		/// <summary>
		/// Culture name kept as a plain string; null until assigned.
		/// </summary>
		private string CULTURENAME;

		/// <summary>
		/// Starts false.
		/// </summary>
		private bool CampFire = false;

		// Event painting variables.
		private double event_angle_start;
		/// <summary>
		/// Together with event_angle_start on the line above, this holds what the event painting
		/// code needs between calls; event_angle_start starts at 0.0 and event_type at the zero
		/// value of Shaping2.EventTypes.
		/// </summary>
		private Shaping2.EventTypes event_type;

		/// <summary>
		/// Starts false.
		/// </summary>
		private bool SuspendStartTimeReset = false;
		/// <summary>
		/// The only public field shown, with a default of 15; other classes can read or change it
		/// directly.
		/// </summary>
		public int RecordComparerMinute = 15;
		/// <summary>
		/// Worker thread reference, null until a thread is created; any field it shares with the UI
		/// thread is read and written from both.
		/// </summary>
		private System.Threading.Thread AetrWorkerThread;
		/// <summary>
		/// Integer counter starting at 0.
		/// </summary>
		private int RunningInterpreterCount = 0;

		/// <summary>
		/// Copy of MouseEvent Parameters. Used only by WorkerThread.
		/// This "dodge" is necessary, because cannot direct call Control.BeginInvoke from Runtime FormClosed event.
		/// </summary>
		private Object mouseevent_sender;
		/// <summary>
		/// Together with mouseevent_sender, these three fields are one snapshot of a mouse event;
		/// the DiscDATA copy belongs with the sender and arguments captured at the same moment.
		/// </summary>
		private MouseEventArgs	mouseevent_args;
		private DiscDATA		mouseevent_discdata;
		/// <summary>
		/// Starts false.
		/// </summary>
		private bool overPictureBox = false;
		/// <summary>
		/// Bitmap reference, null by default; Bitmap is IDisposable and owns GDI+ resources, so it
		/// must be disposed before it is replaced or dropped.
		/// </summary>
		private System.Drawing.Bitmap bitmapBackside = null;

		/// <summary>
		/// Static, so one callback is shared by every FormMain instance in the process. A
		/// RemoteCertificateValidationCallback receives the sender, the certificate, the chain and
		/// the SslPolicyErrors found, and its bool result decides whether the TLS connection is
		/// accepted.
		/// </summary>
		private static RemoteCertificateValidationCallback certificateValidationCallback;

		/// <summary>
		///   DLL import.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling=true)]
		internal static extern IntPtr GlobalLock(IntPtr handle);

		/// <summary>
		///   DLL import.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling=true)]
		internal static extern IntPtr GlobalFree(IntPtr handle);

		/// <summary>
		/// Designer container; components added to it are disposed together when the container is
		/// disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Main menu and status strip; the ToolStripMenuItem and separator fields below are their
		/// entries and those of the context menus.
		/// </summary>
		private System.Windows.Forms.MenuStrip		menuStripMain;
		private System.Windows.Forms.StatusStrip	statusStripMain;
		/// <summary>
		/// Three panels splitting the window into chart, data and image areas.
		/// </summary>
		private System.Windows.Forms.Panel panelCharts;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelImage;


		private System.Windows.Forms.ToolStripMenuItem	diskToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDiscs2;
		private System.Windows.Forms.ToolStripMenuItem	helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem	howDoIToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem	aboutMScanToolStripMenuItem;


		/// <summary>
		/// Picture box for the disc image; the context menu strips declared below give it and the
		/// records list their right-click menus.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxDisk;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
		/// <summary>
		/// List of records with four columns (from, to, period, mode), declared in order on the
		/// next lines.
		/// </summary>
		private System.Windows.Forms.ListView listViewRecords;
		private System.Windows.Forms.ColumnHeader columnHeaderFrom;
		private System.Windows.Forms.ColumnHeader columnHeaderTo;
		private System.Windows.Forms.ColumnHeader columnHeaderPeriod;
		private System.Windows.Forms.ColumnHeader columnHeaderMode;
		private System.Windows.Forms.Button buttonAddDriver;
		private System.Windows.Forms.Label labelFinishDate;
		/// <summary>
		/// Date pickers for the finish and start date, each with its own label.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimePickerFinishDate;
		private System.Windows.Forms.Label labelStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.Label labelDriverName;
		/// <summary>
		/// Context menu for the disc picture; its items cover upload, delete and send back for the
		/// current chart.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDisk;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUploadChart1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteChart1;
		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		/// <summary>
		/// Context menu for the records list; its sub-items change, insert, merge, delete or modify
		/// a record.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripRecords;
		private System.Windows.Forms.ToolStripMenuItem change_to_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem change_to_driving_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem change_to_work_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem change_to_availability_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem change_to_rest_ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem merge_with_next_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem merge_with_prev_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insert_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insert_driving_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insert_work_ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem insert_availability_ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem insert_rest_ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem load_original_state_ToolStripMenuItem;
		private System.Windows.Forms.Label labelCrewMode;
		private System.Windows.Forms.ToolStripMenuItem undo_last_state_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem delete_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modify_time_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		/// <summary>
		/// ListBox used as a drop-down list, and the driver name text box beside it.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxDropDown;
		private System.Windows.Forms.TextBox textBoxDriverName;
		/// <summary>
		/// Three tab pages, one for each vehicle. Each page carries the same set of controls with
		/// the suffix 1, 2 or 3 (vehicle, trailer, start and finish odometer, start and finish
		/// location), so a change to one page usually has to be repeated on the other two.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlVehicle;
		private System.Windows.Forms.TabPage tabPageVehicle1;
		private System.Windows.Forms.TabPage tabPageVehicle2;
		private System.Windows.Forms.TabPage tabPageVehicle3;
		private System.Windows.Forms.TextBox textBoxTrailer3;
		private System.Windows.Forms.TextBox textBoxVehicle3;
		private System.Windows.Forms.TextBox textBoxFinishOdometer3;
		private System.Windows.Forms.TextBox textBoxStartOdometer3;
		private System.Windows.Forms.Label labelStartOdometer3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelNumber3;
		private System.Windows.Forms.Label labelFinishOdometer1;
		private System.Windows.Forms.TextBox textBoxTrailer1;
		private System.Windows.Forms.TextBox textBoxVehicle1;
		private System.Windows.Forms.TextBox textBoxFinishOdometer1;
		private System.Windows.Forms.TextBox textBoxStartOdometer1;
		private System.Windows.Forms.Label labelStartOdometer1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelNumber1;
		private System.Windows.Forms.Label labelFinishOdometer2;
		private System.Windows.Forms.TextBox textBoxTrailer2;
		private System.Windows.Forms.TextBox textBoxVehicle2;
		private System.Windows.Forms.TextBox textBoxFinishOdometer2;
		private System.Windows.Forms.TextBox textBoxStartOdometer2;
		private System.Windows.Forms.Label labelStartOdometer2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelNumber2;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectScannerToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem terminalIDToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFastKey;
		private System.Windows.Forms.Label labelClock;
		private System.Windows.Forms.TextBox textBoxRemarks;
		private System.Windows.Forms.Label labelRemarks;
		private System.Windows.Forms.ToolStripMenuItem loadTesztPictureToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUploadSelected;
		/// <summary>
		/// Distance labels for each of the three vehicle tabs, one header and one value label per
		/// tab.
		/// </summary>
		private System.Windows.Forms.Label labelHeaderDistance1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label labelDistance1;
		private System.Windows.Forms.Label labelDistance2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label labelHeaderDistance2;
		private System.Windows.Forms.Label labelDistance3;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label labelHeaderDistance3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteSelected;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		/// <summary>
		/// File dialog for choosing a bitmap to load.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogBmp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMark;
		private System.Windows.Forms.TextBox textBoxFinishLocation1;
		private System.Windows.Forms.TextBox textBoxStartLocation1;
		private System.Windows.Forms.Label labelFinishLocation;
		private System.Windows.Forms.Label labelStartLocation;
		private System.Windows.Forms.TextBox textBoxFinishLocation2;
		private System.Windows.Forms.TextBox textBoxStartLocation2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFinishLocation3;
		private System.Windows.Forms.TextBox textBoxStartLocation3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Start and finish country combo boxes, two for each vehicle tab; they are not declared in
		/// tab order.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxStartCountry3;
		private System.Windows.Forms.ComboBox comboBoxFinishCountry3;
		private System.Windows.Forms.ComboBox comboBoxStartCountry2;
		private System.Windows.Forms.ComboBox comboBoxFinishCountry1;
		private System.Windows.Forms.ComboBox comboBoxStartCountry1;
		private System.Windows.Forms.ComboBox comboBoxFinishCountry2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStartProcessing;
		private System.Windows.Forms.ToolStripMenuItem calibrateScannerToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		/// <summary>
		/// One add button for each vehicle tab.
		/// </summary>
		private System.Windows.Forms.Button buttonAddVehicle1;
		private System.Windows.Forms.Button buttonAddVehicle2;
		private System.Windows.Forms.Button buttonAddVehicle3;
		private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataDrivers;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataLocations;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataVehicles;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataTrailers;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDiscs1;
		private System.Windows.Forms.ToolStripMenuItem scanningOptionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFerryTrain;
		private System.Windows.Forms.ToolStripMenuItem insertferryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteferryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBorderCrossing;
		private System.Windows.Forms.ToolStripMenuItem insertborderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteborderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SCANToolStripMenuItem;
		private System.Windows.Forms.Label labelSavingPath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem createInfoImagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMark24;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMark06;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMark12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Comment picture box and the context menu used to add or modify comments.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxComment;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripComment;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem addNewCommentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modifyCommentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// Panel holding the daily driving time and longest continuous driving labels.
		/// </summary>
		private System.Windows.Forms.Panel panelDataDriving;
		private System.Windows.Forms.Label labelDailyDrivingTime;
		private System.Windows.Forms.Label labelMaxContinuouslyDriving;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// Status bar label inside statusStripMain.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarkStartPoint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDiscs3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomaticFilling;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomaticFilling1;
		private System.Windows.Forms.ToolStripMenuItem clearPointsToolStripMenuItem;
		private System.Windows.Forms.Label labelFinishOdometer3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGetRawDiscs;
		/// <summary>
		/// Upload button.
		/// </summary>
		private System.Windows.Forms.Button buttonUpload;
		/// <summary>
		/// Panels for the start and finish dates.
		/// </summary>
		private System.Windows.Forms.Panel panelStartDate;
		private System.Windows.Forms.Panel panelFinishDate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSendBackSelected;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSendBackChart1;
		private System.Windows.Forms.Label labelMode;
		private System.Windows.Forms.ToolStripMenuItem basisOfLastUploadedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem basisOfPreviousDiscToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem basisOfMemorizedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem memorizeDiscToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem basisOfLastUploadedDiscToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem basisOfPreviousDiscToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem basisOfMemorizedDiscToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem memDiscToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFastKeys;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		/// <summary>
		/// Two small picture boxes named with the Fine prefix.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxFine1;
		private System.Windows.Forms.PictureBox pictureBoxFine0;
		/// <summary>
		/// The tool tip shows hover text for the controls it is given.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTipMain;
		/// <summary>
		/// A Windows Forms Timer raises Tick on the UI thread, so its handler may touch controls
		/// directly; the same holds for timerDetectPaper, timerStoring and timerHideCountry below.
		/// </summary>
		private System.Windows.Forms.Timer timerMouseMove;
		/// <summary>
		/// A picture box and a label for the calculated distance on each of the three vehicle tabs.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxCalcDistance3;
		private System.Windows.Forms.Label labelCalcDistance3;
		private System.Windows.Forms.PictureBox pictureBoxCalcDistance1;
		private System.Windows.Forms.Label labelCalcDistance1;
		private System.Windows.Forms.PictureBox pictureBoxCalcDistance2;
		private System.Windows.Forms.Label labelCalcDistance2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		/// <summary>
		/// Language menu with its entries.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguage;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguageEnglish;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguageMagyar;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRoman;
		/// <summary>
		/// Picture box for an animated image, with its own tool tip below.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxAnimatedGif;
		private System.Windows.Forms.ToolTip toolTipCampFire;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUploadAll;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomaticFillingAll;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutOfScopeBegin;
		private System.Windows.Forms.ToolStripMenuItem insertOutOfScopeBeginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteOutOfScopeBeginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutOfScopeEnd;
		private System.Windows.Forms.ToolStripMenuItem insertOutOfScopeEndToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteOutOfScopeEndToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadFromFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDuplicateSelected;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem duplicateDiscToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadDuplexTestPageimageFromServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadDuplexTestPageimageFromUsersToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem showDiskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frontSideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backSideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bothSideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backSideHandlingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem memorizeDiscToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem setOfMemorizedDiscToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteBackSideToolStripMenuItem;
		/// <summary>
		/// Picture box and panel for the speed area.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxSpeedConnector;
		private System.Windows.Forms.Panel panelSpeed;
		private System.Windows.Forms.Timer timerDetectPaper;
		private System.Windows.Forms.Timer timerStoring;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem сербианToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SRToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ROToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HUToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ENToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem setPostponedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unsetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem showPosToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		/// <summary>
		/// Check box for marking an empty disc.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxEmptyDisc;
		private System.Windows.Forms.ToolStripMenuItem deleteall_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem insertShiftBeginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteShiftBeginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem insertShiftEndToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteShiftEndToolStripMenuItem;
		/// <summary>
		/// Country label; timerHideCountry is declared on the line after it.
		/// </summary>
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.Timer timerHideCountry;

		/// <summary>
		/// Works on the thread passed in, not always the calling thread. Each culture is compared
		/// by Name before a new CultureInfo is made, so a new object is built only for a culture
		/// that differs. The two properties are checked separately because they can differ: for a
		/// thread with CurrentCulture "hu-HU" and CurrentUICulture "en-US", a call with "hu-HU"
		/// replaces only the UI culture.
		/// </summary>
		private void SetCultureForThread(System.Threading.Thread thread, string CultureName)
		{
			// The empty catch swallows every exception, for example from an unknown or null
			// culture name, so on failure the thread keeps its previous cultures and the caller is
			// not told. If the first assignment throws, the second is skipped as well.
			try {
				// The != is an ordinal, case-sensitive string comparison, so "en-us" against a
				// current "en-US" counts as different and a new CultureInfo is still assigned.
				if (CultureName != thread.CurrentCulture.Name)
				{
					// CurrentCulture controls how numbers, dates and currency are formatted and
					// parsed on that thread.
					thread.CurrentCulture = new CultureInfo(CultureName);
				}
				if (CultureName != thread.CurrentUICulture.Name)
				{
					// CurrentUICulture controls which language the ResourceManager picks resources
					// from on that thread.
					thread.CurrentUICulture = new CultureInfo(CultureName);
				}
			} catch {
			}
		}
    }
}
