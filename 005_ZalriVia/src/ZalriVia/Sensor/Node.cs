/*
 * Six nodes where the digit in each name equals its value, from Node0 to Node5.
 */
namespace ZalriVia.Sensor
{
    public enum Node
    {
        Node0,
        Node1,
        Node2,
        Node3,
        Node4,
        Node5
    }
}
