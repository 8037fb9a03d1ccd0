/*
 * Stand-in for the Windows API functions that the UI calls by P/Invoke (user32: GetFocus, DestroyWindow,
 * SendMessageA, SetWindowPos; avicap32: capCreateCaptureWindowA). Not Windows: Mono maps those DLLs here
 * (dllmap in WinApp.FormUI.exe.config).
 * GetFocus answers the handle of the control that has the keyboard focus in this process, as Mono's Windows
 * Forms driver keeps it (System.Windows.Forms.XplatUI.GetFocus). There is no capture device: no capture window
 * is made (0), and the window calls do nothing.
 */
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

void *GetFocus(void)
{
    MonoAssemblyName *name = mono_assembly_name_new("System.Windows.Forms");
    MonoAssembly *assembly = mono_assembly_loaded(name);
    mono_assembly_name_free(name);
    if (assembly == NULL)
        return NULL;
    MonoClass *xplatui = mono_class_from_name(mono_assembly_get_image(assembly), "System.Windows.Forms", "XplatUI");
    MonoMethod *getFocus = mono_class_get_method_from_name(xplatui, "GetFocus", 0);
    MonoObject *handle = mono_runtime_invoke(getFocus, NULL, NULL, NULL);
    return *(void **)mono_object_unbox(handle);
}

int capCreateCaptureWindowA(void *windowName, int style, int x, int y, int width, short height, int parent, int id)
{
    return 0;
}

int DestroyWindow(int window)
{
    return 0;
}

int SendMessageA(int window, int message, int wParam, void *lParam)
{
    return 0;
}

int SetWindowPos(int window, int insertAfter, int x, int y, int width, int height, int flags)
{
    return 0;
}
