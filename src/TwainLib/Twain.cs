/*
 * Wraps the TWAIN data source manager in twain_32.dll for a Windows Forms host. It opens the
 * manager against a parent window, picks and opens a scanner source, and sets feeder, duplex,
 * merge, overscan, border detection, resolution and pixel type. It then pulls native DIB images
 * and writes them as numbered BMP files. State lives in two identity records: appid, whose Id is
 * nonzero while the manager is open, and srcds, whose Id is nonzero while a source is open. Init
 * opens the manager and Acquire enables the source; the host then passes each window message to
 * PassMessage and calls Xfer when TransferReady comes back. Acquire, Select and CheckLoaded first
 * close any open source and rerun Init with the stored window handle if the manager is closed.
 */
namespace TwainLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One instance holds one manager connection and at most one open source, and all calls go
    /// through the shared appid, srcds and evtmsg fields, so an instance is meant to be driven from
    /// the thread that owns the parent window.
    /// </summary>
    public class Twain
    {
        /// <summary>
        /// Identity of this application, passed as origin in every manager and source call; a zero
        /// Id is the code's marker for a closed manager, set by Finish and by a failed Init.
        /// </summary>
        private TwIdentity appid;
        private const short CountryUSA = 1;
        /// <summary>
        /// Parent window handle saved by Init; Acquire, Select and CheckLoaded reuse it when they
        /// reopen the manager, and Acquire hands it to the source as the parent of its dialog.
        /// </summary>
        private nint hwnd;
        private const short LanguageUSA = 13;
        /// <summary>
        /// Optional sink for trace text; LOG skips it when null, so a null delegate just silences
        /// logging.
        /// </summary>
        private RawLogFunction RawLog;
        /// <summary>
        /// Event record passed to the source by PassMessage; its EventPtr points at an unmanaged
        /// buffer sized for WINMSG, allocated in the constructor and freed in the finalizer.
        /// </summary>
        private TwEvent evtmsg;
        /// <summary>
        /// Identity of the selected source; Init fills it with the default source, Select with the
        /// user's choice, and OpenDS needs it filled first. A zero Id means no source is open.
        /// </summary>
        private TwIdentity srcds;
        /// <summary>
        /// Managed staging copy of the current window message, marshalled into evtmsg.EventPtr
        /// before each event call.
        /// </summary>
        private WINMSG winmsg;

        /// <summary>
        /// Every DS and DSM import binds the same ordinal-1 export of twain_32.dll; the overloads
        /// differ only in how the data argument is marshalled (event by ref, structures as in/out
        /// classes, handles by ref).
        /// </summary>
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSevent([In, Out] TwIdentity origin, [In, Out] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, ref TwEvent evt);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSiinf([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwImageInfo imginf);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSeiinf([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwExtImageInfo extimginf);
        /// <summary>
        /// Calls aimed at the manager itself pass IntPtr.Zero as destination and return the source
        /// identity through the last argument, which is how OpenDS, CloseDS, GetDefault and
        /// UserSelect update srcds in place.
        /// </summary>
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSMident([In, Out] TwIdentity origin, nint zeroptr, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwIdentity idds);
        /// <summary>
        /// The window handle goes by reference because the manager reads the handle through a
        /// pointer when opening or closing.
        /// </summary>
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSMparent([In, Out] TwIdentity origin, nint zeroptr, TwDG dg, TwDAT dat, TwMSG msg, ref nint refptr);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSMstatus([In, Out] TwIdentity origin, nint zeroptr, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwStatus dsmstat);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DScap([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwCapability capa);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSpxfer([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwPendingXfers pxfr);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSstatus([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, [In, Out] TwStatus dsmstat);
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSuserif([In, Out] TwIdentity origin, [In, Out] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, TwUserInterface guif);
        /// <summary>
        /// On a finished native transfer the source writes a global memory handle to a DIB into
        /// hbitmap; Xfer then owns it and SaveScanIntoFile frees it.
        /// </summary>
        [DllImport("twain_32.dll", EntryPoint = "#1")]
        private static extern TwRC DSixfer([In, Out] TwIdentity origin, [In] TwIdentity dest, TwDG dg, TwDAT dat, TwMSG msg, ref nint hbitmap);

        /// <summary>
        /// Builds the application identity once; its Id starts at zero, so the first Init, Acquire,
        /// Select or CheckLoaded opens the manager.
        /// </summary>
        public Twain(RawLogFunction RawLog)
        {
            this.RawLog = RawLog;

            this.appid = new TwIdentity();
            this.appid.Id = IntPtr.Zero;
            this.appid.Version.MajorNum = 1;
            this.appid.Version.MinorNum = 1;
            this.appid.Version.Language = -1;
            this.appid.Version.Country = 36;
            this.appid.Version.Info = "";
            this.appid.ProtocolMajor = 1;
            this.appid.ProtocolMinor = 9;
            // Declares both the control and the image data groups, which Xfer needs for its
            // ImageInfo and ImageNativeXfer calls.
            this.appid.SupportedGroups = (int)(TwDG.Control | TwDG.Image);
            this.appid.Manufacturer = "";
            this.appid.ProductFamily = "";
            this.appid.ProductName = "";

            // A fresh source identity with a zero Id marks "no source open", so CloseSrc,
            // PassMessage and Xfer treat the object as idle until OpenDS succeeds.
            this.srcds = new TwIdentity();
            this.srcds.Id = IntPtr.Zero;

            // Marshal.SizeOf on the WINMSG value sizes the unmanaged buffer exactly for
            // PassMessage's StructureToPtr copy; the buffer lives as long as the object.
            this.evtmsg.EventPtr = Marshal.AllocHGlobal(Marshal.SizeOf(this.winmsg));
        }

        /// <summary>
        /// Releases the buffer from the constructor; the manager and source are not closed here,
        /// which is the job of Finish and CloseSrc.
        /// </summary>
        ~Twain()
        {
            Marshal.FreeHGlobal(this.evtmsg.EventPtr);
        }

        /// <summary>
        /// Global memory imports used to read the handles a source returns for capability
        /// containers and DIBs; each reader locks the handle, copies out what it needs, and frees
        /// it.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern nint GlobalAlloc(int flags, int size);
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern nint GlobalFree(nint handle);
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern nint GlobalLock(nint handle);
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern bool GlobalUnlock(nint handle);

        /// <summary>
        /// Every trace line in the class goes through here, so a null RawLog suppresses all of them
        /// without further checks.
        /// </summary>
        private void LOG(string msg)
        {
            if( this.RawLog != null )
            {
                this.RawLog(msg);
            }
        }

        /// <summary>
        /// Opens the source, sets it up and enables it. The ref flags go in as requests and come
        /// back as what was actually applied: ADF drops to false when the feeder is missing or
        /// cannot be set, and DUPLEX drops when duplex is missing, fails to set, or there is no
        /// feeder. MERGE drops when ImageMerge fails. Returns true only when EnableDS succeeds,
        /// leaving the source open for PassMessage and Xfer; on false the source may still be open
        /// if a later step failed.
        /// </summary>
        public bool Acquire(bool ShowUserInterface, bool ShowIndicator, bool ResetAllCap, ref bool ADF, ref bool DUPLEX, ref bool MERGE, ref bool OVERSCAN, ref bool DETECTPAGESIZE)
        {
            nint lockmem;

            this.LOG("TwainLib.Acquire Start");

            // Closing first means OpenDS below always starts from a closed source; reopening the
            // manager only when appid.Id is zero keeps an already open manager.
            this.CloseSrc();
            if (this.appid.Id == IntPtr.Zero)
            {
                this.Init(this.hwnd);
                if (this.appid.Id == IntPtr.Zero)
                {
                    this.LOG("TwainLib.Acquire End(false)");
                    return false;
                }
            }

            // Opens whatever identity srcds holds, either the default from Init or a choice from
            // Select. On failure the manager stays open and the source stays closed.
            TwRC rc = DSMident(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Identity, TwMSG.OpenDS, this.srcds);
            if (rc != TwRC.Success)
            {
                // The return code only says that the call failed; the condition code from the
                // Status request gives the reason that is logged.
                TwStatus twstatusOpenDS = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusOpenDS);
                this.LOG("TwDAT.Identity, TwMSG.OpenDS fail: " + this.TwCCToString(twstatusOpenDS.ConditionCode));
                return false;
            }

            // Get Capabilities
            TwCapability capsPtr = new TwCapability(TwCap.SupportedCaps);
            // Asks for the list of capability ids the source supports; if the call fails the
            // listing and reset steps are skipped and setup carries on.
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Get, capsPtr);
            if (rc == TwRC.Success)
            {
                TwArray capArray = new TwArray();
                // The container handle starts with an array header, read into capArray to learn
                // NumItems; the item values follow it.
                lockmem = GlobalLock(capsPtr.Handle);
                Marshal.PtrToStructure(lockmem, capArray);
                short[] capBuf = new short[capArray.NumItems];
                // The items begin 6 bytes after the locked address, past the header's item type
                // and item count, and each item is a 16-bit capability id; for 3 items this copies
                // 3 shorts from lockmem+6.
                Marshal.Copy(new IntPtr(((IntPtr)lockmem).ToInt32() + 6), capBuf, 0, capArray.NumItems);
                // capBuf is a managed copy, so the container can be freed before the ids are
                // logged and reset.
                GlobalFree(capsPtr.Handle);
                for (int index = 0; index < capArray.NumItems; ++index)
                {
                    this.LOG("Capabilities: " + this.CapToString(capBuf[index]));
                }

                // With ResetAllCap every supported capability is reset in turn, so later Get and
                // Set calls start from the source's defaults; each reset is logged but none stops
                // setup.
                if (ResetAllCap)
                {
                    for (int index = 0; index < capArray.NumItems; ++index)
                    {
                        TwCapability capa = new TwCapability(capBuf[index]);
                        rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Reset, capa);
                        // The return code itself, not a condition code, is passed to TwCCToString
                        // for logging.
                        this.LOG("RESET " + this.CapToString(capBuf[index]) + "[" + capBuf[index].ToString() + "] = " + this.TwCCToString((short)rc));
                    }
                }
            }

            // bADF and bDUPLEX record whether the source reports a feeder or duplex at all; the
            // Curr flags hold the present settings, so later Set calls are sent only when a
            // request differs from them.
            bool bADF = false;
            bool bADFCurr = false;
            bool bDUPLEX = false;
            bool bDUPLEXCurr = false;
            bool bAutoFeedCurr = false;

            // Get Current Feeder Enabled
            TwCapability capsFeederEnabled = new TwCapability(TwCap.FeederEnabled);
            // A successful read of FeederEnabled is taken to mean a feeder exists, whatever its
            // value; the value decides bADFCurr only when it is exactly 1.
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsFeederEnabled);
            if (rc == TwRC.Success)
            {
                bADF = true;
                TwOneValue fe = new TwOneValue();
                lockmem = GlobalLock(capsFeederEnabled.Handle);
                Marshal.PtrToStructure(lockmem, fe);
                // Each single-value container below is read the same way: lock the handle, copy
                // the header and value into a TwOneValue, free the handle.
                GlobalFree(capsFeederEnabled.Handle);
                bADFCurr = fe.Item == 1;
                this.LOG("GET CURR " + this.CapToString((short)TwCap.FeederEnabled) + ": " + fe.Item.ToString());
            }
            else
            {
                TwStatus twstatusGetFeederEnabled = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusGetFeederEnabled);
                this.LOG("GET CURR " + this.CapToString((short)TwCap.FeederEnabled) + ": " + this.TwCCToString(twstatusGetFeederEnabled.ConditionCode));
            }

            // bAutoFeedCurr stays false when AutoFeed cannot be read, and then AutoFeed is set to true
            // below anyway.
            if (bADF)
            {
                // Get Current Auto Feed
                TwCapability capsAutoFeed = new TwCapability(TwCap.AutoFeed);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsAutoFeed);
                if (rc == TwRC.Success)
                {
                    TwOneValue af = new TwOneValue();
                    lockmem = GlobalLock(capsAutoFeed.Handle);
                    Marshal.PtrToStructure(lockmem, af);
                    GlobalFree(capsAutoFeed.Handle);
                    bAutoFeedCurr = af.Item == 1;
                    this.LOG("GET CURR " + this.CapToString((short)TwCap.AutoFeed) + ": " + af.Item.ToString());
                }
            }

            // Get Current Duplex
            TwCapability capsDuplex = new TwCapability(TwCap.Duplex);
            // bDUPLEX becomes true only when the Duplex value reads exactly 1; any other value, or
            // a failed read, leaves duplex treated as unsupported.
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsDuplex);
            if (rc == TwRC.Success)
            {
                TwOneValue de = new TwOneValue();
                lockmem = GlobalLock(capsDuplex.Handle);
                Marshal.PtrToStructure(lockmem, de);
                GlobalFree(capsDuplex.Handle);
                bDUPLEX = de.Item == 1;
                this.LOG("GET CURR " + this.CapToString((short)TwCap.Duplex) + ": " + de.Item.ToString());
            }

            // Get Current Unit of Measurement
            TwCapability capsUnits = new TwCapability(TwCap.IUnits);
            // Units, physical width and height are read only for the log and do not change any
            // setting.
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsUnits);
            if (rc == TwRC.Success)
            {
                TwOneValue ow = new TwOneValue();
                lockmem = GlobalLock(capsUnits.Handle);
                Marshal.PtrToStructure(lockmem, ow);
                GlobalFree(capsUnits.Handle);
                // Only the low 16 bits of the item are passed to UnitToString, so a unit value of
                // 1 prints as the matching name, while an unknown one prints as its number.
                this.LOG("GET CURR " + this.CapToString(capsUnits.Cap) + ": " + this.UnitToString((short)(ow.Item & 0xffff)));
            }

            // Get Current Physical Width
            TwCapability capsPhysicalWidth = new TwCapability(TwCap.IPhysicalWidth);
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsPhysicalWidth);
            if (rc == TwRC.Success)
            {
                TwOneValue ow = new TwOneValue();
                lockmem = GlobalLock(capsPhysicalWidth.Handle);
                Marshal.PtrToStructure(lockmem, ow);
                GlobalFree(capsPhysicalWidth.Handle);
                this.LOG("GET CURR " + this.CapToString(capsPhysicalWidth.Cap) + ": " + (ow.Item & 0xffff).ToString());
            }

            // Get Current Physical Height
            TwCapability capsPhysicalHeight = new TwCapability(TwCap.IPhysicalHeight);
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsPhysicalHeight);
            if (rc == TwRC.Success)
            {
                TwOneValue ow = new TwOneValue();
                lockmem = GlobalLock(capsPhysicalHeight.Handle);
                Marshal.PtrToStructure(lockmem, ow);
                GlobalFree(capsPhysicalHeight.Handle);
                this.LOG("GET CURR " + this.CapToString(capsPhysicalHeight.Cap) + ": " + (ow.Item & 0xffff).ToString());
            }

            // Get Current Duplex Enabled
            if (bDUPLEX)
            {
                // DuplexEnabled is read only when Duplex reported 1; otherwise bDUPLEXCurr stays
                // false.
                TwCapability capsDuplexEnabled = new TwCapability(TwCap.DuplexEnabled);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.GetCurrent, capsDuplexEnabled);
                if (rc == TwRC.Success)
                {
                    TwOneValue im = new TwOneValue();
                    lockmem = GlobalLock(capsDuplexEnabled.Handle);
                    Marshal.PtrToStructure(lockmem, im);
                    GlobalFree(capsDuplexEnabled.Handle);
                    bDUPLEXCurr = im.Item == 1;
                    this.LOG("GET CURR " + this.CapToString((short)TwCap.DuplexEnabled) + ": " + im.Item.ToString());
                }
            }

            // Allow only if ADFEnabled is true
            if (ADF)
            {
                if (!bADF)
                {
                    ADF = false;
                }
            }

            // Allow only if Duplex is true
            if (DUPLEX)
            {
                if (!bDUPLEX)
                {
                    DUPLEX = false;
                }
            }

            // FeederEnabled is written only when the wanted state differs from the current one; a
            // failed write forces ADF false, which also rules out duplex, merge, overscan and
            // border detection below.
            if (ADF != bADFCurr)
            {
                TwCapability capsSetADF = new TwCapability(TwCap.FeederEnabled, ADF);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetADF);
                if (rc != TwRC.Success)
                {
                    TwStatus twstatusSetADF = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetADF);
                    this.LOG("TwainLib SET FEEDERENABLED=[" + ADF.ToString() + "] FAIL: " + this.TwCCToString(twstatusSetADF.ConditionCode));
                    ADF = false;
                }
                else
                {
                    this.LOG("TwainLib SET FEEDERENABLED=[" + ADF.ToString() + "] SUCCESS");
                }
            }

            if (ADF)
            {
                // AutoFeed is forced on whenever the feeder is in use and was not read as on,
                // including when it could not be read; a failure here is only logged.
                if (!bAutoFeedCurr)
                {
                    TwCapability capsSetAF = new TwCapability(TwCap.AutoFeed, true);
                    rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetAF);
                    if (rc != TwRC.Success)
                    {
                        TwStatus twstatusSetAF = new TwStatus();
                        DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetAF);
                        this.LOG("TwainLib SET AUTOFEED=[true] FAIL: " + this.TwCCToString(twstatusSetAF.ConditionCode));
                    }
                    else
                    {
                        this.LOG("TwainLib SET AUTOFEED=[true] SUCCESS");
                    }
                }
            }

            // Duplex, merge, overscan and border detection are configured only on the feeder path.
            if (ADF)
            {
                if (DUPLEX != bDUPLEXCurr)
                {
                    TwCapability capsSetDuplex = new TwCapability(TwCap.DuplexEnabled, DUPLEX);
                    rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetDuplex);
                    if (rc != TwRC.Success)
                    {
                        TwStatus twstatusSetDuplex = new TwStatus();
                        DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetDuplex);
                        this.LOG("TwainLib SET DUPLEXENABLED=[" + DUPLEX.ToString() + "] FAIL: " + this.TwCCToString(twstatusSetDuplex.ConditionCode));
                        // When DuplexEnabled cannot be written, DUPLEX reverts to the source's
                        // current state rather than to false, so the caller learns the setting
                        // actually in force.
                        DUPLEX = bDUPLEXCurr;
                    }
                    else
                    {
                        this.LOG("TwainLib SET DUPLEXENABLED=[" + DUPLEX.ToString() + "] SUCCESS");
                    }
                }
                if (DUPLEX)
                {
                    // Merge is only requested with duplex on; FrontOnLeft is the single direction
                    // this code sends, and a failed write clears MERGE so Xfer saves pages
                    // unmerged.
                    if (MERGE)
                    {
                        TwCapability capsSetIM = new TwCapability(TwCap.ImageMerge, (ushort)TwMergeDirection.FrontOnLeft);
                        rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetIM);
                        if (rc != TwRC.Success)
                        {
                            TwStatus twstatusSetIM = new TwStatus();
                            DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetIM);
                            this.LOG("TwainLib SET IMAGEMERGE=[FRONTONLEFT] FAIL: " + this.TwCCToString(twstatusSetIM.ConditionCode));
                            MERGE = false;
                        }
                        else
                        {
                            this.LOG("TwainLib SET IMAGEMERGE=[FRONTONLEFT] SUCCESS");
                        }
                    }
                }

                // Exactly one of the two branches runs, so capsSetOverScan is never null at the
                // Set call; overscan on sends the value 4, off sends TwOverscan.None.
                TwCapability capsSetOverScan = null;
                if (OVERSCAN)
                {
                    capsSetOverScan = new TwCapability(TwCap.Overscan, (ushort)4);
                }
                if (!OVERSCAN)
                {
                    capsSetOverScan = new TwCapability(TwCap.Overscan, (ushort)(TwOverscan.None));
                }
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetOverScan);
                // Overscan success or failure is only logged; the flag keeps its requested value
                // either way.
                if (rc == TwRC.Success)
                {
                    if (OVERSCAN)
                    {
                        this.LOG("TwainLib SET OVERSCAN=[TWOV_ALL] SUCCESS");
                    }
                    if (!OVERSCAN)
                    {
                        this.LOG("TwainLib SET OVERSCAN=[TWOV_NONE] SUCCESS");
                    }
                }
                else
                {
                    TwStatus twstatusSetOverscan = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetOverscan);
                    if (OVERSCAN)
                    {
                        this.LOG("TwainLib SET OVERSCAN=[TWOV_ALL] FAIL: " + this.TwCCToString(twstatusSetOverscan.ConditionCode));
                    }
                    if (!OVERSCAN)
                    {
                        this.LOG("TwainLib SET OVERSCAN=[TWOV_NONE] FAIL: " + this.TwCCToString(twstatusSetOverscan.ConditionCode));
                    }
                }

                // ImageMerge is sent a second time after Overscan with the same rules, and a
                // failure here also clears MERGE.
                if (DUPLEX)
                {
                    if (MERGE)
                    {
                        TwCapability capsSetIM = new TwCapability(TwCap.ImageMerge, (ushort)TwMergeDirection.FrontOnLeft);
                        rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetIM);
                        if (rc != TwRC.Success)
                        {
                            TwStatus twstatusSetIM = new TwStatus();
                            DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetIM);
                            this.LOG("TwainLib SET IMAGEMERGE=[FRONTONLEFT] FAIL: " + this.TwCCToString(twstatusSetIM.ConditionCode));
                            MERGE = false;
                        }
                        else
                        {
                            this.LOG("TwainLib SET IMAGEMERGE=[FRONTONLEFT] SUCCESS");
                        }
                    }
                }

                // Border detection is set to the caller's DETECTPAGESIZE on the feeder path; as
                // with overscan, a failure is logged and the flag is left as requested.
                TwCapability capsSetDP = null;
                if (DETECTPAGESIZE)
                {
                    capsSetDP = new TwCapability(TwCap.AutomaticBorderDetection, true);
                }
                if (!DETECTPAGESIZE)
                {
                    capsSetDP = new TwCapability(TwCap.AutomaticBorderDetection, false);
                }
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetDP);
                if (rc == TwRC.Success)
                {
                    if (DETECTPAGESIZE)
                    {
                        this.LOG("TwainLib SET AUTOMATICBORDERDETECTION=[true] SUCCESS");
                    }
                    if (!DETECTPAGESIZE)
                    {
                        this.LOG("TwainLib SET AUTOMATICBORDERDETECTION=[false] SUCCESS");
                    }
                }
                else
                {
                    TwStatus twstatusSetDP = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetDP);
                    if (DETECTPAGESIZE)
                    {
                        this.LOG("TwainLib SET AUTOMATICBORDERDETECTION=[true] FAIL: " + this.TwCCToString(twstatusSetDP.ConditionCode));
                    }
                    if (!DETECTPAGESIZE)
                    {
                        this.LOG("TwainLib SET AUTOMATICBORDERDETECTION=[false] FAIL: " + this.TwCCToString(twstatusSetDP.ConditionCode));
                    }
                }
            }
            else
            {
                // Duplex was never set, and without the feeder Xfer takes a single side.
                DUPLEX = false;
            }

            // Set Transfer Count
            short xferCount = 1;
            // XferCount 1 asks for one page on the flatbed path, while -1 asks for as many pages
            // as the feeder delivers; Xfer's loop relies on this for how many pages may arrive.
            if (ADF)
            {
                xferCount = -1;
            }
            TwCapability capsXferCount = new TwCapability(TwCap.XferCount, xferCount);
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsXferCount);
            if (rc != TwRC.Success)
            {
                TwStatus twstatus = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                this.LOG("TwDAT.Capability, TwMSG.Set=[" + xferCount.ToString() + "] FAIL: " + this.TwCCToString(twstatus.ConditionCode));
                // A failed XferCount aborts Acquire and closes the source, unlike the optional
                // settings, which only log failures.
                this.CloseSrc();
                return false;
            }
            else
            {
                this.LOG("TwDAT.Capability, TwMSG.Set=[" + xferCount.ToString() + "] SUCCESS");
            }

            // Set Default Picture Configuration

            // Set XResolution
            if (!ShowUserInterface)
            {
                TwCapability capsSetXResolution = new TwCapability(TwCap.XResolution, 300f);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetXResolution);
                if (rc != TwRC.Success)
                {
                    TwStatus twstatusSetXResolution = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetXResolution);
                    this.LOG("TwainLib SET XRESOLUTION=[300] FAIL: " + this.TwCCToString(twstatusSetXResolution.ConditionCode));
                }
                else
                {
                    this.LOG("TwainLib SET XRESOLUTION=[300] SUCCESS");
                }
            }

            // Set YResolution
            if (!ShowUserInterface)
            {
                TwCapability capsSetYResolution = new TwCapability(TwCap.YResolution, 300f);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetYResolution);
                if (rc != TwRC.Success)
                {
                    TwStatus twstatusSetYResolution = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetYResolution);
                    this.LOG("TwainLib SET YRESOLUTION=[300] FAIL: " + this.TwCCToString(twstatusSetYResolution.ConditionCode));
                }
                else
                {
                    this.LOG("TwainLib SET YRESOLUTION=[300] SUCCESS");
                }
            }

            // Set PixelType
            if (!ShowUserInterface)
            {
                TwCapability capsSetPixelType = new TwCapability(TwCap.IPixelType, (ushort)TwPixelType.RGB);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetPixelType);
                if (rc != TwRC.Success)
                {
                    TwStatus twstatusSetPixelType = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetPixelType);
                    this.LOG("TwainLib SET PIXELTYPE=[RGB] FAIL: " + this.TwCCToString(twstatusSetPixelType.ConditionCode));
                }
                else
                {
                    this.LOG("TwainLib SET PIXELTYPE=[RGB] SUCCESS");
                }
            }

            // Set Supported Size
            if (!ShowUserInterface)
            {
                // A4 is set only for the flatbed; with the feeder the page size is left to the
                // source and to border detection.
                if (!ADF)
                {
                    TwCapability capsSetSupportedSize = new TwCapability(TwCap.SupportedSizes, (ushort)TwSS.A4);
                    rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetSupportedSize);
                    if (rc != TwRC.Success)
                    {
                        TwStatus twstatusSetSupportedSize = new TwStatus();
                        DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetSupportedSize);
                        this.LOG("TwainLib SET SUPPORTEDSIZES=[A4] FAIL: " + this.TwCCToString(twstatusSetSupportedSize.ConditionCode));
                    }
                    else
                    {
                        this.LOG("TwainLib SET SUPPORTEDSIZES=[A4] SUCCESS");
                    }
                }
            }
            
            // Indicators are switched off only when ShowIndicator is false; nothing turns them on
            // otherwise, so the source's default or reset value applies.
            if (!ShowIndicator)
            {
                // Hide Indicator
                TwCapability capsSetIndicator = new TwCapability(TwCap.Indicators, false);
                rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Set, capsSetIndicator);
                if (rc != TwRC.Success)
                {
                    TwStatus twstatusSetIndicator = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusSetIndicator);
                    this.LOG("TwainLib HIDE INDICATORS=[false] FAIL: " + this.TwCCToString(twstatusSetIndicator.ConditionCode));
                }
                else
                {
                    this.LOG("TwainLib HIDE INDICATORS=[false] SUCCESS");
                }
            }

            TwUserInterface guif = new TwUserInterface();
            if (ShowUserInterface)
            {
                // Show UI
                guif.ShowUI = 1;
            }
            else
            {
                // Hide UI
                guif.ShowUI = 0;
            }
            // The UI is always requested as modal with this object's saved window as parent,
            // whether it is shown or not.
            guif.ModalUI = 1;
            guif.ParentHand = this.hwnd;

            // Enable DataSource
            rc = DSuserif(this.appid, this.srcds, TwDG.Control, TwDAT.UserInterface, TwMSG.EnableDS, guif);
            if (rc != TwRC.Success)
            {
                this.LOG("TwainLib.Acquire End(false)");
                this.CloseSrc();
                return false;
            }
            // The source is left open and enabled on success; Xfer or CloseSrc closes it.
            this.LOG("TwainLib.Acquire End(true)");
            return true;
        }

        /// <summary>
        /// Mirrors the Win32 bitmap info header at the start of a DIB handle; SaveScanIntoFile
        /// reads it to size the image and to find where the pixel bits start.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=2)]
        internal class BITMAPINFOHEADER
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        /// <summary>
        /// Sends CloseDS whether or not DisableDS succeeded, as a source that was opened but never
        /// enabled refuses DisableDS. Id is cleared either way, so later calls treat the source as
        /// closed and never retry.
        /// </summary>
        public void CloseSrc()
        {
            this.LOG("TwainLib.CloseSrc Start");
            if (this.srcds.Id != IntPtr.Zero)
            {
                TwRC rc;
                TwUserInterface guif = new TwUserInterface();

                // Disable DataSource
                rc = DSuserif(this.appid, this.srcds, TwDG.Control, TwDAT.UserInterface, TwMSG.DisableDS, guif);

                rc = DSMident(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Identity, TwMSG.CloseDS, this.srcds);

                this.srcds.Id = IntPtr.Zero;
            }

            this.LOG("TwainLib.CloseSrc End");
        }

        /// <summary>
        /// Closes any open source, then the manager if appid.Id shows it open, and clears the Id
        /// even when no close was sent, so later calls reopen through Init.
        /// </summary>
        public void Finish()
        {
            this.LOG("TwainLib.Finish Start");
            this.CloseSrc();
            if (this.appid.Id != IntPtr.Zero)
            {
                // CloseDSM uses the same window handle that Init saved and passed to OpenDSM.
                DSMparent(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Parent, TwMSG.CloseDSM, ref this.hwnd);
            }
            this.appid.Id = IntPtr.Zero;
            this.LOG("TwainLib.Finish End");
        }

        [DllImport("gdi32.dll", ExactSpelling=true)]
        private static extern int GetDeviceCaps(nint hDC, int nIndex);
        /// <summary>
        /// GetMessagePos and GetMessageTime fill the position and time fields of the message record
        /// that PassMessage hands to the source.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling=true)]
        private static extern int GetMessagePos();
        [DllImport("user32.dll", ExactSpelling=true)]
        private static extern int GetMessageTime();

        /// <summary>
        /// Opens the manager for the given window and loads the default source identity into srcds.
        /// Success leaves appid.Id nonzero; if either step fails appid.Id is zero and callers treat
        /// the manager as closed. The source itself is not opened here.
        /// </summary>
        public void Init(nint hwndp)
        {
            TwRC rc;
            this.LOG("TwainLib.Init Start");

            // Finish first tears down any earlier connection, so repeated Init calls do not leave
            // a source or manager open.
            this.Finish();
            this.hwnd = hwndp;

            // Init
            rc = DSMparent(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Parent, TwMSG.OpenDSM, ref hwndp);
            if (rc == TwRC.Success)
            {
                // Get SDInformation
                rc = DSMident(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Identity, TwMSG.GetDefault, this.srcds);
                if (rc == TwRC.Success)
                {
                    this.LOG("SCANNER Manufacturer: " + this.srcds.Manufacturer);
                    this.LOG("SCANNER ProductFamily: " + this.srcds.ProductFamily);
                    this.LOG("SCANNER ProductName: " + this.srcds.ProductName);
                    this.LOG("SCANNER ProtocolMajor: " + this.srcds.ProtocolMajor.ToString());
                    this.LOG("SCANNER ProtocolMinor: " + this.srcds.ProtocolMinor.ToString());
                    this.LOG("SCANNER SupportedGroups: " + this.srcds.SupportedGroups.ToString());
                    this.LOG("SCANNER Version.MajorNum: " + this.srcds.Version.MajorNum.ToString());
                    this.LOG("SCANNER Version.MinorNum: " + this.srcds.Version.MinorNum.ToString());
                    this.LOG("SCANNER Version.Language: " + this.srcds.Version.Language.ToString());
                    this.LOG("SCANNER Version.Country: " + this.srcds.Version.Country.ToString());
                    this.LOG("SCANNER Version.Info: " + this.srcds.Version.Info.ToString());
                }
                else
                {
                    // Without a default source the manager is closed again and appid.Id cleared,
                    // so an open manager always comes with a source identity to open.
                    rc = DSMparent(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Parent, TwMSG.CloseDSM, ref hwndp);
                    this.appid.Id = IntPtr.Zero;
                }
            }
            this.LOG("TwainLib.Init End");
        }

        /// <summary>
        /// Hands one window message to the enabled source and turns the result into a TwainCommand.
        /// Not means no source is open or the message is not the source's; Null means the source
        /// took the message but reported nothing this code maps. The host should act on
        /// TransferReady by calling Xfer and on CloseRequest by closing.
        /// </summary>
        public TwainCommand PassMessage(ref System.Windows.Forms.Message m)
        {
            TwRC rc;
            if (this.srcds.Id == IntPtr.Zero)
            {
                return TwainCommand.Not;
            }

            // The message position is packed as x in the low 16 bits and y in the high 16 bits:
            // 0x00C80064 gives x = 100 and y = 200, and the short casts keep negative coordinates
            // on multiple monitors.
            int pos = GetMessagePos();

            this.winmsg.hwnd = m.HWnd;
            this.winmsg.message = m.Msg;
            this.winmsg.wParam = m.WParam;
            this.winmsg.lParam = m.LParam;
            this.winmsg.time = GetMessageTime();
            this.winmsg.x = (short)pos;
            this.winmsg.y = (short)(pos >> 16);

            // false tells the marshaller not to free old contents first; WINMSG holds only plain
            // values, so the buffer is simply overwritten.
            Marshal.StructureToPtr(this.winmsg, this.evtmsg.EventPtr, false);
            // Cleared before each call, so a message left from the last event is not reported
            // again.
            this.evtmsg.Message = 0;
            rc = DSevent(this.appid, this.srcds, TwDG.Control, TwDAT.Event, TwMSG.ProcessEvent, ref this.evtmsg);
            if (rc == TwRC.NotDSEvent)
            {
                return TwainCommand.Not;
            }
            if (this.evtmsg.Message == (int)TwMessage.XferReady)
            {
                return TwainCommand.TransferReady;
            }
            if (this.evtmsg.Message == (int)TwMessage.CloseDSReq)
            {
                return TwainCommand.CloseRequest;
            }
            if (this.evtmsg.Message == (int)TwMessage.CloseDSOK)
            {
                return TwainCommand.CloseOk;
            }
            if (this.evtmsg.Message == (int)TwMessage.DeviceEvent)
            {
                return TwainCommand.DeviceEvent;
            }
            // The source handled the message but posted nothing this code maps.
            return TwainCommand.Null;
        }

        [DllImport("gdi32.dll", CharSet=CharSet.Auto)]
        private static extern nint CreateDC(string szdriver, string szdevice, string szoutput, nint devmode);
        [DllImport("gdi32.dll", ExactSpelling=true)]
        private static extern bool DeleteDC(nint hdc);

        /// <summary>
        /// Shows the manager's source picker; the chosen identity lands in srcds for the next
        /// OpenDS. The result is not checked, so a cancelled dialog leaves srcds as the manager
        /// returned it.
        /// </summary>
        public void Select()
        {
            this.LOG("TwainLib.Select Start");

            this.CloseSrc();
            if (this.appid.Id == IntPtr.Zero)
            {
                this.Init(this.hwnd);
                if (this.appid.Id == IntPtr.Zero)
                {
                    return;
                }
            }
            DSMident(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Identity, TwMSG.UserSelect, this.srcds);

            this.LOG("TwainLib.Select End");
        }

        /// <summary>
        /// Opens the source and reports whether paper is in the feeder. True only when FeederLoaded
        /// reads exactly 1; false on any open or read failure. The source is left open on return,
        /// so a following Acquire or Select closes it first.
        /// </summary>
        public bool CheckLoaded()
        {
            this.LOG("TwainLib.CheckLoaded Start");

            this.CloseSrc();
            if (this.appid.Id == IntPtr.Zero)
            {
                this.Init(this.hwnd);
                if (this.appid.Id == IntPtr.Zero)
                {
                    this.LOG("TwainLib.CheckLoaded End(false)");
                    return false;
                }
            }

            TwRC rc = DSMident(this.appid, IntPtr.Zero, TwDG.Control, TwDAT.Identity, TwMSG.OpenDS, this.srcds);
            if (rc != TwRC.Success)
            {
                TwStatus twstatusOpenDS = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatusOpenDS);
                this.LOG("TwDAT.Identity, TwMSG.OpenDS fail: " + this.TwCCToString(twstatusOpenDS.ConditionCode));
                return false;
            }

            TwCapability capsPtr = new TwCapability(TwCap.FeederLoaded);
            // This uses a plain Get rather than GetCurrent, and the container is read as a single
            // value.
            rc = DScap(this.appid, this.srcds, TwDG.Control, TwDAT.Capability, TwMSG.Get, capsPtr);
            TwOneValue ov = new TwOneValue();

            if (rc != TwRC.Success)
            {
                TwStatus twstatus = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                this.LOG("TwainLib GET CAP_FEEDERLOADED FAIL: " + this.TwCCToString(twstatus.ConditionCode));
                return false;
            }

            nint lockmem = GlobalLock(capsPtr.Handle);
            Marshal.PtrToStructure(lockmem, ov);
            GlobalFree(capsPtr.Handle);

            if (ov.Item == 1)
            {
                this.LOG("TwainLib GET CAP_FEEDERLOADED SUCCESS (yes)");
                return true;
            }
            this.LOG("TwainLib GET CAP_FEEDERLOADED SUCCESS (no)");
            return false;
        }

        /// <summary>
        /// Writes one native transfer to a BMP file and frees its handle. The pixel bits follow the
        /// header and the colour table, so the table size is worked out before the pointer handed
        /// to MySaveDIB.
        /// </summary>
        private void SaveScanIntoFile(IntPtr dibhand, string FileName)
        {
            BITMAPINFOHEADER bmpinfo = new BITMAPINFOHEADER();
            var lockmem = GlobalLock(dibhand);
            Marshal.PtrToStructure(lockmem, bmpinfo);

            // When the source leaves biSizeImage at 0 it is rebuilt from the stride: each row is
            // rounded up to 32 bits. For width 3 at 24 bits, 72 + 31 = 103, masked to 96 bits, is
            // 12 bytes per row, times biHeight.
            if (bmpinfo.biSizeImage == 0)
            {
                bmpinfo.biSizeImage = ((((bmpinfo.biWidth * bmpinfo.biBitCount) + 31) & ~31) >> 3) * bmpinfo.biHeight;
            }

            // With 8 bits or fewer and biClrUsed 0 the table is full size: 8 bits gives 1 << 8 =
            // 256 entries of 4 bytes, so the bits start 1024 bytes past the header. Above 8 bits p
            // stays biClrUsed, usually 0.
            int p = bmpinfo.biClrUsed;
            if ((bmpinfo.biClrUsed == 0) && (bmpinfo.biBitCount <= 8))
            {
                p = 1 << bmpinfo.biBitCount;
            }

            nint lpdibbits = new IntPtr(((IntPtr)lockmem).ToInt32() + (p * 4) + bmpinfo.biSize);
            GdiPlusLib.Gdip.MySaveDIB(FileName, lockmem, lpdibbits);
            // The DIB handle is freed here, so the caller must not use hbitmap after this returns.
            GlobalFree(dibhand);
        }

        /// <summary>
        /// Joins a front and back page into one BMP at dstFilename through CombineBitmap. The using
        /// blocks release both source files on return, which Xfer depends on when it deletes them
        /// right after.
        /// </summary>
        private void MergeBitmaps(string dstFilename, string srcFileName1, string srcFileName2)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(srcFileName1))
            using (System.Drawing.Image image2 = System.Drawing.Image.FromFile(srcFileName2))
            {
                // Working Bitmap copies are made from the loaded images and disposed after the
                // merged result is saved.
                System.Drawing.Bitmap bitmap1 = new System.Drawing.Bitmap(image);
                System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(image2);
                System.Drawing.Bitmap newBmp;
                DiscScanner.PicTools2.CombineBitmap(bitmap1, bitmap2, out newBmp);
                newBmp.Save(dstFilename, System.Drawing.Imaging.ImageFormat.Bmp);
                newBmp.Dispose();
                bitmap1.Dispose();
                bitmap2.Dispose();
            }
        }

        /// <summary>
        /// Pulls every image the enabled source offers and saves them as PathAPPSCAN + "scan" +
        /// four-digit dibcount + ".bmp", numbered from the given dibcount. Returns 0 on success;
        /// -100 with no open source or failed ImageInfo; -101 when the resolution is not 300 by
        /// 300; -102 when EndXfer fails; -110 on cancel; -120 on failure; -130 on any other return
        /// code. Every path except the first -100 closes the source.
        /// </summary>
        public int Xfer(bool ADF, bool DUPLEX, bool MERGE, string PathAPPSCAN, string PathAPPSCANDUPLEX, int dibcount)
        {
            this.LOG("TwainLib.TransferPicture Start");
            if (this.srcds.Id == IntPtr.Zero)
            {
                this.LOG("TwainLib.TransferPicture End Null");
                return -100;
            }

            // Get ImageInformation
            TwImageInfo iinfo = new TwImageInfo();
            // Image info is read once before the first page, and only its resolution is checked.
            TwRC rc = DSiinf(appid, srcds, TwDG.Image, TwDAT.ImageInfo, TwMSG.Get, iinfo);
            if (rc != TwRC.Success)
            {
                TwStatus twstatus = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                this.LOG("TwainLib.TransferPicture fail: " + this.TwCCToString(twstatus.ConditionCode));
                this.CloseSrc();
                return -100;
            }

            // 300 dpi以外のとき
            if(iinfo.XResolution != 300 || iinfo.YResolution != 300)
            {
                this.LOG("TwainLib.TransferPicture XResolution: " + iinfo.XResolution + ", XResolution: " + iinfo.YResolution);
                this.CloseSrc();
                return -101;
            }

            // RECREATE TEMP FILE
            System.IO.File.Delete(PathAPPSCANDUPLEX + "frontside.bmp");
            System.IO.File.Delete(PathAPPSCANDUPLEX + "backside.bmp");

            // WAIT FOR SCANNING FINISH
            string dt = DateTime.MinValue.ToString("yyyy.MM.dd. HH:mm:ss");

            nint hbitmap = IntPtr.Zero;
            // Each XferDone delivers one DIB handle; the loop ends on any other return code, or
            // through break on the last page, which leaves rc as XferDone.
            while ((rc = DSixfer(appid, srcds, TwDG.Image, TwDAT.ImageNativeXfer, TwMSG.Get, ref hbitmap)) == TwRC.XferDone)
            {
                // NOTICE SCANNER TO CHANGE SCAN SIDE
                TwPendingXfers pxfrEndXfer = new TwPendingXfers();
                // EndXfer acknowledges the page and fills pxfrEndXfer.Count with the pages still
                // pending, which the end test below reads.
                TwRC rcEndXfer = DSpxfer(this.appid, this.srcds, TwDG.Control, TwDAT.PendingXfers, TwMSG.EndXfer, pxfrEndXfer);
                if (rcEndXfer != TwRC.Success)
                {
                    // STOP
                    TwStatus twstatus = new TwStatus();
                    DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                    this.LOG("TwainLib.TransferPicture fail: " + this.TwCCToString(twstatus.ConditionCode));
                    this.CloseSrc();
                    return -102;
                }
                // Sleeps in 100 ms steps until the clock second differs from the one recorded
                // after the last save, so consecutive saves fall in different seconds.
                while ((dt == (DateTime.Now).ToString("yyyy.MM.dd. HH:mm:ss")))
                {
                    System.Threading.Thread.Sleep(100);  // SLEEP 0.1 SECOND
                }

                // SAVE PICTURE
                if (!DUPLEX || DUPLEX && MERGE != false)
                {
                    // SIMPLEX | MERGE
                    this.LOG("SavePictureIntoFile Start!");
                    this.SaveScanIntoFile(hbitmap, PathAPPSCAN + "scan" + string.Format("{0:0000}", dibcount) + ".bmp");
                    this.LOG("SavePictureIntoFile Finish!");
                }
                else
                {
                    // DUPLEX & NO MERGE
                    if (dibcount % 2 == 1)
                    {
                        SaveScanIntoFile(hbitmap, PathAPPSCANDUPLEX + "frontside.bmp");
                    }
                    if (dibcount % 2 == 0)
                    {
                        SaveScanIntoFile(hbitmap, PathAPPSCANDUPLEX + "backside.bmp");
                    }
                    if (dibcount % 2 == 0)
                    {
                        // The merged pair takes the back page's number, so unmerged duplex output
                        // has only even-numbered scan files.
                        MergeBitmaps(PathAPPSCAN + @"scan" + String.Format("{0:0000}", dibcount) + ".bmp", PathAPPSCANDUPLEX + "frontside.bmp", PathAPPSCANDUPLEX + "backside.bmp");
                        // INITIALIZE MERGED PICTURE
                        System.IO.File.Delete(PathAPPSCANDUPLEX + "frontside.bmp");
                        System.IO.File.Delete(PathAPPSCANDUPLEX + "backside.bmp");
                    }
                }
                // CONTINUE
                dt = (DateTime.Now).ToString("yyyy.MM.dd. HH:mm:ss");
                // dibcount is a by-value parameter, so this numbering advances only within the
                // call.
                ++dibcount;
                // The saved page's handle is already released.
                hbitmap = IntPtr.Zero;

                // CHECK IF THIS IS THE END
                this.LOG("XferCount=" + pxfrEndXfer.Count.ToString());
                // Stops after one page without the feeder; with it, stops when no pages are
                // pending or when the count is 0x7fff.
                if (pxfrEndXfer.Count == 0 || pxfrEndXfer.Count == 0x7fff || !ADF)
                {
                    break;
                }
            }

            // Reached after a break, with the last page saved and acknowledged.
            if (rc == TwRC.XferDone)
            {
                this.CloseSrc();
                return 0;
            }
            if (rc == TwRC.Cancel)
            {
                TwStatus twstatus = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                this.LOG("TwainLib.TransferPictures fail: " + this.TwCCToString(twstatus.ConditionCode));
                // On cancel a handle returned by that last call is freed before EndXfer, since it
                // will not be saved.
                if (hbitmap != IntPtr.Zero)
                {
                    var lockmem = GlobalLock(hbitmap);
                    GlobalFree(hbitmap);
                }
                TwPendingXfers pxfrEndXfer = new TwPendingXfers();
                rc = DSpxfer(this.appid, this.srcds, TwDG.Control, TwDAT.PendingXfers, TwMSG.EndXfer, pxfrEndXfer);
                this.CloseSrc();
                return -110;
            }
            // After a failed transfer EndXfer is sent, and a Reset of pending transfers follows
            // only if EndXfer succeeded.
            if (rc == TwRC.Failure)
            {
                TwStatus twstatus = new TwStatus();
                DSstatus(this.appid, this.srcds, TwDG.Control, TwDAT.Status, TwMSG.Get, twstatus);
                this.LOG("TwainLib.TransferPictures fail: " + this.TwCCToString(twstatus.ConditionCode));
                TwPendingXfers pxfrEndXfer = new TwPendingXfers();
                rc = DSpxfer(this.appid, this.srcds, TwDG.Control, TwDAT.PendingXfers, TwMSG.EndXfer, pxfrEndXfer);
                if (rc == TwRC.Success)
                {
                    rc = DSpxfer(this.appid, this.srcds, TwDG.Control, TwDAT.PendingXfers, TwMSG.Reset, pxfrEndXfer);
                }
                this.CloseSrc();
                return -120;
            }
            this.CloseSrc();
            return -130;
        }

        /// <summary>
        /// Signature of the trace sink passed to the constructor.
        /// </summary>
        public delegate void RawLogFunction(string msg);

        /// <summary>
        /// Mirrors the Win32 MSG record with the point split into x and y, matching what the source
        /// expects behind EventPtr.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        internal struct WINMSG
        {
            public nint hwnd;
            public int message;
            public nint wParam;
            public nint lParam;
            public int time;
            public int x;
            public int y;
        }

        /// <summary>
        /// Names the unit constants for the log; any other value, including ones that only fit once
        /// masked to 16 bits, prints as its decimal number.
        /// </summary>
        private string UnitToString(short twun)
        {
            switch (twun)
            {
                case (short)TwUnits.Inches:
                    return "INCHES";
                case (short)TwUnits.Centimeters:
                    return "CENTIMETERS";
                case (short)TwUnits.Picas:
                    return "PICAS";
                case (short)TwUnits.Points:
                    return "POINTS";
                case (short)TwUnits.Twips:
                    return "TWIPS";
                case (short)TwUnits.Pixels:
                    return "PIXELS";
            }
            return twun.ToString();
        }

        /// <summary>
        /// Maps condition codes from Status replies to names for the log, falling back to the
        /// decimal number for codes not listed.
        /// </summary>
        private string TwCCToString(short twcc)
        {
            switch (twcc)
            {
                case (short)TwCC.Success:
                    return "Success";
                case (short)TwCC.Bummer:
                    return "Bummer";
                case (short)TwCC.LowMemory:
                    return "LowMemory";
                case (short)TwCC.NoDS:
                    return "NoDS";
                case (short)TwCC.MaxConnections:
                    return "MaxConnections";
                case (short)TwCC.OperationError:
                    return "OperationError";
                case (short)TwCC.BadCap:
                    return "BadCap";
                case (short)TwCC.BadProtocol:
                    return "BadProtocol";
                case (short)TwCC.BadValue:
                    return "BadValue";
                case (short)TwCC.SeqError:
                    return "SeqError";
                case (short)TwCC.BadDest:
                    return "BadDest";
                case (short)TwCC.CapUnsupported:
                    return "CapUnsupported";
                case (short)TwCC.CapBadOperation:
                    return "CapBadOperation";
                case (short)TwCC.CapSeqError:
                    return "CapSeqError";
                case (short)TwCC.Denied:
                    return "Denied";
                case (short)TwCC.FileExists:
                    return "FileExists";
                case (short)TwCC.FileNotFound:
                    return "FileNotFound";
                case (short)TwCC.NotEmpty:
                    return "NotEmpty";
                case (short)TwCC.PaperJam:
                    return "PaperJam";
                case (short)TwCC.PaperDoubleFeed:
                    return "PaperDoubleFeed";
                case (short)TwCC.FileWriteError:
                    return "FileWriteError";
                case (short)TwCC.CheckDeviceOnline:
                    return "CheckDeviceOnline";
            }
            return twcc.ToString();
        }

        /// <summary>
        /// Maps capability ids to their TWAIN constant names for the log.
        /// </summary>
        private string CapToString(short cap)
        {
            switch (cap)
            {
                case (short)TwCap.XferCount:
                    return "CAP_XFERCOUNT";
                case (short)TwCap.ICompression:
                    return "ICAP_COMPRESSION";
                case (short)TwCap.IPixelType:
                    return "ICAP_PIXELTYPE";
                case (short)TwCap.IUnits:
                    return "ICAP_UNITS";
                case (short)TwCap.IXferMech:
                    return "ICAP_XFERMECH";
                case (short)TwCap.Author:
                    return "CAP_AUTHOR";
                case (short)TwCap.Caption:
                    return "CAP_CAPTION";
                case (short)TwCap.FeederEnabled:
                    return "CAP_FEEDERENABLED";
                case (short)TwCap.FeederLoaded:
                    return "CAP_FEEDERLOADED";
                case (short)TwCap.TimeDate:
                    return "CAP_TIMEDATE";
                case (short)TwCap.SupportedCaps:
                    return "CAP_SUPPORTEDCAPS";
                case (short)TwCap.ExtendedCaps:
                    return "CAP_EXTENDEDCAPS";
                case (short)TwCap.AutoFeed:
                    return "CAP_AUTOFEED";
                case (short)TwCap.ClearPage:
                    return "CAP_CLEARPAGE";
                case (short)TwCap.FeedPage:
                    return "CAP_FEEDPAGE";
                case (short)TwCap.RewindPage:
                    return "CAP_REWINDPAGE";
                case (short)TwCap.Indicators:
                    return "CAP_INDICATORS";
                case (short)TwCap.SupportedCapsExt:
                    return "CAP_SUPPORTEDCAPSEXT";
                case (short)TwCap.PaperDetectable:
                    return "CAP_PAPERDETECTABLE";
                case (short)TwCap.UIControllable:
                    return "CAP_UICONTROLLABLE";
                case (short)TwCap.DeviceOnline:
                    return "CAP_DEVICEONLINE";
                case (short)TwCap.AutoScan:
                    return "CAP_AUTOSCAN";
                case (short)TwCap.ThumbnailsEnabled:
                    return "CAP_THUMBNAILSENABLED";
                case (short)TwCap.Duplex:
                    return "CAP_DUPLEX";
                case (short)TwCap.DuplexEnabled:
                    return "CAP_DUPLEXENABLED";
                case (short)TwCap.EnableDSUIOnly:
                    return "CAP_ENABLEDSUIONLY";
                case (short)TwCap.CustomDSData:
                    return "CAP_CUSTOMDSDATA";
                case (short)TwCap.Endorser:
                    return "CAP_ENDORSER";
                case (short)TwCap.JobControl:
                    return "CAP_JOBCONTROL";
                case (short)TwCap.Alarms:
                    return "CAP_ALARMS";
                case (short)TwCap.AlarmVolume:
                    return "CAP_ALARMVOLUME";
                case (short)TwCap.AutomaticCapture:
                    return "CAP_AUTOMATICCAPTURE";
                case (short)TwCap.TimeBeforeFirstCapture:
                    return "CAP_TIMEBEFOREFIRSTCAPTURE";
                case (short)TwCap.TimeBetweenCaptures:
                    return "CAP_TIMEBETWEENCAPTURES";
                case (short)TwCap.ClearBuffers:
                    return "CAP_CLEARBUFFERS";
                case (short)TwCap.MaxBatchBuffers:
                    return "CAP_MAXBATCHBUFFERS";
                case (short)TwCap.DeviceTimeDate:
                    return "CAP_DEVICETIMEDATE";
                case (short)TwCap.PowerSupply:
                    return "CAP_POWERSUPPLY";
                case (short)TwCap.CameraPreviewUI:
                    return "CAP_CAMERAPREVIEWUI";
                case (short)TwCap.DeviceEvent:
                    return "CAP_DEVICEEVENT";
                case (short)TwCap.ReAcquireAllowed:
                    return "CAP_REACQUIREALLOWED";
                case (short)TwCap.SerialNumber:
                    return "CAP_SERIALNUMBER";
                case (short)TwCap.Printer:
                    return "CAP_PRINTER";
                case (short)TwCap.PrinterEnabled:
                    return "CAP_PRINTERENABLED";
                case (short)TwCap.PrinterIndex:
                    return "CAP_PRINTERINDEX";
                case (short)TwCap.PrinterMode:
                    return "CAP_PRINTERMODE";
                case (short)TwCap.PrinterString:
                    return "CAP_PRINTERSTRING";
                case (short)TwCap.PrinterSuffix:
                    return "CAP_PRINTERSUFFIX";
                case (short)TwCap.Language:
                    return "CAP_LANGUAGE";
                case (short)TwCap.FeederAlignment:
                    return "CAP_FEEDERALIGNMENT";
                case (short)TwCap.FeederOrder:
                    return "CAP_FEEDERORDER";
                case (short)TwCap.BatteryMinutes:
                    return "CAP_BATTERYMINUTES";
                case (short)TwCap.BatteryPercentage:
                    return "CAP_BATTERYPERCENTAGE";
                case (short)TwCap.AutoBright:
                    return "ICAP_AUTOBRIGHT";
                case (short)TwCap.IBrightness:
                    return "ICAP_BRIGHTNESS";
                case (short)TwCap.IContrast:
                    return "ICAP_CONTRAST";
                case (short)TwCap.CustHalfTone:
                    return "ICAP_CUSTHALFTONE";
                case (short)TwCap.IExposureTime:
                    return "ICAP_EXPOSURETIME";
                case (short)TwCap.IFilter:
                    return "ICAP_FILTER";
                case (short)TwCap.IFlashUsed:
                    return "ICAP_FLASHUSED";
                case (short)TwCap.IGamma:
                    return "ICAP_GAMMA";
                case (short)TwCap.IHalfTones:
                    return "ICAP_HALFTONES";
                case (short)TwCap.IHighlight:
                    return "ICAP_HIGHLIGHT";
                case (short)TwCap.IImageFileFormat:
                    return "ICAP_IMAGEFILEFORMAT";
                case (short)TwCap.ILampState:
                    return "ICAP_LAMPSTATE";
                case (short)TwCap.ILightSource:
                    return "ICAP_LIGHTSOURCE";
                case (short)TwCap.IOrientation:
                    return "ICAP_ORIENTATION";
                case (short)TwCap.IPhysicalWidth:
                    return "ICAP_PHYSICALWIDTH";
                case (short)TwCap.IPhysicalHeight:
                    return "ICAP_PHYSICALHEIGHT";
                case (short)TwCap.IShadow:
                    return "ICAP_SHADOW";
                case (short)TwCap.IFrames:
                    return "ICAP_FRAMES";
                case (short)TwCap.IXNativeResolution:
                    return "ICAP_XNATIVERESOLUTION";
                case (short)TwCap.IYNativeResolution:
                    return "ICAP_YNATIVERESOLUTION";
                case (short)TwCap.XResolution:
                    return "ICAP_XRESOLUTION";
                case (short)TwCap.YResolution:
                    return "ICAP_YRESOLUTION";
                case (short)TwCap.IMaxFrames:
                    return "ICAP_MAXFRAMES";
                case (short)TwCap.ITiles:
                    return "ICAP_TILES";
                case (short)TwCap.IBitOrder:
                    return "ICAP_BITORDER";
                case (short)TwCap.CCITTKFactor:
                    return "ICAP_CCITTKFACTOR";
                case (short)TwCap.ILightPath:
                    return "ICAP_LIGHTPATH";
                case (short)TwCap.PixelFlavor:
                    return "ICAP_PIXELFLAVOR";
                case (short)TwCap.IPlanarChunky:
                    return "ICAP_PLANARCHUNKY";
                case (short)TwCap.IRotation:
                    return "ICAP_ROTATION";
                case (short)TwCap.SupportedSizes:
                    return "ICAP_SUPPORTEDSIZES";
                case (short)TwCap.IThreshold:
                    return "ICAP_THRESHOLD";
                case (short)TwCap.IXScaling:
                    return "ICAP_XSCALING";
                case (short)TwCap.IYScaling:
                    return "ICAP_YSCALING";
                case (short)TwCap.IBitOrderCodes:
                    return "ICAP_BITORDERCODES";
                case (short)TwCap.PixelFlavorCodes:
                    return "ICAP_PIXELFLAVORCODES";
                case (short)TwCap.JPEGPixelType:
                    return "ICAP_JPEGPIXELTYPE";
                case (short)TwCap.ITimeFill:
                    return "ICAP_TIMEFILL";
                case (short)TwCap.IBitDepth:
                    return "ICAP_BITDEPTH";
                case (short)TwCap.IBitDepthReduction:
                    return "ICAP_BITDEPTHREDUCTION";
                case (short)TwCap.IUndefinedImageSize:
                    return "ICAP_UNDEFINEDIMAGESIZE";
                case (short)TwCap.IImageDataSet:
                    return "ICAP_IMAGEDATASET";
                case (short)TwCap.IExtImageInfo:
                    return "ICAP_EXTIMAGEINFO";
                case (short)TwCap.IMinimumHeight:
                    return "ICAP_MINIMUMHEIGHT";
                case (short)TwCap.IMinimumWidth:
                    return "ICAP_MINIMUMWIDTH";
                case (short)TwCap.IFlipRotation:
                    return "ICAP_FLIPROTATION";
                case (short)TwCap.BarcodeDetectionEnabled:
                    return "ICAP_BARCODEDETECTIONENABLED";
                case (short)TwCap.SupportedBarcodeTypes:
                    return "ICAP_SUPPORTEDBARCODETYPES";
                case (short)TwCap.BarcodeMaxSearchPriorities:
                    return "ICAP_BARCODEMAXSEARCHPRIORITIES";
                case (short)TwCap.BarcodeSearchPriorities:
                    return "ICAP_BARCODESEARCHPRIORITIES";
                case (short)TwCap.BarcodeSearchMode:
                    return "ICAP_BARCODESEARCHMODE";
                case (short)TwCap.BarcodeMaxRetries:
                    return "ICAP_BARCODEMAXRETRIES";
                case (short)TwCap.BarcodeTimeout:
                    return "ICAP_BARCODETIMEOUT";
                case (short)TwCap.ZoomFactor:
                    return "ICAP_ZOOMFACTOR";
                case (short)TwCap.PatchCodeDetectionEnabled:
                    return "ICAP_PATCHCODEDETECTIONENABLED";
                case (short)TwCap.SupportedPatchCodeTypes:
                    return "ICAP_SUPPORTEDPATCHCODETYPES";
                case (short)TwCap.PatchCodeMaxSearchPriorities:
                    return "ICAP_PATCHCODEMAXSEARCHPRIORITIES";
                case (short)TwCap.PatchCodeSearchPriorities:
                    return "ICAP_PATCHCODESEARCHPRIORITIES";
                case (short)TwCap.PatchCodeSearchMode:
                    return "ICAP_PATCHCODESEARCHMODE";
                case (short)TwCap.PatchCodeMaxRetries:
                    return "ICAP_PATCHCODEMAXRETRIES";
                case (short)TwCap.PatchCodeTimeout:
                    return "ICAP_PATCHCODETIMEOUT";
                case (short)TwCap.FlashUsed2:
                    return "ICAP_FLASHUSED2";
                case (short)TwCap.ImageFilter:
                    return "ICAP_IMAGEFILTER";
                case (short)TwCap.NoiseFilter:
                    return "ICAP_NOISEFILTER";
                case (short)TwCap.Overscan:
                    return "ICAP_OVERSCAN";
                case (short)TwCap.AutomaticBorderDetection:
                    return "ICAP_AUTOMATICBORDERDETECTION";
                case (short)TwCap.AutomaticDeskew:
                    return "ICAP_AUTOMATICDESKEW";
                case (short)TwCap.AutomaticRotate:
                    return "ICAP_AUTOMATICROTATE";
            }
            // Unknown ids print as hex of the 16-bit value, so a custom id stored as -32768 prints
            // as 0x8000 and 0x1234 prints as 0x1234.
            return ("0x" + cap.ToString("X"));
        }

	}
}
