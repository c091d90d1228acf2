/* Stand-in for AW83627HWM.dll, the library of the panel computer's hardware monitor (a Winbond W83627 chip:
 * backlight PWM on the CPU fan 1 output, two temperature inputs), which the main program's preferences window
 * reads through TorlaLin.W0805HWInterface. This machine has no such chip: the backlight level is kept as it is
 * set (full, 255, at first) and the temperature inputs answer 255, the value the program takes for no reading.
 * Build: gcc -shared -fPIC -o libAW83627HWM.so aw83627hwm.c (Mono finds it for "AW83627HWM.dll" on LD_LIBRARY_PATH). */
static unsigned char cpu_fan1_pwm = 255;

void Initial_W83627(void)
{
}

unsigned char Get_CPUFAN1_PWM(void)
{
    return cpu_fan1_pwm;
}

void Set_CPUFAN1_PWM(unsigned char level)
{
    cpu_fan1_pwm = level;
}

int GetCurrentTemp1(void)
{
    return 255;
}

int GetCurrentTemp2(void)
{
    return 255;
}
