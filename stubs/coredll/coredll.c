/* Stand-in for coredll.dll, the Windows CE system library, of which the main program calls KernelIoControl
 * (TorlaLin.W0805HWInterface.GetDeviceID asks the device id with IOCTL_HAL_GET_DEVICEID). This machine is not a
 * Windows CE device: every request is refused (FALSE, nothing returned), as a kernel refuses one it does not support.
 * Build: gcc -shared -fPIC -o libcoredll.so coredll.c (Mono finds it for "coredll.dll" on LD_LIBRARY_PATH). */
int KernelIoControl(int io_control_code, void *input_buffer, int input_buffer_size, void *output_buffer,
                    int output_buffer_size, int *bytes_returned)
{
    (void)io_control_code; (void)input_buffer; (void)input_buffer_size;
    (void)output_buffer; (void)output_buffer_size;
    if (bytes_returned)
        *bytes_returned = 0;
    return 0;
}
