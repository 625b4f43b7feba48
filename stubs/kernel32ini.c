/*
 * 代替品 (stand-in): KERNEL32.DLL の INI ファイル関数 (GetPrivateProfileString,
 * GetPrivateProfileInt, WritePrivateProfileString) を Windows 以外で使うための小さなライブラリ。
 * Win32Api.cs の DllImport が App.config の dllmap でこのライブラリに向く。
 * [section] と key=value の行を読み書きする。
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 1024

static void trim(char *s)
{
	char *p = s;
	size_t n;
	while (*p == ' ' || *p == '\t') p++;
	memmove(s, p, strlen(p) + 1);
	n = strlen(s);
	while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || s[n - 1] == ' ' || s[n - 1] == '\t')) s[--n] = '\0';
}

/* 見つかれば値を value に入れて 1 を返す */
static int find_value(const char *app, const char *key, const char *file, char *value, size_t size)
{
	char line[LINE_MAX_LEN];
	int in_section = 0;
	FILE *fp = fopen(file, "r");
	if (fp == NULL) return 0;
	while (fgets(line, sizeof line, fp) != NULL)
	{
		char *eq;
		trim(line);
		if (line[0] == '[')
		{
			char *end = strchr(line, ']');
			if (end != NULL) *end = '\0';
			in_section = strcasecmp(line + 1, app) == 0;
			continue;
		}
		eq = strchr(line, '=');
		if (!in_section || eq == NULL) continue;
		*eq = '\0';
		trim(line);
		if (strcasecmp(line, key) == 0)
		{
			char *v = eq + 1;
			trim(v);
			snprintf(value, size, "%s", v);
			fclose(fp);
			return 1;
		}
	}
	fclose(fp);
	return 0;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *ret, unsigned int size, const char *file)
{
	char value[LINE_MAX_LEN];
	if (size == 0) return 0;
	if (!find_value(app, key, file, value, sizeof value)) snprintf(value, sizeof value, "%s", def ? def : "");
	snprintf(ret, size, "%s", value);
	return (int)strlen(ret);
}

int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
	char value[LINE_MAX_LEN];
	if (!find_value(app, key, file, value, sizeof value)) return def;
	return atoi(value);
}

int WritePrivateProfileString(const char *app, const char *key, const char *str, const char *file)
{
	char line[LINE_MAX_LEN], work[LINE_MAX_LEN];
	char *out = NULL;
	size_t out_len = 0;
	FILE *mem = open_memstream(&out, &out_len);
	FILE *fp = fopen(file, "r");
	int in_section = 0, section_found = 0, written = 0;

	if (mem == NULL) return 0;
	while (fp != NULL && fgets(line, sizeof line, fp) != NULL)
	{
		snprintf(work, sizeof work, "%s", line);
		trim(work);
		if (work[0] == '[')
		{
			char *end = strchr(work, ']');
			/* 目的のセクションを出るときに、まだ書いていなければ追加する */
			if (in_section && !written && key != NULL && str != NULL)
			{
				fprintf(mem, "%s=%s\n", key, str);
				written = 1;
			}
			if (end != NULL) *end = '\0';
			in_section = strcasecmp(work + 1, app) == 0;
			if (in_section) section_found = 1;
			if (in_section && key == NULL) continue;   /* セクションごと削除 */
			fputs(line, mem);
			continue;
		}
		if (in_section)
		{
			char *eq = strchr(work, '=');
			if (key == NULL) continue;
			if (eq != NULL)
			{
				*eq = '\0';
				trim(work);
				if (strcasecmp(work, key) == 0)
				{
					if (str != NULL && !written) fprintf(mem, "%s=%s\n", key, str);
					written = 1;
					continue;
				}
			}
		}
		fputs(line, mem);
	}
	if (fp != NULL) fclose(fp);
	if (key != NULL && str != NULL && !written)
	{
		if (!section_found) fprintf(mem, "[%s]\n", app);
		fprintf(mem, "%s=%s\n", key, str);
	}
	fclose(mem);

	fp = fopen(file, "w");
	if (fp == NULL) { free(out); return 0; }
	fwrite(out, 1, out_len, fp);
	fclose(fp);
	free(out);
	return 1;
}
