/*
 * One name of a hardware setup, paired with its language.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAllHardwareSetupNames_Result
    {
        public string Language { get; set; }
        public string NameLanguage { get; set; }
    }
}
