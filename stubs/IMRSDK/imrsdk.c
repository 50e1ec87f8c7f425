/* A plain stand-in for the native IMRSDK redirection library (which can't be had here), so the project's
 * AmtRedirectorWrapper can run on this machine. Build: gcc -shared -fPIC -o libIMRSDK.so imrsdk.c
 * It keeps its own state: whether it is initialised, the clients added (host, port, TLS), and per client
 * the open serial-over-LAN session and the open IDE-R session with its image files (opened for reading, so
 * a missing or unreadable image is refused). It makes no network connection: an open SOL session echoes
 * the text written to it back as received text.
 * It exports only the functions the wrapper calls; callers serialise the calls (the wrapper holds one lock). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { IMR_RES_OK, IMR_RES_ERROR, IMR_RES_INVALID_PARAMETER, IMR_RES_NOT_INITIALIZED,
       IMR_RES_CLIENT_NOT_FOUND, IMR_RES_SESSION_ALREADY_OPEN, IMR_RES_SESSION_CLOSED, IMR_RES_UNKNOWN };

#define MAX_CLIENTS 64

typedef struct {
  const char *user_name, *user_pswd;
  const char *proxy_host; int proxy_port; const char *proxy_user, *proxy_pswd;
} TCPSessionParams;

typedef struct {
  int used, tls, port;
  char host[256];
  int sol_open;
  unsigned char *sol_buf; unsigned int sol_len, sol_cap;
  int ider_open;
  FILE *floppy, *cd;
  char floppy_name[1024], cd_name[1024];
} Client;

static int initialized;
static Client clients[MAX_CLIENTS];

static Client *find(unsigned int id)
{
  if (id == 0 || id > MAX_CLIENTS || !clients[id - 1].used) return NULL;
  return &clients[id - 1];
}

static int check_session(const TCPSessionParams *p)
{
  return p != NULL && p->user_name != NULL && p->user_name[0] != 0 && p->user_pswd != NULL;
}

int IMR_Init(void)
{
  if (initialized) return IMR_RES_ERROR;
  initialized = 1;
  return IMR_RES_OK;
}

int IMR_AddClient(int tls, const char *host, int port, unsigned int *client_id)
{
  int i;
  if (!initialized) return IMR_RES_NOT_INITIALIZED;
  if (host == NULL || client_id == NULL || strlen(host) >= sizeof(clients[0].host)) return IMR_RES_INVALID_PARAMETER;
  for (i = 0; i < MAX_CLIENTS && clients[i].used; i++) ;
  if (i == MAX_CLIENTS) return IMR_RES_ERROR;
  memset(&clients[i], 0, sizeof(Client));
  clients[i].used = 1;
  clients[i].tls = tls;
  clients[i].port = port;
  strcpy(clients[i].host, host);
  *client_id = i + 1;
  return IMR_RES_OK;
}

int IMR_SOLOpenTCPSession(unsigned int client_id, const TCPSessionParams *params)
{
  Client *c = find(client_id);
  if (!initialized) return IMR_RES_NOT_INITIALIZED;
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!check_session(params)) return IMR_RES_INVALID_PARAMETER;
  if (c->sol_open) return IMR_RES_SESSION_ALREADY_OPEN;
  c->sol_open = 1;
  c->sol_len = 0;
  return IMR_RES_OK;
}

int IMR_SOLSendText(unsigned int client_id, const unsigned char *data, unsigned int length)
{
  Client *c = find(client_id);
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!c->sol_open) return IMR_RES_SESSION_CLOSED;
  if (data == NULL) return IMR_RES_INVALID_PARAMETER;
  if (c->sol_len + length > c->sol_cap)
  {
    unsigned int cap = (c->sol_len + length) * 2;
    unsigned char *b = realloc(c->sol_buf, cap);
    if (b == NULL) return IMR_RES_ERROR;
    c->sol_buf = b;
    c->sol_cap = cap;
  }
  memcpy(c->sol_buf + c->sol_len, data, length);
  c->sol_len += length;
  return IMR_RES_OK;
}

/* *length: in, the buffer size; out, the bytes received (0 when nothing is waiting). */
int IMR_SOLReceiveText(unsigned int client_id, unsigned char *data, unsigned int *length)
{
  unsigned int n;
  Client *c = find(client_id);
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!c->sol_open) return IMR_RES_SESSION_CLOSED;
  if (data == NULL || length == NULL) return IMR_RES_INVALID_PARAMETER;
  n = c->sol_len < *length ? c->sol_len : *length;
  memcpy(data, c->sol_buf, n);
  memmove(c->sol_buf, c->sol_buf + n, c->sol_len - n);
  c->sol_len -= n;
  *length = n;
  return IMR_RES_OK;
}

int IMR_SOLCloseSession(unsigned int client_id)
{
  Client *c = find(client_id);
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!c->sol_open) return IMR_RES_SESSION_CLOSED;
  c->sol_open = 0;
  free(c->sol_buf);
  c->sol_buf = NULL;
  c->sol_len = c->sol_cap = 0;
  return IMR_RES_OK;
}

static int open_image(const char *name, FILE **f, char *copy, size_t size)
{
  if (name == NULL) return 1;
  if (strlen(name) >= size || (*f = fopen(name, "rb")) == NULL) return 0;
  strcpy(copy, name);
  return 1;
}

/* floppy and cd are image file names; either may be NULL, not both. */
int IMR_IDEROpenTCPSession(unsigned int client_id, const TCPSessionParams *params, const char *floppy, const char *cd)
{
  Client *c = find(client_id);
  if (!initialized) return IMR_RES_NOT_INITIALIZED;
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!check_session(params) || (floppy == NULL && cd == NULL)) return IMR_RES_INVALID_PARAMETER;
  if (c->ider_open) return IMR_RES_SESSION_ALREADY_OPEN;
  if (!open_image(floppy, &c->floppy, c->floppy_name, sizeof(c->floppy_name))) return IMR_RES_INVALID_PARAMETER;
  if (!open_image(cd, &c->cd, c->cd_name, sizeof(c->cd_name)))
  {
    if (c->floppy != NULL) fclose(c->floppy);
    c->floppy = NULL;
    return IMR_RES_INVALID_PARAMETER;
  }
  c->ider_open = 1;
  return IMR_RES_OK;
}

int IMR_IDERCloseSession(unsigned int client_id)
{
  Client *c = find(client_id);
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (!c->ider_open) return IMR_RES_SESSION_CLOSED;
  if (c->floppy != NULL) fclose(c->floppy);
  if (c->cd != NULL) fclose(c->cd);
  c->floppy = c->cd = NULL;
  c->floppy_name[0] = c->cd_name[0] = 0;
  c->ider_open = 0;
  return IMR_RES_OK;
}

int IMR_RemoveClient(unsigned int client_id)
{
  Client *c = find(client_id);
  if (c == NULL) return IMR_RES_CLIENT_NOT_FOUND;
  if (c->sol_open) IMR_SOLCloseSession(client_id);
  if (c->ider_open) IMR_IDERCloseSession(client_id);
  c->used = 0;
  return IMR_RES_OK;
}

int IMR_Close(void)
{
  int i;
  if (!initialized) return IMR_RES_NOT_INITIALIZED;
  for (i = 0; i < MAX_CLIENTS; i++) if (clients[i].used) IMR_RemoveClient(i + 1);
  initialized = 0;
  return IMR_RES_OK;
}
