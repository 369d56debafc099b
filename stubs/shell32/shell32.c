/*
 * Заглушка (stand-in) двух функций shell32.dll Windows для Mono на Linux:
 *   SHGetFileInfo - значок файла (маленький или большой) и название его типа (ControlFiles.FormFileInfo);
 *   ShellExecute  - "Открыть с помощью" (Control_Files запускает RunDll32 shell32.dll,OpenAs_RunDLL <файл>)
 *                   и открытие программой по умолчанию.
 * ControlFiles.dll.config направляет сюда "shell32.dll"; собирает её ControlFiles.csproj (cc).
 * Тип файла определяется по содержимому (GIO, shared-mime-info), название - описание типа MIME,
 * значок - значок типа из темы Adwaita/hicolor, отдаётся как HICON libgdiplus (его читает
 * Icon.FromHandle в Mono). ShellExecute передаёт файл программе открытия машины (xdg-open), где она есть.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <sys/wait.h>

typedef void *gpointer;
gpointer g_file_new_for_path(const char *path);
gpointer g_file_query_info(gpointer file, const char *attributes, int flags, gpointer cancellable, gpointer *error);
const char *g_file_info_get_content_type(gpointer info);
char *g_content_type_get_description(const char *type);
gpointer g_content_type_get_icon(const char *type);
const char *const *g_themed_icon_get_names(gpointer icon);
void g_object_unref(gpointer object);
void g_free(gpointer mem);
int GdipCreateBitmapFromFile(const unsigned short *filename, gpointer *bitmap);
int GdipCreateHICONFromBitmap(gpointer bitmap, gpointer *hicon);
int GdipDisposeImage(gpointer image);

/* SHFILEINFO (ANSI): строки - массивы в самой структуре */
typedef struct {
	gpointer hIcon;
	gpointer iIcon;
	unsigned int dwAttributes;
	char szDisplayName[260];
	char szTypeName[80];
} SHFILEINFO;

#define SHGFI_SMALLICON 0x1
#define SHGFI_ICON 0x100
#define SHGFI_TYPENAME 0x400

/* Значок темы для первого из имён, у которого он есть, как HICON; NULL, если нет */
static gpointer load_icon(const char *const *names, int size)
{
	static const char *themes[] = { "Adwaita", "hicolor" };
	char path[512];
	unsigned short wpath[512];
	gpointer bitmap = NULL, hicon = NULL;
	int i, t, k;
	for (i = 0; names && names[i]; i++)
		for (t = 0; t < 2; t++) {
			snprintf(path, sizeof path, "/usr/share/icons/%s/%dx%d/mimetypes/%s.png", themes[t], size, size, names[i]);
			if (access(path, R_OK) != 0)
				continue;
			for (k = 0; path[k]; k++)
				wpath[k] = (unsigned char)path[k];
			wpath[k] = 0;
			if (GdipCreateBitmapFromFile(wpath, &bitmap) != 0)
				continue;
			GdipCreateHICONFromBitmap(bitmap, &hicon);
			GdipDisposeImage(bitmap);
			return hicon;
		}
	return NULL;
}

gpointer SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, SHFILEINFO *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
	gpointer file = g_file_new_for_path(pszPath);
	gpointer info = g_file_query_info(file, "standard::content-type", 0, NULL, NULL);
	const char *type = info ? g_file_info_get_content_type(info) : NULL;
	g_object_unref(file);
	if (!type) {
		if (info)
			g_object_unref(info);
		return NULL;
	}
	if (uFlags & SHGFI_ICON) {
		gpointer icon = g_content_type_get_icon(type);
		psfi->hIcon = load_icon(g_themed_icon_get_names(icon), (uFlags & SHGFI_SMALLICON) ? 16 : 32);
		g_object_unref(icon);
	}
	if (uFlags & SHGFI_TYPENAME) {
		char *description = g_content_type_get_description(type);
		snprintf(psfi->szTypeName, sizeof psfi->szTypeName, "%s", description);
		g_free(description);
	}
	g_object_unref(info);
	return (gpointer)1;
}

/* Передаёт файл (для RunDll32 "shell32.dll, OpenAs_RunDLL <файл>" - этот файл) в xdg-open */
int ShellExecute(int hwnd, const char *lpOperation, const char *lpFile, const char *lpParameters, const char *lpDirectory, int nShowCmd)
{
	const char *target = lpFile;
	const char *openas = lpParameters ? strstr(lpParameters, "OpenAs_RunDLL ") : NULL;
	pid_t pid;
	if (lpFile && strcasecmp(lpFile, "RunDll32.exe") == 0 && openas)
		target = openas + strlen("OpenAs_RunDLL ");
	pid = fork();
	if (pid < 0)
		return 0;
	if (pid == 0) {
		/* программу открытия запускает внук, ждать его не нужно */
		if (fork() == 0)
			execlp("sh", "sh", "-c", "command -v xdg-open >/dev/null && exec xdg-open \"$1\"", "sh", target, (char *)NULL);
		_exit(0);
	}
	waitpid(pid, NULL, 0);
	return 42; /* больше 32: успех */
}
