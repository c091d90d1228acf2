/*
 * Defines a one-method contract for objects that report their own validity.
 */
namespace ZalriVia.SensorModule.Validation
{
    public interface IValidation
    {
        /// <summary>
        /// Implementers decide what counts as valid; no rule is imposed here.
        /// </summary>
        bool IsValid();

    }
}
