/*
 * Stand-in for KmzCore.dll, the native map writer of 003_GeoTagMapping (declared in
 * 003_GeoTagMapping/src/Code/DLL/Functions.cs). Written from those callers; built as
 * libKmzCore.so beside the program. Save starts a worker thread that writes a real KMZ: a zip
 * (libzip) whose entry doc.kml holds a KML 2.2 document with one placemark per sample.
 *
 * Readings where the code is silent:
 * - Colours are ColorType.Enum's numbers: Red 0, Yellow 1, Green 2, Blue 3, White 4, Black 5.
 * - Classes: value >= good threshold gets the good colour, >= average the average colour,
 *   >= bad the bad colour; a value below the bad threshold, or one not valid, is drawn grey.
 *   A sample without a GPS fix has no reliable position and is left out.
 * - ValueInterpretationType: Linear 0, Logarithmic 1 (a level in dB, averaged as powers). It only
 *   matters for the Average indicator; precision is the number of decimals shown.
 * - The default indicator (Worst 0, Average 1, Best 2) picks the aggregate of all valid values
 *   that the document's description reports, coloured by the same classes.
 * - The maximum zoom distance is in metres: the map opens on a view of all placemarks that comes
 *   no nearer than that.
 * - No save run yet reads as Finished. The error text is cut to 255 bytes (no size is passed).
 * Strings arrive as UTF-8; the callers change the document only while no save runs (the worker
 * holds the document's lock until it ends).
 */
#define _GNU_SOURCE
#include <locale.h>
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <zip.h>

enum { ST_ERROR = -3, ST_ABORTED = -2, ST_FINISHED = -1, ST_SHOULD_ABORT = 0, ST_INIT = 1, ST_RUN = 2 };

typedef struct { double value, lon, lat; int valid; char *status; } Sample;
typedef struct { char *group, *name, *value; } Description;

static const char *kColors[] = { "ff0000ff", "ff00ffff", "ff00ff00", "ffff0000", "ffffffff", "ff000000" };
static const char *kGrey = "ff808080";
static const char *kIndicators[] = { "Worst", "Average", "Best" };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t worker;
static int hasWorker;
static int state = ST_FINISHED, progress;
static char error[256];

static char *docName, *fileName, *valueName;
static int interpretation, precision;
static int colors[3] = { 2, 1, 0 };
static double thresholds[3] = { -60, -70, -80 }, maxZoom = 20;
static int indicator;
static Sample *samples;
static int nSamples, capSamples;
static Description *descriptions;
static int nDescriptions, capDescriptions;

static char *copy(const char *s) { return strdup(s ? s : ""); }

static void setError(const char *what, const char *reason)
{
    snprintf(error, sizeof error, "%s: %s", what, reason);
}

static const char *colorOf(int c)
{
    return c >= 0 && c < (int)(sizeof kColors / sizeof *kColors) ? kColors[c] : kGrey;
}

/* 0 good, 1 average, 2 bad, 3 none (below bad or not valid) */
static int classOf(double value, int valid)
{
    int i;
    for(i = 0; valid && i < 3; i++)
        if(value >= thresholds[i]) return i;
    return 3;
}

static void esc(FILE *f, const char *s)
{
    for(; *s; s++)
    {
        if(*s == '&') fputs("&amp;", f);
        else if(*s == '<') fputs("&lt;", f);
        else if(*s == '>') fputs("&gt;", f);
        else if(*s == '"') fputs("&quot;", f);
        else fputc(*s, f);
    }
}

static int aborting(void) { return __atomic_load_n(&state, __ATOMIC_SEQ_CST) == ST_SHOULD_ABORT; }

static void zipProgress(zip_t *za, double done, void *ud) { __atomic_store_n(&progress, 50 + (int)(done * 50), __ATOMIC_SEQ_CST); }

static int zipCancel(zip_t *za, void *ud) { return aborting(); }

/* The description: the default indicator's aggregate, then the rows added, grouped. */
static void writeDescription(FILE *f)
{
    static const char *classNames[] = { "good", "average", "bad", "below bad" };
    char *html; size_t len; FILE *h = open_memstream(&html, &len);
    double agg = 0; int i, j, n = 0;
    for(i = 0; i < nSamples; i++)
    {
        double v = samples[i].value;
        if(!samples[i].valid) continue;
        if(indicator == 1) agg += interpretation == 1 ? pow(10, v / 10) : v;
        else if(n == 0 || (indicator == 0 ? v < agg : v > agg)) agg = v;
        n++;
    }
    if(n && indicator == 1) agg = interpretation == 1 ? 10 * log10(agg / n) : agg / n;
    fputs("<table>", h);
    if(n)
    {
        fprintf(h, "<tr><td>%s (%s)</td><td>", valueName, kIndicators[indicator % 3]);
        fprintf(h, "%.*f (%s)</td></tr>", precision, agg, classNames[classOf(agg, 1)]);
    }
    for(i = 0; i < nDescriptions; i++)
    {
        for(j = 0; j < i && strcmp(descriptions[j].group, descriptions[i].group); j++);
        if(j < i) continue;
        fputs("<tr><th colspan=\"2\">", h); esc(h, descriptions[i].group); fputs("</th></tr>", h);
        for(j = i; j < nDescriptions; j++)
        {
            if(strcmp(descriptions[j].group, descriptions[i].group)) continue;
            fputs("<tr><td>", h); esc(h, descriptions[j].name); fputs("</td><td>", h);
            esc(h, descriptions[j].value); fputs("</td></tr>", h);
        }
    }
    fputs("</table>", h);
    fclose(h);
    fputs("<description>", f); esc(f, html); fputs("</description>\n", f);
    free(html);
}

/* The first view: the centre of all placemarks, from at least maxZoom metres. */
static void writeLookAt(FILE *f)
{
    double minLon = 180, maxLon = -180, minLat = 90, maxLat = -90, w, h;
    int i;
    if(nSamples == 0) return;
    for(i = 0; i < nSamples; i++)
    {
        minLon = fmin(minLon, samples[i].lon); maxLon = fmax(maxLon, samples[i].lon);
        minLat = fmin(minLat, samples[i].lat); maxLat = fmax(maxLat, samples[i].lat);
    }
    h = (maxLat - minLat) * 111320;
    w = (maxLon - minLon) * 111320 * cos((minLat + maxLat) / 2 * M_PI / 180);
    fprintf(f, "<LookAt><longitude>%.7f</longitude><latitude>%.7f</latitude><range>%.1f</range></LookAt>\n",
            (minLon + maxLon) / 2, (minLat + maxLat) / 2, fmax(fmax(w, h), maxZoom));
}

static void *run(void *arg)
{
    static const char *styles[] = { "good", "average", "bad", "none" };
    locale_t c = newlocale(LC_ALL_MASK, "C", (locale_t)0), old = uselocale(c);
    char *kml; size_t len; FILE *f;
    zip_t *za; zip_source_t *src; int err, i, result = ST_FINISHED;

    pthread_mutex_lock(&lock);
    __atomic_compare_exchange_n(&state, &(int){ ST_INIT }, ST_RUN, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST);
    f = open_memstream(&kml, &len);
    fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\n<Document>\n<name>", f);
    esc(f, docName); fputs("</name>\n", f);
    writeDescription(f);
    writeLookAt(f);
    for(i = 0; i < 4; i++)
        fprintf(f, "<Style id=\"%s\"><IconStyle><color>%s</color></IconStyle><LabelStyle><scale>0</scale></LabelStyle></Style>\n",
                styles[i], i < 3 ? colorOf(colors[i]) : kGrey);
    for(i = 0; i < nSamples && !aborting(); i++)
    {
        Sample *s = &samples[i];
        fputs("<Placemark><name>", f);
        if(s->valid) fprintf(f, "%.*f", precision, s->value);
        fprintf(f, "</name><styleUrl>#%s</styleUrl><description>", styles[classOf(s->value, s->valid)]);
        esc(f, valueName);
        if(s->valid) fprintf(f, ": %.*f", precision, s->value); else fputs(": no value", f);
        if(*s->status) { fputs("&lt;br&gt;", f); esc(f, s->status); }
        fprintf(f, "</description><Point><coordinates>%.7f,%.7f,0</coordinates></Point></Placemark>\n", s->lon, s->lat);
        __atomic_store_n(&progress, (int)((i + 1) * 50L / nSamples), __ATOMIC_SEQ_CST);
    }
    fputs("</Document>\n</kml>\n", f);
    fclose(f);

    if(aborting())
        free(kml), result = ST_ABORTED;
    else if(!(za = zip_open(fileName, ZIP_CREATE | ZIP_TRUNCATE, &err)))
    {
        zip_error_t ze; zip_error_init_with_code(&ze, err);
        setError(fileName, zip_error_strerror(&ze)); zip_error_fini(&ze);
        free(kml); result = ST_ERROR;
    }
    else
    {
        zip_register_progress_callback_with_state(za, 0.01, zipProgress, NULL, NULL);
        zip_register_cancel_callback_with_state(za, zipCancel, NULL, NULL);
        if(!(src = zip_source_buffer(za, kml, len, 1)) || zip_file_add(za, "doc.kml", src, ZIP_FL_ENC_UTF_8) < 0)
        {
            if(src) zip_source_free(src); else free(kml);
            setError(fileName, zip_strerror(za)), result = ST_ERROR;
            zip_discard(za);
        }
        else if(zip_close(za) < 0)
        {
            if(aborting()) result = ST_ABORTED;
            else setError(fileName, zip_strerror(za)), result = ST_ERROR;
            zip_discard(za);
        }
        else __atomic_store_n(&progress, 100, __ATOMIC_SEQ_CST);
    }
    pthread_mutex_unlock(&lock);
    uselocale(old); freelocale(c);
    __atomic_store_n(&state, result, __ATOMIC_SEQ_CST);
    return NULL;
}

static void join(void)
{
    if(hasWorker) pthread_join(worker, NULL), hasWorker = 0;
}

void Clear(void)
{
    int i;
    pthread_mutex_lock(&lock);
    for(i = 0; i < nSamples; i++) free(samples[i].status);
    for(i = 0; i < nDescriptions; i++)
        free(descriptions[i].group), free(descriptions[i].name), free(descriptions[i].value);
    nSamples = nDescriptions = 0;
    free(docName); docName = copy("");
    free(valueName); valueName = copy("Value");
    interpretation = precision = 0;
    pthread_mutex_unlock(&lock);
}

/* Waits for an earlier run and sets the defaults (those of the program's stored settings). */
void Init(void)
{
    join();
    pthread_mutex_lock(&lock);
    colors[0] = 2; colors[1] = 1; colors[2] = 0;
    thresholds[0] = -60; thresholds[1] = -70; thresholds[2] = -80;
    maxZoom = 20; indicator = 0;
    pthread_mutex_unlock(&lock);
}

void SetName(const char *name) { pthread_mutex_lock(&lock); free(docName); docName = copy(name); pthread_mutex_unlock(&lock); }

void AddSample(double value, int valueValid, const char *receiverStatus, int gpsFix, double lon, double lat)
{
    if(!gpsFix) return;
    pthread_mutex_lock(&lock);
    if(nSamples == capSamples)
        samples = realloc(samples, (capSamples = capSamples ? capSamples * 2 : 256) * sizeof *samples);
    samples[nSamples++] = (Sample){ value, lon, lat, valueValid != 0, copy(receiverStatus) };
    pthread_mutex_unlock(&lock);
}

void AddDescription(const char *group, const char *name, const char *value)
{
    pthread_mutex_lock(&lock);
    if(nDescriptions == capDescriptions)
        descriptions = realloc(descriptions, (capDescriptions = capDescriptions ? capDescriptions * 2 : 16) * sizeof *descriptions);
    descriptions[nDescriptions++] = (Description){ copy(group), copy(name), copy(value) };
    pthread_mutex_unlock(&lock);
}

void AddValueProperty(const char *name, int interpretationType, int decimals)
{
    pthread_mutex_lock(&lock);
    free(valueName); valueName = copy(name);
    interpretation = interpretationType; precision = decimals < 0 ? 0 : decimals > 9 ? 9 : decimals;
    pthread_mutex_unlock(&lock);
}

void SetColor(int good, int average, int bad) { pthread_mutex_lock(&lock); colors[0] = good; colors[1] = average; colors[2] = bad; pthread_mutex_unlock(&lock); }

void SetColorValues(double good, double average, double bad) { pthread_mutex_lock(&lock); thresholds[0] = good; thresholds[1] = average; thresholds[2] = bad; pthread_mutex_unlock(&lock); }

void SetDefaultIndicator(int value) { pthread_mutex_lock(&lock); indicator = value; pthread_mutex_unlock(&lock); }

void SetMaxZoomDistance(double distance) { pthread_mutex_lock(&lock); maxZoom = distance; pthread_mutex_unlock(&lock); }

void Save(const char *filename)
{
    join();
    pthread_mutex_lock(&lock);
    free(fileName); fileName = copy(filename);
    if(!docName) docName = copy("");
    if(!valueName) valueName = copy("Value");
    pthread_mutex_unlock(&lock);
    error[0] = 0; progress = 0;
    __atomic_store_n(&state, ST_INIT, __ATOMIC_SEQ_CST);
    if(pthread_create(&worker, NULL, run, NULL))
        setError(filename, "cannot start the writer"), __atomic_store_n(&state, ST_ERROR, __ATOMIC_SEQ_CST);
    else hasWorker = 1;
}

void Abort(void)
{
    int s = ST_INIT;
    if(!__atomic_compare_exchange_n(&state, &s, ST_SHOULD_ABORT, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST))
    {
        s = ST_RUN;
        __atomic_compare_exchange_n(&state, &s, ST_SHOULD_ABORT, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST);
    }
}

int QueryState(void) { return __atomic_load_n(&state, __ATOMIC_SEQ_CST); }

int QueryProgress(void) { return __atomic_load_n(&progress, __ATOMIC_SEQ_CST); }

void GetError(char *buffer) { strcpy(buffer, error); }
