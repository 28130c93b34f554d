using System.Collections;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Used internally by the DeviceStatusProcessor class.
	/// Can inquire with AND (&) to get flags information, e.g. in this example:
	/// if ((flags & FourCodeSpecialCaseFlags.PaperMountTray) == FourCodeSpecialCaseFlags.PaperMountTray)
	/// </summary>
	internal class CodeIdentifier
	{
		#region Private Fields

		private FourCodeSpecialCaseFlags _flags;
		private Hashtable _codeIndices;

		#endregion

		#region Constructors
		/// <summary>
		/// Only constructor; just initializes.
		/// </summary>
		public CodeIdentifier()
		{
			_codeIndices = new Hashtable();
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Sets the given flag to true, and enters the code index paired with it
		/// in the index hashtable.
		/// </summary>
		/// <param name="flag"></param>
		/// <param name="codeIndex"></param>
		public void SetSpecialCaseFlag(FourCodeSpecialCaseFlags flag, int codeIndex)
		{
			_flags = _flags | flag;
			// A later code with the same flag overwrites the stored index.
			_codeIndices[flag] = codeIndex;
		}
		#endregion
		#region Getters Setters

		public FourCodeSpecialCaseFlags SpecialCaseFlags
		{
			get
			{
				return _flags;
			}
		}

		public Hashtable CodeIndices
		{
			get
			{
				return _codeIndices;
			}
		}
#endregion

	}
}
