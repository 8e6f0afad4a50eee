using System;
using System.Data;

namespace Alvovio.Wizards.CommonPages
{
	/// <summary>
	/// A step that hands its repository to the pages that ask for it by name.
	/// </summary>
	public interface IRepositoryInstanceProvider
	{
		DataSet GetRepository(string repositoryIdentifier);
	}
}
