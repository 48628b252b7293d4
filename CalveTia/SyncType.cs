/*
 * Chooses whether a sync covers a whole cache type or one selected category.
 */
namespace CalveTia
{
	public enum SyncType
	{
		All,
		Selected
	}
}
