/*
 * Says where a message comes from: an update notice, a user, or the system.
 */
namespace ZalriVia.Business.Entities
{
	public enum TypeOfMessage
	{
		UpdateOfMachineControlIsAvailable = 1,
		DefinedByUser = 2,
		SystemGenerated = 3
	}
}
