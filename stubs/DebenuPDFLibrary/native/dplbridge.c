/*
 * Stand-in for the native Debenu PDF Library DLL that src/DebenuPDFLibraryDLL1011 loads (a
 * Windows-only vendor DLL that no registry serves). The program loads it with kernel32 LoadLibrary and binds its
 * exports with GetProcAddress. Under Mono on Linux there is no kernel32, so the program's configuration maps
 * those three kernel32 functions (dllmap/dllentry) to dpl_LoadLibrary, dpl_GetProcAddress and dpl_FreeLibrary
 * below:
 *   - a path that names a marker file (first line "DEBENU-PDF-STAND-IN <engine assembly>") loads the stand-in:
 *     the managed engine (DebenuPDFLibrary.StandIn.dll, which does the PDF work with PDFsharp) is asked, through
 *     Mono's embedding API, for one function pointer per export;
 *   - any other path is loaded with dlopen, as LoadLibrary would.
 * GetProcAddress on the stand-in handle returns the C forwarder of the export; the forwarders below have the
 * exports' native signatures and call the managed functions, so the caller gets a plain native function.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef void *(*mono_domain_get_fn)(void);
typedef void *(*mono_domain_assembly_open_fn)(void *, const char *);
typedef void *(*mono_assembly_get_image_fn)(void *);
typedef void *(*mono_class_from_name_fn)(void *, const char *, const char *);
typedef void *(*mono_class_get_method_from_name_fn)(void *, const char *, int);
typedef void *(*mono_string_new_fn)(void *, const char *);
typedef void *(*mono_runtime_invoke_fn)(void *, void *, void **, void **);
typedef void *(*mono_object_unbox_fn)(void *);

static int stand_in_handle;  /* its address is the module handle of the stand-in */

/* One pointer per export, set from the managed engine; the forwarders call through them. */
#define EXPORTS(X) \
    X(DPLCreateLibrary, int, (void), ()) \
    X(DPLReleaseLibrary, int, (int s), (s)) \
    X(DPLStringResultLength, int, (int s), (s)) \
    X(DPLSetDefaultFontEmbedding, int, (int s), (s)) \
    X(DPLUnlockKey, int, (int s, void *key), (s, key)) \
    X(DPLUnlocked, int, (int s), (s)) \
    X(DPLLoadFromFile, int, (int s, void *file, void *password), (s, file, password)) \
    X(DPLSaveToFile, int, (int s, void *file), (s, file)) \
    X(DPLSelectDocument, int, (int s, int id), (s, id)) \
    X(DPLSelectedDocument, int, (int s), (s)) \
    X(DPLMergeDocument, int, (int s, int id), (s, id)) \
    X(DPLPageCount, int, (int s), (s)) \
    X(DPLSelectPage, int, (int s, int page), (s, page)) \
    X(DPLDeletePages, int, (int s, int start, int count), (s, start, count)) \
    X(DPLNewPage, int, (int s), (s)) \
    X(DPLSetPageSize, int, (int s, void *name), (s, name)) \
    X(DPLFormFieldCount, int, (int s), (s)) \
    X(DPLGetFormFieldTitle, void *, (int s, int index), (s, index)) \
    X(DPLSetFormFieldValueByTitle, int, (int s, void *title, void *value), (s, title, value)) \
    X(DPLSetFormFieldVisible, int, (int s, int index, int visible), (s, index, visible)) \
    X(DPLFlattenFormField, int, (int s, int index), (s, index)) \
    X(DPLSetFormFieldColor, int, (int s, int index, double r, double g, double b), (s, index, r, g, b)) \
    X(DPLSetFormFieldBorderColor, int, (int s, int index, double r, double g, double b), (s, index, r, g, b)) \
    X(DPLSetFormFieldBackgroundColor, int, (int s, int index, double r, double g, double b), (s, index, r, g, b)) \
    X(DPLAddImageFromFile, int, (int s, void *file, int options), (s, file, options)) \
    X(DPLAllocateMemory, void *, (int s, int size), (s, size)) \
    X(DPLWriteMemory, int, (int s, void *dest, void *src, int size), (s, dest, src, size)) \
    X(DPLFreeMemory, int, (int s, void *block), (s, block)) \
    X(DPLAddImageFromMemory, int, (int s, void *block, int options), (s, block, options)) \
    X(DPLSelectImage, int, (int s, int id), (s, id)) \
    X(DPLImageWidth, int, (int s), (s)) \
    X(DPLImageHeight, int, (int s), (s)) \
    X(DPLSetOrigin, int, (int s, int origin), (s, origin)) \
    X(DPLSetLineWidth, int, (int s, double width), (s, width)) \
    X(DPLSetLineColor, int, (int s, double r, double g, double b), (s, r, g, b)) \
    X(DPLAddStandardFont, int, (int s, int font), (s, font)) \
    X(DPLEncrypt, int, (int s, void *owner, void *user, int strength, int permissions), (s, owner, user, strength, permissions)) \
    X(DPLEncodePermissions, int, (int s, int a, int b, int c, int d, int e, int f, int g, int h), (s, a, b, c, d, e, f, g, h)) \
    X(DPLDrawImage, int, (int s, double l, double t, double w, double h), (s, l, t, w, h)) \
    X(DPLDrawBox, int, (int s, double l, double t, double w, double h, int options), (s, l, t, w, h, options))

#define DECLARE(name, ret, params, args) \
    static ret (*target_##name) params; \
    static ret forward_##name params { return target_##name args; }
EXPORTS(DECLARE)

struct export_entry { const char *name; void **target; void *forwarder; };
#define ENTRY(name, ret, params, args) { #name, (void **)&target_##name, (void *)forward_##name },
static struct export_entry exports[] = { EXPORTS(ENTRY) { NULL, NULL, NULL } };

/* Asks the managed engine for each export; returns 0 when the engine cannot be reached. */
static int bind_engine(const char *engine_path)
{
    mono_domain_get_fn domain_get = (mono_domain_get_fn)dlsym(RTLD_DEFAULT, "mono_domain_get");
    mono_domain_assembly_open_fn assembly_open = (mono_domain_assembly_open_fn)dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    mono_assembly_get_image_fn get_image = (mono_assembly_get_image_fn)dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    mono_class_from_name_fn class_from_name = (mono_class_from_name_fn)dlsym(RTLD_DEFAULT, "mono_class_from_name");
    mono_class_get_method_from_name_fn method_from_name = (mono_class_get_method_from_name_fn)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    mono_string_new_fn string_new = (mono_string_new_fn)dlsym(RTLD_DEFAULT, "mono_string_new");
    mono_runtime_invoke_fn runtime_invoke = (mono_runtime_invoke_fn)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    mono_object_unbox_fn object_unbox = (mono_object_unbox_fn)dlsym(RTLD_DEFAULT, "mono_object_unbox");
    if (!domain_get || !assembly_open || !get_image || !class_from_name || !method_from_name || !string_new || !runtime_invoke || !object_unbox)
        return 0;
    void *domain = domain_get();
    void *assembly = domain ? assembly_open(domain, engine_path) : NULL;
    void *image = assembly ? get_image(assembly) : NULL;
    void *klass = image ? class_from_name(image, "DebenuPDFLibrary.StandIn", "Exports") : NULL;
    void *method = klass ? method_from_name(klass, "GetExport", 1) : NULL;
    if (!method)
        return 0;
    for (struct export_entry *e = exports; e->name; e++) {
        void *args[1] = { string_new(domain, e->name) };
        void *exception = NULL;
        void *boxed = runtime_invoke(method, NULL, args, &exception);
        if (exception || !boxed)
            return 0;
        *e->target = *(void **)object_unbox(boxed);
    }
    return 1;
}

void *dpl_LoadLibrary(const char *path)
{
    char line[1024];
    FILE *file = path ? fopen(path, "r") : NULL;
    if (file) {
        int marker = fgets(line, sizeof line, file) && strncmp(line, "DEBENU-PDF-STAND-IN ", 20) == 0;
        fclose(file);
        if (marker) {
            char engine[2048];
            const char *slash = strrchr(path, '/');
            size_t dir = slash ? (size_t)(slash - path + 1) : 0;
            line[strcspn(line, "\r\n")] = '\0';
            if (dir + strlen(line + 20) + 1 > sizeof engine)
                return NULL;
            memcpy(engine, path, dir);
            strcpy(engine + dir, line + 20);
            return bind_engine(engine) ? (void *)&stand_in_handle : NULL;
        }
    }
    return path ? dlopen(path, RTLD_NOW) : NULL;
}

void *dpl_GetProcAddress(void *module, const char *name)
{
    if (module == (void *)&stand_in_handle) {
        for (struct export_entry *e = exports; e->name; e++)
            if (strcmp(e->name, name) == 0)
                return *e->target ? e->forwarder : NULL;
        return NULL;
    }
    return module && name ? dlsym(module, name) : NULL;
}

int dpl_FreeLibrary(void *module)
{
    if (module == (void *)&stand_in_handle)
        return 1;
    return module && dlclose(module) == 0;
}
