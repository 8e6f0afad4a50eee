namespace CommonCnfgMain
{
	/// <summary>
	/// The optional input XML of a solution (-i): its tables fill the steps' tables of the same
	/// name when the steps are loaded.
	/// </summary>
	public class SolutionInput : System.Data.DataSet
	{
		public SolutionInput()
		{
			DataSetName = "SolutionInput";
		}
	}
}
