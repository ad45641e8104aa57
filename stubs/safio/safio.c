/*
 * Stand-in for safio.dll, the maker's native file library, which cannot be had here. Built as
 * libsafio.so for 006_WizardSetEditorCode and 002_ReportCode (their FioLayer/NativeFunctions.cs)
 * and for the viewer stand-in (stubs/viewer). Written from those callers alone.
 *
 * Marshalling (Mono on Linux): LPWStr strings are UTF-16 (char16_t), the font name is a UTF-8/ANSI
 * char*, C# bool arguments are 4-byte ints, [return: MarshalAs(I1)] bools are one byte, enums are
 * int32. Returned strings and byte pointers belong to this library, stay valid until the value is
 * changed or unloaded, and are never NULL ("" or an empty buffer instead). A function cannot throw
 * into the caller: errors go back by return value, and a void function reports none. A
 * `ref string` (LPWStr) argument is handed back as an unchanged copy (see hand_back).
 *
 * Readings of the callers, written down here:
 * - Paths: a backslash in a path is taken as a folder separator (the callers build Windows paths).
 * - Status codes (int16, and the `result` of the Dataset*Password calls): 0 done, 1 file not
 *   readable, 2 not a dataset / not a set file of this kind, 3 password missing or wrong,
 *   4 model not supported, 5 set file damaged, 6 file not writable.
 * - Supported instrument models (DatasetCheckModelNumber answers 0): MR-4100 and MR-4200.
 * - Dataset files (*.set, *.xset for protected ones) are this stand-in's own plain XML, root
 *   <dataset>, one child element per value: modelNumber, serialNumber, softwareVersion,
 *   date (YYYY-MM-DD), time (hh:mm:ss), gpsValid (0/1), latitudeDegrees, latitudeMinutes,
 *   latitudeSeconds, latitudeNegative (0/1), the same four for longitude, altitudeInMeters,
 *   siteName, comments, userName, password (empty when none), screenshot (PNG, base64) and
 *   settings (the viewer's tab-separated settings line). A missing element reads as "" or 0.
 *   A dataset with a password loads only through DatasetXmlLoadEncryptedFile with that password.
 *   DatasetGetScreenShotData's argument carries the screenshot's byte count out. The settings
 *   line has no getter in the callers; DatasetXmlGetViewerSettings gives it to the viewer stand-in.
 * - Measurement set: held in memory. ClearMeasurementSet empties it but keeps the cable model
 *   (ClearCableModel drops that), so a loaded set saved again keeps its cable model; AddCableModel
 *   reads the file and embeds its bytes under the path given (kept cleared when unreadable).
 *   Dataset and measurement ids run 0, 1, 2... in the order added; an unreadable or non-dataset
 *   file in AddDataset and an unknown data id in AddMeasurement add nothing and return 0xFFFFFFFF;
 *   setters with an unknown measurement id do nothing.
 * - Set file format (own): "SAFIOSET" (plain) or "SAFIOXST" (encrypted), then every value in a
 *   fixed order, little-endian, strings as a uint32 length in UTF-16 units plus the units, byte
 *   blocks as a uint32 size plus the bytes. `encrypted` TRUE scrambles everything after the magic
 *   with this stand-in's own reversible keystream (no key is passed in); a file opens only with the
 *   flag it was saved with. CheckMeasSetSize is the exact size that MeasSetSaveFile writes.
 * - GetString(id): the English report labels, ids 3501 to 3596; other language blocks (id plus a
 *   multiple of 4000) are not held and answer the English text; unknown ids answer "".
 * - Mediating environment (BNC and bias-tee settings): the instrument's rules between them are not
 *   known, so none apply; each change is taken as it is and the registered callback for that value
 *   is called at once (all four after MediatingEnvChangeAllSettings). StartUp sets the defaults
 *   (BNC1 0, BNC2 0, bias tee off, 12 V), ShutDown drops the callbacks.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>
#include <libxml/parser.h>
#include <libxml/tree.h>

enum { OK = 0, E_READ = 1, E_FORMAT = 2, E_PASSWORD = 3, E_MODEL = 4, E_DAMAGED = 5, E_WRITE = 6 };
#define NO_ID 0xFFFFFFFFu

static const char *const SUPPORTED_MODELS[] = { "MR-4100", "MR-4200" };
static const uint8_t EMPTY_BYTES[1];

struct blob { uint8_t *data; uint32_t size; };

/* ---- strings and files ---- */

static size_t u16len(const char16_t *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

static char16_t *u16dup(const char16_t *s)
{
    size_t n = u16len(s);
    char16_t *d = malloc((n + 1) * sizeof(char16_t));
    if (n) memcpy(d, s, n * sizeof(char16_t));
    d[n] = 0;
    return d;
}

static void set_u16(char16_t **field, const char16_t *value)
{
    free(*field);
    *field = u16dup(value);
}

static const char16_t *u16_or_empty(const char16_t *s) { return s ? s : u""; }

static int u16eq(const char16_t *a, const char16_t *b)
{
    size_t n = u16len(a);
    return n == u16len(b) && (n == 0 || memcmp(a, b, n * sizeof(char16_t)) == 0);
}

static char *to_utf8(const char16_t *s)
{
    size_t n = u16len(s), o = 0;
    char *d = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) d[o++] = (char)c;
        else if (c < 0x800) { d[o++] = 0xC0 | c >> 6; d[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { d[o++] = 0xE0 | c >> 12; d[o++] = 0x80 | (c >> 6 & 0x3F); d[o++] = 0x80 | (c & 0x3F); }
        else { d[o++] = 0xF0 | c >> 18; d[o++] = 0x80 | (c >> 12 & 0x3F); d[o++] = 0x80 | (c >> 6 & 0x3F); d[o++] = 0x80 | (c & 0x3F); }
    }
    d[o] = 0;
    return d;
}

static char16_t *from_utf8(const char *s)
{
    size_t n = s ? strlen(s) : 0, o = 0;
    char16_t *d = malloc((n + 1) * sizeof(char16_t));
    for (size_t i = 0; i < n;) {
        uint32_t c = (uint8_t)s[i++];
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- && i < n) c = c << 6 | ((uint8_t)s[i++] & 0x3F);
        if (c >= 0x10000) { c -= 0x10000; d[o++] = 0xD800 + (c >> 10); d[o++] = 0xDC00 + (c & 0x3FF); }
        else d[o++] = (char16_t)c;
    }
    d[o] = 0;
    return d;
}

static char *native_path(const char16_t *path)
{
    char *p = to_utf8(path);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static int read_file(const char16_t *path, struct blob *out)
{
    char *p = native_path(path);
    FILE *f = fopen(p, "rb");
    free(p);
    if (!f) return E_READ;
    long size = (fseek(f, 0, SEEK_END) == 0) ? ftell(f) : -1;
    if (size < 0 || fseek(f, 0, SEEK_SET) != 0) { fclose(f); return E_READ; }
    out->data = malloc(size ? size : 1);
    out->size = (uint32_t)size;
    int ok = fread(out->data, 1, size, f) == (size_t)size;
    fclose(f);
    if (!ok) { free(out->data); out->data = NULL; out->size = 0; return E_READ; }
    return OK;
}

static void blob_set(struct blob *b, const uint8_t *data, uint32_t size)
{
    free(b->data);
    b->size = data ? size : 0;
    b->data = malloc(b->size ? b->size : 1);
    if (b->size) memcpy(b->data, data, b->size);
}

static const uint8_t *blob_bytes(const struct blob *b) { return b->data ? b->data : EMPTY_BYTES; }

/* ---- datasets ---- */

struct dataset {
    char16_t *model, *serial, *version, *site, *comments, *user, *password, *settings;
    int16_t day, month, year, hour, minute, second, gpsValid, latNeg, lonNeg;
    int32_t latDeg, latMin, lonDeg, lonMin;
    double latSec, lonSec, altitude;
    struct blob screenshot;
};

static struct dataset g_loaded;

static void dataset_free(struct dataset *ds)
{
    free(ds->model); free(ds->serial); free(ds->version); free(ds->site);
    free(ds->comments); free(ds->user); free(ds->password); free(ds->settings);
    free(ds->screenshot.data);
    memset(ds, 0, sizeof *ds);
}

static int base64_value(char c)
{
    if (c >= 'A' && c <= 'Z') return c - 'A';
    if (c >= 'a' && c <= 'z') return c - 'a' + 26;
    if (c >= '0' && c <= '9') return c - '0' + 52;
    return c == '+' ? 62 : c == '/' ? 63 : -1;
}

static void base64_decode(const char *text, struct blob *out)
{
    size_t n = strlen(text), o = 0;
    uint32_t bits = 0;
    int count = 0;
    out->data = malloc(n * 3 / 4 + 1);
    for (size_t i = 0; i < n; i++) {
        int v = base64_value(text[i]);
        if (v < 0) continue;  /* white space and '=' padding */
        bits = bits << 6 | (uint32_t)v;
        if (++count == 4) {
            out->data[o++] = bits >> 16; out->data[o++] = bits >> 8; out->data[o++] = bits;
            bits = 0; count = 0;
        }
    }
    if (count == 3) { out->data[o++] = bits >> 10; out->data[o++] = bits >> 2; }
    else if (count == 2) out->data[o++] = bits >> 4;
    out->size = (uint32_t)o;
}

/* Parses a dataset from its file bytes into ds. */
static int dataset_parse(const uint8_t *bytes, uint32_t size, struct dataset *ds)
{
    memset(ds, 0, sizeof *ds);
    xmlDocPtr doc = xmlReadMemory((const char *)bytes, (int)size, NULL, NULL, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
    xmlNodePtr root = doc ? xmlDocGetRootElement(doc) : NULL;
    if (!root || xmlStrcmp(root->name, (const xmlChar *)"dataset") != 0) {
        if (doc) xmlFreeDoc(doc);
        return E_FORMAT;
    }
    for (xmlNodePtr n = root->children; n; n = n->next) {
        if (n->type != XML_ELEMENT_NODE) continue;
        const char *name = (const char *)n->name;
        xmlChar *text = xmlNodeGetContent(n);
        const char *t = text ? (const char *)text : "";
        char16_t **str = !strcmp(name, "modelNumber") ? &ds->model
            : !strcmp(name, "serialNumber") ? &ds->serial
            : !strcmp(name, "softwareVersion") ? &ds->version
            : !strcmp(name, "siteName") ? &ds->site
            : !strcmp(name, "comments") ? &ds->comments
            : !strcmp(name, "userName") ? &ds->user
            : !strcmp(name, "password") ? &ds->password
            : !strcmp(name, "settings") ? &ds->settings : NULL;
        if (str) { free(*str); *str = from_utf8(t); }
        else if (!strcmp(name, "date")) sscanf(t, "%hd-%hd-%hd", &ds->year, &ds->month, &ds->day);
        else if (!strcmp(name, "time")) sscanf(t, "%hd:%hd:%hd", &ds->hour, &ds->minute, &ds->second);
        else if (!strcmp(name, "gpsValid")) ds->gpsValid = (int16_t)atoi(t);
        else if (!strcmp(name, "latitudeDegrees")) ds->latDeg = atoi(t);
        else if (!strcmp(name, "latitudeMinutes")) ds->latMin = atoi(t);
        else if (!strcmp(name, "latitudeSeconds")) ds->latSec = strtod(t, NULL);
        else if (!strcmp(name, "latitudeNegative")) ds->latNeg = (int16_t)atoi(t);
        else if (!strcmp(name, "longitudeDegrees")) ds->lonDeg = atoi(t);
        else if (!strcmp(name, "longitudeMinutes")) ds->lonMin = atoi(t);
        else if (!strcmp(name, "longitudeSeconds")) ds->lonSec = strtod(t, NULL);
        else if (!strcmp(name, "longitudeNegative")) ds->lonNeg = (int16_t)atoi(t);
        else if (!strcmp(name, "altitudeInMeters")) ds->altitude = strtod(t, NULL);
        else if (!strcmp(name, "screenshot")) { free(ds->screenshot.data); base64_decode(t, &ds->screenshot); }
        xmlFree(text);
    }
    xmlFreeDoc(doc);
    return OK;
}

static int dataset_read(const char16_t *file, struct dataset *ds)
{
    struct blob b = { 0 };
    memset(ds, 0, sizeof *ds);
    int r = read_file(file, &b);
    if (r == OK) r = dataset_parse(b.data, b.size, ds);
    free(b.data);
    return r;
}

static int has_password(const struct dataset *ds) { return u16len(ds->password) > 0; }

void DatasetUnloadFile(void) { dataset_free(&g_loaded); }

/*
 * A `[MarshalAs(LPWStr)] ref string` argument: Mono 6.8 passes the managed string's own characters
 * and afterwards reads the string back from *s and frees that pointer with free(), which crashes
 * on the managed memory. So the string is handed back in a malloc'd copy of itself, unchanged.
 */
static const char16_t *hand_back(const char16_t **s)
{
    if (!s || !*s) return NULL;
    *s = u16dup(*s);
    return *s;
}

/* Makes ds the loaded dataset when it is readable and the password (NULL: none given) fits. */
static int16_t dataset_load(int r, struct dataset *ds, const char16_t *password)
{
    DatasetUnloadFile();
    if (r == OK && has_password(ds) && !(password && u16eq(password, ds->password))) r = E_PASSWORD;
    if (r == OK) g_loaded = *ds;
    else dataset_free(ds);
    return (int16_t)r;
}

int16_t DatasetXmlLoadFile(const char16_t *filename)
{
    struct dataset ds;
    int r = dataset_read(filename, &ds);
    return dataset_load(r, &ds, NULL);
}

int16_t DatasetXmlLoadEncryptedFile(const char16_t *filename, const char16_t *password)
{
    struct dataset ds;
    int r = dataset_read(filename, &ds);
    return dataset_load(r, &ds, password);
}

int16_t DatasetLoadFromArray(const uint8_t *data, uint32_t size)
{
    struct dataset ds = { 0 };
    int r = data ? dataset_parse(data, size, &ds) : E_FORMAT;
    return dataset_load(r, &ds, NULL);
}

int16_t DatasetXmlGetDateDay(void) { return g_loaded.day; }
int16_t DatasetXmlGetDateMonth(void) { return g_loaded.month; }
int16_t DatasetXmlGetDateYear(void) { return g_loaded.year; }
int16_t DatasetXmlGetTimeHour(void) { return g_loaded.hour; }
int16_t DatasetXmlGetTimeMinute(void) { return g_loaded.minute; }
int16_t DatasetXmlGetTimeSecond(void) { return g_loaded.second; }
const char16_t *DatasetXmlGetModelNumber(void) { return u16_or_empty(g_loaded.model); }
const char16_t *DatasetXmlGetSerialNumber(void) { return u16_or_empty(g_loaded.serial); }
const char16_t *DatasetXmlGetSoftwareVersion(void) { return u16_or_empty(g_loaded.version); }
int16_t DatasetXmlGetGpsDataIsValid(void) { return g_loaded.gpsValid; }
int32_t DatasetXmlGetLatitudeDegrees(void) { return g_loaded.latDeg; }
int32_t DatasetXmlGetLatitudeMinutes(void) { return g_loaded.latMin; }
double DatasetXmlGetLatitudeSeconds(void) { return g_loaded.latSec; }
int16_t DatasetXmlGetLatitudeNegative(void) { return g_loaded.latNeg; }
int32_t DatasetXmlGetLongitudeDegrees(void) { return g_loaded.lonDeg; }
int32_t DatasetXmlGetLongitudeMinutes(void) { return g_loaded.lonMin; }
double DatasetXmlGetLongitudeSeconds(void) { return g_loaded.lonSec; }
int16_t DatasetXmlGetLongitudeNegative(void) { return g_loaded.lonNeg; }
double DatasetXmlGetAltitudeInMeters(void) { return g_loaded.altitude; }
const char16_t *DatasetXmlGetSiteName(void) { return u16_or_empty(g_loaded.site); }
const char16_t *DatasetXmlGetComments(void) { return u16_or_empty(g_loaded.comments); }
const char16_t *DatasetXmlGetUserName(void) { return u16_or_empty(g_loaded.user); }
/* The settings line for the viewer stand-in. */
const char16_t *DatasetXmlGetViewerSettings(void) { return u16_or_empty(g_loaded.settings); }

/* The size of the loaded dataset's screenshot goes out through *size (0: none). */
const uint8_t *DatasetGetScreenShotData(uint32_t *size)
{
    if (size) *size = g_loaded.screenshot.size;
    return blob_bytes(&g_loaded.screenshot);
}

int16_t DatasetCheckModelNumber(const char16_t *filename)
{
    struct dataset ds;
    int r = dataset_read(filename, &ds);
    if (r == OK) {
        char *model = to_utf8(ds.model);
        r = E_MODEL;
        for (size_t i = 0; i < sizeof SUPPORTED_MODELS / sizeof *SUPPORTED_MODELS; i++)
            if (!strcmp(model, SUPPORTED_MODELS[i])) r = OK;
        free(model);
    }
    dataset_free(&ds);
    return (int16_t)r;
}

uint8_t DatasetContainsPassword(int16_t *result, const char16_t **filename)
{
    struct dataset ds;
    int r = dataset_read(hand_back(filename), &ds);
    uint8_t protected = r == OK && has_password(&ds);
    if (result) *result = (int16_t)r;
    dataset_free(&ds);
    return protected;
}

/* True when the password opens the dataset (or none is needed). */
uint8_t DatasetVerifyPassword(int16_t *result, const char16_t **filename, const char16_t **password)
{
    struct dataset ds;
    int r = dataset_read(hand_back(filename), &ds);
    const char16_t *given = hand_back(password);
    uint8_t right = r == OK && (!has_password(&ds) || u16eq(given, ds.password));
    if (result) *result = (int16_t)r;
    dataset_free(&ds);
    return right;
}

/* ---- report labels ---- */

static const char16_t *const LABELS[] = {
    u"General Information", u"User", u"Site", u"Date", u"Instrument", u"GPS Latitude",
    u"GPS Longitude", u"Comments", u"Markers", u"Measurement Results",                 /* 3501 */
    u"Occupied Bandwidth", u"TDMA Power", u"Tx Power", u"Tx Bandwidth",
    u"Total Pass/Fail Result", u"Lower", u"Upper", u"RBW", u"Frequency", u"Power Abs", /* 3511 */
    u"Power Rel", u"Delta Limit", u"Total Pass/Fail Result", u"Adjacent Channel", u"Lower",
    u"Upper", u"Harmonic Distortion (%)", u"Harmonic Distortion Power",
    u"AM Modulation Depth", u"Cable Loss 1",                                           /* 3521 */
    u"Cable Loss 2", u"Instrument Mode", u"Calibration State", u"RF Attenuation",
    u"RF Attenuation Mode", u"Preamplifier", u"TG Power", u"Sweep", u"Sweep Time", u"RBW", /* 3531 */
    u"VBW", u"Points", u"Suppression", u"RF Input", u"Center Frequency", u"Span",
    u"Start Frequency", u"Stop Frequency", u"Measurement Mode", u"Reference Level",    /* 3541 */
    u"Reference Offset", u"Range", u"Measurement Format", u"Trace Mode", u"Trace Detector",
    u"Limit Line Results", u"Upper Limit", u"Lower Limit", u"Upper Limit Trace",
    u"Lower Limit Trace",                                                              /* 3551 */
    u"Measurement Settings", u"Cable Model", u"Trace Settings", u"Trace 1 Settings",
    u"Trace 2 Settings", u"Channel Number", u"Scrambling Code", u"PN Offset",
    u"Channel Bandwidth", u"Cell",                                                     /* 3561 */
    u"Antenna", u"Uplink/Downlink", u"Display Line", u"Bias-T", u"Switch Point",
    u"Slot Number", u"Max Users", u"Fixed Frequency", u"Measure Time", u"CISPR Bandwidth", /* 3571 */
    u"Fixed Power", u"Scan Step", u"Trace Style", u"Channel Table", u"Peak Power",
    u"Peak Frequency", u"Carrier-to-Noise", u"Carrier-to-Interference", u"Subframes",
    u"Cyclic Prefix",                                                                  /* 3581 */
    u"Cell ID Status", u"LTE Channel Bandwidth", u"NB-IoT Deployment", u"NB-IoT Sequence Info",
    u"NB-IoT PRB Index", u"NB-IoT Cell ID",                                            /* 3591 */
};

const char16_t *GetString(int32_t id)
{
    int32_t index = (id >= 0 ? id % 4000 : -1) - 3501;
    return index >= 0 && index < (int32_t)(sizeof LABELS / sizeof *LABELS) ? LABELS[index] : u"";
}

/* ---- mediating environment ---- */

typedef void (*ModeChanged)(int32_t mode);
typedef void (*LevelChanged)(double level);

static struct {
    int32_t bnc1, bnc2, biasTMode;
    double level;
    ModeChanged onBnc1, onBnc2, onBiasTMode;
    LevelChanged onLevel;
} g_env;

void MediatingEnvStartUp(void)
{
    g_env.bnc1 = 0; g_env.bnc2 = 0; g_env.biasTMode = 0; g_env.level = 12.0;
}

void MediatingEnvShutDown(void)
{
    g_env.onBnc1 = g_env.onBnc2 = g_env.onBiasTMode = NULL;
    g_env.onLevel = NULL;
}

void MediatingEnvSetCallbacks(ModeChanged bnc1, ModeChanged bnc2, ModeChanged biasTMode, LevelChanged level)
{
    g_env.onBnc1 = bnc1; g_env.onBnc2 = bnc2; g_env.onBiasTMode = biasTMode; g_env.onLevel = level;
}

void MediatingEnvChangeBnc1Mode(int32_t mode)
{
    g_env.bnc1 = mode;
    if (g_env.onBnc1) g_env.onBnc1(g_env.bnc1);
}

void MediatingEnvChangeBnc2Mode(int32_t mode)
{
    g_env.bnc2 = mode;
    if (g_env.onBnc2) g_env.onBnc2(g_env.bnc2);
}

void MediatingEnvChangeBiasTMode(int32_t mode)
{
    g_env.biasTMode = mode;
    if (g_env.onBiasTMode) g_env.onBiasTMode(g_env.biasTMode);
}

void MediatingEnvChangeBiasTLevel(double level)
{
    g_env.level = level;
    if (g_env.onLevel) g_env.onLevel(g_env.level);
}

void MediatingEnvChangeAllSettings(int32_t bnc1, int32_t bnc2, int32_t biasTMode, double level)
{
    MediatingEnvChangeBnc1Mode(bnc1);
    MediatingEnvChangeBnc2Mode(bnc2);
    MediatingEnvChangeBiasTMode(biasTMode);
    MediatingEnvChangeBiasTLevel(level);
}

/* ---- measurement set ---- */

struct measurement {
    uint32_t dataId;
    char16_t *fileName, *name, *instruction, *bitmapName;
    int32_t bnc1, bnc2, biasTMode, startLine, stopLine, textHeight, nameHeight;
    double level;
    int16_t calType;
    struct blob bitmap, textBitmap, nameBitmap;
};

static struct {
    char16_t *name, *description, *version, *password, *cableModelName;
    struct blob cableModel, descriptionBitmap;
    int32_t descriptionHeight;
    double cableLength;
    int16_t defaultCalType;
    char *fontName;
    uint8_t variableNumber, skipAndFinish, changeCableModel;
    char16_t **serials;
    uint32_t serialCount;
    struct blob *datasets;
    uint32_t datasetCount;
    struct measurement *meas;
    uint32_t measCount;
} g_set;

static void measurement_free(struct measurement *m)
{
    free(m->fileName); free(m->name); free(m->instruction); free(m->bitmapName);
    free(m->bitmap.data); free(m->textBitmap.data); free(m->nameBitmap.data);
}

void ClearMeasurements(void)
{
    for (uint32_t i = 0; i < g_set.measCount; i++) measurement_free(&g_set.meas[i]);
    free(g_set.meas);
    g_set.meas = NULL;
    g_set.measCount = 0;
}

void ClearCableModel(void)
{
    free(g_set.cableModelName);
    free(g_set.cableModel.data);
    g_set.cableModelName = NULL;
    g_set.cableModel = (struct blob){ 0 };
}

void ClearMeasurementSet(void)
{
    char16_t *cableModelName = g_set.cableModelName;
    struct blob cableModel = g_set.cableModel;
    ClearMeasurements();
    free(g_set.name); free(g_set.description); free(g_set.version); free(g_set.password);
    free(g_set.descriptionBitmap.data); free(g_set.fontName);
    for (uint32_t i = 0; i < g_set.serialCount; i++) free(g_set.serials[i]);
    free(g_set.serials);
    for (uint32_t i = 0; i < g_set.datasetCount; i++) free(g_set.datasets[i].data);
    free(g_set.datasets);
    memset(&g_set, 0, sizeof g_set);
    g_set.cableModelName = cableModelName;
    g_set.cableModel = cableModel;
}

/* Nothing to register in this stand-in: the dataset reader is built in. */
void RegisterDatasetCreateFuncs(void) { }

void SetMeasSetName(const char16_t *name) { set_u16(&g_set.name, name); }
void SetVersionNumber(const char16_t *version) { set_u16(&g_set.version, version); }
void SetMeasSetDescription(const char16_t *description) { set_u16(&g_set.description, description); }
void SetPassWord(const char16_t *password) { set_u16(&g_set.password, password); }

void AddSerialNumber(const char16_t *serial)
{
    g_set.serials = realloc(g_set.serials, (g_set.serialCount + 1) * sizeof *g_set.serials);
    g_set.serials[g_set.serialCount++] = u16dup(serial);
}

void AddCableModel(const char16_t *path)
{
    ClearCableModel();
    if (read_file(path, &g_set.cableModel) == OK) g_set.cableModelName = u16dup(path);
}

void SetCableLength(double length) { g_set.cableLength = length; }
void ClearCableLength(void) { g_set.cableLength = 0; }
void SetDefaultCalibrationType(int16_t calType) { g_set.defaultCalType = calType; }

void SetMeasurementFontName(const char *fontName)
{
    free(g_set.fontName);
    g_set.fontName = strdup(fontName ? fontName : "");
}

void SetDescriptionBitmap(const uint8_t *bitmap, int32_t dataSize, int32_t height)
{
    blob_set(&g_set.descriptionBitmap, bitmap, dataSize > 0 ? (uint32_t)dataSize : 0);
    g_set.descriptionHeight = height;
}

void SetVariableNumberOfMeasurements(int32_t on) { g_set.variableNumber = on != 0; }
void SetSkipAndFinishMeasurement(int32_t on) { g_set.skipAndFinish = on != 0; }
void SetChangeCableModelEachMeasurement(int32_t on) { g_set.changeCableModel = on != 0; }

static uint32_t add_data(const uint8_t *data, uint32_t size)
{
    g_set.datasets = realloc(g_set.datasets, (g_set.datasetCount + 1) * sizeof *g_set.datasets);
    g_set.datasets[g_set.datasetCount] = (struct blob){ 0 };
    blob_set(&g_set.datasets[g_set.datasetCount], data, size);
    return g_set.datasetCount++;
}

uint32_t AddBinaryData(const uint8_t *data, uint32_t size) { return add_data(data, size); }

/* Embeds the dataset file's bytes, when they are a dataset. */
uint32_t AddDataset(const char16_t *fileName)
{
    struct blob b = { 0 };
    struct dataset ds;
    int r = read_file(fileName, &b);
    if (r == OK) r = dataset_parse(b.data, b.size, &ds);
    if (r == OK) dataset_free(&ds);
    uint32_t id = r == OK ? add_data(b.data, b.size) : NO_ID;
    free(b.data);
    return id;
}

uint32_t AddMeasurement(uint32_t dataId)
{
    if (dataId >= g_set.datasetCount) return NO_ID;
    g_set.meas = realloc(g_set.meas, (g_set.measCount + 1) * sizeof *g_set.meas);
    struct measurement *m = &g_set.meas[g_set.measCount];
    memset(m, 0, sizeof *m);
    m->dataId = dataId;
    m->level = 12.0;
    return g_set.measCount++;
}

static struct measurement *meas(uint32_t id) { return id < g_set.measCount ? &g_set.meas[id] : NULL; }

void SetMeasDatasetFileName(uint32_t id, const char16_t *s) { if (meas(id)) set_u16(&meas(id)->fileName, s); }
void SetMeasName(uint32_t id, const char16_t *s) { if (meas(id)) set_u16(&meas(id)->name, s); }
void SetMeasInstruction(uint32_t id, const char16_t *s) { if (meas(id)) set_u16(&meas(id)->instruction, s); }
void SetBitmapName(uint32_t id, const char16_t *s) { if (meas(id)) set_u16(&meas(id)->bitmapName, s); }
void SetBnc1Mode(uint32_t id, int32_t mode) { if (meas(id)) meas(id)->bnc1 = mode; }
void SetBnc2Mode(uint32_t id, int32_t mode) { if (meas(id)) meas(id)->bnc2 = mode; }
void SetBiasTMode(uint32_t id, int32_t mode) { if (meas(id)) meas(id)->biasTMode = mode; }
void SetBiasTLevel(uint32_t id, double level) { if (meas(id)) meas(id)->level = level; }
void SetSpecificCalibrationType(uint32_t id, int16_t calType) { if (meas(id)) meas(id)->calType = calType; }

void SetBitmapStartStopLine(uint32_t id, int32_t start, int32_t stop)
{
    if (meas(id)) { meas(id)->startLine = start; meas(id)->stopLine = stop; }
}

void SetBitmap(uint32_t id, const uint8_t *png, int32_t size)
{
    if (meas(id)) blob_set(&meas(id)->bitmap, png, size > 0 ? (uint32_t)size : 0);
}

void SetTextBitmap(uint32_t id, const uint8_t *bitmap, int32_t dataSize, int32_t height)
{
    if (!meas(id)) return;
    blob_set(&meas(id)->textBitmap, bitmap, dataSize > 0 ? (uint32_t)dataSize : 0);
    meas(id)->textHeight = height;
}

void SetMeasurementNameBitmap(uint32_t id, const uint8_t *bitmap, int32_t dataSize, int32_t height)
{
    if (!meas(id)) return;
    blob_set(&meas(id)->nameBitmap, bitmap, dataSize > 0 ? (uint32_t)dataSize : 0);
    meas(id)->nameHeight = height;
}

const char16_t *GetMeasSetName(void) { return u16_or_empty(g_set.name); }
const char16_t *GetMeasSetDescription(void) { return u16_or_empty(g_set.description); }
const char16_t *GetPassWord(void) { return u16_or_empty(g_set.password); }
const char16_t *GetCableModel(void) { return u16_or_empty(g_set.cableModelName); }
const char *GetMeasurementFontName(void) { return g_set.fontName ? g_set.fontName : ""; }
double GetCableLength(void) { return g_set.cableLength; }
int16_t GetDefaultCalibrationType(void) { return g_set.defaultCalType; }
uint32_t GetNofSerialNumbers(void) { return g_set.serialCount; }
const char16_t *GetSerialNumber(uint32_t i) { return i < g_set.serialCount ? g_set.serials[i] : u""; }
uint8_t GetVariableNumberOfMeasurements(void) { return g_set.variableNumber; }
uint8_t GetSkipAndFinishMeasurement(void) { return g_set.skipAndFinish; }
uint8_t GetChangeCableModelEachMeasurement(void) { return g_set.changeCableModel; }
uint32_t GetNofDatasets(void) { return g_set.datasetCount; }
uint32_t GetBinaryDataSize(uint32_t id) { return id < g_set.datasetCount ? g_set.datasets[id].size : 0; }
const uint8_t *GetBinaryData(uint32_t id) { return id < g_set.datasetCount ? blob_bytes(&g_set.datasets[id]) : EMPTY_BYTES; }
uint32_t GetNofMeasurements(void) { return g_set.measCount; }
uint32_t GetMeasDatasetId(uint32_t id) { return meas(id) ? meas(id)->dataId : NO_ID; }
const char16_t *GetMeasDatasetFileName(uint32_t id) { return u16_or_empty(meas(id) ? meas(id)->fileName : NULL); }
const char16_t *GetMeasName(uint32_t id) { return u16_or_empty(meas(id) ? meas(id)->name : NULL); }
const char16_t *GetMeasInstruction(uint32_t id) { return u16_or_empty(meas(id) ? meas(id)->instruction : NULL); }
const char16_t *GetBitmapName(uint32_t id) { return u16_or_empty(meas(id) ? meas(id)->bitmapName : NULL); }
int32_t GetBnc1Mode(uint32_t id) { return meas(id) ? meas(id)->bnc1 : 0; }
int32_t GetBnc2Mode(uint32_t id) { return meas(id) ? meas(id)->bnc2 : 0; }
int32_t GetBiasTMode(uint32_t id) { return meas(id) ? meas(id)->biasTMode : 0; }
double GetBiasTLevel(uint32_t id) { return meas(id) ? meas(id)->level : 12.0; }
int16_t GetSpecificCalibrationType(uint32_t id) { return meas(id) ? meas(id)->calType : 0; }
int32_t GetBitmapSize(uint32_t id) { return meas(id) ? (int32_t)meas(id)->bitmap.size : 0; }
const uint8_t *GetBitmap(uint32_t id) { return meas(id) ? blob_bytes(&meas(id)->bitmap) : EMPTY_BYTES; }
int32_t GetBitmapStartLine(uint32_t id) { return meas(id) ? meas(id)->startLine : 0; }
int32_t GetBitmapStopLine(uint32_t id) { return meas(id) ? meas(id)->stopLine : 0; }

/* ---- set file ---- */

static const char MAGIC_PLAIN[8] = "SAFIOSET", MAGIC_SCRAMBLED[8] = "SAFIOXST";

struct buffer { uint8_t *data; size_t size, pos; int damaged; };

static void put(struct buffer *b, const void *data, size_t size)
{
    b->data = realloc(b->data, b->size + size + 1);
    if (size) memcpy(b->data + b->size, data, size);
    b->size += size;
}

static void put_u32(struct buffer *b, uint32_t v) { uint8_t x[4] = { v, v >> 8, v >> 16, v >> 24 }; put(b, x, 4); }
static void put_i32(struct buffer *b, int32_t v) { put_u32(b, (uint32_t)v); }
static void put_double(struct buffer *b, double v) { uint64_t x; memcpy(&x, &v, 8); put_u32(b, (uint32_t)x); put_u32(b, (uint32_t)(x >> 32)); }
static void put_blob(struct buffer *b, const struct blob *v) { put_u32(b, v->size); put(b, v->data, v->size); }

static void put_str(struct buffer *b, const char16_t *s)
{
    uint32_t n = (uint32_t)u16len(s);
    put_u32(b, n);
    for (uint32_t i = 0; i < n; i++) { uint8_t x[2] = { s[i], s[i] >> 8 }; put(b, x, 2); }
}

static const uint8_t *take(struct buffer *b, size_t size)
{
    if (b->damaged || size > b->size - b->pos) { b->damaged = 1; return NULL; }
    b->pos += size;
    return b->data + b->pos - size;
}

static uint32_t get_u32(struct buffer *b)
{
    const uint8_t *x = take(b, 4);
    return x ? (uint32_t)x[0] | (uint32_t)x[1] << 8 | (uint32_t)x[2] << 16 | (uint32_t)x[3] << 24 : 0;
}

static int32_t get_i32(struct buffer *b) { return (int32_t)get_u32(b); }

static double get_double(struct buffer *b)
{
    uint64_t x = get_u32(b);
    x |= (uint64_t)get_u32(b) << 32;
    double v;
    memcpy(&v, &x, 8);
    return v;
}

static void get_blob(struct buffer *b, struct blob *v)
{
    uint32_t n = get_u32(b);
    const uint8_t *x = take(b, n);
    blob_set(v, x, x ? n : 0);
}

static char16_t *get_str(struct buffer *b)
{
    uint32_t n = get_u32(b);
    const uint8_t *x = n <= (b->size - b->pos) / 2 ? take(b, (size_t)n * 2) : take(b, SIZE_MAX);
    char16_t *s = malloc(((x ? n : 0) + 1) * sizeof(char16_t));
    for (uint32_t i = 0; x && i < n; i++) s[i] = (char16_t)(x[2 * i] | x[2 * i + 1] << 8);
    s[x ? n : 0] = 0;
    return s;
}

/* The stand-in's own reversible scrambling: XOR with a fixed pseudo-random keystream. */
static void scramble(uint8_t *data, size_t size)
{
    uint32_t state = 0x5AF10C0Du;
    for (size_t i = 0; i < size; i++) {
        state = state * 1103515245u + 12345u;
        data[i] ^= (uint8_t)(state >> 16);
    }
}

static void serialize(struct buffer *b, int encrypted)
{
    put(b, encrypted ? MAGIC_SCRAMBLED : MAGIC_PLAIN, 8);
    put_str(b, g_set.version); put_str(b, g_set.name); put_str(b, g_set.description);
    put_str(b, g_set.password);
    put_u32(b, g_set.serialCount);
    for (uint32_t i = 0; i < g_set.serialCount; i++) put_str(b, g_set.serials[i]);
    put_str(b, g_set.cableModelName); put_blob(b, &g_set.cableModel);
    put_double(b, g_set.cableLength);
    put_i32(b, g_set.defaultCalType);
    put_u32(b, (uint32_t)strlen(GetMeasurementFontName())); put(b, GetMeasurementFontName(), strlen(GetMeasurementFontName()));
    put_blob(b, &g_set.descriptionBitmap); put_i32(b, g_set.descriptionHeight);
    uint8_t flags[3] = { g_set.variableNumber, g_set.skipAndFinish, g_set.changeCableModel };
    put(b, flags, 3);
    put_u32(b, g_set.datasetCount);
    for (uint32_t i = 0; i < g_set.datasetCount; i++) put_blob(b, &g_set.datasets[i]);
    put_u32(b, g_set.measCount);
    for (uint32_t i = 0; i < g_set.measCount; i++) {
        struct measurement *m = &g_set.meas[i];
        put_u32(b, m->dataId);
        put_str(b, m->fileName); put_str(b, m->name); put_str(b, m->instruction);
        put_i32(b, m->bnc1); put_i32(b, m->bnc2); put_i32(b, m->biasTMode); put_double(b, m->level);
        put_i32(b, m->calType);
        put_str(b, m->bitmapName); put_blob(b, &m->bitmap); put_i32(b, m->startLine); put_i32(b, m->stopLine);
        put_blob(b, &m->textBitmap); put_i32(b, m->textHeight);
        put_blob(b, &m->nameBitmap); put_i32(b, m->nameHeight);
    }
}

static int deserialize(struct buffer *b)
{
    g_set.version = get_str(b); g_set.name = get_str(b); g_set.description = get_str(b);
    g_set.password = get_str(b);
    for (uint32_t n = get_u32(b), i = 0; i < n && !b->damaged; i++) {
        char16_t *serial = get_str(b);
        AddSerialNumber(serial);
        free(serial);
    }
    g_set.cableModelName = get_str(b); get_blob(b, &g_set.cableModel);
    g_set.cableLength = get_double(b);
    g_set.defaultCalType = (int16_t)get_i32(b);
    uint32_t length = get_u32(b);
    const uint8_t *font = take(b, length);
    g_set.fontName = strndup(font ? (const char *)font : "", font ? length : 0);
    get_blob(b, &g_set.descriptionBitmap); g_set.descriptionHeight = get_i32(b);
    const uint8_t *flags = take(b, 3);
    if (flags) { g_set.variableNumber = flags[0]; g_set.skipAndFinish = flags[1]; g_set.changeCableModel = flags[2]; }
    for (uint32_t n = get_u32(b), i = 0; i < n && !b->damaged; i++) {
        uint32_t size = get_u32(b);
        const uint8_t *data = take(b, size);
        if (data) add_data(data, size);
    }
    for (uint32_t n = get_u32(b), i = 0; i < n && !b->damaged; i++) {
        uint32_t id = AddMeasurement(get_u32(b));
        struct measurement *m = meas(id);
        if (!m) return E_DAMAGED;
        m->fileName = get_str(b); m->name = get_str(b); m->instruction = get_str(b);
        m->bnc1 = get_i32(b); m->bnc2 = get_i32(b); m->biasTMode = get_i32(b); m->level = get_double(b);
        m->calType = (int16_t)get_i32(b);
        m->bitmapName = get_str(b); get_blob(b, &m->bitmap); m->startLine = get_i32(b); m->stopLine = get_i32(b);
        get_blob(b, &m->textBitmap); m->textHeight = get_i32(b);
        get_blob(b, &m->nameBitmap); m->nameHeight = get_i32(b);
    }
    return b->damaged || b->pos != b->size ? E_DAMAGED : OK;
}

int32_t CheckMeasSetSize(int32_t encrypted)
{
    struct buffer b = { 0 };
    serialize(&b, encrypted);
    free(b.data);
    return (int32_t)b.size;
}

int16_t MeasSetSaveFile(const char16_t *filename, int32_t encrypted)
{
    struct buffer b = { 0 };
    serialize(&b, encrypted);
    if (encrypted) scramble(b.data + 8, b.size - 8);
    char *path = native_path(filename);
    FILE *f = fopen(path, "wb");
    free(path);
    int ok = f && fwrite(b.data, 1, b.size, f) == b.size;
    if (f && fclose(f) != 0) ok = 0;
    free(b.data);
    return ok ? OK : E_WRITE;
}

int16_t MeasSetLoadFile(const char16_t *filename, int32_t encrypted)
{
    struct blob file = { 0 };
    int r = read_file(filename, &file);
    ClearMeasurementSet();
    ClearCableModel();
    if (r == OK && (file.size < 8 || memcmp(file.data, encrypted ? MAGIC_SCRAMBLED : MAGIC_PLAIN, 8) != 0)) r = E_FORMAT;
    if (r == OK) {
        if (encrypted) scramble(file.data + 8, file.size - 8);
        struct buffer b = { file.data, file.size, 8, 0 };
        r = deserialize(&b);
        if (r != OK) { ClearMeasurementSet(); ClearCableModel(); }
    }
    free(file.data);
    return (int16_t)r;
}
