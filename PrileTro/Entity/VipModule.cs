/*
 * Holds two plain data classes. ModuleInfo describes a module: its place under a parent, its
 * display order, its VIP terms and its cache details. UserInfo holds a user's profile, a token,
 * and per-user settings and limits. Both keep private fields behind get/set properties with no
 * checks. ModuleInfo can be built empty or from fifteen values, while UserInfo has only its
 * default constructor. Most settings, including NeedVip and the Can properties, are ints, and
 * nothing here gives their values a meaning.
 */
using System;

namespace PrileTro.Entity
{
    public class ModuleInfo
    {
        /// <summary>
        /// Fifteen of these fields are set by the full constructor; vipValid is not among its
        /// parameters.
        /// </summary>
        private int id;
        private string name;
        private int parentId;
        private string uri;
        private string action;
        private int level;
        private int displayNo;
        /// <summary>
        /// Stored as an int, not a bool, and no values are checked or defined here.
        /// </summary>
        private int canConfig;
        private int needVip;
        private int vipPrice;
        /// <summary>
        /// An int with no unit stated in this code.
        /// </summary>
        private int trialDuration;
        private int hostIsVip;
        /// <summary>
        /// cacheId, cacheName and cacheCode are plain values copied in, and nothing in this class
        /// looks anything up by them.
        /// </summary>
        private int cacheId;
        private string cacheName;
        private string cacheCode;
        /// <summary>
        /// The only bool in the class. Both constructors leave it false, and only the VipValid
        /// setter changes it.
        /// </summary>
        private bool vipValid;

        /// <summary>
        /// Leaves every field at its default: 0 for ints, null for strings and false for vipValid.
        /// Values must then be filled through the setters.
        /// </summary>
        public ModuleInfo() 
        {

        }

        /// <summary>
        /// The arguments are positional and many adjacent ones are ints, so swapping level and
        /// displayNo, or needVip and vipPrice, still compiles but stores the wrong values. The
        /// parameter order follows the field order above.
        /// </summary>
        public ModuleInfo(int id, string name, int parentId, string uri, string action, int level, int displayNo, int canConfig, int needVip, int vipPrice, int trialDuration, int hostIsVip, int cacheId, string cacheName, string cacheCode)
        {
            this.id = id;
            this.name = name;
            this.parentId = parentId;
            this.uri = uri;
            this.action = action;
            this.level = level;
            this.displayNo = displayNo;
            this.canConfig = canConfig;
            this.needVip = needVip;
            this.vipPrice = vipPrice;
            this.trialDuration = trialDuration;
            this.hostIsVip = hostIsVip;
            this.cacheId = cacheId;
            this.cacheName = cacheName;
            this.cacheCode = cacheCode;
            // Set explicitly, so a fully built module always starts with VipValid false until a
            // caller sets it.
            this.vipValid = false;
        }

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        public int ParentId
        {
            set { this.parentId = value; }
            get { return this.parentId; }
        }

        public string Uri
        {
            set { this.uri = value; }
            get { return this.uri; }
        }

        public string Action
        {
            set { this.action = value; }
            get { return this.action; }
        }

        public int Level
        {
            set { this.level = value; }
            get { return this.level; }
        }

        public int DisplayNo
        {
            set { this.displayNo = value; }
            get { return this.displayNo; }
        }

        public int CanConfig
        {
            set { this.canConfig = value; }
            get { return this.canConfig; }
        }

        /// <summary>
        /// Like CanConfig and HostIsVip, this is an int, so every reader has to use the same
        /// meaning for its values.
        /// </summary>
        public int NeedVip
        {
            set { this.needVip = value; }
            get { return this.needVip; }
        }

        public int VipPrice
        {
            set { this.vipPrice = value; }
            get { return this.vipPrice; }
        }

        public int TrialDuration
        {
            set { this.trialDuration = value; }
            get { return this.trialDuration; }
        }

        public int HostIsVip
        {
            set { this.hostIsVip = value; }
            get { return this.hostIsVip; }
        }

        public int CacheId
        {
            set { this.cacheId = value; }
            get { return this.cacheId; }
        }

        public string CacheName
        {
            set { this.cacheName = value; }
            get { return this.cacheName; }
        }

        public string CacheCode
        {
            set { this.cacheCode = value; }
            get { return this.cacheCode; }
        }

        public bool VipValid
        {
            set { this.vipValid = value; }
            get { return this.vipValid; }
        }
    }

    /// <summary>
    /// Has no constructor beyond the default, so every property starts at 0 or null and has to be
    /// set one by one.
    /// </summary>
    public class UserInfo
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private string name;

        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        private string loginName;

        public string LoginName
        {
            set { this.loginName = value; }
            get { return this.loginName; }
        }

        private string nickName;

        public string NickName
        {
            set { this.nickName = value; }
            get { return this.nickName; }
        }

        private string sex;

        public string Sex
        {
            set { this.sex = value; }
            get { return this.sex; }
        }

        /// <summary>
        /// A long rather than an int, so values beyond the int range fit.
        /// </summary>
        private long token;

        public long Token
        {
            set { this.token = value; }
            get { return this.token; }
        }

        private string icon;

        public string Icon
        {
            set { this.icon = value; }
            get { return this.icon; }
        }

        private string portrait;

        public string Portrait
        {
            set { this.portrait = value; }
            get { return this.portrait; }
        }

        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }

        /// <summary>
        /// These int settings have no checks here; any value, including a negative one, is stored
        /// as given.
        /// </summary>
        private int canSoftPen;

        public int CanSoftPen
        {
            set { this.canSoftPen = value; }
            get { return this.canSoftPen; }
        }

        private int canHardPen;

        public int CanHardPen
        {
            set { this.canHardPen = value; }
            get { return this.canHardPen; }
        }

        private int canPrintImg;

        public int CanPrintImg
        {
            set { this.canPrintImg = value; }
            get { return this.canPrintImg; }
        }

        private int canShareLearn;

        public int CanShareLearn
        {
            set { this.canShareLearn = value; }
            get { return this.canShareLearn; }
        }

        private int canHost;

        public int CanHost
        {
            set { this.canHost = value; }
            get { return this.canHost; }
        }

        /// <summary>
        /// Limits are plain ints with no range check, so zero or negative values are stored
        /// unchanged.
        /// </summary>
        private int clientLimit;

        public int ClientLimit
        {
            set { this.clientLimit = value; }
            get { return this.clientLimit; }
        }

        private int canOmcs;

        public int CanOmcs
        {
            set { this.canOmcs = value; }
            get { return this.canOmcs; }
        }

        private int omcsLimit;

        public int OmcsLimit
        {
            set { this.omcsLimit = value; }
            get { return this.omcsLimit; }
        }

        /// <summary>
        /// OmcsUser and OmcsPass, like the chat engine pair below, are stored and returned as
        /// given, with no transformation.
        /// </summary>
        private string omcsUser;

        public string OmcsUser
        {
            set { this.omcsUser = value; }
            get { return this.omcsUser; }
        }

        private string omcsPass;

        public string OmcsPass
        {
            set { this.omcsPass = value; }
            get { return this.omcsPass; }
        }

        /// <summary>
        /// An int selector for the chat engine, whose values are not defined in this code.
        /// </summary>
        private int chatEngineType;

        public int ChatEngineType
        {
            set { this.chatEngineType = value; }
            get { return this.chatEngineType; }
        }

        private string chatEngineUser;

        public string ChatEngineUser
        {
            set { this.chatEngineUser = value; }
            get { return this.chatEngineUser; }
        }

        private string chatEnginePass;

        public string ChatEnginePass
        {
            set { this.chatEnginePass = value; }
            get { return this.chatEnginePass; }
        }

        private int canFace;

        public int CanFace
        {
            set { this.canFace = value; }
            get { return this.canFace; }
        }
    }
}
