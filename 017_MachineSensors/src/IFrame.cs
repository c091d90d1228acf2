/// <summary>
/// A frame as the frame enumerator filters it: where on the chain it came from and which sensor
/// sent it.
/// </summary>
internal interface IFrame
{
    FramePosition GetPosition();

    uint GetSensorId();
}

/// <summary>
/// The chain position a frame is filtered by; Unknown matches every position.
/// </summary>
internal enum FramePosition
{
    Unknown
}
