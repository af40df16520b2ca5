/*
 * Callbacks that tell a recipient whether receiving a named file succeeded, with its data, or
 * failed.
 */
using System;
namespace MDSharedContent
{
	public interface ISharedFileRecipient
	{
		void OnReceiveFileSuccess(string filename, Object data);
		void OnReceiveFileFailure(string filename);
	}
}
