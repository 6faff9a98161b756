/*
 * Declares managed mirrors of the TWAIN constants and structures that the library exchanges with
 * the source manager entry point. The enums carry data groups, data argument types, messages,
 * return and condition codes and capability ids, each sized to match the header's field width. The
 * structures are marshalled with 2-byte packing so their field offsets match the native layout.
 * TwCapability also allocates the global memory container used when one capability value is set,
 * and TwFix32 and TwCapability agree on how a float is split into whole and fractional halves.
 */
namespace TwainLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Result of PassMessage: what a window message meant to the enabled source.
    /// </summary>
    public enum TwainCommand
    {
        /// <summary>
        /// Using -1 keeps "not a source message" distinct from Null, the zero value a default
        /// TwainCommand takes.
        /// </summary>
        Not = -1,
        Null = 0,
        TransferReady = 1,
        CloseRequest = 2,
        CloseOk = 3,
        DeviceEvent = 4
    }

    // The definitions below follow the TWAIN 1.9 header (twain.h), which packs its structures on
    // 2 bytes. Only the codes this library sends or tests are listed.

    internal enum TwDG : int
    {
        /// <summary>
        /// Data groups are 32-bit, unlike the 16-bit argument types and messages below, which
        /// matches their widths as entry-point parameters.
        /// </summary>
        Control = 0x0001,
        Image = 0x0002
    }

    internal enum TwDAT : short
    {
        Capability = 0x0001,
        Event = 0x0002,
        Identity = 0x0003,
        Parent = 0x0004,
        PendingXfers = 0x0005,
        Status = 0x0008,
        UserInterface = 0x0009,
        ImageInfo = 0x0101,
        ImageNativeXfer = 0x0104
    }

    internal enum TwMSG : short
    {
        Get = 0x0001,
        GetCurrent = 0x0002,
        GetDefault = 0x0003,
        Set = 0x0006,
        Reset = 0x0007,
        /// <summary>
        /// Messages are grouped by their high byte: 0x03xx for the manager, 0x04xx for opening and
        /// selecting a source, 0x05xx for enabling, 0x06xx for events and 0x07xx for transfers.
        /// </summary>
        OpenDSM = 0x0301,
        CloseDSM = 0x0302,
        OpenDS = 0x0401,
        CloseDS = 0x0402,
        UserSelect = 0x0403,
        DisableDS = 0x0501,
        EnableDS = 0x0502,
        ProcessEvent = 0x0601,
        EndXfer = 0x0701
    }

    /// <summary>
    /// DSM_Entry returns a 16-bit code, so the enum must be 16 bits wide.
    /// </summary>
    internal enum TwRC : short
    {
        Success = 0,
        /// <summary>
        /// Failure carries no reason by itself; TWAIN reports the reason as a TwCC condition code,
        /// fetched with a Status request.
        /// </summary>
        Failure = 1,
        Cancel = 3,
        /// <summary>
        /// ProcessEvent returns NotDSEvent when the window message did not belong to the source.
        /// </summary>
        NotDSEvent = 5,
        XferDone = 6
    }

    internal enum TwCC : short
    {
        /// <summary>
        /// These are the values a TwStatus ConditionCode holds; the numbering skips 7 and 8.
        /// </summary>
        Success = 0,
        Bummer = 1,
        LowMemory = 2,
        NoDS = 3,
        MaxConnections = 4,
        OperationError = 5,
        BadCap = 6,
        BadProtocol = 9,
        BadValue = 10,
        SeqError = 11,
        BadDest = 12,
        CapUnsupported = 13,
        CapBadOperation = 14,
        CapSeqError = 15,
        Denied = 16,
        FileExists = 17,
        FileNotFound = 18,
        NotEmpty = 19,
        PaperJam = 20,
        PaperDoubleFeed = 21,
        FileWriteError = 22,
        CheckDeviceOnline = 23
    }

    /// <summary>
    /// Messages a source posts back through TW_EVENT.TWMessage.
    /// </summary>
    internal enum TwMessage : short
    {
        /// <summary>
        /// These 0x01xx values differ from the small TwainCommand numbers, so a source message has
        /// to be translated rather than cast.
        /// </summary>
        XferReady = 0x0101,
        CloseDSReq = 0x0102,
        CloseDSOK = 0x0103,
        DeviceEvent = 0x0104
    }

    internal enum TwUnits : short
    {
        /// <summary>
        /// These are used with IUnits; resolutions and physical sizes are then expressed in the
        /// chosen unit.
        /// </summary>
        Inches = 0,
        Centimeters = 1,
        Picas = 2,
        Points = 3,
        Twips = 4,
        Pixels = 5
    }

    internal enum TwPixelType : short
    {
        RGB = 2
    }

    internal enum TwSS : short
    {
        A4 = 1
    }

    internal enum TwOverscan : short
    {
        None = 0
    }

    internal enum TwMergeDirection : short
    {
        FrontOnLeft = 3
    }

    internal enum TwCap : short
    {
        /// <summary>
        /// Ids below 0x1000 are the basic transfer and image settings, 0x10xx are general device
        /// capabilities and 0x11xx are image capabilities.
        /// </summary>
        XferCount = 0x0001,
        ICompression = 0x0100,
        IPixelType = 0x0101,
        IUnits = 0x0102,
        IXferMech = 0x0103,
        Author = 0x1000,
        Caption = 0x1001,
        FeederEnabled = 0x1002,
        FeederLoaded = 0x1003,
        TimeDate = 0x1004,
        SupportedCaps = 0x1005,
        ExtendedCaps = 0x1006,
        AutoFeed = 0x1007,
        ClearPage = 0x1008,
        FeedPage = 0x1009,
        RewindPage = 0x100a,
        Indicators = 0x100b,
        SupportedCapsExt = 0x100c,
        PaperDetectable = 0x100d,
        UIControllable = 0x100e,
        DeviceOnline = 0x100f,
        AutoScan = 0x1010,
        ThumbnailsEnabled = 0x1011,
        Duplex = 0x1012,
        DuplexEnabled = 0x1013,
        EnableDSUIOnly = 0x1014,
        CustomDSData = 0x1015,
        Endorser = 0x1016,
        JobControl = 0x1017,
        Alarms = 0x1018,
        AlarmVolume = 0x1019,
        AutomaticCapture = 0x101a,
        TimeBeforeFirstCapture = 0x101b,
        TimeBetweenCaptures = 0x101c,
        ClearBuffers = 0x101d,
        MaxBatchBuffers = 0x101e,
        DeviceTimeDate = 0x101f,
        PowerSupply = 0x1020,
        CameraPreviewUI = 0x1021,
        DeviceEvent = 0x1022,
        SerialNumber = 0x1024,
        Printer = 0x1026,
        PrinterEnabled = 0x1027,
        PrinterIndex = 0x1028,
        PrinterMode = 0x1029,
        PrinterString = 0x102a,
        PrinterSuffix = 0x102b,
        Language = 0x102c,
        FeederAlignment = 0x102d,
        FeederOrder = 0x102e,
        ReAcquireAllowed = 0x1030,
        BatteryMinutes = 0x1032,
        BatteryPercentage = 0x1033,
        AutoBright = 0x1100,
        IBrightness = 0x1101,
        IContrast = 0x1103,
        CustHalfTone = 0x1104,
        IExposureTime = 0x1105,
        IFilter = 0x1106,
        IFlashUsed = 0x1107,
        IGamma = 0x1108,
        IHalfTones = 0x1109,
        IHighlight = 0x110a,
        IImageFileFormat = 0x110c,
        ILampState = 0x110d,
        ILightSource = 0x110e,
        IOrientation = 0x1110,
        IPhysicalWidth = 0x1111,
        IPhysicalHeight = 0x1112,
        IShadow = 0x1113,
        IFrames = 0x1114,
        IXNativeResolution = 0x1116,
        IYNativeResolution = 0x1117,
        XResolution = 0x1118,
        YResolution = 0x1119,
        IMaxFrames = 0x111a,
        ITiles = 0x111b,
        IBitOrder = 0x111c,
        CCITTKFactor = 0x111d,
        ILightPath = 0x111e,
        PixelFlavor = 0x111f,
        IPlanarChunky = 0x1120,
        IRotation = 0x1121,
        SupportedSizes = 0x1122,
        IThreshold = 0x1123,
        IXScaling = 0x1124,
        IYScaling = 0x1125,
        IBitOrderCodes = 0x1126,
        PixelFlavorCodes = 0x1127,
        JPEGPixelType = 0x1128,
        ITimeFill = 0x112a,
        IBitDepth = 0x112b,
        IBitDepthReduction = 0x112c,
        IUndefinedImageSize = 0x112d,
        IImageDataSet = 0x112e,
        IExtImageInfo = 0x112f,
        IMinimumHeight = 0x1130,
        IMinimumWidth = 0x1131,
        IFlipRotation = 0x1136,
        BarcodeDetectionEnabled = 0x1137,
        SupportedBarcodeTypes = 0x1138,
        BarcodeMaxSearchPriorities = 0x1139,
        BarcodeSearchPriorities = 0x113a,
        BarcodeSearchMode = 0x113b,
        BarcodeMaxRetries = 0x113c,
        BarcodeTimeout = 0x113d,
        ZoomFactor = 0x113e,
        PatchCodeDetectionEnabled = 0x113f,
        SupportedPatchCodeTypes = 0x1140,
        PatchCodeMaxSearchPriorities = 0x1141,
        PatchCodeSearchPriorities = 0x1142,
        PatchCodeSearchMode = 0x1143,
        PatchCodeMaxRetries = 0x1144,
        PatchCodeTimeout = 0x1145,
        FlashUsed2 = 0x1146,
        ImageFilter = 0x1147,
        NoiseFilter = 0x1148,
        Overscan = 0x1149,
        AutomaticBorderDetection = 0x1150,
        AutomaticDeskew = 0x1151,
        AutomaticRotate = 0x1152,
        ImageMerge = 0x115c
    }

    /// <summary>
    /// TW_IDENTITY. A class, so that the manager's writes (the Id it assigns) come back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Ansi)]
    internal class TwIdentity
    {
        /// <summary>
        /// The field order and 2-byte packing must match TW_IDENTITY exactly, since the manager
        /// reads and writes the block in place.
        /// </summary>
        public IntPtr Id;
        /// <summary>
        /// Version is embedded by value, so its 42 bytes (four shorts plus a 34-byte string) sit
        /// inline between Id and ProtocolMajor.
        /// </summary>
        public TwVersion Version;
        public short ProtocolMajor;
        public short ProtocolMinor;
        /// <summary>
        /// SupportedGroups is a bit mask of TwDG values; Control together with Image gives 3.
        /// </summary>
        public int SupportedGroups;
        /// <summary>
        /// ByValTStr with SizeConst 34 marshals an inline 34-byte ANSI buffer, and one byte is kept
        /// for the terminator, so at most 33 characters survive.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
        public string Manufacturer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
        public string ProductFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
        public string ProductName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Ansi)]
    internal struct TwVersion
    {
        public short MajorNum;
        public short MinorNum;
        public short Language;
        public short Country;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
        public string Info;
    }

    /// <summary>
    /// TW_EVENT: a pointer to the window message and the message the source posts back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TwEvent
    {
        /// <summary>
        /// EventPtr points at the native window message being tested, and the source sets Message
        /// to a TwMessage value.
        /// </summary>
        public IntPtr EventPtr;
        public short Message;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwStatus
    {
        /// <summary>
        /// After a Status request this holds a TwCC value.
        /// </summary>
        public short ConditionCode;
        public short Reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwUserInterface
    {
        /// <summary>
        /// ShowUI and ModalUI are 16-bit TWAIN booleans, with 1 for true; ParentHand is the window
        /// the source's dialog belongs to.
        /// </summary>
        public short ShowUI;
        public short ModalUI;
        public IntPtr ParentHand;
    }

    /// <summary>
    /// TW_PENDINGXFERS: Count is the number of transfers still pending, -1 when unknown.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwPendingXfers
    {
        /// <summary>
        /// Count is a signed 16-bit value so that -1 fits, and EOJ follows at offset 2 under 2-byte
        /// packing.
        /// </summary>
        public short Count;
        public int EOJ;
    }

    /// <summary>
    /// TW_FIX32: Whole + Frac / 65536.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TwFix32
    {
        public short Whole;
        public ushort Frac;

        /// <summary>
        /// Frac is always added as a positive fraction: Whole 2 with Frac 32768 gives 2.5, and
        /// Whole -1 with Frac 32768 gives -0.5.
        /// </summary>
        public static implicit operator float(TwFix32 f)
        {
            return f.Whole + f.Frac / 65536f;
        }

        public override string ToString()
        {
            // This uses the current culture's float formatting, so 2.5 may print as 2,5.
            return ((float)this).ToString();
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwImageInfo
    {
        /// <summary>
        /// Resolutions are fixed-point values in the units chosen through IUnits; width and length
        /// are in pixels.
        /// </summary>
        public TwFix32 XResolution;
        public TwFix32 YResolution;
        public int ImageWidth;
        public int ImageLength;
        public short SamplesPerPixel;
        /// <summary>
        /// There are eight shorts inline, one per possible sample, and only the first
        /// SamplesPerPixel entries are meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public short[] BitsPerSample;
        public short BitsPerPixel;
        public short Planar;
        public short PixelType;
        public short Compression;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TwInfo
    {
        public short InfoID;
        public short ItemType;
        public short NumItems;
        /// <summary>
        /// ReturnCode is a TwRC for this single entry, separate from the return of the call itself.
        /// </summary>
        public short ReturnCode;
        public IntPtr Item;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwExtImageInfo
    {
        public int NumInfos;
        /// <summary>
        /// The marshalled size covers exactly one TwInfo entry, so this layout fits a request with
        /// NumInfos of 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public TwInfo[] Info;
    }

    /// <summary>
    /// TW_CAPABILITY. Built with only a capability id (GET, GETCURRENT, RESET), the source
    /// allocates the container. Built with a value (SET), a TW_ONEVALUE container is allocated
    /// here and filled with it; the source reads it and the application owns it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwCapability
    {
        public short Cap;
        public short ConType;
        public IntPtr Handle;

        /// <summary>
        /// The container and item-type codes are written into the TW_ONEVALUE header. DONTCARE16
        /// (-1) as ConType leaves the container type for the source to choose on a GET.
        /// </summary>
        private const short TWON_ONEVALUE = 5;
        private const short TWON_DONTCARE16 = -1;
        private const short TWTY_INT16 = 1;
        private const short TWTY_UINT16 = 4;
        private const short TWTY_BOOL = 6;
        private const short TWTY_FIX32 = 7;

        public TwCapability(TwCap cap) : this((short)cap)
        {
        }

        public TwCapability(short cap)
        {
            this.Cap = cap;
            this.ConType = TWON_DONTCARE16;
        }

        /// <summary>
        /// Booleans are stored as a 32-bit 1 or 0.
        /// </summary>
        public TwCapability(TwCap cap, bool value) : this(cap, TWTY_BOOL, value ? 1 : 0)
        {
        }

        /// <summary>
        /// A short is sign-extended into the int item: -1 becomes 0xFFFFFFFF, whose low 16 bits
        /// still read as -1.
        /// </summary>
        public TwCapability(TwCap cap, short value) : this(cap, TWTY_INT16, value)
        {
        }

        /// <summary>
        /// A ushort is zero-extended, so 65535 becomes 0x0000FFFF.
        /// </summary>
        public TwCapability(TwCap cap, ushort value) : this(cap, TWTY_UINT16, value)
        {
        }

        public TwCapability(TwCap cap, float value) : this(cap, TWTY_FIX32, ToFix32(value))
        {
        }

        private TwCapability(TwCap cap, short itemType, int item)
        {
            this.Cap = (short)cap;
            this.ConType = TWON_ONEVALUE;
            // GHND: movable and zero-initialised, 6 bytes of TW_ONEVALUE.
            this.Handle = Twain.GlobalAlloc(0x42, 6);
            IntPtr p = Twain.GlobalLock(this.Handle);
            // Under 2-byte packing TW_ONEVALUE holds ItemType at offset 0 and the 32-bit Item at
            // offset 2, 6 bytes in all, matching TwOneValue.
            Marshal.WriteInt16(p, 0, itemType);
            Marshal.WriteInt32(p, 2, item);
            Twain.GlobalUnlock(this.Handle);
        }

        private static int ToFix32(float value)
        {
            // Floor keeps the fraction non-negative: 2.5 gives whole 2 and frac 32768, while -0.5
            // gives whole -1 and frac 32768, which TwFix32 reads back as -1 + 0.5.
            int whole = (int)Math.Floor(value);
            int frac = (int)((value - whole) * 65536f);
            // Whole fills the low 16 bits and Frac the high 16, so a little-endian write puts
            // Whole first, as TW_FIX32 expects; 2.5 packs to 0x80000002.
            return (ushort)whole | (frac << 16);
        }
    }

    /// <summary>
    /// TW_ONEVALUE as read from a capability container.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwOneValue
    {
        /// <summary>
        /// ItemType says how to read Item; for a TWTY_FIX32 item the low half is Whole and the high
        /// half is Frac.
        /// </summary>
        public short ItemType;
        public int Item;
    }

    /// <summary>
    /// Header of a TW_ARRAY container; the items follow it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class TwArray
    {
        public short ItemType;
        /// <summary>
        /// Items start right after this 6-byte header, at offset 6, and each is sized by ItemType.
        /// </summary>
        public int NumItems;
    }
}
