/*
 * Gives the rest of the program its texts through one lookup: the constructor binds a
 * ResourceManager to the resource base name built from a namespace string and this class's
 * assembly, and callers pass one of the key fields to GetString, as in
 * RES.GetString(RES.LIST_ADD). The fields and the manager are the only state, and nothing changes
 * after construction. Because a missing resource only makes GetString fall back to the key, a
 * wrong namespace or a missing translation shows the key names on screen and does not stop the
 * program.
 */
using System;
using System.Resources;

namespace DiscScanner
{
    /// <summary>
    /// The program's texts that are not captions of a form, read in the current UI culture from
    /// StringResources.resx and its translations. Each key field holds its own name; GetString
    /// gives the text of a key, or the key itself when no text is found.
    /// </summary>
    public class ClassStringResources
    {
        /// <summary>
        /// Built once in the constructor; every GetString call goes through it and so through the
        /// thread's current UI culture at the moment of the call.
        /// </summary>
        private ResourceManager resourcemanager;

        /// <summary>
        /// The value of each field is the resource name it is looked up by, so it must match the
        /// entry in StringResources.resx exactly; if it does not, the screen shows the field's
        /// value, for example "EVENT_DRIVING" instead of the text.
        /// </summary>
        public readonly string EVENT_DRIVING = "EVENT_DRIVING";
        public readonly string EVENT_WORK = "EVENT_WORK";
        public readonly string EVENT_AVAILABILITY = "EVENT_AVAILABILITY";
        public readonly string EVENT_REST = "EVENT_REST";
        public readonly string MODE_CREW = "MODE_CREW";
        public readonly string MODE_ALONE = "MODE_ALONE";
        /// <summary>
        /// The BUTTON_ keys caption dialog buttons; FormDataList uses BUTTON_OK and BUTTON_CANCEL
        /// for both its own dialog and AskText.
        /// </summary>
        public readonly string BUTTON_OK = "BUTTON_OK";
        public readonly string BUTTON_CANCEL = "BUTTON_CANCEL";
        public readonly string BUTTON_ABORT = "BUTTON_ABORT";
        public readonly string BUTTON_RETRY = "BUTTON_RETRY";
        public readonly string BUTTON_IGNORE = "BUTTON_IGNORE";
        public readonly string BUTTON_YES = "BUTTON_YES";
        public readonly string BUTTON_NO = "BUTTON_NO";
        public readonly string INFO_SCANNERMODE = "INFO_SCANNERMODE";
        public readonly string INFO_SCANNERMODE_SERVERSTORING = "INFO_SCANNERMODE_SERVERSTORING";
        public readonly string INFO_SCANNERMODE_LOCALSTORING = "INFO_SCANNERMODE_LOCALSTORING";
        public readonly string INFO_AUTOMATIC_STORING = "INFO_AUTOMATIC_STORING";
        public readonly string INFO_PAPER_DETECT = "INFO_PAPER_DETECT";
        public readonly string INFO_FASTINPUTMODE = "INFO_FASTINPUTMODE";
        public readonly string QUESTION_EXIT = "QUESTION_EXIT";
        /// <summary>
        /// The FINE_ texts are put together as lines: the driving-time check appends
        /// FINE_CONTINUOUS_DRIVING and FINE_DAILY_DRIVING with a line break each, and FINE_NONE is
        /// shown only when neither was added.
        /// </summary>
        public readonly string FINE_CONTINUOUS_DRIVING = "FINE_CONTINUOUS_DRIVING";
        public readonly string FINE_DAILY_DRIVING = "FINE_DAILY_DRIVING";
        public readonly string FINE_NONE = "FINE_NONE";
        public readonly string QUESTION_DELETE_DISC = "QUESTION_DELETE_DISC";
        public readonly string QUESTION_DELETE_ALL = "QUESTION_DELETE_ALL";
        public readonly string INFO_INTERPRETING = "INFO_INTERPRETING";
        public readonly string WARNING_NO_DISC = "WARNING_NO_DISC";
        public readonly string WARNING_NOT_ORIENTED = "WARNING_NOT_ORIENTED";
        public readonly string WARNING_TITLE_INTERPRETER = "WARNING_TITLE_INTERPRETER";
        public readonly string START_TIME = "START_TIME";
        public readonly string FINISH_TIME = "FINISH_TIME";
        public readonly string WARNING_FINISH_BEFORE_START = "WARNING_FINISH_BEFORE_START";
        public readonly string BORDER_COUNTRY = "BORDER_COUNTRY";
        public readonly string TITLE_DISC_IMAGE = "TITLE_DISC_IMAGE";
        public readonly string INFO_NO_SPEED = "INFO_NO_SPEED";
        public readonly string INFO_SPEED_AT = "INFO_SPEED_AT";
        public readonly string WARNING_TITLE_SCANNER = "WARNING_TITLE_SCANNER";
        public readonly string WARNING_SCANNER_NOT_READY = "WARNING_SCANNER_NOT_READY";
        public readonly string WARNING_SCANNER_NO_PAGE = "WARNING_SCANNER_NO_PAGE";
        public readonly string WARNING_SCANNER_RESOLUTION = "WARNING_SCANNER_RESOLUTION";
        public readonly string WARNING_SCANNER_CANCELLED = "WARNING_SCANNER_CANCELLED";
        public readonly string WARNING_SCANNER_TIMEOUT = "WARNING_SCANNER_TIMEOUT";
        public readonly string WARNING_SCANNER_ERROR = "WARNING_SCANNER_ERROR";
        public readonly string WARNING_TESTPAGE_DOWNLOAD = "WARNING_TESTPAGE_DOWNLOAD";
        public readonly string INFO_SCANNER_CALIBRATED = "INFO_SCANNER_CALIBRATED";
        public readonly string STARTTIME_TITLE = "STARTTIME_TITLE";
        public readonly string STARTTIME_QUESTION = "STARTTIME_QUESTION";
        /// <summary>
        /// Captions of the Add and Remove buttons of the name list editor.
        /// </summary>
        public readonly string LIST_ADD = "LIST_ADD";
        public readonly string LIST_REMOVE = "LIST_REMOVE";
        public readonly string QUESTION_RESTART = "QUESTION_RESTART";
        public readonly string OPEN_FAILED = "OPEN_FAILED";
        public readonly string ABOUT_TEXT = "ABOUT_TEXT";
        public readonly string TERMID_TITLE = "TERMID_TITLE";
        public readonly string TERMID_ID = "TERMID_ID";
        public readonly string TERMID_COMMENT = "TERMID_COMMENT";
        public readonly string SETTINGS_TITLE = "SETTINGS_TITLE";
        public readonly string SETTINGS_SCANNERMODE = "SETTINGS_SCANNERMODE";
        public readonly string SETTINGS_SERVERSTORING = "SETTINGS_SERVERSTORING";
        public readonly string SETTINGS_AUTOMATICSTORING = "SETTINGS_AUTOMATICSTORING";
        public readonly string SETTINGS_EMPTYDISKUPLOAD = "SETTINGS_EMPTYDISKUPLOAD";
        public readonly string SETTINGS_STRICTCHECKING = "SETTINGS_STRICTCHECKING";
        public readonly string SETTINGS_FASTINPUTMODE = "SETTINGS_FASTINPUTMODE";
        public readonly string SETTINGS_REVERSENAME = "SETTINGS_REVERSENAME";
        public readonly string SETTINGS_MAXDOWNRAW = "SETTINGS_MAXDOWNRAW";
        public readonly string SETTINGS_WORKPATH = "SETTINGS_WORKPATH";
        public readonly string SETTINGS_LOGPATH = "SETTINGS_LOGPATH";
        public readonly string SETTINGS_NEXTSTART = "SETTINGS_NEXTSTART";
        /// <summary>
        /// Window title and the two column headers of the fast key window, whose action column is
        /// sized to fit the FASTKEYS_ACTION header.
        /// </summary>
        public readonly string FASTKEYS_TITLE = "FASTKEYS_TITLE";
        public readonly string FASTKEYS_KEY = "FASTKEYS_KEY";
        public readonly string FASTKEYS_ACTION = "FASTKEYS_ACTION";
        public readonly string FASTKEYS_PREVIOUSDISC = "FASTKEYS_PREVIOUSDISC";
        public readonly string FASTKEYS_NEXTDISC = "FASTKEYS_NEXTDISC";
        public readonly string INFO_INTERPRETER_STATUS = "INFO_INTERPRETER_STATUS";
        public readonly string WARNING_SERVER_NOT_REACHED = "WARNING_SERVER_NOT_REACHED";
        public readonly string WARNING_TITLE_UPLOAD = "WARNING_TITLE_UPLOAD";
        public readonly string WARNING_MANDATORY_FIELDS = "WARNING_MANDATORY_FIELDS";
        public readonly string UPLOAD_REFUSED = "UPLOAD_REFUSED";
        public readonly string UPLOAD_FAILED = "UPLOAD_FAILED";
        public readonly string INFO_GETTING_RAW = "INFO_GETTING_RAW";
        public readonly string INFO_NO_RAW_DISC = "INFO_NO_RAW_DISC";
        public readonly string INFO_PROCESSING_STARTED = "INFO_PROCESSING_STARTED";
        public readonly string INFO_NAME_ADDED = "INFO_NAME_ADDED";
        public readonly string INFO_UP_TO_DATE = "INFO_UP_TO_DATE";
        public readonly string QUESTION_INSTALL_UPDATE = "QUESTION_INSTALL_UPDATE";
        public readonly string PROXY_TITLE = "PROXY_TITLE";
        public readonly string PROXY_ENABLE = "PROXY_ENABLE";
        public readonly string PROXY_SERVER = "PROXY_SERVER";
        public readonly string PROXY_USERNAME = "PROXY_USERNAME";
        public readonly string PROXY_PASSWORD = "PROXY_PASSWORD";
        public readonly string PROXY_DOMAIN = "PROXY_DOMAIN";

        /// <summary>
        /// ns is a namespace such as the one FormImage passes from GetType().Namespace, so the base
        /// name becomes that namespace plus ".StringResources"; the ResourceManager constructor
        /// does not look for the resource yet, so a wrong name shows up only when texts are read.
        /// </summary>
        public ClassStringResources(string ns)
        {
            resourcemanager = new ResourceManager(ns + ".StringResources", typeof(ClassStringResources).Assembly);
        }

        /// <summary>
        /// Example: with a translation present, GetString(RES.BUTTON_OK) gives the translated
        /// caption; with no entry anywhere it gives "BUTTON_OK".
        /// </summary>
        public string GetString(string key)
        {
            string text = null;
            // MissingManifestResourceException is raised when neither the culture's resources nor
            // the neutral ones can be found; it is swallowed so that every text falls back to its
            // key. Other exceptions, such as the one for a null key, still propagate.
            try {
                text = resourcemanager.GetString(key);
            } catch (MissingManifestResourceException) {
            }
            // ResourceManager returns null for a name with no entry in any culture, and the key is
            // returned in its place.
            return text ?? key;
        }
    }
}
