/*
 * Opens a SerialPort and reports the outcome as a SerialPortOpenStatus instead of throwing;
 * MethodMarkerAttribute is an empty attribute, limited to methods, that is applied to OpenPort.
 */
using System;
using System.IO;
using System.IO.Ports;
using ZalriVia.MachineSensors.Models;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
sealed class MethodMarkerAttribute : Attribute
{
    public MethodMarkerAttribute()
    {

    }
}

static class PortOpener
{
    [MethodMarker]
    public static SerialPortOpenStatus OpenPort(SerialPort serialObject)
    {
        if (serialObject == null) return SerialPortOpenStatus.NullReference;

        try
        {
            // An already open port is reported rather than reopened, and SerialConnection.Connect
            // treats that result like any other non-Success status.
            if (serialObject.IsOpen) return SerialPortOpenStatus.PortAlreadyOpen;
            serialObject.Open();
        }
        catch (ArgumentNullException) { return SerialPortOpenStatus.WrongArgumentProvided; }
        catch (InvalidOperationException) { return SerialPortOpenStatus.InvalidOperation; }
        catch (IOException) { return SerialPortOpenStatus.IOError; }
        catch (UnauthorizedAccessException) { return SerialPortOpenStatus.NotAuthorized; }
        return SerialPortOpenStatus.Success;
    }
}
