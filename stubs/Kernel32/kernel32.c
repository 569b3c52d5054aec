/* Stand-in for the host OS's Kernel32.dll, for the three functions JaltaBex (001) imports:
 * GetModuleHandle, GetModuleFileName and SetCurrentDirectory (ANSI forms), done on Linux with
 * the modules loaded in the process (dl_iterate_phdr), the running program's path
 * (/proc/self/exe) and chdir. Built by 001's project with the machine's gcc as libKernel32.so
 * and mapped to Kernel32.dll for Mono by JaltaBex.dll.config.
 * A module handle is the module's 1-based position in the process's list of loaded modules;
 * handle 0 is the running program. */
#define _GNU_SOURCE
#include <link.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

struct ricerca
{
	const char	*nome;			/* name asked for, or NULL to look up by position */
	uint32_t	posizione;		/* position looked for, or position found */
	uint32_t	corrente;
	char		percorso[4096];	/* path of the module found */
};

static void percorsoProgramma(char *percorso, size_t size)
{
	ssize_t n = readlink("/proc/self/exe", percorso, size - 1);
	percorso[n < 0 ? 0 : n] = 0;
}

static int visitaModulo(struct dl_phdr_info *info, size_t size, void *dati)
{
	struct ricerca *r = dati;
	const char *nomeFile, *confronto;
	char atteso[1024];

	r->corrente++;
	if (info->dlpi_name == NULL || info->dlpi_name[0] == 0)
	{
		if (r->corrente != 1)
			return 0;			/* only the first nameless entry is the program itself */
		percorsoProgramma(r->percorso, sizeof r->percorso);
	}
	else
	{
		strncpy(r->percorso, info->dlpi_name, sizeof r->percorso - 1);
		r->percorso[sizeof r->percorso - 1] = 0;
	}
	if (r->nome == NULL)
		return r->corrente == r->posizione;
	/* As on Windows: a name without an extension means NAME.dll; a name without a path is
	 * compared with the module's file name, ignoring case. */
	snprintf(atteso, sizeof atteso - 4, "%s", r->nome);
	nomeFile = strrchr(atteso, '/') ? strrchr(atteso, '/') + 1 : atteso;
	if (strchr(nomeFile, '.') == NULL)
		strcat(atteso, ".dll");
	confronto = (nomeFile == atteso && strrchr(r->percorso, '/')) ? strrchr(r->percorso, '/') + 1 : r->percorso;
	if (strcasecmp(confronto, atteso) == 0)
	{
		r->posizione = r->corrente;
		return 1;
	}
	return 0;
}

uint32_t GetModuleHandle(const char *lpModuleName)
{
	struct ricerca r = { lpModuleName, 0, 0, "" };

	if (lpModuleName == NULL)
		return 1;
	return dl_iterate_phdr(visitaModulo, &r) ? r.posizione : 0;
}

int GetModuleFileName(uint32_t hModule, char *lpFilename, uint32_t nSize)
{
	struct ricerca r = { NULL, hModule, 0, "" };
	size_t n;

	if (nSize == 0)
		return 0;
	lpFilename[0] = 0;
	if (hModule == 0)
		percorsoProgramma(r.percorso, sizeof r.percorso);
	else if (!dl_iterate_phdr(visitaModulo, &r))
		return 0;
	/* As on Windows: a path longer than the buffer is cut to nSize - 1 characters and nSize is
	 * returned. */
	n = strlen(r.percorso);
	if (n >= nSize)
	{
		memcpy(lpFilename, r.percorso, nSize - 1);
		lpFilename[nSize - 1] = 0;
		return (int)nSize;
	}
	memcpy(lpFilename, r.percorso, n + 1);
	return (int)n;
}

int SetCurrentDirectory(const char *lpPathName)
{
	return lpPathName != NULL && chdir(lpPathName) == 0;
}
