/*
 * Exposes UART functions of the native VirtualFG40.dll library to managed code through P/Invoke.
 * Each public static method forwards its arguments unchanged to the matching declaration in
 * NativeMethods and returns the native int result as is, so callers must interpret the status
 * codes themselves. The device handle passed to every call selects which device the native side
 * acts on.
 */
using System;
using System.Runtime.InteropServices;

namespace MO3Inspector
{
   public class U3VUART
   {
      /// <summary>
      /// Holds the raw DllImport declarations; their optional defaults only matter for direct
      /// calls, since the public wrappers always pass explicit values.
      /// </summary>
      private static class NativeMethods
      {
         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartInit(int hDevice, int baudrate=115200);

         /// <summary>
         /// With default marshalling, the bool is passed as a four-byte Win32 BOOL.
         /// </summary>
         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartWrite(int hDevice, byte[] buffer, int length, bool waitAck=true);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartRead(int hDevice, byte[] buffer, out int length);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartRegisterEventCallback(int hDevice, UartReadCallbackFunction eventCallback);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartSetBaudrate(int hDevice, int baudrate);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartCleanBuffer(int hDevice, int control);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartGetError(int hDevice, out int nError);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartGetBuffersize(int hDevice, out int bufferSize);

         [DllImport("VirtualFG40.dll", CharSet = CharSet.Ansi)]
         internal static extern int ST_UartGetPacketSize(int hDevice, out int packetSize);

      }

      // This is the managed entry point method signature for the unmanaged method.
      public delegate IntPtr UartReadCallbackFunction(IntPtr pData, int nLength);

      public static int UartInit(int hDevice, int baudrate=115200)
      {
         return NativeMethods.ST_UartInit(hDevice, baudrate);
      }

     public static int UartWrite(int hDevice, byte[] buffer, int length, bool waitAck=true)
      {
            return NativeMethods.ST_UartWrite(hDevice, buffer, length, waitAck);
      }

      public static int UartRead(int hDevice, byte[] buffer, out int length)
      {
            return NativeMethods.ST_UartRead(hDevice, buffer, out length);
      }

      /// <summary>
      /// The delegate is marshalled as a native function pointer, so the caller must keep a
      /// reference to it for as long as native code may call it, or the garbage collector can
      /// reclaim it.
      /// </summary>
      public static int UartRegisterEventCallback(int hDevice, UartReadCallbackFunction eventCallback)
      {
            return NativeMethods.ST_UartRegisterEventCallback(hDevice, eventCallback);
      }
   }
}
