/*
 * Declares a COM interop wrapper for a native connection object. ScorpConnClass is the creatable
 * coclass, and ScorpConn is the interface that `new ScorpConn()` resolves to it through the
 * CoClass attribute. IScorpConn is the dual interface whose calls reach the native object by
 * vtable slot or dispatch ID, and connection events arrive through the IScorpConnEvents source
 * interface. PaperType supplies the 32-bit values passed to the paper queries and notification
 * flags.
 */
namespace ScorpObjLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The members have no managed body, so the runtime forwards each call to the native object
    /// registered under this GUID, and the signatures must match its type library.
    /// </summary>
    [ComImport, ComSourceInterfaces(typeof(IScorpConnEvents)), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F0801534-AEAD-4851-A3B8-8A307C1D4633"), ClassInterface(ClassInterfaceType.None)]
    public class ScorpConnClass : IScorpConn, ScorpConn, IScorpConnEvents_Event
    {
        [DispId(6)]
        public virtual extern void Connect();
        [DispId(7)]
        public virtual extern void Disconnect();
        [DispId(8)]
        public virtual extern void ClearState();

        /// <summary>
        /// A get_/set_ pair that shares one DispId is the getter and setter of a single indexed
        /// property, keyed here by key and type.
        /// </summary>
        [DispId(11)]
        public virtual extern bool get_PaperNotify(uint key, [MarshalAs(UnmanagedType.I4), In] ScorpObjLib.PaperNotification type);
        [DispId(11)]
        public virtual extern void set_PaperNotify(uint key, [MarshalAs(UnmanagedType.I4), In] ScorpObjLib.PaperNotification type, bool pVal);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IIndex get_IndexByKey(uint key);

        [DispId(13)]
        public virtual extern bool get_IndexNotify(uint key);
        [DispId(13)]
        public virtual extern void set_IndexNotify(uint key, bool pVal);

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IObjSet get_PapersByType([MarshalAs(UnmanagedType.I4), In] ScorpObjLib.PaperType type);

        /// <summary>
        /// Handlers added here are wired to the native object's events through the connection
        /// points that ComSourceInterfaces names.
        /// </summary>
        public virtual extern event IScorpConnEvents_OnConnectionBrokenEventHandler OnConnectionBroken;
        public virtual extern event IScorpConnEvents_OnConnectProgressEventHandler OnConnectProgress;
        public virtual extern event IScorpConnEvents_OnHistoryResetEventHandler OnHistoryReset;
        public virtual extern event IScorpConnEvents_OnChangedEventHandler OnChanged;
        public virtual extern event IScorpConnEvents_OnPaperChangedEventHandler OnPaperChanged;
        public virtual extern event IScorpConnEvents_OnIndexUpdatedEventHandler OnIndexUpdated;
    }

    [ComImport, Guid("22FAFC2F-DBC2-4614-A66C-5888783238EC"), CoClass(typeof(ScorpConnClass))]
    public interface ScorpConn : IScorpConn, IScorpConnEvents_Event {}

    /// <summary>
    /// In a ComImport interface the vtable slots follow the order of declaration, so reordering or
    /// inserting members here would call the wrong native method.
    /// </summary>
    [ComImport, Guid("22FAFC2F-DBC2-4614-A66C-5888783238EC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IScorpConn
    {
        [DispId(6)]
        void Connect();
        [DispId(7)]
        void Disconnect();
        [DispId(8)]
        void ClearState();

        [DispId(11)]
        bool get_PaperNotify(uint key, [In, MarshalAs(UnmanagedType.I4)] ScorpObjLib.PaperNotification type);
        [DispId(11)]
        void set_PaperNotify(uint key, [In, MarshalAs(UnmanagedType.I4)] ScorpObjLib.PaperNotification type, bool pVal);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(12)]
        IIndex get_IndexByKey(uint key);

        [DispId(13)]
        bool get_IndexNotify(uint key);
        [DispId(13)]
        void set_IndexNotify(uint key, bool pVal);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        IObjSet get_PapersByType([MarshalAs(UnmanagedType.I4), In] ScorpObjLib.PaperType type);
    }

    /// <summary>
    /// Values go to native code as 4-byte integers (UnmanagedType.I4), so the numbers matter, not
    /// the names.
    /// </summary>
    public enum PaperType
    {
        TA_25 = 0, 
        TA_100 = 1, 
        AllMenayot = 2, 
        AllOptions = 3, 
        /// <summary>
        /// The Min and Max entries are bounds, not extra kinds: 10 and 14 equal RetzefAll and
        /// RetzefOptKisuy, so the Retzef values fall within 10..14.
        /// </summary>
        InternalRetzefMin = 10, 
        InternalRetzefMax = 14, 
        RetzefAll = 10, 
        RetzefMenayot = 11, 
        RetzefAgah = 12, 
        RetzefKatavOpt = 13, 
        RetzefOptKisuy = 14, 
        TeudotSal = 30, 
        Makam = 0x1f, 
        KatavOpt = 0x20, 
        Mosdi = 0x21, 
        /// <summary>
        /// In the same way, 40..0x3f (63) brackets the Agah values. InternalAgahMax shares 63 with
        /// AgahMakam, so Enum.ToString on 63 may return either name.
        /// </summary>
        InternalAgahMin = 40, 
        InternalAgahMax = 0x3f, 
        AgahGilon = 0x29, 
        AgahShahar = 0x2a, 
        AgahGalil = 0x2b, 
        AgahGilboa = 0x2c, 
        AgahDuali = 0x2d, 
        AgahKatzar = 0x2e, 
        AgahKontzMadad = 0x33, 
        AgahKontzMatah = 0x34, 
        AgahKontzBrira = 0x35, 
        AgahKontzRibitM = 0x36, 
        AgahKontzUnBound = 0x37, 
        AgahNeyarotEreh = 0x3d, 
        AgahConvertible = 0x3e, 
        AgahMakam = 0x3f
    }
}
