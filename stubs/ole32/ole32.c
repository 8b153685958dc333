/*
 * Stand-in for the MALDI instrument and its COM control server: a device and a Windows service
 * that cannot be had here, and there is no COM runtime on Linux. Mono creates a [ComImport] class
 * by calling CoCreateInstance from a native library named ole32; built as libole32.so and found
 * through LD_LIBRARY_PATH, this library answers the CLSID of IRCLib.PBMALDIInstrumentClass with a
 * plain instrument object. It offers only what the program calls:
 *
 * - IPBAcquisition: StartAcquisitionSequence, StopAcquisitionSequence, and the subscription of
 *   IPBAcquisitionEvents sinks;
 * - IPBSamplePlatePositionControl: MoveSamplePlateAbsolute and the subscription of
 *   IPBSamplePlatePositionControlEvents sinks.
 *
 * A move puts the plate at (x, y) and then reports SamplePlateMotionComplete(0, x, y) to every
 * position sink. An acquisition reports AcquisitionSequenceStarted(0), SpectrumAcquisitionUpdate,
 * SpectrumAcquisitionComplete(0, spectrum) and AcquisitionSequenceComplete(0, 1) to every
 * acquisition sink; a stop drops what of it is not delivered yet. Events are queued and delivered
 * by the instrument's own worker thread, never inside the call that caused them.
 *
 * A spectrum is a COM object with IPBSpectrum (dual: the four IDispatch slots come after
 * IUnknown's) and PBSPECTRUMMGMTLIBLib.IPBSpectrumFile. It has SPECTRUM_BINS bins; bin i holds
 * x / 1000 + (i + 1) * y / 10000, where (x, y) is the plate position in micrometres at which it
 * was acquired, so every grid point gives its own spectrum and the first two bins tell the
 * position back.
 *
 * Every call it receives, but AddRef and Release, is printed as one line on stderr, and so is
 * every event it sends.
 */
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

#define S_OK ((HRESULT)0)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define CLASS_E_CLASSNOTAVAILABLE ((HRESULT)0x80040111)

#define MAX_SINKS 16
#define SPECTRUM_BINS 100

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID CLSID_PBMALDIInstrument = {0xEA8BC806, 0xBA4A, 0x11D4, {0xAC, 0xDC, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30}};
static const GUID IID_IPBAcquisition = {0x7B77B16F, 0xBA75, 0x11D4, {0xAC, 0xDC, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30}};
static const GUID IID_IPBSamplePlatePositionControl = {0x0D57FFF7, 0xD4EA, 0x11D4, {0xAC, 0xF1, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30}};
static const GUID IID_IPBSpectrum = {0x85C76019, 0xE2EA, 0x422E, {0xB4, 0xFF, 0x3B, 0xD9, 0xAA, 0xAA, 0x3B, 0x30}};
static const GUID IID_IPBSpectrumFile = {0x5C1D2E3F, 0x4A5B, 0x4C6D, {0x8E, 0x7F, 0x90, 0xA1, 0xB2, 0xC3, 0xD4, 0xE5}};

/* Every interface pointer points at its vtable pointer; every vtable starts with IUnknown's. */
typedef struct {
    HRESULT (*QueryInterface)(void *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(void *self);
    uint32_t (*Release)(void *self);
} UnknownVtbl;
typedef struct { const UnknownVtbl *vtbl; } Unknown;

/* The sinks the program hands in (IPBAcquisitionEvents, IPBSamplePlatePositionControlEvents). */
typedef struct {
    UnknownVtbl unknown;
    HRESULT (*AcquisitionSequenceStarted)(void *self, HRESULT result);
    HRESULT (*SpectrumAcquisitionUpdate)(void *self, void *spectrum);
    HRESULT (*SpectrumAcquisitionComplete)(void *self, HRESULT result, void *spectrum);
    HRESULT (*AcquisitionSequenceComplete)(void *self, HRESULT result, uint32_t spectraAcquired);
} AcquisitionEventsVtbl;
typedef struct {
    UnknownVtbl unknown;
    HRESULT (*SamplePlateMotionComplete)(void *self, HRESULT result, double x, double y);
} PositionEventsVtbl;

/* ---------------------------------------------------------------- spectrum */

typedef struct {
    UnknownVtbl unknown;
    HRESULT (*dispatch[4])();  /* GetTypeInfoCount, GetTypeInfo, GetIDsOfNames, Invoke */
    HRESULT (*GetInfo)();
    HRESULT (*SetID)();
    HRESULT (*GetStatistics)(void *self, void *sml, double *startMass, double *endMass, double *binSize,
                             int32_t *binCount, int32_t *accumulations, int32_t *shots);
    HRESULT (*others[6])();    /* SetInfo, GetYData, SetYData, GetCalibration, SetCalibration, GetID */
} SpectrumVtbl;
typedef struct {
    UnknownVtbl unknown;
    HRESULT (*GetYValues)(void *self, int32_t count, float *values);
} SpectrumFileVtbl;

typedef struct {
    const SpectrumVtbl *spectrum;   /* IPBSpectrum, also the identity */
    const SpectrumFileVtbl *file;   /* IPBSpectrumFile */
    uint32_t references;
    double x, y;
} Spectrum;

#define CONTAINER(pointer, type, field) ((type *)((char *)(pointer) - offsetof(type, field)))

static int same_guid(const GUID *a, const GUID *b)
{
    return memcmp(a, b, sizeof(GUID)) == 0;
}

/* Writes a GUID in registry form into text, which holds at least 39 characters. */
static const char *guid_text(const GUID *g, char *text)
{
    snprintf(text, 39, "{%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X}", g->data1, g->data2, g->data3,
             g->data4[0], g->data4[1], g->data4[2], g->data4[3], g->data4[4], g->data4[5], g->data4[6], g->data4[7]);
    return text;
}

static HRESULT not_implemented()
{
    return E_NOTIMPL;
}

static const SpectrumVtbl spectrum_vtbl;
static const SpectrumFileVtbl spectrum_file_vtbl;

static Spectrum *spectrum_identity(void *self)
{
    return *(const void **)self == (const void *)&spectrum_vtbl ? (Spectrum *)self : CONTAINER(self, Spectrum, file);
}

static uint32_t spectrum_add_ref(void *self)
{
    return __atomic_add_fetch(&spectrum_identity(self)->references, 1, __ATOMIC_SEQ_CST);
}

static uint32_t spectrum_release(void *self)
{
    Spectrum *spectrum = spectrum_identity(self);
    uint32_t left = __atomic_sub_fetch(&spectrum->references, 1, __ATOMIC_SEQ_CST);
    if (left == 0)
        free(spectrum);
    return left;
}

static HRESULT spectrum_query_interface(void *self, const GUID *iid, void **object)
{
    Spectrum *spectrum = spectrum_identity(self);
    char text[39];
    fprintf(stderr, "instrument: spectrum QueryInterface(%s)\n", guid_text(iid, text));
    if (object == NULL)
        return E_POINTER;
    if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID_IPBSpectrum))
        *object = &spectrum->spectrum;
    else if (same_guid(iid, &IID_IPBSpectrumFile))
        *object = &spectrum->file;
    else {
        *object = NULL;
        return E_NOINTERFACE;
    }
    spectrum_add_ref(self);
    return S_OK;
}

static HRESULT spectrum_get_statistics(void *self, void *sml, double *startMass, double *endMass, double *binSize,
                                       int32_t *binCount, int32_t *accumulations, int32_t *shots)
{
    (void)self;
    fprintf(stderr, "instrument: IPBSpectrum.GetStatistics(%p)\n", sml);
    if (!startMass || !endMass || !binSize || !binCount || !accumulations || !shots)
        return E_POINTER;
    *startMass = 500.0;
    *endMass = 4000.0;
    *binSize = 0.5;
    *binCount = SPECTRUM_BINS;
    *accumulations = 1;
    *shots = 50;
    return S_OK;
}

static HRESULT spectrum_get_y_values(void *self, int32_t count, float *values)
{
    Spectrum *spectrum = spectrum_identity(self);
    fprintf(stderr, "instrument: IPBSpectrumFile.GetYValues(%d)\n", count);
    if (values == NULL)
        return E_POINTER;
    if (count < 0 || count > SPECTRUM_BINS)
        return E_INVALIDARG;
    for (int32_t i = 0; i < count; i++)
        values[i] = (float)(spectrum->x / 1000.0 + (i + 1) * spectrum->y / 10000.0);
    return S_OK;
}

static const SpectrumVtbl spectrum_vtbl = {
    {spectrum_query_interface, spectrum_add_ref, spectrum_release},
    {not_implemented, not_implemented, not_implemented, not_implemented},
    not_implemented, not_implemented, spectrum_get_statistics,
    {not_implemented, not_implemented, not_implemented, not_implemented, not_implemented, not_implemented},
};
static const SpectrumFileVtbl spectrum_file_vtbl = {
    {spectrum_query_interface, spectrum_add_ref, spectrum_release},
    spectrum_get_y_values,
};

static Spectrum *spectrum_new(double x, double y)
{
    Spectrum *spectrum = calloc(1, sizeof *spectrum);
    if (spectrum == NULL)
        return NULL;
    spectrum->spectrum = &spectrum_vtbl;
    spectrum->file = &spectrum_file_vtbl;
    spectrum->references = 1;
    spectrum->x = x;
    spectrum->y = y;
    return spectrum;
}

/* ---------------------------------------------------------------- instrument */

typedef struct {
    UnknownVtbl unknown;
    HRESULT (*StartAcquisitionSequence)(void *self, void *input, void **invalid);
    HRESULT (*StopAcquisitionSequence)(void *self);
    HRESULT (*SubscribeToAcquisitionEvents)(void *self, Unknown *sink, uint32_t *cookie);
    HRESULT (*UnsubscribeFromAcquisitionEvents)(void *self, uint32_t cookie);
} AcquisitionVtbl;
typedef struct {
    UnknownVtbl unknown;
    HRESULT (*MoveSamplePlateAbsolute)(void *self, double x, double y, double speed);
    HRESULT (*MoveSamplePlateAbsoluteWithoutAlignment)();
    HRESULT (*SubscribeToSamplePlatePositionControlEvents)(void *self, Unknown *sink, uint32_t *cookie);
    HRESULT (*UnsubscribeFromSamplePlatePositionControlEvents)(void *self, uint32_t cookie);
} PositionControlVtbl;

typedef struct { uint32_t cookie; Unknown *sink; } Subscription;
typedef struct { Subscription entries[MAX_SINKS]; int count; } Subscriptions;

typedef enum { JOB_MOVE, JOB_ACQUIRE } JobKind;
typedef struct Job { JobKind kind; double x, y; uint32_t generation; struct Job *next; } Job;

typedef struct {
    const AcquisitionVtbl *acquisition;           /* IPBAcquisition, also the identity */
    const PositionControlVtbl *position_control;  /* IPBSamplePlatePositionControl */
    uint32_t references;
    pthread_mutex_t lock;
    pthread_cond_t wake;
    Subscriptions acquisition_sinks, position_sinks;
    uint32_t last_cookie;
    uint32_t generation;  /* raised by a stop: a queued acquisition of an older one delivers nothing */
    Job *first, *last;
    int closing;
    double x, y;          /* the plate position, in micrometres */
} Instrument;

static const AcquisitionVtbl acquisition_vtbl;
static const PositionControlVtbl position_control_vtbl;

static Instrument *instrument_identity(void *self)
{
    return *(const void **)self == (const void *)&acquisition_vtbl ? (Instrument *)self
                                                                    : CONTAINER(self, Instrument, position_control);
}

static uint32_t instrument_add_ref(void *self)
{
    return __atomic_add_fetch(&instrument_identity(self)->references, 1, __ATOMIC_SEQ_CST);
}

static uint32_t instrument_release(void *self)
{
    Instrument *instrument = instrument_identity(self);
    uint32_t left = __atomic_sub_fetch(&instrument->references, 1, __ATOMIC_SEQ_CST);
    if (left == 0) {
        /* The worker frees the instrument once it is out of any event it is delivering. */
        fprintf(stderr, "instrument: released\n");
        pthread_mutex_lock(&instrument->lock);
        instrument->closing = 1;
        pthread_cond_signal(&instrument->wake);
        pthread_mutex_unlock(&instrument->lock);
    }
    return left;
}

static HRESULT instrument_query_interface(void *self, const GUID *iid, void **object)
{
    Instrument *instrument = instrument_identity(self);
    char text[39];
    fprintf(stderr, "instrument: QueryInterface(%s)\n", guid_text(iid, text));
    if (object == NULL)
        return E_POINTER;
    if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID_IPBAcquisition))
        *object = &instrument->acquisition;
    else if (same_guid(iid, &IID_IPBSamplePlatePositionControl))
        *object = &instrument->position_control;
    else {
        *object = NULL;
        return E_NOINTERFACE;
    }
    instrument_add_ref(self);
    return S_OK;
}

static HRESULT subscribe(Instrument *instrument, Subscriptions *subscriptions, Unknown *sink, uint32_t *cookie)
{
    if (sink == NULL || cookie == NULL)
        return E_POINTER;
    pthread_mutex_lock(&instrument->lock);
    if (subscriptions->count == MAX_SINKS) {
        pthread_mutex_unlock(&instrument->lock);
        return E_OUTOFMEMORY;
    }
    sink->vtbl->AddRef(sink);
    *cookie = ++instrument->last_cookie;
    subscriptions->entries[subscriptions->count++] = (Subscription){*cookie, sink};
    pthread_mutex_unlock(&instrument->lock);
    return S_OK;
}

static HRESULT unsubscribe(Instrument *instrument, Subscriptions *subscriptions, uint32_t cookie)
{
    Unknown *sink = NULL;
    pthread_mutex_lock(&instrument->lock);
    for (int i = 0; i < subscriptions->count; i++) {
        if (subscriptions->entries[i].cookie == cookie) {
            sink = subscriptions->entries[i].sink;
            subscriptions->entries[i] = subscriptions->entries[--subscriptions->count];
            break;
        }
    }
    pthread_mutex_unlock(&instrument->lock);
    if (sink == NULL)
        return E_INVALIDARG;
    sink->vtbl->Release(sink);
    return S_OK;
}

/* Under the lock: the sinks to deliver one event to, each held by a reference of its own. */
static int take_sinks(Subscriptions *subscriptions, Unknown **sinks)
{
    for (int i = 0; i < subscriptions->count; i++) {
        sinks[i] = subscriptions->entries[i].sink;
        sinks[i]->vtbl->AddRef(sinks[i]);
    }
    return subscriptions->count;
}

static void release_sinks(Unknown **sinks, int count)
{
    for (int i = 0; i < count; i++)
        sinks[i]->vtbl->Release(sinks[i]);
}

static HRESULT enqueue(Instrument *instrument, JobKind kind, double x, double y)
{
    Job *job = calloc(1, sizeof *job);
    if (job == NULL)
        return E_OUTOFMEMORY;
    job->kind = kind;
    job->x = x;
    job->y = y;
    pthread_mutex_lock(&instrument->lock);
    job->generation = instrument->generation;
    if (instrument->last)
        instrument->last->next = job;
    else
        instrument->first = job;
    instrument->last = job;
    pthread_cond_signal(&instrument->wake);
    pthread_mutex_unlock(&instrument->lock);
    return S_OK;
}

static void deliver_move(Instrument *instrument, const Job *job)
{
    Unknown *sinks[MAX_SINKS];
    pthread_mutex_lock(&instrument->lock);
    instrument->x = job->x;
    instrument->y = job->y;
    int count = take_sinks(&instrument->position_sinks, sinks);
    pthread_mutex_unlock(&instrument->lock);
    fprintf(stderr, "instrument: -> SamplePlateMotionComplete(0, %g, %g)\n", job->x, job->y);
    for (int i = 0; i < count; i++)
        ((const PositionEventsVtbl *)sinks[i]->vtbl)->SamplePlateMotionComplete(sinks[i], S_OK, job->x, job->y);
    release_sinks(sinks, count);
}

static void deliver_acquisition(Instrument *instrument, const Job *job)
{
    static const char *const names[] = {"AcquisitionSequenceStarted", "SpectrumAcquisitionUpdate",
                                        "SpectrumAcquisitionComplete", "AcquisitionSequenceComplete"};
    Spectrum *spectrum = NULL;
    for (int step = 0; step < 4; step++) {
        Unknown *sinks[MAX_SINKS];
        pthread_mutex_lock(&instrument->lock);
        if (job->generation != instrument->generation) {
            pthread_mutex_unlock(&instrument->lock);
            fprintf(stderr, "instrument: stopped, %s and what follows not sent\n", names[step]);
            break;
        }
        if (spectrum == NULL)
            spectrum = spectrum_new(instrument->x, instrument->y);
        int count = take_sinks(&instrument->acquisition_sinks, sinks);
        pthread_mutex_unlock(&instrument->lock);
        if (spectrum == NULL) {
            release_sinks(sinks, count);
            break;
        }
        fprintf(stderr, "instrument: -> %s\n", names[step]);
        for (int i = 0; i < count; i++) {
            const AcquisitionEventsVtbl *events = (const AcquisitionEventsVtbl *)sinks[i]->vtbl;
            if (step == 0)
                events->AcquisitionSequenceStarted(sinks[i], S_OK);
            else if (step == 1)
                events->SpectrumAcquisitionUpdate(sinks[i], &spectrum->spectrum);
            else if (step == 2)
                events->SpectrumAcquisitionComplete(sinks[i], S_OK, &spectrum->spectrum);
            else
                events->AcquisitionSequenceComplete(sinks[i], S_OK, 1);
        }
        release_sinks(sinks, count);
    }
    if (spectrum != NULL)
        spectrum_release(&spectrum->spectrum);
}

static void *worker(void *argument)
{
    Instrument *instrument = argument;
    pthread_mutex_lock(&instrument->lock);
    for (;;) {
        while (!instrument->closing && instrument->first == NULL)
            pthread_cond_wait(&instrument->wake, &instrument->lock);
        if (instrument->closing)
            break;
        Job *job = instrument->first;
        instrument->first = job->next;
        if (instrument->first == NULL)
            instrument->last = NULL;
        pthread_mutex_unlock(&instrument->lock);
        if (job->kind == JOB_MOVE)
            deliver_move(instrument, job);
        else
            deliver_acquisition(instrument, job);
        free(job);
        pthread_mutex_lock(&instrument->lock);
    }
    pthread_mutex_unlock(&instrument->lock);
    while (instrument->first) {
        Job *job = instrument->first;
        instrument->first = job->next;
        free(job);
    }
    for (int i = 0; i < instrument->acquisition_sinks.count; i++)
        instrument->acquisition_sinks.entries[i].sink->vtbl->Release(instrument->acquisition_sinks.entries[i].sink);
    for (int i = 0; i < instrument->position_sinks.count; i++)
        instrument->position_sinks.entries[i].sink->vtbl->Release(instrument->position_sinks.entries[i].sink);
    pthread_cond_destroy(&instrument->wake);
    pthread_mutex_destroy(&instrument->lock);
    free(instrument);
    return NULL;
}

static HRESULT start_acquisition_sequence(void *self, void *input, void **invalid)
{
    fprintf(stderr, "instrument: StartAcquisitionSequence(%p)\n", input);
    if (invalid != NULL)
        *invalid = NULL;
    return enqueue(instrument_identity(self), JOB_ACQUIRE, 0, 0);
}

static HRESULT stop_acquisition_sequence(void *self)
{
    Instrument *instrument = instrument_identity(self);
    fprintf(stderr, "instrument: StopAcquisitionSequence()\n");
    pthread_mutex_lock(&instrument->lock);
    instrument->generation++;
    pthread_mutex_unlock(&instrument->lock);
    return S_OK;
}

static HRESULT subscribe_to_acquisition_events(void *self, Unknown *sink, uint32_t *cookie)
{
    Instrument *instrument = instrument_identity(self);
    HRESULT result = subscribe(instrument, &instrument->acquisition_sinks, sink, cookie);
    fprintf(stderr, "instrument: SubscribeToAcquisitionEvents(%p) cookie %u\n", (void *)sink, result ? 0 : *cookie);
    return result;
}

static HRESULT unsubscribe_from_acquisition_events(void *self, uint32_t cookie)
{
    Instrument *instrument = instrument_identity(self);
    fprintf(stderr, "instrument: UnsubscribeFromAcquisitionEvents(%u)\n", cookie);
    return unsubscribe(instrument, &instrument->acquisition_sinks, cookie);
}

static HRESULT move_sample_plate_absolute(void *self, double x, double y, double speed)
{
    fprintf(stderr, "instrument: MoveSamplePlateAbsolute(%g, %g, %g)\n", x, y, speed);
    return enqueue(instrument_identity(self), JOB_MOVE, x, y);
}

static HRESULT subscribe_to_position_events(void *self, Unknown *sink, uint32_t *cookie)
{
    Instrument *instrument = instrument_identity(self);
    HRESULT result = subscribe(instrument, &instrument->position_sinks, sink, cookie);
    fprintf(stderr, "instrument: SubscribeToSamplePlatePositionControlEvents(%p) cookie %u\n", (void *)sink,
            result ? 0 : *cookie);
    return result;
}

static HRESULT unsubscribe_from_position_events(void *self, uint32_t cookie)
{
    Instrument *instrument = instrument_identity(self);
    fprintf(stderr, "instrument: UnsubscribeFromSamplePlatePositionControlEvents(%u)\n", cookie);
    return unsubscribe(instrument, &instrument->position_sinks, cookie);
}

static const AcquisitionVtbl acquisition_vtbl = {
    {instrument_query_interface, instrument_add_ref, instrument_release},
    start_acquisition_sequence, stop_acquisition_sequence,
    subscribe_to_acquisition_events, unsubscribe_from_acquisition_events,
};
static const PositionControlVtbl position_control_vtbl = {
    {instrument_query_interface, instrument_add_ref, instrument_release},
    move_sample_plate_absolute, not_implemented,
    subscribe_to_position_events, unsubscribe_from_position_events,
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **object)
{
    char class_text[39], interface_text[39];
    fprintf(stderr, "instrument: CoCreateInstance(%s, %p, %u, %s)\n", guid_text(clsid, class_text), outer, context,
            guid_text(iid, interface_text));
    if (object == NULL)
        return E_POINTER;
    *object = NULL;
    if (!same_guid(clsid, &CLSID_PBMALDIInstrument))
        return CLASS_E_CLASSNOTAVAILABLE;
    Instrument *instrument = calloc(1, sizeof *instrument);
    if (instrument == NULL)
        return E_OUTOFMEMORY;
    instrument->acquisition = &acquisition_vtbl;
    instrument->position_control = &position_control_vtbl;
    instrument->references = 1;
    pthread_mutex_init(&instrument->lock, NULL);
    pthread_cond_init(&instrument->wake, NULL);
    pthread_t thread;
    if (pthread_create(&thread, NULL, worker, instrument) != 0) {
        pthread_cond_destroy(&instrument->wake);
        pthread_mutex_destroy(&instrument->lock);
        free(instrument);
        return E_OUTOFMEMORY;
    }
    pthread_detach(thread);
    HRESULT result = instrument_query_interface(&instrument->acquisition, iid, object);
    instrument_release(&instrument->acquisition);
    return result;
}
