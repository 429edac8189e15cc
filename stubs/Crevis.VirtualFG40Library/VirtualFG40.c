/* Stand-in for the UART part of the camera vendor's native VirtualFG40.dll, built as
 * libVirtualFG40.so on Linux. It loops back as the jig does: what is written is read back.
 * On the plant PC the vendor's DLL takes its place. */
#include <string.h>

static unsigned char uart_buffer[4096];
static int uart_length = 0;

int ST_UartInit(int hDevice, int baudrate)
{
    uart_length = 0;
    return 0;
}

int ST_UartWrite(int hDevice, const unsigned char *buffer, int length, int waitAck)
{
    if (length < 0 || length > (int)sizeof(uart_buffer))
        return -1;
    memcpy(uart_buffer, buffer, length);
    uart_length = length;
    return 0;
}

int ST_UartRead(int hDevice, unsigned char *buffer, int *length)
{
    memcpy(buffer, uart_buffer, uart_length);
    *length = uart_length;
    uart_length = 0;
    return 0;
}
