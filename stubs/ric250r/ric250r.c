/* Stand-in for RIC250R_API.dll, the Mifare reader library of a MARS printer (a device).
 * One reader: any non-zero handle reaches it. It holds a Mifare Classic 1K card (UID 5E 1F 0A 77,
 * transport keys FF..FF in every sector trailer), 16 sectors of key A/B loaded by rf_asic_key_load,
 * the key set chosen by rf_use_key_ab_set, and a printer image buffer.
 * Records number the data blocks (sector trailers left out, 3 a sector). Returns 1 on success, else
 * 2 no device, 3 no card / not started, 4 authentication failed, 5 bad parameter.
 * standin_set_card puts the card into the field (1) or takes it away (0). */
#include <stdint.h>
#include <string.h>

#define OK 1
#define NO_DEVICE 2
#define NO_CARD 3
#define AUTH_FAILED 4
#define BAD_PARAM 5

static const uint8_t uid[4] = { 0x5E, 0x1F, 0x0A, 0x77 };
static uint8_t mem[64][16];
static uint8_t keys[16][2][6];
static int use_b, card_in = 1, started, inited;
static uint8_t imgbuf[1016 * 648 / 8];

static void init(void)
{
    if (inited) return;
    inited = 1;
    memcpy(mem[0], uid, 4);
    mem[0][4] = uid[0] ^ uid[1] ^ uid[2] ^ uid[3];
    for (int s = 0; s < 16; s++) {
        memset(mem[s * 4 + 3], 0xFF, 16);
        memcpy(mem[s * 4 + 3] + 6, "\xFF\x07\x80\x69", 4);
    }
}

/* Checks handle and card, and the loaded key of the chosen set against the sector trailer. */
static int access_sector(void *h, unsigned sector)
{
    init();
    if (!h) return NO_DEVICE;
    if (!card_in) return NO_CARD;
    if (sector > 15) return BAD_PARAM;
    return memcmp(keys[sector][use_b], mem[sector * 4 + 3] + (use_b ? 10 : 0), 6) ? AUTH_FAILED : OK;
}

void standin_set_card(int present) { card_in = present; started = 0; }

int rf_start(void *h) { init(); if (!h) return NO_DEVICE; if (!card_in) return NO_CARD; started = 1; return OK; }
int rf_stop(void *h) { if (!h) return NO_DEVICE; started = 0; return OK; }
int rf_reset(void *h) { if (!h) return NO_DEVICE; started = 0; use_b = 0; memset(keys, 0, sizeof keys); return OK; }

int rf_card_no_get(void *h, uint8_t *serial)
{
    if (!h) return NO_DEVICE;
    if (!card_in || !started) return NO_CARD;
    memcpy(serial, uid, 4);
    return OK;
}

int rf_asic_key_load(void *h, unsigned sector, const uint8_t *key_a, const uint8_t *key_b)
{
    if (!h) return NO_DEVICE;
    if (sector > 15) return BAD_PARAM;
    memcpy(keys[sector][0], key_a, 6);
    memcpy(keys[sector][1], key_b, 6);
    return OK;
}

int rf_use_key_ab_set(void *h, unsigned use)
{
    if (!h) return NO_DEVICE;
    if (use != 0 && use != 0x62) return BAD_PARAM;
    use_b = use == 0x62;
    return OK;
}

int rf_read(void *h, unsigned record, uint8_t *data)
{
    int r = access_sector(h, record / 3);
    if (r == OK) memcpy(data, mem[record / 3 * 4 + record % 3], 16);
    return r;
}

int rf_write(void *h, unsigned record, const uint8_t *data)
{
    int r = access_sector(h, record / 3);
    if (r == OK && record == 0) r = BAD_PARAM; /* block 0 is the maker's */
    if (r == OK) memcpy(mem[record / 3 * 4 + record % 3], data, 16);
    return r;
}

int rf_sec_read(void *h, unsigned sector, uint8_t *data)
{
    int r = access_sector(h, sector);
    if (r == OK) memcpy(data, mem[sector * 4], 48);
    return r;
}

int prn_imgbuf_clr(void *h) { if (!h) return NO_DEVICE; memset(imgbuf, 0, sizeof imgbuf); return OK; }

int prn_imgbuf_180deg(void *h)
{
    if (!h) return NO_DEVICE;
    for (size_t i = 0, j = sizeof imgbuf - 1; i <= j; i++, j--) {
        uint8_t a = imgbuf[i], b = imgbuf[j], ra = 0, rb = 0;
        for (int k = 0; k < 8; k++) { ra |= ((a >> k) & 1) << (7 - k); rb |= ((b >> k) & 1) << (7 - k); }
        imgbuf[i] = rb; imgbuf[j] = ra;
    }
    return OK;
}
