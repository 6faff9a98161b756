/* Stand-in for twain_32.dll, the TWAIN data source manager, with one built-in source: a sheet-fed
   duplex scanner that "scans" the BMP files (uncompressed, 40-byte or larger info header) found in
   the folder named by the environment variable SCANNER_INBOX, in name order. The inbox is the
   feeder: CAP_FEEDERLOADED is true while it holds a page. One sheet is delivered per enabled
   session; a sheet is one page, or two (front, back) when duplex is enabled; a missing back is
   white. A delivered page is moved to SCANNER_INBOX/scanned/. Resolution: the file's own, or 300 dpi
   when the file gives none. An empty inbox fails the transfer with TWCC_NOMEDIA (29).
   Image merge is refused, so the application joins the two sides itself.
   DSM_Entry is exported under the name "#1" too (the program imports it by ordinal); the native
   image and capability containers come from the kernel32 stand-in's GlobalAlloc.
   Structures mirror the program's definitions: pack(2), identifiers and handles pointer-sized. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

extern void *GlobalAlloc(uint32_t flags, uint32_t bytes);
extern void *GlobalLock(void *h);
extern long GlobalUnlock(void *h);

#pragma pack(push, 2)
typedef struct { int16_t MajorNum, MinorNum, Language, Country; char Info[34]; } TW_VERSION;
typedef struct {
    void *Id; TW_VERSION Version; int16_t ProtocolMajor, ProtocolMinor; int32_t SupportedGroups;
    char Manufacturer[34], ProductFamily[34], ProductName[34];
} TW_IDENTITY;
typedef struct { void *pEvent; int16_t TWMessage; } TW_EVENT;
typedef struct { uint16_t Cap, ConType; void *hContainer; } TW_CAPABILITY;
typedef struct { uint16_t ConditionCode, Reserved; } TW_STATUS;
typedef struct { int16_t Count; int32_t EOJ; } TW_PENDINGXFERS;
typedef struct { int16_t Whole; uint16_t Frac; } TW_FIX32;
typedef struct {
    TW_FIX32 XResolution, YResolution; int32_t ImageWidth, ImageLength;
    int16_t SamplesPerPixel, BitsPerSample[8], BitsPerPixel, Planar, PixelType, Compression;
} TW_IMAGEINFO;
typedef struct {
    int32_t biSize, biWidth, biHeight; int16_t biPlanes, biBitCount;
    int32_t biCompression, biSizeImage, biXPelsPerMeter, biYPelsPerMeter, biClrUsed, biClrImportant;
} BMIH;
#pragma pack(pop)

enum { DG_CONTROL = 1, DG_IMAGE = 2 };
enum { DAT_CAPABILITY = 1, DAT_EVENT = 2, DAT_IDENTITY = 3, DAT_PARENT = 4, DAT_PENDINGXFERS = 5,
       DAT_STATUS = 8, DAT_USERINTERFACE = 9, DAT_IMAGEINFO = 0x101, DAT_IMAGENATIVEXFER = 0x104 };
enum { MSG_GET = 1, MSG_GETCURRENT = 2, MSG_GETDEFAULT = 3, MSG_GETFIRST = 4, MSG_SET = 6, MSG_RESET = 7,
       MSG_OPENDSM = 0x301, MSG_CLOSEDSM = 0x302, MSG_OPENDS = 0x401, MSG_CLOSEDS = 0x402,
       MSG_USERSELECT = 0x403, MSG_DISABLEDS = 0x501, MSG_ENABLEDS = 0x502, MSG_PROCESSEVENT = 0x601,
       MSG_XFERREADY = 0x101, MSG_ENDXFER = 0x701 };
enum { TWRC_SUCCESS = 0, TWRC_FAILURE = 1, TWRC_DSEVENT = 4, TWRC_NOTDSEVENT = 5, TWRC_XFERDONE = 6 };
enum { TWCC_SUCCESS = 0, TWCC_BADPROTOCOL = 9, TWCC_SEQERROR = 11, TWCC_CAPUNSUPPORTED = 13,
       TWCC_NOMEDIA = 29 };
enum { TWON_ARRAY = 3, TWON_ONEVALUE = 5, TWTY_UINT16 = 4, TWTY_BOOL = 6, TWTY_FIX32 = 7 };
enum { CAP_XFERCOUNT = 1, ICAP_PIXELTYPE = 0x101, ICAP_UNITS = 0x102, CAP_FEEDERENABLED = 0x1002,
       CAP_FEEDERLOADED = 0x1003, CAP_SUPPORTEDCAPS = 0x1005, CAP_AUTOFEED = 0x1007, CAP_INDICATORS = 0x100b,
       CAP_DUPLEX = 0x1012, CAP_DUPLEXENABLED = 0x1013, ICAP_PHYSICALWIDTH = 0x1111,
       ICAP_PHYSICALHEIGHT = 0x1112, ICAP_XRESOLUTION = 0x1118, ICAP_YRESOLUTION = 0x1119,
       ICAP_SUPPORTEDSIZES = 0x1122, ICAP_OVERSCAN = 0x1149, ICAP_AUTOMATICBORDERDETECTION = 0x1150,
       ICAP_IMAGEMERGE = 0x115c };

static const uint16_t supported[] = { CAP_XFERCOUNT, ICAP_PIXELTYPE, ICAP_UNITS, CAP_FEEDERENABLED,
    CAP_FEEDERLOADED, CAP_SUPPORTEDCAPS, CAP_AUTOFEED, CAP_INDICATORS, CAP_DUPLEX, CAP_DUPLEXENABLED,
    ICAP_PHYSICALWIDTH, ICAP_PHYSICALHEIGHT, ICAP_XRESOLUTION, ICAP_YRESOLUTION, ICAP_SUPPORTEDSIZES,
    ICAP_OVERSCAN, ICAP_AUTOMATICBORDERDETECTION };

static int state = 1;            /* TWAIN states: 3 manager open, 4 source open, 5 enabled, 6 ready, 7 transferring */
static int armed, feeder, autofeed, duplex, delivered, last_w = 2480, last_h = 3508, last_ppm = 11811;
static uint16_t cc;

static int is_bmp(const struct dirent *e)
{
    size_t n = strlen(e->d_name);
    return n > 4 && strcasecmp(e->d_name + n - 4, ".bmp") == 0;
}

/* Name of the first page in the inbox into path (NULL when the inbox is empty or unset). */
static char *next_page(char *path, size_t size)
{
    const char *dir = getenv("SCANNER_INBOX");
    struct dirent **list;
    int n = dir ? scandir(dir, &list, is_bmp, alphasort) : -1;
    if (n <= 0) return NULL;
    snprintf(path, size, "%s/%s", dir, list[0]->d_name);
    while (n--) free(list[n]);
    free(list);
    return path;
}

static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); *len = ftell(f); fseek(f, 0, SEEK_SET);
    char *buf = malloc(*len > 0 ? *len : 1);
    if (buf && fread(buf, 1, *len, f) != (size_t)*len) { free(buf); buf = NULL; }
    fclose(f);
    return buf;
}

/* The page's info header, with biSize 40, and its colour count; 0 when it is no usable BMP. */
static int page_header(const char *file, long len, BMIH *h, int *colours)
{
    if (len < 54 || file[0] != 'B' || file[1] != 'M') return 0;
    memcpy(h, file + 14, sizeof *h);
    if (h->biSize < 40 || h->biCompression != 0 || h->biWidth <= 0 || h->biHeight == 0) return 0;
    *colours = h->biClrUsed ? h->biClrUsed : (h->biBitCount <= 8 ? 1 << h->biBitCount : 0);
    return 1;
}

/* A packed DIB (header, colour table, bits) of the file, in a GlobalAlloc'ed block. */
static void *page_dib(const char *file, long len)
{
    BMIH h; int colours;
    if (!page_header(file, len, &h, &colours)) return NULL;
    uint32_t stride = ((h.biWidth * h.biBitCount + 31) & ~31) >> 3;
    uint32_t bits = stride * (uint32_t)abs(h.biHeight), offbits = *(const uint32_t *)(file + 10);
    uint32_t table = 14 + h.biSize;
    if (table + colours * 4u > (uint32_t)len || offbits + bits > (uint32_t)len) return NULL;
    void *hdib = GlobalAlloc(0x42, 40 + colours * 4 + bits);
    char *p = GlobalLock(hdib);
    if (!p) return NULL;
    h.biSize = 40;
    memcpy(p, &h, 40);
    memcpy(p + 40, file + table, colours * 4);
    memcpy(p + 40 + colours * 4, file + offbits, bits);
    GlobalUnlock(hdib);
    last_w = h.biWidth; last_h = abs(h.biHeight); last_ppm = h.biXPelsPerMeter;
    return hdib;
}

/* The blank back of a one-page sheet: white, 24 bits, as large as the front. */
static void *white_page(void)
{
    uint32_t stride = ((last_w * 24 + 31) & ~31) >> 3;
    BMIH h = { 40, last_w, last_h, 1, 24, 0, (int32_t)(stride * last_h), last_ppm, last_ppm, 0, 0 };
    void *hdib = GlobalAlloc(0x42, 40 + stride * last_h);
    char *p = GlobalLock(hdib);
    memcpy(p, &h, 40);
    memset(p + 40, 0xff, stride * last_h);
    GlobalUnlock(hdib);
    return hdib;
}

/* Moves the page to the inbox's scanned/ folder: the sheet has left the feeder. */
static void take_page(const char *path)
{
    char done[4096];
    const char *dir = getenv("SCANNER_INBOX"), *name = strrchr(path, '/') + 1;
    snprintf(done, sizeof done, "%s/scanned", dir);
    mkdir(done, 0777);
    snprintf(done, sizeof done, "%s/scanned/%s", dir, name);
    if (rename(path, done) != 0) remove(path);
}

static void fill_source(TW_IDENTITY *id)
{
    memset(id, 0, sizeof *id);
    id->Id = (void *)2;
    id->Version.MajorNum = 1;
    id->Version.Language = 2;           /* TWLG_ENGLISH */
    id->Version.Country = 1;            /* TWCY_USA */
    strcpy(id->Version.Info, "1.0");
    id->ProtocolMajor = 1;
    id->ProtocolMinor = 9;
    id->SupportedGroups = DG_CONTROL | DG_IMAGE;
    strcpy(id->Manufacturer, "Stand-in");
    strcpy(id->ProductFamily, "Sheet-fed");
    strcpy(id->ProductName, "Stand-in scanner");
}

static void *one_value(uint16_t type, int32_t item)
{
    void *h = GlobalAlloc(0x42, 6);
    char *p = GlobalLock(h);
    memcpy(p, &type, 2);
    memcpy(p + 2, &item, 4);
    GlobalUnlock(h);
    return h;
}

static int32_t fix32(double v)
{
    int16_t whole = (int16_t)v;
    return (uint16_t)whole | ((int32_t)((v - whole) * 65536) << 16);
}

static uint16_t capability(uint16_t msg, TW_CAPABILITY *cap)
{
    char path[4096];
    if (msg == MSG_SET || msg == MSG_RESET) {
        int32_t item = 0;
        if (msg == MSG_SET) {
            if (!cap->hContainer) { cc = TWCC_BADPROTOCOL; return TWRC_FAILURE; }
            memcpy(&item, (char *)GlobalLock(cap->hContainer) + 2, 4);
            GlobalUnlock(cap->hContainer);
        }
        switch (cap->Cap) {
        case CAP_FEEDERENABLED: feeder = item & 1; return TWRC_SUCCESS;
        case CAP_AUTOFEED: autofeed = item & 1; return TWRC_SUCCESS;
        case CAP_DUPLEXENABLED: duplex = item & 1; return TWRC_SUCCESS;
        case ICAP_IMAGEMERGE: cc = TWCC_CAPUNSUPPORTED; return TWRC_FAILURE;
        default: return TWRC_SUCCESS;   /* accepted and not needed by the stand-in */
        }
    }
    switch (cap->Cap) {
    case CAP_SUPPORTEDCAPS: {
        uint16_t type = TWTY_UINT16; int32_t n = sizeof supported / sizeof supported[0];
        void *h = GlobalAlloc(0x42, 6 + sizeof supported);
        char *p = GlobalLock(h);
        memcpy(p, &type, 2); memcpy(p + 2, &n, 4); memcpy(p + 6, supported, sizeof supported);
        GlobalUnlock(h);
        cap->ConType = TWON_ARRAY; cap->hContainer = h;
        return TWRC_SUCCESS; }
    case CAP_FEEDERENABLED: cap->hContainer = one_value(TWTY_BOOL, feeder); break;
    case CAP_AUTOFEED: cap->hContainer = one_value(TWTY_BOOL, autofeed); break;
    case CAP_FEEDERLOADED: cap->hContainer = one_value(TWTY_BOOL, next_page(path, sizeof path) != NULL); break;
    case CAP_DUPLEX: cap->hContainer = one_value(TWTY_UINT16, 1); break;   /* TWDX_1PASSDUPLEX */
    case CAP_DUPLEXENABLED: cap->hContainer = one_value(TWTY_BOOL, duplex); break;
    case ICAP_UNITS: cap->hContainer = one_value(TWTY_UINT16, 0); break;  /* TWUN_INCHES */
    case ICAP_PHYSICALWIDTH: cap->hContainer = one_value(TWTY_FIX32, fix32(8.27)); break;  /* A4 */
    case ICAP_PHYSICALHEIGHT: cap->hContainer = one_value(TWTY_FIX32, fix32(11.69)); break;
    default: cc = TWCC_CAPUNSUPPORTED; return TWRC_FAILURE;
    }
    cap->ConType = TWON_ONEVALUE;
    return TWRC_SUCCESS;
}

static uint16_t image_info(TW_IMAGEINFO *ii)
{
    char path[4096]; long len = 0; BMIH h; int colours;
    char *file = next_page(path, sizeof path) ? read_file(path, &len) : NULL;
    memset(ii, 0, sizeof *ii);
    if (file && page_header(file, len, &h, &colours)) {
        int dpi = h.biXPelsPerMeter ? (int)(h.biXPelsPerMeter * 0.0254 + 0.5) : 300;
        int ydpi = h.biYPelsPerMeter ? (int)(h.biYPelsPerMeter * 0.0254 + 0.5) : 300;
        ii->XResolution.Whole = dpi; ii->YResolution.Whole = ydpi;
        ii->ImageWidth = h.biWidth; ii->ImageLength = abs(h.biHeight);
        ii->BitsPerPixel = h.biBitCount;
    } else {                            /* no page: the set resolution, size unknown */
        ii->XResolution.Whole = ii->YResolution.Whole = 300;
        ii->ImageWidth = ii->ImageLength = -1;
        ii->BitsPerPixel = 24;
    }
    free(file);
    ii->SamplesPerPixel = ii->BitsPerPixel >= 24 ? 3 : 1;
    for (int i = 0; i < ii->SamplesPerPixel; i++) ii->BitsPerSample[i] = ii->BitsPerPixel >= 24 ? 8 : ii->BitsPerPixel;
    ii->PixelType = ii->BitsPerPixel >= 24 ? 2 : 1;   /* TWPT_RGB, TWPT_GRAY */
    return TWRC_SUCCESS;
}

static uint16_t native_xfer(void **handle)
{
    char path[4096]; long len = 0;
    void *hdib = NULL;
    if (state != 6) { cc = TWCC_SEQERROR; return TWRC_FAILURE; }
    if (next_page(path, sizeof path) && (delivered == 0 || duplex)) {
        char *file = read_file(path, &len);
        hdib = file ? page_dib(file, len) : NULL;
        free(file);
        if (hdib) take_page(path);
    } else if (delivered == 1 && duplex) {
        hdib = white_page();
    }
    if (!hdib) { cc = TWCC_NOMEDIA; return TWRC_FAILURE; }
    *handle = hdib;
    delivered++;
    state = 7;
    return TWRC_XFERDONE;
}

uint16_t DSM_Entry(TW_IDENTITY *origin, TW_IDENTITY *dest, uint32_t dg, uint16_t dat, uint16_t msg, void *data)
{
    (void)dest;
    if (dg == DG_CONTROL && dat == DAT_PARENT) {
        if (msg == MSG_OPENDSM) { origin->Id = (void *)1; state = 3; return TWRC_SUCCESS; }
        if (msg == MSG_CLOSEDSM) { state = 1; return TWRC_SUCCESS; }
    }
    if (dg == DG_CONTROL && dat == DAT_EVENT && msg == MSG_PROCESSEVENT) {
        TW_EVENT *ev = data;            /* every message that is not the source's own is NOTDSEVENT */
        ev->TWMessage = 0;
        if (state == 5 && armed) { armed = 0; state = 6; ev->TWMessage = MSG_XFERREADY; return TWRC_DSEVENT; }
        return TWRC_NOTDSEVENT;
    }
    if (state < 3) { cc = TWCC_SEQERROR; return TWRC_FAILURE; }
    if (dg == DG_CONTROL && dat == DAT_IDENTITY) {
        switch (msg) {
        case MSG_GETDEFAULT: case MSG_GETFIRST: case MSG_USERSELECT:
            fill_source(data); return TWRC_SUCCESS;
        case MSG_OPENDS:
            if (state != 3) { cc = TWCC_SEQERROR; return TWRC_FAILURE; }   /* already open */
            fill_source(data);
            feeder = autofeed = duplex = armed = 0; state = 4;
            return TWRC_SUCCESS;
        case MSG_CLOSEDS:
            state = 3; return TWRC_SUCCESS;
        }
    }
    if (dg == DG_CONTROL && dat == DAT_STATUS && msg == MSG_GET) {
        TW_STATUS *st = data;
        st->ConditionCode = cc; st->Reserved = 0; cc = TWCC_SUCCESS;
        return TWRC_SUCCESS;
    }
    if (state < 4) { cc = TWCC_SEQERROR; return TWRC_FAILURE; }
    if (dg == DG_CONTROL && dat == DAT_CAPABILITY && state == 4) return capability(msg, data);
    if (dg == DG_CONTROL && dat == DAT_USERINTERFACE) {
        if (msg == MSG_ENABLEDS && state == 4) { state = 5; armed = 1; delivered = 0; return TWRC_SUCCESS; }
        if (msg == MSG_DISABLEDS && state >= 5) { state = 4; armed = 0; return TWRC_SUCCESS; }  /* also from 6 and 7 */
    }
    if (dg == DG_IMAGE && dat == DAT_IMAGEINFO && msg == MSG_GET && state >= 6) return image_info(data);
    if (dg == DG_IMAGE && dat == DAT_IMAGENATIVEXFER && msg == MSG_GET) return native_xfer(data);
    if (dg == DG_CONTROL && dat == DAT_PENDINGXFERS && state >= 6) {
        TW_PENDINGXFERS *px = data;
        px->EOJ = 0;
        px->Count = (msg == MSG_ENDXFER && duplex && delivered == 1) ? 1 : 0;
        if (msg == MSG_ENDXFER || msg == MSG_RESET) { state = px->Count ? 6 : 5; return TWRC_SUCCESS; }
    }
    cc = TWCC_SEQERROR;
    return TWRC_FAILURE;
}

/* the same function under the name "#1", which is what Mono looks up for EntryPoint = "#1" */
__asm__(".globl \"#1\"\n\t.set \"#1\", DSM_Entry");
