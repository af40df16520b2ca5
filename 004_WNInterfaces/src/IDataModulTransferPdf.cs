using System.IO;
using WNClassLibrary;

namespace WNInterfaces
{
	// ReSharper disable once InconsistentNaming
	public interface IDataModulTransferPdf : IDataModul
	{
		/// <summary>
		/// Stores the given report PDF as a Befund blob.
		/// </summary>
		void SaveBefundBlob(FileInfo fileInfo);
	}
}
