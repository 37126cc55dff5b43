/*
 * Plain stand-in for the sensor subsystem's driver library QstComm.dll (a device that is not on this machine), used by
 * 031 IntelQSTModule. Built as libQstComm.so, which Mono loads for [DllImport("QstComm.dll")].
 * One export, QstCommand(cmdBuf, cmdSize, rspBuf, rspSize): it answers the commands the module sends (subsystem status,
 * configuration profile, temperature, fan and voltage monitor updates and configurations, fan controller updates and
 * configurations) from the device state it holds. The readings' health (threshold status) is worked out from the
 * readings and thresholds of that state.
 *
 * State: the built-in one (two temperature sensors, two fans, one of them below its non-critical threshold, two voltage
 * monitors, one fan controller), or the text file named by the environment variable QST_STATE, one device a line:
 *   temp USAGE READING NONCRIT CRIT NONRECOV       (hundredths of a degree C; high is bad)
 *   fan  USAGE RPM NONCRIT CRIT NONRECOV           (RPM; low is bad)
 *   volt USAGE MV UNDER_NONCRIT OVER_NONCRIT UNDER_CRIT OVER_CRIT   (millivolts)
 *   ctrl USAGE DUTY FAILED_ATTEMPTS
 *   unconfigured                                   (the subsystem reports itself not configured)
 * Lines starting with # are skipped.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_TEMP 12
#define MAX_FAN 8
#define MAX_VOLT 8
#define MAX_CTRL 8

/* Command codes (SubsystemCommandCodes) and status bytes. */
enum { GET_SUBSYSTEM_STATUS = 0, GET_SUBSYSTEM_CONFIG_PROFILE = 2, GET_TEMP_MON_UPDATE = 18, GET_TEMP_MON_1_CONFIG = 19,
       GET_FAN_MON_UPDATE = 55, GET_FAN_MON_1_CONFIG = 56, GET_VOLT_MON_UPDATE = 88, GET_VOLT_MON_1_CONFIG = 89,
       GET_FAN_CTRL_UPDATE = 105, GET_FAN_CTRL_1_CONFIG = 106 };
enum { CMD_SUCCESSFUL = 0, CMD_REJECTED_UNSUPPORTED = 1, CMD_REJECTED_PARAMETER = 3, CMD_REJECTED_RSP_SIZE = 11 };
enum { IN_RANGE = 0, NON_CRIT_OUT_OF_RANGE = 1, CRIT_OUT_OF_RANGE = 2, CHT_OUT_OF_RANGE = 3 };

#pragma pack(push, 1)
typedef struct { uint8_t Command; uint16_t CommandLength; uint16_t ResponseLength; } CMD_HEADER;
typedef struct { uint8_t Status; uint8_t SubsystemConfigured; uint8_t LockMask; uint8_t ConfigStatus; } STATUS_RSP;
typedef struct { uint8_t Status; uint16_t TempMons; uint8_t VoltMons; uint8_t FanMons; uint16_t TempResp; uint8_t FanCtrls; } PROFILE_RSP;
typedef struct { uint8_t Status; struct { uint8_t Health; int32_t Reading; } Mon[MAX_TEMP]; } TEMP_UPDATE_RSP;
typedef struct { uint8_t Status; uint8_t Usage; int32_t NonCritical, Critical, NonRecoverable; } TEMP_CONFIG_RSP;
typedef struct { uint8_t Status; struct { uint8_t Health; uint16_t Speed; } Mon[MAX_FAN]; } FAN_UPDATE_RSP;
typedef struct { uint8_t Status; uint8_t Usage; uint16_t NonCritical, Critical, NonRecoverable; } FAN_CONFIG_RSP;
typedef struct { uint8_t Status; struct { uint8_t Health; int32_t Voltage; } Mon[MAX_VOLT]; } VOLT_UPDATE_RSP;
typedef struct { uint8_t Status; uint8_t Usage; int32_t UnderNonCritical, OverNonCritical, UnderCritical, OverCritical; } VOLT_CONFIG_RSP;
typedef struct { uint8_t Status; struct { uint8_t ControllerStatus; uint16_t Duty; } Ctrl[MAX_CTRL]; } CTRL_UPDATE_RSP;
typedef struct { uint8_t Status; uint8_t Usage; } CTRL_CONFIG_RSP;
#pragma pack(pop)

typedef struct { int usage, reading, t[4]; } DEVICE;

static DEVICE temps[MAX_TEMP], fans[MAX_FAN], volts[MAX_VOLT], ctrls[MAX_CTRL];
static int ntemp, nfan, nvolt, nctrl, configured = 1, loaded;

static void add(DEVICE *list, int *count, int max, int usage, int reading, int a, int b, int c, int d)
{
    if (*count < max)
    {
        DEVICE dev = { usage, reading, { a, b, c, d } };
        list[(*count)++] = dev;
    }
}

static void load_state(void)
{
    const char *path = getenv("QST_STATE");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[256], kind[32];
    int u, r, a, b, c, d;
    loaded = 1;
    if (!f)
    {
        add(temps, &ntemp, MAX_TEMP, 1, 4550, 7000, 8500, 9500, 0);     /* processor, 45.50 C */
        add(temps, &ntemp, MAX_TEMP, 2, 3800, 5500, 6500, 7500, 0);     /* system board, 38.00 C */
        add(fans, &nfan, MAX_FAN, 1, 2400, 1000, 600, 300, 0);          /* processor fan */
        add(fans, &nfan, MAX_FAN, 2, 800, 1000, 600, 300, 0);           /* chassis fan, below its non-critical threshold */
        add(volts, &nvolt, MAX_VOLT, 1, 12050, 11400, 12600, 10800, 13200);
        add(volts, &nvolt, MAX_VOLT, 2, 5020, 4750, 5250, 4500, 5500);
        add(ctrls, &nctrl, MAX_CTRL, 1, 40, 0, 0, 0, 0);
        return;
    }
    while (fgets(line, sizeof line, f))
    {
        a = b = c = d = u = r = 0;
        if (line[0] == '#' || sscanf(line, "%31s %d %d %d %d %d %d", kind, &u, &r, &a, &b, &c, &d) < 1)
            continue;
        if (!strcmp(kind, "temp")) add(temps, &ntemp, MAX_TEMP, u, r, a, b, c, 0);
        else if (!strcmp(kind, "fan")) add(fans, &nfan, MAX_FAN, u, r, a, b, c, 0);
        else if (!strcmp(kind, "volt")) add(volts, &nvolt, MAX_VOLT, u, r, a, b, c, d);
        else if (!strcmp(kind, "ctrl")) add(ctrls, &nctrl, MAX_CTRL, u, r, a, 0, 0, 0);
        else if (!strcmp(kind, "unconfigured")) configured = 0;
    }
    fclose(f);
}

static int mask(int count) { return (1 << count) - 1; }

/* Temperature: at or above a threshold is out of range; past the non-recoverable one is a critical high temperature. */
static uint8_t temp_health(const DEVICE *d)
{
    if (d->reading >= d->t[2]) return CHT_OUT_OF_RANGE;
    if (d->reading >= d->t[1]) return CRIT_OUT_OF_RANGE;
    if (d->reading >= d->t[0]) return NON_CRIT_OUT_OF_RANGE;
    return IN_RANGE;
}

/* Fan: at or below a speed threshold is out of range. */
static uint8_t fan_health(const DEVICE *d)
{
    if (d->reading <= d->t[1]) return CRIT_OUT_OF_RANGE;
    if (d->reading <= d->t[0]) return NON_CRIT_OUT_OF_RANGE;
    return IN_RANGE;
}

/* Voltage: outside the critical band is critical, outside the non-critical band non-critical. */
static uint8_t volt_health(const DEVICE *d)
{
    if (d->reading <= d->t[2] || d->reading >= d->t[3]) return CRIT_OUT_OF_RANGE;
    if (d->reading <= d->t[0] || d->reading >= d->t[1]) return NON_CRIT_OUT_OF_RANGE;
    return IN_RANGE;
}

/* Size of the reply the command code asks for; 0 for a code this device does not answer. */
static unsigned reply_size(int code)
{
    if (code == GET_SUBSYSTEM_STATUS) return sizeof(STATUS_RSP);
    if (code == GET_SUBSYSTEM_CONFIG_PROFILE) return sizeof(PROFILE_RSP);
    if (code == GET_TEMP_MON_UPDATE) return sizeof(TEMP_UPDATE_RSP);
    if (code >= GET_TEMP_MON_1_CONFIG && code < GET_TEMP_MON_1_CONFIG + MAX_TEMP) return sizeof(TEMP_CONFIG_RSP);
    if (code == GET_FAN_MON_UPDATE) return sizeof(FAN_UPDATE_RSP);
    if (code >= GET_FAN_MON_1_CONFIG && code < GET_FAN_MON_1_CONFIG + MAX_FAN) return sizeof(FAN_CONFIG_RSP);
    if (code == GET_VOLT_MON_UPDATE) return sizeof(VOLT_UPDATE_RSP);
    if (code >= GET_VOLT_MON_1_CONFIG && code < GET_VOLT_MON_1_CONFIG + MAX_VOLT) return sizeof(VOLT_CONFIG_RSP);
    if (code == GET_FAN_CTRL_UPDATE) return sizeof(CTRL_UPDATE_RSP);
    if (code >= GET_FAN_CTRL_1_CONFIG && code < GET_FAN_CTRL_1_CONFIG + MAX_CTRL) return sizeof(CTRL_CONFIG_RSP);
    return 0;
}

/* Answers one command. Returns non-zero when the call went through (the reply's Status byte tells whether the device
   took the command); zero with errno set when the buffers themselves are unusable. */
int QstCommand(void *cmdBuf, unsigned cmdSize, void *rspBuf, unsigned rspSize)
{
    const CMD_HEADER *cmd = cmdBuf;
    uint8_t *rsp = rspBuf;
    int code, i, n;
    if (!cmdBuf || !rspBuf || cmdSize < sizeof(CMD_HEADER) || rspSize < 1)
    {
        errno = EINVAL;
        return 0;
    }
    if (!loaded)
        load_state();
    memset(rsp, 0, rspSize);
    code = cmd->Command;
    if (reply_size(code) == 0)
    {
        rsp[0] = CMD_REJECTED_UNSUPPORTED;
        return 1;
    }
    if (rspSize != reply_size(code) || cmd->ResponseLength != rspSize)
    {
        rsp[0] = CMD_REJECTED_RSP_SIZE;
        return 1;
    }
    switch (code)
    {
    case GET_SUBSYSTEM_STATUS:
        ((STATUS_RSP *)rsp)->SubsystemConfigured = (uint8_t)configured;
        return 1;
    case GET_SUBSYSTEM_CONFIG_PROFILE:
    {
        PROFILE_RSP *p = (PROFILE_RSP *)rsp;
        p->TempMons = (uint16_t)mask(ntemp);
        p->FanMons = (uint8_t)mask(nfan);
        p->VoltMons = (uint8_t)mask(nvolt);
        p->FanCtrls = (uint8_t)mask(nctrl);
        return 1;
    }
    case GET_TEMP_MON_UPDATE:
        for (i = 0; i < ntemp; i++)
        {
            ((TEMP_UPDATE_RSP *)rsp)->Mon[i].Health = temp_health(&temps[i]);
            ((TEMP_UPDATE_RSP *)rsp)->Mon[i].Reading = temps[i].reading;
        }
        return 1;
    case GET_FAN_MON_UPDATE:
        for (i = 0; i < nfan; i++)
        {
            ((FAN_UPDATE_RSP *)rsp)->Mon[i].Health = fan_health(&fans[i]);
            ((FAN_UPDATE_RSP *)rsp)->Mon[i].Speed = (uint16_t)fans[i].reading;
        }
        return 1;
    case GET_VOLT_MON_UPDATE:
        for (i = 0; i < nvolt; i++)
        {
            ((VOLT_UPDATE_RSP *)rsp)->Mon[i].Health = volt_health(&volts[i]);
            ((VOLT_UPDATE_RSP *)rsp)->Mon[i].Voltage = volts[i].reading;
        }
        return 1;
    case GET_FAN_CTRL_UPDATE:
        for (i = 0; i < nctrl; i++)
        {
            /* failed programming attempts: 1 is a single failure, 2 or more repeated failures */
            n = ctrls[i].t[0];
            ((CTRL_UPDATE_RSP *)rsp)->Ctrl[i].ControllerStatus = (uint8_t)(n > 2 ? 2 : n);
            ((CTRL_UPDATE_RSP *)rsp)->Ctrl[i].Duty = (uint16_t)ctrls[i].reading;
        }
        return 1;
    }
    if (code >= GET_TEMP_MON_1_CONFIG && code < GET_TEMP_MON_1_CONFIG + MAX_TEMP)
    {
        TEMP_CONFIG_RSP *c = (TEMP_CONFIG_RSP *)rsp;
        if ((i = code - GET_TEMP_MON_1_CONFIG) >= ntemp) { rsp[0] = CMD_REJECTED_PARAMETER; return 1; }
        c->Usage = (uint8_t)temps[i].usage;
        c->NonCritical = temps[i].t[0];
        c->Critical = temps[i].t[1];
        c->NonRecoverable = temps[i].t[2];
    }
    else if (code >= GET_FAN_MON_1_CONFIG && code < GET_FAN_MON_1_CONFIG + MAX_FAN)
    {
        FAN_CONFIG_RSP *c = (FAN_CONFIG_RSP *)rsp;
        if ((i = code - GET_FAN_MON_1_CONFIG) >= nfan) { rsp[0] = CMD_REJECTED_PARAMETER; return 1; }
        c->Usage = (uint8_t)fans[i].usage;
        c->NonCritical = (uint16_t)fans[i].t[0];
        c->Critical = (uint16_t)fans[i].t[1];
        c->NonRecoverable = (uint16_t)fans[i].t[2];
    }
    else if (code >= GET_VOLT_MON_1_CONFIG && code < GET_VOLT_MON_1_CONFIG + MAX_VOLT)
    {
        VOLT_CONFIG_RSP *c = (VOLT_CONFIG_RSP *)rsp;
        if ((i = code - GET_VOLT_MON_1_CONFIG) >= nvolt) { rsp[0] = CMD_REJECTED_PARAMETER; return 1; }
        c->Usage = (uint8_t)volts[i].usage;
        c->UnderNonCritical = volts[i].t[0];
        c->OverNonCritical = volts[i].t[1];
        c->UnderCritical = volts[i].t[2];
        c->OverCritical = volts[i].t[3];
    }
    else
    {
        if ((i = code - GET_FAN_CTRL_1_CONFIG) >= nctrl) { rsp[0] = CMD_REJECTED_PARAMETER; return 1; }
        ((CTRL_CONFIG_RSP *)rsp)->Usage = (uint8_t)ctrls[i].usage;
    }
    return 1;
}
