/*
 * Ways a document can be archived, each picking a different upload call.
 */
namespace VELTELIX._3
{
	internal enum ArchivingScenario
	{
		EarlyBarcode = 0,
		LateBarcode = 1,
		EarlyWorkflow = 2,
	}
}
