/*
 * Stand-in for the maker's native RFmx GSM driver (niRFmxGSM) and for the analyzer it drives.
 * Neither can be had here, so this small library takes their place: it exports every RFmxGSM_*
 * entry point that RFmxGsmMXNativeMethods.cs imports (same parameters, same order) and the few
 * RFmxInstr_* session functions that the InstrMX stand-in calls. It keeps sessions, signal
 * configurations, attributes and errors, and computes the measurement results from an IQ record
 * with the plain definitions of shared/design.md. It is not a GSM demodulator.
 */
#include <math.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_SESSIONS 64
#define MAX_OFFSETS 256
#define DEFAULT_SIGNAL "default@GSM"
#define GSM_PERSONALITY 8
#define SYMBOL_RATE 1625000.0
#define SIMULATED_DX (6.0 / (4.0 * SYMBOL_RATE))
#define SAMPLES_PER_TIMESLOT 625
#define PI 3.14159265358979323846

enum
{
    ERR_INVALID_SESSION = -380001,
    ERR_SIGNAL_NOT_FOUND = -380002,
    ERR_INVALID_SELECTOR = -380003,
    ERR_ARFCN_OUT_OF_BAND = -380004,
    ERR_RESULT_NOT_FOUND = -380005,
    ERR_MEASUREMENT_NOT_RUN = -380006,
    ERR_TIMEOUT = -380007,
    ERR_INVALID_RECORD = -380008,
    ERR_INVALID_ARGUMENT = -380009,
};

static const struct { int code; const char *text; } ErrorTexts[] = {
    {ERR_INVALID_SESSION, "The instrument session handle is not valid."},
    {ERR_SIGNAL_NOT_FOUND, "The signal configuration does not exist."},
    {ERR_INVALID_SELECTOR, "The selector string is not valid."},
    {ERR_ARFCN_OUT_OF_BAND, "The ARFCN is outside the band."},
    {ERR_RESULT_NOT_FOUND, "The result does not exist."},
    {ERR_MEASUREMENT_NOT_RUN, "The measurement was not run for this result."},
    {ERR_TIMEOUT, "The measurement did not complete before the timeout."},
    {ERR_INVALID_RECORD, "The IQ record is not valid."},
    {ERR_INVALID_ARGUMENT, "An argument is not valid."},
};

/* Attribute identifiers: the values of RFmxGsmMXPropertyId that this library reads or writes itself. */
enum
{
    CENTER_FREQUENCY = 4194305, REFERENCE_LEVEL = 4194306, EXTERNAL_ATTENUATION = 4194307, TRIGGER_TYPE = 4194308,
    DIGITAL_EDGE_TRIGGER_SOURCE = 4194309, DIGITAL_EDGE_TRIGGER_EDGE = 4194310, IQ_POWER_EDGE_TRIGGER_SOURCE = 4194311,
    IQ_POWER_EDGE_TRIGGER_LEVEL = 4194312, IQ_POWER_EDGE_TRIGGER_SLOPE = 4194313, TRIGGER_DELAY = 4194314,
    TRIGGER_MINIMUM_QUIET_TIME_MODE = 4194315, TRIGGER_MINIMUM_QUIET_TIME_DURATION = 4194316, LINK_DIRECTION = 4194317,
    BAND = 4194318, NUMBER_OF_TIMESLOTS = 4194319, MODULATION_TYPE = 4194320, BURST_TYPE = 4194321,
    HB_FILTER_WIDTH = 4194322, AUTO_TSC_DETECTION_ENABLED = 4194323, TSC = 4194324, POWER_CONTROL_LEVEL = 4194325,
    BURST_SYNCHRONIZATION_TYPE = 4194326, IQ_POWER_EDGE_TRIGGER_LEVEL_TYPE = 4198399,
    REFERENCE_LEVEL_HEADROOM = 4198396,
    REFERENCE_LEVEL_UNITS = 4194399, /* no RFmxGsmMXPropertyId: kept for CfgReferenceLevelUnits */
    MODACC_MEASUREMENT_ENABLED = 4198400, MODACC_AVERAGING_ENABLED = 4198402, MODACC_AVERAGING_COUNT = 4198404,
    MODACC_DROOP_COMPENSATION_ENABLED = 4198405, MODACC_ALL_TRACES_ENABLED = 4198406,
    MODACC_RESULTS_FIRST = 4198408, MODACC_RESULTS_LAST = 4198441,
    ORFS_MEASUREMENT_ENABLED = 4202496, ORFS_AVERAGING_ENABLED = 4202498, ORFS_AVERAGING_TYPE = 4202499,
    ORFS_AVERAGING_COUNT = 4202500, ORFS_MEASUREMENT_TYPE = 4202501, ORFS_NOISE_COMPENSATION_ENABLED = 4202502,
    ORFS_OFFSET_FREQUENCY_MODE = 4202503, ORFS_EVALUATION_SYMBOLS_START = 4202513,
    ORFS_EVALUATION_SYMBOLS_INCLUDE_TSC = 4202514, ORFS_EVALUATION_SYMBOLS_STOP = 4202515,
    ORFS_ALL_TRACES_ENABLED = 4202516, ORFS_MODULATION_NUMBER_OF_OFFSETS = 4202525,
    ORFS_MODULATION_OFFSET_FREQUENCY = 4202526, ORFS_MODULATION_OFFSET_RBW = 4202527,
    ORFS_SWITCHING_NUMBER_OF_OFFSETS = 4202528, ORFS_SWITCHING_OFFSET_FREQUENCY = 4202529,
    ORFS_SWITCHING_OFFSET_RBW = 4202530,
    PVT_MEASUREMENT_ENABLED = 4206592, PVT_AVERAGING_ENABLED = 4206594, PVT_AVERAGING_TYPE = 4206596,
    PVT_AVERAGING_COUNT = 4206597, PVT_ALL_TRACES_ENABLED = 4206601,
    PVT_RESULTS_FIRST = 4206603, PVT_RESULTS_LAST = 4206609,
};

/* Values of the library's enums that the rules below depend on. */
enum { TRIGGER_NONE = 0, TRIGGER_DIGITAL_EDGE = 1, TRIGGER_IQ_POWER_EDGE = 2, TRIGGER_SOFTWARE = 3 };
enum { MEASUREMENT_MODACC = 1, MEASUREMENT_ORFS = 2, MEASUREMENT_PVT = 4 };
enum { ORFS_MODE_STANDARD = 0, ORFS_MODE_SHORT = 1, ORFS_MODE_CUSTOM = 2 };
enum { ORFS_TYPE_MODULATION_AND_SWITCHING = 0, ORFS_TYPE_MODULATION = 1, ORFS_TYPE_SWITCHING = 2 };

typedef struct
{
    int id;
    char scope[64]; /* the slot and offset part of the selector, e.g. "offset2" */
    double number;
    char *text;
} Attribute;

typedef struct
{
    Attribute *items;
    int count;
} AttributeList;

typedef struct
{
    double x0, dx;
    int count;
    float *iq; /* interleaved real, imaginary */
} Record;

typedef struct
{
    char name[256];
    AttributeList config; /* the signal's attributes when the measurement ran */
    Record record;
    int measurements;
    int pending; /* waits for a software trigger */
} Result;

typedef struct
{
    char name[256];
    int personality;
    AttributeList attributes;
    Result **results;
    int resultCount;
} Signal;

typedef struct
{
    int open;
    Signal **signals;
    int signalCount;
    Record input; /* the last record given to AnalyzeIQ */
    int errorCode;
    char errorText[1024];
} Session;

typedef struct
{
    Signal *signal;
    char result[256];
    char scope[64];
    int slot, offset;
} Selector;

/* One lock for all calls: the library calls in from several threads. It is released when the calling function returns. */
static pthread_mutex_t Lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

static void unlock(int *unused)
{
    (void)unused;
    pthread_mutex_unlock(&Lock);
}

#define LOCK int lockGuard __attribute__((cleanup(unlock))) = pthread_mutex_lock(&Lock); (void)lockGuard

static Session Sessions[MAX_SESSIONS];
static int GlobalErrorCode;
static char GlobalErrorText[1024];

/* ---- errors ---- */

static const char *error_text(int code)
{
    for (size_t i = 0; i < sizeof(ErrorTexts) / sizeof(ErrorTexts[0]); i++)
        if (ErrorTexts[i].code == code)
            return ErrorTexts[i].text;
    return code == 0 ? "No error." : "Unknown error.";
}

static int fail(Session *session, int code, const char *format, ...)
{
    char detail[768];
    va_list args;
    va_start(args, format);
    vsnprintf(detail, sizeof(detail), format, args);
    va_end(args);
    int *storedCode = session ? &session->errorCode : &GlobalErrorCode;
    char *storedText = session ? session->errorText : GlobalErrorText;
    *storedCode = code;
    snprintf(storedText, sizeof(GlobalErrorText), "%s %s", error_text(code), detail);
    return code;
}

static int copy_string(const char *text, char *buffer, int size)
{
    int needed = (int)strlen(text) + 1;
    if (size <= 0 || buffer == NULL)
        return needed;
    snprintf(buffer, (size_t)size, "%s", text);
    return 0;
}

/* ---- sessions, signals and selectors ---- */

static Session *session_of(void *handle)
{
    intptr_t index = (intptr_t)handle - 1;
    if (index < 0 || index >= MAX_SESSIONS || !Sessions[index].open)
        return NULL;
    return &Sessions[index];
}

static const char *signal_name(const char *name)
{
    return (name == NULL || name[0] == '\0') ? DEFAULT_SIGNAL : name;
}

static Signal *find_signal(Session *session, const char *name)
{
    name = signal_name(name);
    for (int i = 0; i < session->signalCount; i++)
        if (strcasecmp(session->signals[i]->name, name) == 0)
            return session->signals[i];
    return NULL;
}

static Signal *create_signal(Session *session, const char *name, int personality)
{
    Signal *signal = find_signal(session, name);
    if (signal)
        return signal;
    signal = calloc(1, sizeof(Signal));
    snprintf(signal->name, sizeof(signal->name), "%s", signal_name(name));
    signal->personality = personality;
    session->signals = realloc(session->signals, sizeof(Signal *) * (size_t)(session->signalCount + 1));
    session->signals[session->signalCount++] = signal;
    return signal;
}

static void free_attributes(AttributeList *list)
{
    for (int i = 0; i < list->count; i++)
        free(list->items[i].text);
    free(list->items);
    list->items = NULL;
    list->count = 0;
}

static void copy_attributes(AttributeList *target, const AttributeList *source)
{
    free_attributes(target);
    target->items = malloc(sizeof(Attribute) * (size_t)(source->count + 1));
    target->count = source->count;
    for (int i = 0; i < source->count; i++)
    {
        target->items[i] = source->items[i];
        target->items[i].text = source->items[i].text ? strdup(source->items[i].text) : NULL;
    }
}

static void free_result(Result *result)
{
    free_attributes(&result->config);
    free(result->record.iq);
    free(result);
}

static void remove_result(Signal *signal, int index)
{
    free_result(signal->results[index]);
    signal->results[index] = signal->results[--signal->resultCount];
}

static void free_signal(Signal *signal)
{
    while (signal->resultCount > 0)
        remove_result(signal, 0);
    free(signal->results);
    free_attributes(&signal->attributes);
    free(signal);
}

static int parse_index(const char *part, const char *prefix, int *index)
{
    size_t length = strlen(prefix);
    char *end;
    if (strncasecmp(part, prefix, length) != 0)
        return 0;
    long value = strtol(part + length, &end, 10);
    if (end == part + length || *end != '\0')
        return 0;
    *index = (int)value;
    return 1;
}

/* Parses "signal::NAME/result::NAME/slotN/offsetN"; every part may be left out. */
static int parse_selector(Session *session, const char *text, Selector *selector)
{
    char copy[1024], signalPart[256] = "";
    memset(selector, 0, sizeof(*selector));
    snprintf(copy, sizeof(copy), "%s", text ? text : "");
    for (char *save = NULL, *part = strtok_r(copy, "/", &save); part; part = strtok_r(NULL, "/", &save))
    {
        if (strncasecmp(part, "signal::", 8) == 0)
            snprintf(signalPart, sizeof(signalPart), "%s", part + 8);
        else if (strncasecmp(part, "result::", 8) == 0)
        {
            snprintf(selector->result, sizeof(selector->result), "%s", part + 8);
        }
        else if (parse_index(part, "slot", &selector->slot) || parse_index(part, "offset", &selector->offset))
        {
            size_t used = strlen(selector->scope);
            snprintf(selector->scope + used, sizeof(selector->scope) - used, "%s%s", used ? "/" : "", part);
        }
        else
            return fail(session, ERR_INVALID_SELECTOR, "Selector string: \"%s\".", text);
    }
    selector->signal = find_signal(session, signalPart);
    if (!selector->signal)
        return fail(session, ERR_SIGNAL_NOT_FOUND, "Signal: \"%s\".", signal_name(signalPart));
    return 0;
}

#define BEGIN(handle, selectorString)                                                  \
    LOCK;                                                                              \
    Session *session = session_of(handle);                                             \
    if (!session)                                                                      \
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);                 \
    Selector selector;                                                                 \
    int status = parse_selector(session, selectorString, &selector);                   \
    if (status < 0)                                                                    \
        return status;

/* ---- attributes ---- */

static Attribute *find_attribute(const AttributeList *list, int id, const char *scope)
{
    for (int i = 0; i < list->count; i++)
        if (list->items[i].id == id && strcmp(list->items[i].scope, scope) == 0)
            return &list->items[i];
    return NULL;
}

static Attribute *put_attribute(AttributeList *list, int id, const char *scope)
{
    Attribute *attribute = find_attribute(list, id, scope);
    if (attribute)
        return attribute;
    list->items = realloc(list->items, sizeof(Attribute) * (size_t)(list->count + 1));
    attribute = &list->items[list->count++];
    memset(attribute, 0, sizeof(*attribute));
    attribute->id = id;
    snprintf(attribute->scope, sizeof(attribute->scope), "%s", scope);
    return attribute;
}

static void set_number(AttributeList *list, int id, const char *scope, double value)
{
    put_attribute(list, id, scope)->number = value;
}

static double number(const AttributeList *list, int id, const char *scope)
{
    const Attribute *attribute = find_attribute(list, id, scope);
    if (attribute)
        return attribute->number;
    return id == NUMBER_OF_TIMESLOTS ? 1.0 : 0.0;
}

static int set_numbers(void *handle, const char *selectorString, int count, const int *ids, const double *values)
{
    BEGIN(handle, selectorString);
    for (int i = 0; i < count; i++)
        set_number(&selector.signal->attributes, ids[i], selector.scope, values[i]);
    return 0;
}

static int set_text(void *handle, const char *selectorString, int id, const char *value)
{
    BEGIN(handle, selectorString);
    Attribute *attribute = put_attribute(&selector.signal->attributes, id, selector.scope);
    free(attribute->text);
    attribute->text = strdup(value ? value : "");
    return 0;
}

#define SET1(handle, selector, id, value) set_numbers(handle, selector, 1, (int[]){id}, (double[]){value})

static int get_derived(Session *session, const Selector *selector, int id, double *value);

static int get_number(void *handle, const char *selectorString, int id, double *value)
{
    BEGIN(handle, selectorString);
    status = get_derived(session, &selector, id, value);
    if (status <= 0)
        return status;
    *value = number(&selector.signal->attributes, id, selector.scope);
    return 0;
}

/* ---- GSM bands ---- */

typedef struct
{
    int first, last;
    double base, duplex; /* uplink MHz at 'first'; downlink = uplink + duplex */
} ArfcnRange;

static int arfcn_to_frequency(Session *session, int linkDirection, int band, int arfcn, double *frequency)
{
    static const ArfcnRange ranges[][2] = {
        {{1, 124, 890.2, 45}, {0, -1, 0, 0}},            /* P-GSM */
        {{0, 124, 890.0, 45}, {975, 1023, 880.2, 45}},   /* E-GSM */
        {{0, 124, 890.0, 45}, {955, 1023, 876.2, 45}},   /* R-GSM */
        {{512, 885, 1710.2, 95}, {0, -1, 0, 0}},         /* DCS 1800 */
        {{512, 810, 1850.2, 80}, {0, -1, 0, 0}},         /* PCS 1900 */
        {{259, 293, 450.6, 10}, {0, -1, 0, 0}},          /* GSM 450 */
        {{306, 340, 479.0, 10}, {0, -1, 0, 0}},          /* GSM 480 */
        {{128, 251, 824.2, 45}, {0, -1, 0, 0}},          /* GSM 850 */
        {{438, 511, 747.2, 30}, {0, -1, 0, 0}},          /* GSM 750 */
        {{350, 425, 806.0, 45}, {0, -1, 0, 0}},          /* T-GSM 810 */
    };
    if (band < 0 || band >= (int)(sizeof(ranges) / sizeof(ranges[0])) || (linkDirection != 0 && linkDirection != 1))
        return fail(session, ERR_INVALID_ARGUMENT, "Band %d, link direction %d.", band, linkDirection);
    for (int i = 0; i < 2; i++)
    {
        const ArfcnRange *range = &ranges[band][i];
        if (arfcn >= range->first && arfcn <= range->last)
        {
            double uplink = range->base + 0.2 * (arfcn - range->first);
            *frequency = (uplink + (linkDirection == 0 ? range->duplex : 0.0)) * 1e6;
            return 0;
        }
    }
    return fail(session, ERR_ARFCN_OUT_OF_BAND, "ARFCN %d is not a channel of band %d.", arfcn, band);
}

/* ---- session functions called by the InstrMX stand-in ---- */

EXPORT int RFmxInstr_Initialize(const char *resourceName, const char *optionString, void **handle)
{
    LOCK;
    (void)resourceName;
    (void)optionString;
    for (int i = 0; i < MAX_SESSIONS; i++)
        if (!Sessions[i].open)
        {
            memset(&Sessions[i], 0, sizeof(Session));
            Sessions[i].open = 1;
            *handle = (void *)(intptr_t)(i + 1);
            return 0;
        }
    *handle = NULL;
    return fail(NULL, ERR_INVALID_SESSION, "No more sessions can be opened.");
}

EXPORT int RFmxInstr_Close(void *handle)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);
    while (session->signalCount > 0)
        free_signal(session->signals[--session->signalCount]);
    free(session->signals);
    free(session->input.iq);
    memset(session, 0, sizeof(*session));
    return 0;
}

/* Leaves the last error alone: the library calls it while it reports an error. */
EXPORT int RFmxInstr_CheckIfSignalExists(void *handle, const char *signalName, int *exists, int *personality)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return ERR_INVALID_SESSION;
    Signal *signal = find_signal(session, signalName);
    *exists = signal != NULL;
    *personality = signal ? signal->personality : 0;
    return 0;
}

EXPORT int RFmxInstr_CreateDefaultSignalConfiguration(void *handle, const char *signalName, int personalityId)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);
    create_signal(session, signalName, 1 << (personalityId - 1));
    return 0;
}

/* ---- errors ---- */

EXPORT int RFmxGSM_GetError(void *handle, int *errorCode, int bufferSize, char *description)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session && handle != NULL)
        return ERR_INVALID_SESSION;
    int *code = session ? &session->errorCode : &GlobalErrorCode;
    char *text = session ? session->errorText : GlobalErrorText;
    *errorCode = *code;
    if (*code == 0)
    {
        if (description && bufferSize > 0)
            description[0] = '\0';
        return 0;
    }
    int result = copy_string(text, description, bufferSize);
    if (result == 0)
    {
        *code = 0;
        text[0] = '\0';
    }
    return result;
}

EXPORT int RFmxGSM_GetErrorString(void *handle, int errorCode, int bufferSize, char *description)
{
    (void)handle;
    return copy_string(error_text(errorCode), description, bufferSize);
}

/* ---- signal configurations ---- */

EXPORT int RFmxGSM_CreateSignalConfiguration(void *handle, const char *signalName)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);
    create_signal(session, signalName, GSM_PERSONALITY);
    return 0;
}

EXPORT int RFmxGSM_DeleteSignalConfiguration(void *handle, const char *signalName)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);
    for (int i = 0; i < session->signalCount; i++)
        if (strcasecmp(session->signals[i]->name, signal_name(signalName)) == 0)
        {
            free_signal(session->signals[i]);
            session->signals[i] = session->signals[--session->signalCount];
            return 0;
        }
    return fail(session, ERR_SIGNAL_NOT_FOUND, "Signal: \"%s\".", signal_name(signalName));
}

EXPORT int RFmxGSM_CloneSignalConfiguration(void *handle, const char *oldSignalName, const char *newSignalName)
{
    LOCK;
    Session *session = session_of(handle);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", handle);
    Signal *source = find_signal(session, oldSignalName);
    if (!source)
        return fail(session, ERR_SIGNAL_NOT_FOUND, "Signal: \"%s\".", signal_name(oldSignalName));
    Signal *target = create_signal(session, newSignalName, source->personality);
    if (target != source)
        copy_attributes(&target->attributes, &source->attributes);
    return 0;
}

EXPORT int RFmxGSM_Commit(void *handle, const char *selectorString)
{
    BEGIN(handle, selectorString);
    return status;
}

EXPORT int RFmxGSM_ResetAttribute(void *handle, const char *selectorString, int attributeId)
{
    BEGIN(handle, selectorString);
    AttributeList *list = &selector.signal->attributes;
    Attribute *attribute = find_attribute(list, attributeId, selector.scope);
    if (attribute)
    {
        free(attribute->text);
        *attribute = list->items[--list->count];
    }
    return 0;
}

EXPORT int RFmxGSM_ResetToDefault(void *handle, const char *selectorString)
{
    BEGIN(handle, selectorString);
    free_attributes(&selector.signal->attributes);
    return 0;
}

/* ---- attributes by id ---- */

EXPORT int RFmxGSM_SetAttributeF64(void *handle, const char *selector, int id, double value) { return SET1(handle, selector, id, value); }
EXPORT int RFmxGSM_SetAttributeF32(void *handle, const char *selector, int id, float value) { return SET1(handle, selector, id, value); }
EXPORT int RFmxGSM_SetAttributeI32(void *handle, const char *selector, int id, int value) { return SET1(handle, selector, id, value); }
EXPORT int RFmxGSM_SetAttributeString(void *handle, const char *selector, int id, const char *value) { return set_text(handle, selector, id, value); }

EXPORT int RFmxGSM_GetAttributeF64(void *handle, const char *selector, int id, double *value)
{
    return get_number(handle, selector, id, value);
}

EXPORT int RFmxGSM_GetAttributeF32(void *handle, const char *selector, int id, float *value)
{
    double number = 0;
    int status = get_number(handle, selector, id, &number);
    *value = (float)number;
    return status;
}

EXPORT int RFmxGSM_GetAttributeI32(void *handle, const char *selector, int id, int *value)
{
    double number = 0;
    int status = get_number(handle, selector, id, &number);
    *value = (int)number;
    return status;
}

EXPORT int RFmxGSM_GetAttributeString(void *handle, const char *selectorString, int id, int bufferSize, char *value)
{
    BEGIN(handle, selectorString);
    const Attribute *attribute = find_attribute(&selector.signal->attributes, id, selector.scope);
    return copy_string(attribute && attribute->text ? attribute->text : "", value, bufferSize);
}

/* ---- configuration ---- */

EXPORT int RFmxGSM_CfgAutoTSCDetectionEnabled(void *h, const char *s, int enabled) { return SET1(h, s, AUTO_TSC_DETECTION_ENABLED, enabled); }
EXPORT int RFmxGSM_CfgBand(void *h, const char *s, int band) { return SET1(h, s, BAND, band); }
EXPORT int RFmxGSM_CfgBurstSynchronizationType(void *h, const char *s, int type) { return SET1(h, s, BURST_SYNCHRONIZATION_TYPE, type); }
EXPORT int RFmxGSM_CfgExternalAttenuation(void *h, const char *s, double attenuation) { return SET1(h, s, EXTERNAL_ATTENUATION, attenuation); }
EXPORT int RFmxGSM_CfgFrequency(void *h, const char *s, double frequency) { return SET1(h, s, CENTER_FREQUENCY, frequency); }
EXPORT int RFmxGSM_CfgLinkDirection(void *h, const char *s, int direction) { return SET1(h, s, LINK_DIRECTION, direction); }
EXPORT int RFmxGSM_CfgNumberOfTimeslots(void *h, const char *s, int count) { return SET1(h, s, NUMBER_OF_TIMESLOTS, count); }
EXPORT int RFmxGSM_CfgPowerControlLevel(void *h, const char *s, int level) { return SET1(h, s, POWER_CONTROL_LEVEL, level); }
EXPORT int RFmxGSM_CfgReferenceLevel(void *h, const char *s, double level) { return SET1(h, s, REFERENCE_LEVEL, level); }
EXPORT int RFmxGSM_CfgReferenceLevelUnits(void *h, const char *s, int units) { return SET1(h, s, REFERENCE_LEVEL_UNITS, units); }
EXPORT int RFmxGSM_CfgTSC(void *h, const char *s, int tsc) { return SET1(h, s, TSC, tsc); }
EXPORT int RFmxGSM_DisableTrigger(void *h, const char *s) { return SET1(h, s, TRIGGER_TYPE, TRIGGER_NONE); }
EXPORT int RFmxGSM_ModAccCfgDroopCompensationEnabled(void *h, const char *s, int enabled) { return SET1(h, s, MODACC_DROOP_COMPENSATION_ENABLED, enabled); }
EXPORT int RFmxGSM_ORFSCfgMeasurementType(void *h, const char *s, int type) { return SET1(h, s, ORFS_MEASUREMENT_TYPE, type); }
EXPORT int RFmxGSM_ORFSCfgNoiseCompensationEnabled(void *h, const char *s, int enabled) { return SET1(h, s, ORFS_NOISE_COMPENSATION_ENABLED, enabled); }
EXPORT int RFmxGSM_ORFSCfgOffsetFrequencyMode(void *h, const char *s, int mode) { return SET1(h, s, ORFS_OFFSET_FREQUENCY_MODE, mode); }

EXPORT int RFmxGSM_CfgRF(void *h, const char *s, double frequency, double level, double attenuation)
{
    return set_numbers(h, s, 3, (int[]){CENTER_FREQUENCY, REFERENCE_LEVEL, EXTERNAL_ATTENUATION}, (double[]){frequency, level, attenuation});
}

EXPORT int RFmxGSM_CfgSignalType(void *h, const char *s, int modulationType, int burstType, int hbFilterWidth)
{
    return set_numbers(h, s, 3, (int[]){MODULATION_TYPE, BURST_TYPE, HB_FILTER_WIDTH}, (double[]){modulationType, burstType, hbFilterWidth});
}

EXPORT int RFmxGSM_CalculateFrequencyFromARFCN(int linkDirection, int band, int arfcn, double *centerFrequency)
{
    LOCK;
    return arfcn_to_frequency(NULL, linkDirection, band, arfcn, centerFrequency);
}

EXPORT int RFmxGSM_CfgFrequencyARFCN(void *h, const char *s, int linkDirection, int band, int arfcn)
{
    double frequency;
    BEGIN(h, s);
    status = arfcn_to_frequency(session, linkDirection, band, arfcn, &frequency);
    if (status < 0)
        return status;
    return set_numbers(h, s, 3, (int[]){LINK_DIRECTION, BAND, CENTER_FREQUENCY}, (double[]){linkDirection, band, frequency});
}

EXPORT int RFmxGSM_CfgDigitalEdgeTrigger(void *h, const char *s, const char *source, int edge, double delay, int enable)
{
    int status = set_text(h, s, DIGITAL_EDGE_TRIGGER_SOURCE, source);
    return status < 0 ? status : set_numbers(h, s, 3, (int[]){DIGITAL_EDGE_TRIGGER_EDGE, TRIGGER_DELAY, TRIGGER_TYPE},
                                             (double[]){edge, delay, enable ? TRIGGER_DIGITAL_EDGE : TRIGGER_NONE});
}

EXPORT int RFmxGSM_CfgIQPowerEdgeTrigger(void *h, const char *s, const char *source, int slope, double level, double delay,
                                          int minimumQuietTimeMode, double minimumQuietTime, int levelType, int enable)
{
    int status = set_text(h, s, IQ_POWER_EDGE_TRIGGER_SOURCE, source);
    return status < 0 ? status : set_numbers(h, s, 7,
        (int[]){IQ_POWER_EDGE_TRIGGER_SLOPE, IQ_POWER_EDGE_TRIGGER_LEVEL, TRIGGER_DELAY, TRIGGER_MINIMUM_QUIET_TIME_MODE,
                TRIGGER_MINIMUM_QUIET_TIME_DURATION, IQ_POWER_EDGE_TRIGGER_LEVEL_TYPE, TRIGGER_TYPE},
        (double[]){slope, level, delay, minimumQuietTimeMode, minimumQuietTime, levelType, enable ? TRIGGER_IQ_POWER_EDGE : TRIGGER_NONE});
}

EXPORT int RFmxGSM_CfgSoftwareEdgeTrigger(void *h, const char *s, double delay, int enable)
{
    return set_numbers(h, s, 2, (int[]){TRIGGER_DELAY, TRIGGER_TYPE}, (double[]){delay, enable ? TRIGGER_SOFTWARE : TRIGGER_NONE});
}

EXPORT int RFmxGSM_SelectMeasurements(void *h, const char *s, int measurements, int enableTraces)
{
    return set_numbers(h, s, 6,
        (int[]){MODACC_MEASUREMENT_ENABLED, ORFS_MEASUREMENT_ENABLED, PVT_MEASUREMENT_ENABLED,
                MODACC_ALL_TRACES_ENABLED, ORFS_ALL_TRACES_ENABLED, PVT_ALL_TRACES_ENABLED},
        (double[]){(measurements & MEASUREMENT_MODACC) != 0, (measurements & MEASUREMENT_ORFS) != 0,
                   (measurements & MEASUREMENT_PVT) != 0, enableTraces != 0, enableTraces != 0, enableTraces != 0});
}

EXPORT int RFmxGSM_ModAccCfgAveraging(void *h, const char *s, int enabled, int count)
{
    return set_numbers(h, s, 2, (int[]){MODACC_AVERAGING_ENABLED, MODACC_AVERAGING_COUNT}, (double[]){enabled, count});
}

EXPORT int RFmxGSM_ORFSCfgAveraging(void *h, const char *s, int enabled, int count, int type)
{
    return set_numbers(h, s, 3, (int[]){ORFS_AVERAGING_ENABLED, ORFS_AVERAGING_COUNT, ORFS_AVERAGING_TYPE}, (double[]){enabled, count, type});
}

EXPORT int RFmxGSM_PVTCfgAveraging(void *h, const char *s, int enabled, int count, int type)
{
    return set_numbers(h, s, 3, (int[]){PVT_AVERAGING_ENABLED, PVT_AVERAGING_COUNT, PVT_AVERAGING_TYPE}, (double[]){enabled, count, type});
}

EXPORT int RFmxGSM_ORFSCfgEvaluationSymbols(void *h, const char *s, double start, int includeTsc, double stop)
{
    return set_numbers(h, s, 3, (int[]){ORFS_EVALUATION_SYMBOLS_START, ORFS_EVALUATION_SYMBOLS_INCLUDE_TSC, ORFS_EVALUATION_SYMBOLS_STOP},
                       (double[]){start, includeTsc, stop});
}

static int configure_custom_offsets(void *h, const char *s, int countId, int frequencyId, const float *frequencies, int count)
{
    BEGIN(h, s);
    if (count < 0 || (count > 0 && frequencies == NULL))
        return fail(session, ERR_INVALID_ARGUMENT, "Custom offset array of size %d.", count);
    set_number(&selector.signal->attributes, countId, selector.scope, count);
    for (int i = 0; i < count; i++)
    {
        char scope[64];
        snprintf(scope, sizeof(scope), "offset%d", i);
        set_number(&selector.signal->attributes, frequencyId, scope, frequencies[i]);
    }
    return 0;
}

EXPORT int RFmxGSM_ORFSCfgModulationCustomOffsetFrequencyArray(void *h, const char *s, const float *frequencies, int count)
{
    return configure_custom_offsets(h, s, ORFS_MODULATION_NUMBER_OF_OFFSETS, ORFS_MODULATION_OFFSET_FREQUENCY, frequencies, count);
}

EXPORT int RFmxGSM_ORFSCfgSwitchingCustomOffsetFrequencyArray(void *h, const char *s, const float *frequencies, int count)
{
    return configure_custom_offsets(h, s, ORFS_SWITCHING_NUMBER_OF_OFFSETS, ORFS_SWITCHING_OFFSET_FREQUENCY, frequencies, count);
}

/* ---- the record and the run control ---- */

static double dbm(double watts)
{
    return 10.0 * log10(watts) + 30.0;
}

static double power(const Record *record, int k)
{
    double re = record->iq[2 * k], im = record->iq[2 * k + 1];
    return re * re + im * im;
}

static void copy_record(Record *target, const Record *source)
{
    free(target->iq);
    *target = *source;
    target->iq = malloc(sizeof(float) * 2 * (size_t)source->count);
    memcpy(target->iq, source->iq, sizeof(float) * 2 * (size_t)source->count);
}

/* What the simulated analyzer acquires: the last AnalyzeIQ record, or a constant carrier at the reference level. */
static void acquire(Session *session, const AttributeList *config, Record *record)
{
    if (session->input.count > 0)
    {
        copy_record(record, &session->input);
        return;
    }
    int slots = (int)number(config, NUMBER_OF_TIMESLOTS, "");
    double amplitude = sqrt(pow(10.0, (number(config, REFERENCE_LEVEL, "") - 30.0) / 10.0) / 2.0);
    record->x0 = 0.0;
    record->dx = SIMULATED_DX;
    record->count = (slots > 0 ? slots : 1) * SAMPLES_PER_TIMESLOT;
    record->iq = malloc(sizeof(float) * 2 * (size_t)record->count);
    for (int k = 0; k < 2 * record->count; k++)
        record->iq[k] = (float)amplitude; /* equal parts: the carrier's phase is 45 degrees */
}

static Result *find_result(Signal *signal, const char *name, int *index)
{
    for (int i = 0; i < signal->resultCount; i++)
        if (strcasecmp(signal->results[i]->name, name) == 0)
        {
            if (index)
                *index = i;
            return signal->results[i];
        }
    return NULL;
}

/* Runs the enabled measurements on a record and keeps them under the result name. */
static void measure(Session *session, Signal *signal, const char *resultName, const Record *record)
{
    if (resultName && strncasecmp(resultName, "result::", 8) == 0)
        resultName += 8;
    Result *result = find_result(signal, resultName ? resultName : "", NULL);
    if (!result)
    {
        result = calloc(1, sizeof(Result));
        snprintf(result->name, sizeof(result->name), "%s", resultName ? resultName : "");
        signal->results = realloc(signal->results, sizeof(Result *) * (size_t)(signal->resultCount + 1));
        signal->results[signal->resultCount++] = result;
    }
    copy_attributes(&result->config, &signal->attributes);
    const AttributeList *config = &result->config;
    result->measurements = (number(config, MODACC_MEASUREMENT_ENABLED, "") != 0 ? MEASUREMENT_MODACC : 0) |
                           (number(config, ORFS_MEASUREMENT_ENABLED, "") != 0 ? MEASUREMENT_ORFS : 0) |
                           (number(config, PVT_MEASUREMENT_ENABLED, "") != 0 ? MEASUREMENT_PVT : 0);
    if (record)
        copy_record(&result->record, record);
    else
    {
        free(result->record.iq);
        result->record.iq = NULL;
        acquire(session, config, &result->record);
    }
    result->pending = record == NULL && (int)number(config, TRIGGER_TYPE, "") == TRIGGER_SOFTWARE;
}

static int pending_results(Signal *signal)
{
    int count = 0;
    for (int i = 0; i < signal->resultCount; i++)
        count += signal->results[i]->pending;
    return count;
}

EXPORT int RFmxGSM_Initiate(void *h, const char *s, const char *resultName)
{
    BEGIN(h, s);
    measure(session, selector.signal, resultName, NULL);
    return 0;
}

static int analyze(void *h, const char *s, const char *resultName, double x0, double dx, const float *iq, int count)
{
    BEGIN(h, s);
    if (iq == NULL || count <= 0 || !(dx > 0))
        return fail(session, ERR_INVALID_RECORD, "%d samples, sample interval %g s.", count, dx);
    Record record = {x0, dx, count, (float *)iq};
    copy_record(&session->input, &record);
    measure(session, selector.signal, resultName, &record);
    return 0;
}

EXPORT int RFmxGSM_AnalyzeIQ(void *h, const char *s, const char *resultName, double x0, double dx, const float *iq, int count, int reset, int *averagingDone)
{
    (void)reset;
    int status = analyze(h, s, resultName, x0, dx, iq, count);
    *averagingDone = status >= 0;
    return status;
}

EXPORT int RFmxGSM_AnalyzeIQ1Waveform(void *h, const char *s, const char *resultName, double x0, double dx, const float *iq, int count, int reset, int64_t reserved)
{
    (void)reset;
    (void)reserved;
    return analyze(h, s, resultName, x0, dx, iq, count);
}

EXPORT int RFmxGSM_CheckMeasurementStatus(void *h, const char *s, int *done)
{
    BEGIN(h, s);
    *done = pending_results(selector.signal) == 0;
    return 0;
}

EXPORT int RFmxGSM_WaitForMeasurementComplete(void *h, const char *s, double timeout)
{
    BEGIN(h, s);
    if (pending_results(selector.signal) > 0)
        return fail(session, ERR_TIMEOUT, "The measurement waits for a software trigger (timeout %g s).", timeout);
    return 0;
}

EXPORT int RFmxGSM_SendSoftwareEdgeTrigger(void *h)
{
    LOCK;
    Session *session = session_of(h);
    if (!session)
        return fail(NULL, ERR_INVALID_SESSION, "Handle: %p.", h);
    for (int i = 0; i < session->signalCount; i++)
        for (int j = 0; j < session->signals[i]->resultCount; j++)
            session->signals[i]->results[j]->pending = 0;
    return 0;
}

EXPORT int RFmxGSM_AbortMeasurements(void *h, const char *s)
{
    BEGIN(h, s);
    for (int i = selector.signal->resultCount - 1; i >= 0; i--)
        if (selector.signal->results[i]->pending)
            remove_result(selector.signal, i);
    return 0;
}

EXPORT int RFmxGSM_AutoLevel(void *h, const char *s, double measurementInterval, double *referenceLevel)
{
    (void)measurementInterval;
    BEGIN(h, s);
    AttributeList *config = &selector.signal->attributes;
    Record record = {0};
    acquire(session, config, &record);
    double peak = 0;
    for (int k = 0; k < record.count; k++)
        peak = fmax(peak, power(&record, k));
    free(record.iq);
    *referenceLevel = dbm(peak) + number(config, REFERENCE_LEVEL_HEADROOM, "");
    set_number(config, REFERENCE_LEVEL, "", *referenceLevel);
    return 0;
}

/* ---- named results ---- */

EXPORT int RFmxGSM_GetAllNamedResultNames(void *h, const char *s, char *names, int bufferSize, int *actualSize, int *defaultResultExists)
{
    BEGIN(h, s);
    char list[8192] = "";
    *defaultResultExists = 0;
    for (int i = 0; i < selector.signal->resultCount; i++)
    {
        const char *name = selector.signal->results[i]->name;
        if (name[0] == '\0')
            *defaultResultExists = 1;
        else
        {
            size_t used = strlen(list);
            snprintf(list + used, sizeof(list) - used, "%s%s", used ? "," : "", name);
        }
    }
    *actualSize = (int)strlen(list) + 1;
    copy_string(list, names, bufferSize);
    return 0;
}

EXPORT int RFmxGSM_ClearNamedResult(void *h, const char *s)
{
    BEGIN(h, s);
    int index;
    if (!find_result(selector.signal, selector.result, &index))
        return fail(session, ERR_RESULT_NOT_FOUND, "Result: \"%s\".", selector.result);
    remove_result(selector.signal, index);
    return 0;
}

EXPORT int RFmxGSM_ClearAllNamedResults(void *h, const char *s)
{
    BEGIN(h, s);
    for (int i = selector.signal->resultCount - 1; i >= 0; i--)
        if (selector.signal->results[i]->name[0] != '\0')
            remove_result(selector.signal, i);
    return 0;
}

/* The result that a fetch names, once the measurement it asks for has run on it. */
static int fetched_result(Session *session, const Selector *selector, int measurement, Result **result)
{
    *result = find_result(selector->signal, selector->result, NULL);
    if (!*result)
        return fail(session, ERR_RESULT_NOT_FOUND, "Result: \"%s\".", selector->result);
    if ((*result)->pending)
        return fail(session, ERR_TIMEOUT, "The measurement waits for a software trigger.");
    if (!((*result)->measurements & measurement))
        return fail(session, ERR_MEASUREMENT_NOT_RUN, "Measurement %d, result \"%s\".", measurement, selector->result);
    return 0;
}

#define BEGIN_FETCH(handle, selectorString, measurement) \
    BEGIN(handle, selectorString);                       \
    Result *result;                                      \
    status = fetched_result(session, &selector, measurement, &result); \
    if (status < 0)                                      \
        return status;                                   \
    const Record *record = &result->record;              \
    (void)record;

/* ---- PvT ---- */

typedef struct
{
    double average, maximum, minimum, width;
    int pass;
} SlotPower;

static int slot_count(const Result *result)
{
    int slots = (int)number(&result->config, NUMBER_OF_TIMESLOTS, "");
    return slots < 1 ? 1 : (slots > result->record.count ? result->record.count : slots);
}

static int slot_start(const Result *result, int slot)
{
    return (int)((long long)result->record.count * slot / slot_count(result));
}

static void slot_power(const Result *result, int slot, SlotPower *out)
{
    const Record *record = &result->record;
    int first = slot_start(result, slot), last = slot_start(result, slot + 1);
    double sum = 0, maximum = 0, minimum = INFINITY;
    for (int k = first; k < last; k++)
    {
        double p = power(record, k);
        sum += p;
        maximum = fmax(maximum, p);
        minimum = fmin(minimum, p);
    }
    out->average = dbm(sum / (last - first));
    out->maximum = dbm(maximum);
    out->minimum = dbm(minimum);
    int within = 0;
    out->pass = 1;
    for (int k = first; k < last; k++)
    {
        double level = dbm(power(record, k)) - out->average;
        within += fabs(level) <= 3.0;
        out->pass &= level <= 4.0 && level >= -1.0;
    }
    out->width = within * record->dx;
}

static int pvt_status(const Result *result)
{
    SlotPower slot;
    for (int i = 0; i < slot_count(result); i++)
    {
        slot_power(result, i, &slot);
        if (!slot.pass)
            return 0;
    }
    return 1;
}

EXPORT int RFmxGSM_PVTFetchMeasurementStatus(void *h, const char *s, double timeout, int *measurementStatus)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_PVT);
    *measurementStatus = pvt_status(result);
    return 0;
}

EXPORT int RFmxGSM_PVTFetchSlotMeasurement(void *h, const char *s, double timeout, double *average, double *width, int *slotStatus,
                                           double *maximum, double *minimum, double *threshold)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_PVT);
    if (selector.slot < 0 || selector.slot >= slot_count(result))
        return fail(session, ERR_INVALID_SELECTOR, "Slot %d of %d.", selector.slot, slot_count(result));
    SlotPower slot;
    slot_power(result, selector.slot, &slot);
    *average = slot.average;
    *width = slot.width;
    *slotStatus = slot.pass;
    *maximum = slot.maximum;
    *minimum = slot.minimum;
    *threshold = 3.0;
    return 0;
}

EXPORT int RFmxGSM_PVTFetchSlotMeasurementArray(void *h, const char *s, double timeout, double *average, double *width, int *slotStatus,
                                                double *maximum, double *minimum, double *threshold, int arraySize, int *actualSize)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_PVT);
    *actualSize = slot_count(result);
    for (int i = 0; i < *actualSize && i < arraySize && average; i++)
    {
        SlotPower slot;
        slot_power(result, i, &slot);
        average[i] = slot.average;
        width[i] = slot.width;
        slotStatus[i] = slot.pass;
        maximum[i] = slot.maximum;
        minimum[i] = slot.minimum;
        threshold[i] = 3.0;
    }
    return 0;
}

EXPORT int RFmxGSM_PVTFetchPowerTrace(void *h, const char *s, double timeout, double *x0, double *dx, float *upperMask, float *signalPower,
                                      float *lowerMask, int arraySize, int *actualSize)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_PVT);
    *x0 = record->x0;
    *dx = record->dx;
    *actualSize = record->count;
    if (!signalPower)
        return 0;
    for (int i = 0; i < slot_count(result); i++)
    {
        SlotPower slot;
        slot_power(result, i, &slot);
        for (int k = slot_start(result, i); k < slot_start(result, i + 1) && k < arraySize; k++)
        {
            signalPower[k] = (float)dbm(power(record, k));
            upperMask[k] = (float)(slot.average + 4.0);
            lowerMask[k] = (float)(slot.average - 1.0);
        }
    }
    return 0;
}

/* ---- ModAcc ---- */

typedef struct
{
    double rms, peak, percentile95;
    int peakIndex;
} Statistics;

typedef struct
{
    double a, b, r; /* phase line a + b*t in radians, RMS amplitude */
    int samplesPerSymbol;
    double frequencyError, originOffset, gainImbalance, droop;
    Statistics evm, magnitudeError, phaseError;
} ModAcc;

static int compare_doubles(const void *left, const void *right)
{
    double l = *(const double *)left, r = *(const double *)right;
    return (l > r) - (l < r);
}

static Statistics statistics(const double *values, int count)
{
    Statistics result = {0, 0, 0, 0};
    double *magnitudes = malloc(sizeof(double) * (size_t)count), sum = 0;
    for (int k = 0; k < count; k++)
    {
        magnitudes[k] = fabs(values[k]);
        sum += values[k] * values[k];
        if (magnitudes[k] > result.peak)
        {
            result.peak = magnitudes[k];
            result.peakIndex = k;
        }
    }
    qsort(magnitudes, (size_t)count, sizeof(double), compare_doubles);
    result.rms = sqrt(sum / count);
    result.percentile95 = magnitudes[(int)ceil(0.95 * count) - 1];
    free(magnitudes);
    return result;
}

/* Least-squares slope and intercept of y over x. */
static void fit_line(const double *x, const double *y, int count, double *intercept, double *slope)
{
    double meanX = 0, meanY = 0, sxy = 0, sxx = 0;
    for (int k = 0; k < count; k++)
    {
        meanX += x[k] / count;
        meanY += y[k] / count;
    }
    for (int k = 0; k < count; k++)
    {
        sxy += (x[k] - meanX) * (y[k] - meanY);
        sxx += (x[k] - meanX) * (x[k] - meanX);
    }
    *slope = sxx > 0 ? sxy / sxx : 0.0;
    *intercept = meanY - *slope * meanX;
}

/* Computes the ModAcc results; the traces (one value a sample) when the arrays are given. */
static void modacc(const Record *record, ModAcc *m, double *evm, double *magnitudeError, double *phaseError, double *phase)
{
    int n = record->count;
    double *time = malloc(sizeof(double) * (size_t)n), *level = malloc(sizeof(double) * (size_t)n);
    double *symbol = malloc(sizeof(double) * (size_t)n), sumPower = 0, sumRe = 0, sumIm = 0, sumRe2 = 0, sumIm2 = 0;
    m->samplesPerSymbol = (int)fmax(1.0, round(6.0 / (SYMBOL_RATE * record->dx)));
    for (int k = 0; k < n; k++)
    {
        double re = record->iq[2 * k], im = record->iq[2 * k + 1], raw = atan2(im, re);
        time[k] = record->x0 + k * record->dx;
        symbol[k] = (double)k / m->samplesPerSymbol;
        if (k == 0)
            phase[k] = raw;
        else
        {
            double step = raw - atan2(record->iq[2 * k - 1], record->iq[2 * k - 2]);
            phase[k] = phase[k - 1] + step - 2 * PI * round(step / (2 * PI));
        }
        sumPower += re * re + im * im;
        sumRe += re;
        sumIm += im;
        sumRe2 += re * re;
        sumIm2 += im * im;
    }
    m->r = sqrt(sumPower / n);
    fit_line(time, phase, n, &m->a, &m->b);
    m->frequencyError = m->b / (2 * PI);
    m->originOffset = 20 * log10(hypot(sumRe / n, sumIm / n) / m->r);
    m->gainImbalance = 20 * log10(sqrt(sumRe2 / n) / sqrt(sumIm2 / n));
    for (int k = 0; k < n; k++)
    {
        double re = record->iq[2 * k], im = record->iq[2 * k + 1], ideal = m->a + m->b * time[k];
        evm[k] = 100 * hypot(re / m->r - cos(ideal), im / m->r - sin(ideal));
        magnitudeError[k] = 100 * (hypot(re, im) / m->r - 1);
        phaseError[k] = (phase[k] - ideal) * 180 / PI;
        level[k] = 20 * log10(hypot(re, im) / m->r);
    }
    double intercept;
    fit_line(symbol, level, n, &intercept, &m->droop);
    m->evm = statistics(evm, n);
    m->magnitudeError = statistics(magnitudeError, n);
    m->phaseError = statistics(phaseError, n);
    free(time);
    free(level);
    free(symbol);
}

/* Runs modacc on a result's record; the caller frees the four traces that it hands back in one block. */
static double *modacc_of(const Result *result, ModAcc *m)
{
    int n = result->record.count;
    double *traces = malloc(sizeof(double) * 4 * (size_t)n);
    modacc(&result->record, m, traces, traces + n, traces + 2 * n, traces + 3 * n);
    return traces;
}

#define BEGIN_MODACC(handle, selectorString)                  \
    BEGIN_FETCH(handle, selectorString, MEASUREMENT_MODACC);  \
    (void)timeout;                                            \
    ModAcc m;                                                 \
    double *traces = modacc_of(result, &m);                   \
    int n = record->count;                                    \
    (void)n;

EXPORT int RFmxGSM_ModAccFetchEVM(void *h, const char *s, double timeout, double *meanRms, double *maximumRms, double *meanPeak,
                                  double *maximumPeak, double *percentile95, double *meanFrequencyError, int *peakSymbol)
{
    BEGIN_MODACC(h, s);
    *meanRms = *maximumRms = m.evm.rms;
    *meanPeak = *maximumPeak = m.evm.peak;
    *percentile95 = m.evm.percentile95;
    *meanFrequencyError = m.frequencyError;
    *peakSymbol = m.evm.peakIndex / m.samplesPerSymbol;
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchPFER(void *h, const char *s, double timeout, double *meanRms, double *maximumRms, double *meanPeak,
                                   double *maximumPeak, double *meanFrequencyError, int *peakSymbol)
{
    BEGIN_MODACC(h, s);
    *meanRms = *maximumRms = m.phaseError.rms;
    *meanPeak = *maximumPeak = m.phaseError.peak;
    *meanFrequencyError = m.frequencyError;
    *peakSymbol = m.phaseError.peakIndex / m.samplesPerSymbol;
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchEVMAmplitudeDroop(void *h, const char *s, double timeout, double *mean, double *maximum)
{
    BEGIN_MODACC(h, s);
    *mean = *maximum = m.droop;
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchEVMMagnitudeError(void *h, const char *s, double timeout, double *mean, double *maximum)
{
    BEGIN_MODACC(h, s);
    *mean = *maximum = m.magnitudeError.rms;
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchEVMPhaseError(void *h, const char *s, double timeout, double *mean, double *maximum)
{
    BEGIN_MODACC(h, s);
    *mean = *maximum = m.phaseError.rms;
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchIQImpairments(void *h, const char *s, double timeout, double *meanGainImbalance, double *maximumGainImbalance,
                                            double *meanOriginOffset, double *maximumOriginOffset)
{
    BEGIN_MODACC(h, s);
    *meanGainImbalance = *maximumGainImbalance = m.gainImbalance;
    *meanOriginOffset = *maximumOriginOffset = m.originOffset;
    free(traces);
    return 0;
}

static int fetch_trace(void *h, const char *s, double timeout, int which, double *x0, double *dx, float *values, int arraySize, int *actualSize)
{
    BEGIN_MODACC(h, s);
    *x0 = record->x0;
    *dx = record->dx;
    *actualSize = n;
    for (int k = 0; values && k < n && k < arraySize; k++)
        values[k] = (float)traces[which * n + k];
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchEVMTrace(void *h, const char *s, double timeout, double *x0, double *dx, float *evm, int arraySize, int *actualSize)
{
    return fetch_trace(h, s, timeout, 0, x0, dx, evm, arraySize, actualSize);
}

EXPORT int RFmxGSM_ModAccFetchMagnitudeErrorTrace(void *h, const char *s, double timeout, double *x0, double *dx, float *values, int arraySize, int *actualSize)
{
    return fetch_trace(h, s, timeout, 1, x0, dx, values, arraySize, actualSize);
}

EXPORT int RFmxGSM_ModAccFetchPhaseErrorTrace(void *h, const char *s, double timeout, double *x0, double *dx, float *values, int arraySize, int *actualSize)
{
    return fetch_trace(h, s, timeout, 2, x0, dx, values, arraySize, actualSize);
}

EXPORT int RFmxGSM_ModAccFetchConstellationTrace(void *h, const char *s, double timeout, float *constellation, int arraySize, int *actualSize)
{
    BEGIN_MODACC(h, s);
    int sps = m.samplesPerSymbol;
    *actualSize = (n + sps - 1) / sps;
    for (int i = 0; constellation && i < *actualSize && i < arraySize; i++)
    {
        int k = i * sps;
        double ideal = m.a + m.b * (record->x0 + k * record->dx), re = record->iq[2 * k], im = record->iq[2 * k + 1];
        constellation[2 * i] = (float)((re * cos(ideal) + im * sin(ideal)) / m.r);
        constellation[2 * i + 1] = (float)((im * cos(ideal) - re * sin(ideal)) / m.r);
    }
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchDemodulatedBits(void *h, const char *s, double timeout, int8_t *bits, int arraySize, int *actualSize)
{
    BEGIN_MODACC(h, s);
    int sps = m.samplesPerSymbol;
    const double *phase = traces + 3 * n;
    *actualSize = (n - 1) / sps;
    for (int i = 0; bits && i < *actualSize && i < arraySize; i++)
        bits[i] = phase[(i + 1) * sps] > phase[i * sps];
    free(traces);
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchDetectedTSC(void *h, const char *s, double timeout, int *detectedTsc)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_MODACC);
    *detectedTsc = (int)number(&result->config, TSC, "");
    return 0;
}

EXPORT int RFmxGSM_ModAccFetchDetectedTSCArray(void *h, const char *s, double timeout, int *detectedTsc, int arraySize, int *actualSize)
{
    (void)timeout;
    BEGIN_FETCH(h, s, MEASUREMENT_MODACC);
    *actualSize = slot_count(result);
    for (int i = 0; detectedTsc && i < *actualSize && i < arraySize; i++)
        detectedTsc[i] = (int)number(&result->config, TSC, "");
    return 0;
}

/* ---- ORFS ---- */

static const double StandardModulationOffsets[] = {100e3, 200e3, 250e3, 400e3, 600e3, 800e3, 1000e3, 1200e3, 1400e3, 1600e3, 1800e3};
static const double StandardSwitchingOffsets[] = {400e3, 600e3, 1200e3, 1800e3};

/* The offset frequencies of the modulation or the switching measurement under a configuration. */
static int orfs_offsets(const AttributeList *config, int switching, double *offsets)
{
    int mode = (int)number(config, ORFS_OFFSET_FREQUENCY_MODE, "");
    if (mode == ORFS_MODE_CUSTOM)
    {
        int count = (int)number(config, switching ? ORFS_SWITCHING_NUMBER_OF_OFFSETS : ORFS_MODULATION_NUMBER_OF_OFFSETS, "");
        count = count < 0 ? 0 : (count > MAX_OFFSETS ? MAX_OFFSETS : count);
        for (int i = 0; i < count; i++)
        {
            char scope[64];
            snprintf(scope, sizeof(scope), "offset%d", i);
            offsets[i] = number(config, switching ? ORFS_SWITCHING_OFFSET_FREQUENCY : ORFS_MODULATION_OFFSET_FREQUENCY, scope);
        }
        return count;
    }
    const double *table = switching ? StandardSwitchingOffsets : StandardModulationOffsets;
    int count = mode == ORFS_MODE_SHORT ? (switching ? 2 : 4) : (switching ? 4 : 11);
    memcpy(offsets, table, sizeof(double) * (size_t)count);
    return count;
}

static double orfs_power(const Record *record, double frequency)
{
    double re = 0, im = 0;
    for (int k = 0; k < record->count; k++)
    {
        double angle = -2 * PI * frequency * (record->x0 + k * record->dx), xr = record->iq[2 * k], xi = record->iq[2 * k + 1];
        re += xr * cos(angle) - xi * sin(angle);
        im += xr * sin(angle) + xi * cos(angle);
    }
    re /= record->count;
    im /= record->count;
    return dbm(re * re + im * im);
}

static double carrier_power(const Record *record)
{
    double sum = 0;
    for (int k = 0; k < record->count; k++)
        sum += power(record, k);
    return dbm(sum / record->count);
}

#define BEGIN_ORFS(handle, selectorString, switching)                                                    \
    (void)timeout;                                                                                       \
    BEGIN_FETCH(handle, selectorString, MEASUREMENT_ORFS);                                               \
    int type = (int)number(&result->config, ORFS_MEASUREMENT_TYPE, "");                                 \
    if (type != ORFS_TYPE_MODULATION_AND_SWITCHING && type != ((switching) ? ORFS_TYPE_SWITCHING : ORFS_TYPE_MODULATION)) \
        return fail(session, ERR_MEASUREMENT_NOT_RUN, "ORFS measurement type %d.", type);                 \
    double offsets[MAX_OFFSETS], carrier = carrier_power(record);                                        \
    int count = orfs_offsets(&result->config, switching, offsets);

static int orfs_results(void *h, const char *s, double timeout, int switching, double *carrierPower, double *lowerRelative,
                        double *upperRelative, double *lowerAbsolute, double *upperAbsolute, int arraySize, int *actualSize)
{
    BEGIN_ORFS(h, s, switching);
    *carrierPower = carrier;
    *actualSize = count;
    for (int i = 0; lowerAbsolute && i < count && i < arraySize; i++)
    {
        lowerAbsolute[i] = orfs_power(record, -offsets[i]);
        upperAbsolute[i] = orfs_power(record, offsets[i]);
        lowerRelative[i] = lowerAbsolute[i] - carrier;
        upperRelative[i] = upperAbsolute[i] - carrier;
    }
    return 0;
}

/* The trace holds the 2M offsets in ascending order: the lower ones, then the upper ones. */
static int orfs_trace(void *h, const char *s, double timeout, int switching, float *frequencies, float *absolute, float *relative,
                      int arraySize, int *actualSize)
{
    BEGIN_ORFS(h, s, switching);
    double sorted[MAX_OFFSETS];
    memcpy(sorted, offsets, sizeof(double) * (size_t)count);
    qsort(sorted, (size_t)count, sizeof(double), compare_doubles);
    *actualSize = 2 * count;
    for (int i = 0; frequencies && i < 2 * count && i < arraySize; i++)
    {
        double frequency = i < count ? -sorted[count - 1 - i] : sorted[i - count], level = orfs_power(record, frequency);
        frequencies[i] = (float)frequency;
        absolute[i] = (float)level;
        relative[i] = (float)(level - carrier);
    }
    return 0;
}

EXPORT int RFmxGSM_ORFSFetchModulationResultsArray(void *h, const char *s, double timeout, double *carrierPower, double *lowerRelative,
                                                   double *upperRelative, double *lowerAbsolute, double *upperAbsolute, int arraySize, int *actualSize)
{
    return orfs_results(h, s, timeout, 0, carrierPower, lowerRelative, upperRelative, lowerAbsolute, upperAbsolute, arraySize, actualSize);
}

EXPORT int RFmxGSM_ORFSFetchSwitchingResultsArray(void *h, const char *s, double timeout, double *carrierPower, double *lowerRelative,
                                                  double *upperRelative, double *lowerAbsolute, double *upperAbsolute, int arraySize, int *actualSize)
{
    return orfs_results(h, s, timeout, 1, carrierPower, lowerRelative, upperRelative, lowerAbsolute, upperAbsolute, arraySize, actualSize);
}

EXPORT int RFmxGSM_ORFSFetchModulationPowerTrace(void *h, const char *s, double timeout, float *frequencies, float *absolute, float *relative,
                                                 int arraySize, int *actualSize)
{
    return orfs_trace(h, s, timeout, 0, frequencies, absolute, relative, arraySize, actualSize);
}

EXPORT int RFmxGSM_ORFSFetchSwitchingPowerTrace(void *h, const char *s, double timeout, float *frequencies, float *absolute, float *relative,
                                                int arraySize, int *actualSize)
{
    return orfs_trace(h, s, timeout, 1, frequencies, absolute, relative, arraySize, actualSize);
}

/* ---- results read as attributes ---- */

static int result_attribute(Session *session, const Selector *selector, int id, double *value)
{
    Result *result;
    int measurement = id <= MODACC_RESULTS_LAST ? MEASUREMENT_MODACC : MEASUREMENT_PVT;
    int status = fetched_result(session, selector, measurement, &result);
    if (status < 0)
        return status;
    if (measurement == MEASUREMENT_PVT)
    {
        SlotPower slot;
        if (selector->slot < 0 || selector->slot >= slot_count(result))
            return fail(session, ERR_INVALID_SELECTOR, "Slot %d of %d.", selector->slot, slot_count(result));
        slot_power(result, selector->slot, &slot);
        const double values[] = {pvt_status(result), slot.average, slot.width, slot.maximum, slot.minimum, 3.0, slot.pass};
        *value = values[id - PVT_RESULTS_FIRST];
        return 0;
    }
    ModAcc m;
    free(modacc_of(result, &m));
    int tsc = (int)number(&result->config, TSC, "");
    const double values[] = {
        m.evm.rms, m.evm.rms, m.evm.peak, m.evm.peak, m.evm.percentile95, m.evm.peakIndex / m.samplesPerSymbol,
        m.magnitudeError.rms, m.magnitudeError.rms, m.phaseError.rms, m.phaseError.rms, m.frequencyError, m.frequencyError,
        m.droop, m.droop, m.phaseError.rms, m.phaseError.rms, m.phaseError.peak, m.phaseError.peak,
        m.phaseError.peakIndex / m.samplesPerSymbol, m.frequencyError, m.frequencyError, m.gainImbalance, m.gainImbalance,
        m.originOffset, m.originOffset, tsc, 0, m.magnitudeError.peak, m.magnitudeError.peak, m.magnitudeError.percentile95,
        m.phaseError.peak, m.phaseError.peak, m.phaseError.percentile95, m.phaseError.percentile95};
    *value = values[id - MODACC_RESULTS_FIRST];
    return 0;
}

/* Attributes that are computed rather than stored: the results, and the ORFS offsets of the standard modes.
   Returns 1 when the attribute is a stored one. */
static int get_derived(Session *session, const Selector *selector, int id, double *value)
{
    if ((id >= MODACC_RESULTS_FIRST && id <= MODACC_RESULTS_LAST) || (id >= PVT_RESULTS_FIRST && id <= PVT_RESULTS_LAST))
        return result_attribute(session, selector, id, value);
    int switching = id == ORFS_SWITCHING_NUMBER_OF_OFFSETS || id == ORFS_SWITCHING_OFFSET_FREQUENCY || id == ORFS_SWITCHING_OFFSET_RBW;
    int offsetId = switching ? id - ORFS_SWITCHING_NUMBER_OF_OFFSETS : id - ORFS_MODULATION_NUMBER_OF_OFFSETS;
    const AttributeList *config = &selector->signal->attributes;
    if (!switching && (offsetId < 0 || offsetId > 2))
        return 1;
    if (offsetId != 2 && (int)number(config, ORFS_OFFSET_FREQUENCY_MODE, "") == ORFS_MODE_CUSTOM)
        return 1;
    double offsets[MAX_OFFSETS];
    int count = orfs_offsets(config, switching, offsets), offset = selector->offset;
    if (offsetId == 0)
        *value = count;
    else if (offset < 0 || offset >= count)
        return fail(session, ERR_INVALID_SELECTOR, "Offset %d of %d.", offset, count);
    else
        *value = offsetId == 1 ? offsets[offset] : (offsets[offset] < 1800e3 ? 30e3 : 100e3);
    return 0;
}
