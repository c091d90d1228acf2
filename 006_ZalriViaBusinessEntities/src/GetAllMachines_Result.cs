/*
 * Holds two strings, Name and MachineType, each null until assigned.
 */
namespace ZalriVia.Business.Entities
{
    public class GetAllMachines_Result
    {
        public string Name { get; set; }
        public string MachineType { get; set; }
        public GetAllMachines_Result() { }
    }
}
