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
        private ResourceManager resourcemanager;

        public readonly string EVENT_DRIVING = "EVENT_DRIVING";
        public readonly string EVENT_WORK = "EVENT_WORK";
        public readonly string EVENT_AVAILABILITY = "EVENT_AVAILABILITY";
        public readonly string EVENT_REST = "EVENT_REST";
        public readonly string MODE_CREW = "MODE_CREW";
        public readonly string MODE_ALONE = "MODE_ALONE";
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
        public readonly string QUESTION_DELETE_DISC = "QUESTION_DELETE_DISC";
        public readonly string QUESTION_DELETE_ALL = "QUESTION_DELETE_ALL";
        public readonly string INFO_INTERPRETING = "INFO_INTERPRETING";
        public readonly string WARNING_NO_DISC = "WARNING_NO_DISC";
        public readonly string WARNING_TITLE_INTERPRETER = "WARNING_TITLE_INTERPRETER";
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

        public ClassStringResources(string ns)
        {
            resourcemanager = new ResourceManager(ns + ".StringResources", typeof(ClassStringResources).Assembly);
        }

        public string GetString(string key)
        {
            string text = null;
            try {
                text = resourcemanager.GetString(key);
            } catch (MissingManifestResourceException) {
            }
            return text ?? key;
        }
    }
}
