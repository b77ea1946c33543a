/*
 * Groups serializable row, packet and parameter classes for user groups, parameters, users,
 * devices and user authorisation as nested types of CDataBasePropery, which has no members of its
 * own. Most of these types are data holders with public fields or simple properties. A device's
 * address and net type, and a parameter's MIB label and formatting flag, are readonly and fixed by
 * constructors. Two pairs of types are linked by inheritance, so a row can be used under either
 * name. Passwords are held as ASCII-encoded bytes.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace quarania
{
    namespace  solviza
    {
        namespace common
        {
            /// <summary>
            /// Acts only as a container: every member is a nested type reached as
            /// CDataBasePropery.Name, the way CDevForCMD uses
            /// CDataBasePropery.dranorixDeviceTableRow.
            /// </summary>
            public class CDataBasePropery
            {
                [Serializable]
                public class UserGroupTableRow
                {
                    /// <summary>
                    /// A length limit offered to callers; nothing in this class checks
                    /// UserGroupName against it.
                    /// </summary>
                    public static readonly int nameMaxLen = 50;

                    public int UserGroupID;
                    public string UserGroupName;
                    /// <summary>
                    /// Both constructors set fullpath to an empty string rather than leaving it
                    /// null.
                    /// </summary>
                    public string fullpath { get; set; }
                    public int ParentGroupID;

                    /// <summary>
                    /// Port counts start at 1, not 0, whichever constructor is used.
                    /// </summary>
                    public int inportnum = 1;
                    public int outportnum = 1;

                    public float x1 = 0;
                    public float y1 = 0;
                    public float x2 = 0;
                    public float y2 = 0;

                    public bool isTx = false;

                    /// <summary>
                    /// The parameterless constructor leaves both IDs at 0 and the name null.
                    /// </summary>
                    public UserGroupTableRow()
                    {
                        this.fullpath = String.Empty;
                    }

                    public UserGroupTableRow(int thisid, string name, int parent)
                    {
                        this.UserGroupID = thisid;
                        this.UserGroupName = name;
                        this.ParentGroupID = parent;
                        this.fullpath =  String.Empty;
                    }
                }

                /// <summary>
                /// Newer name of UserGroupTableRow.
                /// </summary>
                [Serializable]
                public class dranorixUserGroupTableRow : UserGroupTableRow
                {
                    /// <summary>
                    /// Declares only the three-argument constructor, so this type has no
                    /// parameterless constructor; code that needs one must use UserGroupTableRow.
                    /// </summary>
                    public dranorixUserGroupTableRow(int thisid, string name, int parent) : base(thisid, name, parent) { }
                }

                [Serializable]
                public class dranorixParmsTableRow
                {
                    public string ParamOrignalOID { get; set; }
                    public string ParamMibOID { get; set; }
                    /// <summary>
                    /// Because the field is readonly, only constructors can set the label. The
                    /// constructors that take only an OID, and the five-argument formatting
                    /// constructor, leave it null, so nameEN is null as well.
                    /// </summary>
                    private readonly string _ParamMibLabel;
                    public string ParamMibLabel
                    {
                        get { return _ParamMibLabel; }
                    }
                    /// <summary>
                    /// The label under its other name; the trap tables use it as the hash key.
                    /// </summary>
                    public string nameEN
                    {
                        get { return _ParamMibLabel; }
                    }
                    private string _ParamDispText;
                    public string ParamDispText
                    {
                        get { return _ParamDispText; }
                    }
                    /// <summary>
                    /// Because ParamDispText has no setter, this is the only way to change the
                    /// display text after construction.
                    /// </summary>
                    public void setPText(string pString)
                    {
                        this._ParamDispText = pString;
                    }

                    /// <summary>
                    /// The flag is fixed at construction and is exposed twice, as IsFormatable and
                    /// IsFormatEnable, which always return the same value.
                    /// </summary>
                    private readonly bool _IsFormatable = false;
                    public bool IsFormatable
                    {
                        get { return _IsFormatable; }
                    }
                    public bool IsFormatEnable
                    {
                        get { return _IsFormatable; }
                    }
                    /// <summary>
                    /// FormatCoff, FormatText and FormatUnit stay settable after construction,
                    /// unlike the flag that enables them.
                    /// </summary>
                    private float _FormatCoff;
                    public float FormatCoff
                    {
                        get { return _FormatCoff; }
                        set { _FormatCoff = value; }
                    }
                    private string _FormatText;
                    public string FormatText
                    {
                        get { return _FormatText; }
                        set { _FormatText = value; }
                    }
                    private string _FormatUnit;
                    public string FormatUnit
                    {
                        get { return _FormatUnit; }
                        set { _FormatUnit = value; }
                    }
                    public int offset = 0;

                    public dranorixParmsTableRow(string oid)
                    {
                        this.ParamMibOID = oid;
                    }
                    public dranorixParmsTableRow(string miblabel, string oid)
                    {
                        this._ParamMibLabel = miblabel;
                        this.ParamMibOID = oid;
                    }
                    /// <summary>
                    /// Chains to the five-argument constructor, which sets the OID and the
                    /// formatting, and then sets the label here. This works because any constructor
                    /// body of this class may assign the readonly fields.
                    /// </summary>
                    public dranorixParmsTableRow(string miblabel, string oid, bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                        : this(oid, fmten, fmtcoff, fmttxt, fmtunit)
                    {
                        this._ParamMibLabel = miblabel;
                    }
                    public dranorixParmsTableRow(string oid, bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                    {
                        this.ParamMibOID = oid;
                        this._IsFormatable = fmten;
                        this._FormatCoff = fmtcoff;
                        this._FormatText = fmttxt;
                        this._FormatUnit = fmtunit;
                    }

                    /// <summary>
                    /// Takes the formatting from paramInfor1 and the label from miblabel, and
                    /// ignores paramInfor1.MibLabel. A null paramInfor1 throws
                    /// NullReferenceException.
                    /// </summary>
                    public dranorixParmsTableRow(string miblabel, string disptxt, string POrignalOID, paramInfor paramInfor1)
                    {
                        this._ParamDispText = disptxt;
                        this.ParamOrignalOID = POrignalOID;
                        this._ParamMibLabel = miblabel;
                        this._IsFormatable = paramInfor1.fmten;
                        this._FormatCoff = paramInfor1.fmtcoff;
                        this._FormatText = paramInfor1.fmttxt;
                        this._FormatUnit = paramInfor1.fmtunit;
                    }
                    /// <summary>
                    /// Unlike the constructor above, these set ParamMibOID as well as
                    /// ParamOrignalOID, so the row can be used as it is.
                    /// </summary>
                    public dranorixParmsTableRow(string oid, paramInfor paramInfor1)
                        : this(null, oid, paramInfor1)
                    {
                    }
                    /// <summary>
                    /// Example trace: (label, oid, info) calls the four-argument constructor with
                    /// disptxt null, so oid is stored in ParamOrignalOID, and this body then copies
                    /// oid into ParamMibOID. The two-argument (oid, info) form reaches this
                    /// constructor with a null label.
                    /// </summary>
                    public dranorixParmsTableRow(string miblabel, string oid, paramInfor paramInfor1)
                        : this(miblabel, null, oid, paramInfor1)
                    {
                        this.ParamMibOID = oid;
                    }
                    /// <summary>
                    /// Chains through the six- and five-argument constructors and then adds the
                    /// display text. The resulting row has an OID, label, formatting and text, but
                    /// no ParamOrignalOID.
                    /// </summary>
                    public dranorixParmsTableRow(string miblabel, string disptxt, string oid, bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                        : this(miblabel, oid, fmten, fmtcoff, fmttxt, fmtunit)
                    {
                        this._ParamDispText = disptxt;
                    }
                }

                /// <summary>
                /// Older name of dranorixParmsTableRow. Rows are stored under either name and cast
                /// to the other, so ParmsBean derives from it rather than the other way round.
                /// </summary>
                [Serializable]
                public class ParmsBean : dranorixParmsTableRow
                {
                    /// <summary>
                    /// Mirrors five of the eight base constructors, each passing its arguments
                    /// straight through. The two- and three-argument paramInfor forms and the
                    /// seven-argument form exist only under the name dranorixParmsTableRow.
                    /// </summary>
                    public ParmsBean(string oid) : base(oid) { }
                    public ParmsBean(string miblabel, string oid) : base(miblabel, oid) { }
                    public ParmsBean(string miblabel, string oid, bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                        : base(miblabel, oid, fmten, fmtcoff, fmttxt, fmtunit) { }
                    public ParmsBean(string oid, bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                        : base(oid, fmten, fmtcoff, fmttxt, fmtunit) { }
                    public ParmsBean(string miblabel, string disptxt, string POrignalOID, paramInfor paramInfor1)
                        : base(miblabel, disptxt, POrignalOID, paramInfor1) { }
                }

                public class dranorixUserTableRow : System.IEquatable<dranorixUserTableRow>
                {
                    private int _UserID = 0;
                    public int UserID
                    {
                        get { return _UserID; }
                        set { _UserID = value; }
                    }
                    private string _UserName = String.Empty;
                    public string UserName
                    {
                        get { return _UserName; }
                        set { _UserName = value; }
                    }
                    private int _RoleID = 0;
                    public int RoleID
                    {
                        get { return _RoleID; }
                        set { _RoleID = value; }
                    }
                    /// <summary>
                    /// Passwd returns this array itself, so any change made through it is seen by
                    /// PassWord.
                    /// </summary>
                    private byte[] _PassWord;
                    public byte[] Passwd
                    {
                        get { return this._PassWord; }
                        set { this._PassWord = value; }
                    }
                    public string PassWord
                    {
                        // Decodes the bytes as ASCII on every read. The constructors encoded the
                        // password as ASCII, which turns non-ASCII characters into '?', so "pässe"
                        // reads back as "p?sse". A null Passwd makes this getter throw
                        // ArgumentNullException.
                        get { return Encoding.ASCII.GetString(this._PassWord); }
                    }
                    private bool _Encrypted = false;
                    /// <summary>
                    /// Only a flag; no code in this class reads it or changes the password bytes.
                    /// </summary>
                    public bool Encrypted
                    {
                        get { return _Encrypted; }
                        set { _Encrypted = value; }
                    }
        
                    /// <summary>
                    /// Leaves UserID at 0. A null password throws ArgumentNullException from
                    /// GetBytes.
                    /// </summary>
                    public dranorixUserTableRow(string username,int roleID, string password)
                    {
                        this._UserName = username;
                        this._RoleID = roleID;
                        this._PassWord = Encoding.ASCII.GetBytes(password);
                    }
                    public dranorixUserTableRow(int userid, string username, int roleID, string password)
                    {
                        this._UserID = userid;
                        this._UserName = username;
                        this._RoleID = roleID;
                        this._PassWord = Encoding.ASCII.GetBytes(password);
                    }

                    public bool Equals(dranorixUserTableRow other)
                    {
                        // Compares UserID alone, so rows built with the three-argument constructor
                        // all have ID 0 and match one another until their IDs are set.
                        // List<T>.Contains and IndexOf use this comparison. A null other throws
                        // NullReferenceException.
                        return this.UserID == other.UserID;
                    }
                }

                [Serializable]
                public class dranorixDeviceTableRow
                {
                    /// <summary>
                    /// Length limits offered to callers; the setters in this class do not check
                    /// them.
                    /// </summary>
                    public static readonly int nameMaxLen = 50;
                    public static readonly int ROCMMaxLen = 20;
                    public static readonly int RWCMMaxLen = 20;

                    /// <summary>
                    /// NetAddress and NetType are readonly and set only by the constructor, so
                    /// giving a device a new address means building a new row.
                    /// </summary>
                    private readonly string _NetAddress = String.Empty;
                    public string NetAddress
                    {
                        get { return _NetAddress; }
                    }
                    public int slotIndex { get; set; }

                    private readonly NetTypes _NetType = NetTypes.NetModem;
                    public NetTypes NetType
                    {
                        get { return _NetType; }
                    }

                    private int _UserGroupID;
                    public int UserGroupID
                    {
                        get { return _UserGroupID; }
                        set { _UserGroupID = value; }
                    }
                    private string _Name = String.Empty;
                    public string Name
                    {
                        get { return _Name; }
                        set { _Name = value; }
                    }
                    /// <summary>
                    /// Both communities default to "public". CDevForCMD's row constructor copies
                    /// them into its m-prefixed fields.
                    /// </summary>
                    private string _ROCommunity = "public";
                    public string ROCommunity
                    {
                        get { return _ROCommunity; }
                        set { _ROCommunity = value; }
                    }
                    private string _RWCommunity = "public";
                    public string RWCommunity
                    {
                        get { return _RWCommunity; }
                        set { _RWCommunity = value; }
                    }
                    private bool _IsRegister;
                    public bool IsRegister
                    {
                        get { return _IsRegister; }
                        set { _IsRegister = value; }
                    }

                    public string remark { get; set; }

                    public int inportnum = 1;
                    public int outportnum = 1;
                    public string HeadAddress { get { return _HeadAddress; } set { _HeadAddress = value; } }
                    private string _HeadAddress = String.Empty;

                    public float x1 = 0;
                    public float y1 = 0;
                    public float x2 = 0;
                    public float y2 = 0;

                    public bool isTx = false;
                    public bool trapShield = false;

                    public dranorixDeviceTableRow(string netaddr, NetTypes nettype)
                    {
                        _IsRegister = false;
                        this._NetAddress = netaddr;
                        this._NetType = nettype;
                        // The name starts out equal to the address string until it is renamed. The
                        // remark and HeadAddress start empty rather than null.
                        this._Name = netaddr;
                        this.remark = String.Empty;
                    }
                }

                /// <summary>
                /// Links a user ID to a list of group IDs. The parameterless constructor leaves
                /// GRPIDList null, and the other constructor stores the caller's list reference, so
                /// later changes to that list show up here.
                /// </summary>
                [Serializable]
                public class dranorixUserDevGrpInfo
                {
                    public int UID = 0;
                    public List<int> GRPIDList = null;
                    public dranorixUserDevGrpInfo()
                    {
                    }
                    public dranorixUserDevGrpInfo(int u, List<int> l)
                    {
                        this.UID = u;
                        this.GRPIDList = l;
                    }
                }

                [Serializable]
                public class dranorixUserPacket
                {
                    public string userName;
                    public int mGid;
                    public bool[] aList;
                    /// <summary>
                    /// Stores the given array reference, not a copy.
                    /// </summary>
                    public dranorixUserPacket(string name,int mGid,bool[] aList)
                    {
                        this.userName = name;
                        this.mGid = mGid;
                        this.aList = aList;
                    }
                }

                /// <summary>
                /// Carries formatting settings into the dranorixParmsTableRow constructors. Its own
                /// constructor does not set MibLabel, which stays null until assigned.
                /// </summary>
                [Serializable]
                public class paramInfor
                {
                    public string MibLabel { get; set; }
                    public bool fmten { get; set; }
                    public float fmtcoff { get; set; }
                    public string fmttxt { get; set; }
                    public string fmtunit { get; set; }
                    public paramInfor(bool fmten, float fmtcoff, string fmttxt, string fmtunit)
                    {

                        this.fmten = fmten;
                        this.fmtcoff = fmtcoff;
                        this.fmttxt = fmttxt;
                        this.fmtunit = fmtunit;
                    }

                }

                /// <summary>
                /// Equality uses UserID only, as in dranorixUserTableRow.
                /// </summary>
                [Serializable]
                public class dranorixUserAuthorizeTableRow : System.IEquatable<dranorixUserAuthorizeTableRow>
                {
                    private int _UserID = 0;
                    public int UserID
                    {
                        get { return _UserID; }
                        set { _UserID = value; }
                    }
                    private string _UserName;
                    public string UserName
                    {
                        get { return _UserName; }
                        set { _UserName = value; }
                    }
                    private bool _Encrypted = false;
                    public bool Encrypted
                    {
                        get { return _Encrypted; }
                        set { _Encrypted = value; }
                    }
                    private byte[] _PassWord;
                    public byte[] Passwd
                    {
                        get { return this._PassWord; }
                        set { this._PassWord = value; }
                    }
                    public string PassWord
                    {
                        // The parameterless constructor leaves the bytes null, so this getter
                        // throws ArgumentNullException until Passwd is set. Non-ASCII characters
                        // come back as '?'.
                        get { return Encoding.ASCII.GetString(this._PassWord); }
                    }

                    private string _phoneNmbr;
                    public string PhoneNmbr
                    {
                        get { return _phoneNmbr; }
                        set { _phoneNmbr = value; }
                    }

                    public string smtpAddress { get; set; }

                    private byte _isMsgDefi;
                    public byte IsMsgDefi
                    {
                        get { return _isMsgDefi; }
                        set { _isMsgDefi = value; }
                    }
                    /// <summary>
                    /// The field initializer gives every instance, from either constructor, an
                    /// empty list rather than null.
                    /// </summary>
                    public List<int> GRPIDList = new List<int>(); 

                    private byte _AuthTotal;
                    public byte AuthTotal
                    {
                        get { return _AuthTotal; }
                        set { _AuthTotal = value; }
                    }

                    public dranorixUserAuthorizeTableRow()
                    {
                        // The parameterless constructor sets AuthTotal to 2; the full constructor
                        // stores whatever value it is given.
                        this._AuthTotal = 2;
                    }

                    public dranorixUserAuthorizeTableRow(int userid, string username, byte authtotal, string password,string phneNmber, byte isDefiti, string smtpAddress)
                    {
                        this._UserID = userid;
                        this._UserName = username;
                        // A null password throws ArgumentNullException here, so the object is
                        // never returned.
                        this._PassWord = Encoding.ASCII.GetBytes(password);
                        this._AuthTotal = authtotal;
                        this._phoneNmbr = phneNmber;
                        this._isMsgDefi = isDefiti;
                        this.smtpAddress = smtpAddress;
                    }

                    public bool Equals(dranorixUserAuthorizeTableRow other)
                    {
                        // A null other throws NullReferenceException.
                        return this.UserID == other.UserID;
                    }
                }

            }
        }
    }
}
