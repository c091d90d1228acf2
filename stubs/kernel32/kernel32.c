/* Stand-in for kernel32.dll of the Windows host, of which the main program's "Set date and time"
 * (TorlaLin.Forms.Settings.SystemTimeForm) calls SetLocalTime. The clock is the host's: the time is taken and
 * success returned (nonzero), and this machine's clock is left alone.
 * Built by 005's project (gcc -shared -fPIC -o libkernel32.so kernel32.c) and put beside ZalriVia.exe, where the
 * program's config maps "kernel32.dll" to it. */
typedef struct
{
    unsigned short year, month, day_of_week, day, hour, minute, second, milliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *time)
{
    (void)time;
    return 1;
}
