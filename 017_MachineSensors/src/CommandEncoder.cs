/*
 * Wraps a command and returns its byte form from GetBytes by delegating to the command's own
 * Encode.
 */
using ZalriVia.MachineSensors.AngleSensors;

internal sealed class CommandEncoder
{
    private readonly ICommand command;

    public CommandEncoder(ICommand command)
    {
        this.command = command;
    }

    public byte[] GetBytes()
    {
        return command.Encode();
    }
}
