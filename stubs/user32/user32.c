/* Stand-in for Windows' user32, which these machines lack: what the control calls, under Mono.
   Mono loads it in place of user32 through the dllmap in SkypeContactsControl.dll.config.
   The list box messages are answered from the real ListBox through Mono's embedding API. */
#include <stdint.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

#define LB_GETSELCOUNT 400
#define LB_GETSELITEMS 401

static MonoObject *get(MonoObject *obj, const char *name)
{
	MonoProperty *property = mono_class_get_property_from_name(mono_object_get_class(obj), name);
	return mono_property_get_value(property, obj, NULL, NULL);
}

/* The SelectedIndices of the ListBox that Control.FromHandle finds for the window. */
static MonoObject *selected_indices(void *hwnd)
{
	MonoAssemblyName *name = mono_assembly_name_new("System.Windows.Forms");
	MonoImage *image = mono_assembly_get_image(mono_assembly_loaded(name));
	mono_assembly_name_free(name);
	MonoClass *control = mono_class_from_name(image, "System.Windows.Forms", "Control");
	void *args[] = { &hwnd };
	MonoObject *list = mono_runtime_invoke(mono_class_get_method_from_name(control, "FromHandle", 1), NULL, args, NULL);
	return get(list, "SelectedIndices");
}

int SendMessage(void *hwnd, int msg, int wparam, int32_t *lparam)
{
	if (msg != LB_GETSELCOUNT && msg != LB_GETSELITEMS)
		return 0;
	MonoObject *indices = selected_indices(hwnd);
	int count = *(int *)mono_object_unbox(get(indices, "Count"));
	if (msg == LB_GETSELCOUNT)
		return count;
	/* LB_GETSELITEMS: up to wparam indices into the buffer, and how many were written. */
	MonoMethod *item = mono_class_get_method_from_name(mono_object_get_class(indices), "get_Item", 1);
	int index;
	for (index = 0; index < count && index < wparam; index++) {
		void *args[] = { &index };
		lparam[index] = *(int *)mono_object_unbox(mono_runtime_invoke(item, indices, args, NULL));
	}
	return index;
}

int SendMessageA(void *hwnd, int msg, int wparam, int32_t *lparam)
{
	return SendMessage(hwnd, msg, wparam, lparam);
}

int LockWindowUpdate(void *hwnd)
{
	return 1;
}
