/*
 * One row holding a single string value, Val.
 */
namespace ZalriVia.Business.Entities
{
    public partial class FunctionStringToTable_Result
    {
        public string Val { get; set; }
    }
}
