/*
 * Holds the add-in's shared state as public static fields: server URLs, credentials and proxy
 * settings, login and option flags, locale values, and single shared instances of its forms.
 * Nothing here is synchronized or set up beyond the field initializers, so every reader sees
 * whatever the last writer stored.
 */
using System;
using System.Net;

namespace Melvatix
{
    /// <summary>
    /// Values and forms shared by every part of the add-in.
    /// </summary>
    public class commonmodule
    {
        public static string recruiturl = "";
        public static string accounturl = "";
        public static string gzohoapikey = "API_KEY_PLACEHOLDER";
        public static string gzohoticketid = "";
        public static string gzohousername = "";
        public static string gzohopassword = "";
        public static string gzohouserfolder = "";
        public static string gzohologlevel = "Info";
        public static string gzohoproxyuser = "";
        public static string gzohoproxypass = "";
        public static string gzohoproxyserver = "";
        public static string gzohoproxyport = "";
        public static string encryptname = "";
        public static string encryptpass = "";
        public static string encryptproxyuser = "";
        public static string encryptproxypass = "";
        public static bool gloginsuccess = false;
        public static bool storecredentials = false;
        public static bool storeproxycredentials = false;
        public static bool proxypresent = false;
        /// <summary>
        /// Stays null until a proxy is built and assigned here; proxypresent is a separate flag and
        /// is not derived from this field.
        /// </summary>
        public static WebProxy cproxy = null;
        public static string staffingtype = "";
        /// <summary>
        /// These option values are strings, not bools; frmitemexisting writes exactly "true" or
        /// "false" to itemoverwrite, so comparisons must match those spellings.
        /// </summary>
        public static string duplicatecheck = "2";
        public static string itemoverwrite = "false";
        /// <summary>
        /// Starts as null, unlike the other string fields, which start as empty strings or a
        /// default text.
        /// </summary>
        public static string jobid = null;
        public static string countryformat = "";
        public static string countryresume = "";
        public static string cultureinfo = "en-US";
        public static string languagevalue = "";
        public static string calendarfolderid = "";
        public static string calendarfoldername = "";

        /// <summary>
        /// Each form field starts null and holds at most one instance at a time.
        /// </summary>
        public static Errform errfrm;
        public static showmsg frmmessage;
        public static showmsgwithtextonly frmtextmessage;
        public static frmlogin frmlog;
        public static Addcandidatewithlatest Formaddingcandidate;
        public static Addcandidatewotcontactwithlatest frmwotcontact;
        public static frmaddclientcontact frmaddclientcontact;
        public static frmassociatecandidate frmassociatecan;
        public static frmpullcalendar frmpullcal;
    }
}
