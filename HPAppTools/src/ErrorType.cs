/*
 * Holds one error entry: its numeric ID and the resource keys for its primary and optional
 * secondary text, all set only in the constructor.
 */
namespace Com.HP.App.HPAppTools
{
	public class ErrorType
	{
		int _errorID;
		string _errorText1;
		string _errorText2;

		public ErrorType(int errorID, string errorText1Key, string errorText2Key)
		{
			_errorID = errorID;
			_errorText1 = errorText1Key;
			_errorText2 = errorText2Key;
		}

		public int getErrorID()
		{
			return _errorID;
		}

		public string getErrorText1Key()
		{
			return _errorText1;
		}

		public string getErrorText2Key()
		{
			return _errorText2;
		}
	}
}
