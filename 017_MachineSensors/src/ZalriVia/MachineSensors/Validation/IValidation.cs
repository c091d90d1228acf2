/*
 * A single check that returns true when the implementing object is valid.
 */
namespace ZalriVia.MachineSensors.Validation
{
    public interface IValidation
    {
        bool IsValid();
    }
}
