using System.Windows.Forms;


namespace BeldaFen
{
	//This enum is used to designate which type of save restore string operation is to be done.
	public enum SaveRestoreType : int
	{
        Save,
        SAVE = Save,
        SaveConfiguration = Save,
        Restore,
        RESTORE = Restore,
        RestoreConfiguration = Restore
	}	
	
	public enum BooleanFormat : int
    {
        OffOn,
        NoYes,
        DisabledEnabled,
        NotspecSet
	}
}
